using System.Runtime.InteropServices;

namespace JPEmuRenamer.Emulation;

// libretro.h structs. Keep field order exact; the core reads and writes these
// through raw pointers.

[StructLayout(LayoutKind.Sequential)]
public struct RetroSystemInfo
{
    /// <summary>
    /// UTF-8 const char* strings owned by the core.
    /// </summary>
    public nint LibraryName, LibraryVersion, ValidExtensions;
    /// <summary>
    /// C bool is one byte; byte keeps the struct blittable and the offsets matching.
    /// </summary>
    public byte NeedFullpath;
    public byte BlockExtract;
}

[StructLayout(LayoutKind.Sequential)]
public struct RetroGameGeometry
{
    public uint BaseWidth, BaseHeight, MaxWidth, MaxHeight;
    public float AspectRatio;
}

[StructLayout(LayoutKind.Sequential)]
public struct RetroSystemTiming
{
    /// <summary>
    /// Both are C doubles; float would shift the layout.
    /// </summary>
    public double Fps, SampleRate;
}

[StructLayout(LayoutKind.Sequential)]
public struct RetroSystemAvInfo
{
    public RetroGameGeometry Geometry;
    public RetroSystemTiming Timing;
}

[StructLayout(LayoutKind.Sequential)]
public struct RetroGameInfo
{
    public nint Path;   // const char*
    public nint Data;   // const void*
    public nuint Size;  // size_t
    public nint Meta;   // const char*
}

// RETRO_ENVIRONMENT_SET_MESSAGE: libretro.h retro_message.
// Msg is a UTF-8 const char*.
[StructLayout(LayoutKind.Sequential)]
public struct RetroMessage { public nint Msg; public uint Frames; }

// RETRO_ENVIRONMENT_SET_MESSAGE_EXT: libretro.h retro_message_ext.
[StructLayout(LayoutKind.Sequential)]
public struct RetroMessageExt
{
    public nint Msg;
    public uint Duration, Priority;
    public int Level, Target, Type;
    public sbyte Progress;
}

// libretro.h retro_game_info_ext: describes the loaded content.
[StructLayout(LayoutKind.Sequential)]
public struct RetroGameInfoExt
{
    public nint FullPath, ArchivePath, ArchiveFile, Dir, Name, Ext, Meta, Data;
    public nuint Size;
    /// <summary>
    /// One-byte C bools, as in RetroSystemInfo.
    /// </summary>
    public byte FileInArchive, Persistent;
}

// RETRO_ENVIRONMENT_SET_HW_RENDER: libretro.h retro_hw_render_callback.
[StructLayout(LayoutKind.Sequential)]
public struct RetroHwRenderCallback
{
    public uint ContextType;            // retro_hw_context_type
    /// <summary>
    /// Raw function pointers; the core supplies the context callbacks and the host fills
    /// GetCurrentFramebuffer and GetProcAddress.
    /// </summary>
    public nint ContextReset;           // retro_hw_context_reset_t
    public nint GetCurrentFramebuffer;  // retro_hw_get_current_framebuffer_t
    public nint GetProcAddress;         // retro_hw_get_proc_address_t
    /// <summary>
    /// One-byte C bools; sequential layout adds the same padding before VersionMajor as the C
    /// compiler does.
    /// </summary>
    public byte Depth, Stencil, BottomLeftOrigin;
    public uint VersionMajor, VersionMinor;
    public byte CacheContext;
    public nint ContextDestroy;
    public byte DebugContext;
}

// libretro.h retro_variable: key and value as UTF-8 const char*.
[StructLayout(LayoutKind.Sequential)]
public struct RetroVariable
{
    public nint Key;
    public nint Value;
}
