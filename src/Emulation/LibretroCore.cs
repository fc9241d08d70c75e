/*
 * Loads a libretro core library, resolves each required retro_* export into an unmanaged function
 * pointer, and forwards the core's C callbacks to an IRetroHost. UnmanagedCallersOnly callbacks
 * are static and carry no context, so they all dispatch through the static current instance. The
 * constructor sets current only after every export resolves, and it refuses to run while another
 * instance is current. Each callback catches exceptions and returns a neutral value (0, false, or
 * the frame count), so no managed exception unwinds into native code.
 */
using System.Runtime.InteropServices;

namespace JPEmuRenamer.Emulation;

/// <summary>
/// libretro callbacks are C function pointers invoked from the core's own thread.
/// The delegates must be unmanaged function pointers, not managed delegates with
/// references to .NET objects: the runtime cannot hold a BCL delegate's target
/// alive from foreign code and would collect it while the core still calls into it.
/// The signatures below mirror libretro.h.
/// </summary>
public unsafe sealed partial class LibretroCore : IDisposable
{
    /// <summary>
    /// The single dispatch target for every static callback. When it is null, callbacks drop their
    /// data and return 0.
    /// </summary>
    static LibretroCore? current;

    /// <summary>
    /// Handle returned by NativeLibrary.Load. It is released in the constructor's catch when an
    /// export lookup fails.
    /// </summary>
    readonly nint lib;
    readonly IRetroHost host;
    readonly List<nint> allocations = new();
    readonly Dictionary<string, nint> variableValues = new();
    readonly List<CoreOption> options = new();
    /// <summary>
    /// Every pointer handed out by Utf8 is recorded here, so this instance keeps ownership of
    /// strings the core reads as const char*.
    /// </summary>
    readonly List<nint> utf8Allocations = new();

    nint systemDirPtr, saveDirPtr, corePathPtr;
    bool initialized, gameLoaded;

    /// <summary>
    /// Each retro_set_* export takes a pointer to a host callback. For example, the environment
    /// callback receives (cmd, data) and returns a byte used as a C bool.
    /// </summary>
    readonly delegate* unmanaged[Cdecl]<delegate* unmanaged[Cdecl]<uint, void*, byte>, void> setEnvironment;
    readonly delegate* unmanaged[Cdecl]<delegate* unmanaged[Cdecl]<void*, uint, uint, nuint, void>, void> setVideoRefresh;
    readonly delegate* unmanaged[Cdecl]<delegate* unmanaged[Cdecl]<short, short, void>, void> setAudioSample;
    readonly delegate* unmanaged[Cdecl]<delegate* unmanaged[Cdecl]<short*, nuint, nuint>, void> setAudioSampleBatch;
    readonly delegate* unmanaged[Cdecl]<delegate* unmanaged[Cdecl]<void>, void> setInputPoll;
    readonly delegate* unmanaged[Cdecl]<delegate* unmanaged[Cdecl]<uint, uint, uint, uint, short>, void> setInputState;
    readonly delegate* unmanaged[Cdecl]<void> init, deinit;
    readonly delegate* unmanaged[Cdecl]<uint> apiVersion;
    readonly delegate* unmanaged[Cdecl]<RetroSystemInfo*, void> getSystemInfo;
    readonly delegate* unmanaged[Cdecl]<RetroSystemAvInfo*, void> getSystemAvInfo;
    readonly delegate* unmanaged[Cdecl]<uint, uint, void> setControllerPortDevice;
    readonly delegate* unmanaged[Cdecl]<void> reset, run;
    readonly delegate* unmanaged[Cdecl]<nuint> serializeSize;
    readonly delegate* unmanaged[Cdecl]<void*, nuint, byte> serialize, unserialize;
    readonly delegate* unmanaged[Cdecl]<RetroGameInfo*, byte> loadGame;
    readonly delegate* unmanaged[Cdecl]<void> unloadGame;
    readonly delegate* unmanaged[Cdecl]<uint, void*> getMemoryData;
    readonly delegate* unmanaged[Cdecl]<uint, nuint> getMemorySize;

    public string LibraryName { get; private set; } = "";
    public string LibraryVersion { get; private set; } = "";
    /// <summary>
    /// Case-insensitive, so "ZIP" and "zip" count as the same extension.
    /// </summary>
    public HashSet<string> ValidExtensions { get; } = new(StringComparer.OrdinalIgnoreCase);
    public string CorePath { get; }
    public bool NeedFullpath { get; private set; }
    public RetroSystemAvInfo AvInfo { get; private set; }
    public IReadOnlyList<CoreOption> Options => options;

    public static Action<string>? Trace { get; set; }

    public LibretroCore(string corePath, IRetroHost host)
    {
        // The callbacks read the static current field, so a second live core would receive the
        // first core's host and state.
        if (current != null)
            throw new InvalidOperationException("Another core is already running.");
        CorePath = corePath;
        this.host = host;
        // If the library cannot be loaded this throws before anything needs freeing, and current
        // stays null.
        lib = NativeLibrary.Load(corePath);
        // Any missing symbol throws from Export. The catch frees the library handle and rethrows,
        // so a failed construction leaves neither a loaded library nor a current instance.
        try
        {
            setEnvironment = (delegate* unmanaged[Cdecl]<delegate* unmanaged[Cdecl]<uint, void*, byte>, void>)Export("retro_set_environment");
            setVideoRefresh = (delegate* unmanaged[Cdecl]<delegate* unmanaged[Cdecl]<void*, uint, uint, nuint, void>, void>)Export("retro_set_video_refresh");
            setAudioSample = (delegate* unmanaged[Cdecl]<delegate* unmanaged[Cdecl]<short, short, void>, void>)Export("retro_set_audio_sample");
            setAudioSampleBatch = (delegate* unmanaged[Cdecl]<delegate* unmanaged[Cdecl]<short*, nuint, nuint>, void>)Export("retro_set_audio_sample_batch");
            setInputPoll = (delegate* unmanaged[Cdecl]<delegate* unmanaged[Cdecl]<void>, void>)Export("retro_set_input_poll");
            setInputState = (delegate* unmanaged[Cdecl]<delegate* unmanaged[Cdecl]<uint, uint, uint, uint, short>, void>)Export("retro_set_input_state");
            init = (delegate* unmanaged[Cdecl]<void>)Export("retro_init");
            deinit = (delegate* unmanaged[Cdecl]<void>)Export("retro_deinit");
            apiVersion = (delegate* unmanaged[Cdecl]<uint>)Export("retro_api_version");
            getSystemInfo = (delegate* unmanaged[Cdecl]<RetroSystemInfo*, void>)Export("retro_get_system_info");
            getSystemAvInfo = (delegate* unmanaged[Cdecl]<RetroSystemAvInfo*, void>)Export("retro_get_system_av_info");
            setControllerPortDevice = (delegate* unmanaged[Cdecl]<uint, uint, void>)Export("retro_set_controller_port_device");
            reset = (delegate* unmanaged[Cdecl]<void>)Export("retro_reset");
            run = (delegate* unmanaged[Cdecl]<void>)Export("retro_run");
            serializeSize = (delegate* unmanaged[Cdecl]<nuint>)Export("retro_serialize_size");
            serialize = (delegate* unmanaged[Cdecl]<void*, nuint, byte>)Export("retro_serialize");
            unserialize = (delegate* unmanaged[Cdecl]<void*, nuint, byte>)Export("retro_unserialize");
            loadGame = (delegate* unmanaged[Cdecl]<RetroGameInfo*, byte>)Export("retro_load_game");
            unloadGame = (delegate* unmanaged[Cdecl]<void>)Export("retro_unload_game");
            getMemoryData = (delegate* unmanaged[Cdecl]<uint, void*>)Export("retro_get_memory_data");
            getMemorySize = (delegate* unmanaged[Cdecl]<uint, nuint>)Export("retro_get_memory_size");
        }
        catch
        {
            NativeLibrary.Free(lib);
            throw;
        }
        // Set last, so callbacks can only reach a fully initialised instance.
        current = this;
    }

    nint Export(string name)
    {
        // TryGetExport reports failure instead of throwing. It is converted into
        // EntryPointNotFoundException carrying the symbol name, so a core lacking, say,
        // retro_get_memory_size fails construction with that name.
        if (!NativeLibrary.TryGetExport(lib, name, out var p))
            throw new EntryPointNotFoundException(name);
        return p;
    }

    nint Utf8(string s)
    {
        // StringToCoTaskMemUTF8 allocates a NUL-terminated UTF-8 copy on the COM task heap.
        var p = Marshal.StringToCoTaskMemUTF8(s);
        utf8Allocations.Add(p);
        return p;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    static byte EnvironmentCallback(uint cmd, void* data)
    {
        // Read the static field once, so the null check and the call use the same instance.
        var c = current;
        if (c == null) return 0;
        // Maps the managed bool to libretro's byte bool. A thrown exception reports 0, the same as
        // an unhandled command.
        try { return c.Environment(cmd, data) ? (byte)1 : (byte)0; }
        catch (Exception) { return 0; }
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    static void VideoRefreshCallback(void* data, uint width, uint height, nuint pitch)
    {
        // With no current core, the frame is dropped silently.
        try { current?.host.OnVideo((nint)data, width, height, pitch); }
        catch (Exception) { }
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    static void AudioSampleCallback(short left, short right)
    {
        var c = current; if (c == null) return;
        // Packs the single stereo sample as one interleaved left/right frame, so OnAudio sees the
        // same layout as the batch path with count 1. The buffer lives on this callback's stack
        // and is valid only until it returns.
        var buf = stackalloc short[2];
        buf[0] = left; buf[1] = right;
        try { c.host.OnAudio((nint)buf, 1); }
        catch (Exception) { }
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    static nuint AudioSampleBatchCallback(short* data, nuint frames)
    {
        // frames is narrowed to int for the host.
        try { current?.host.OnAudio((nint)data, (int)frames); }
        catch (Exception) { }
        // Always reports every frame as consumed, even when no core is current or OnAudio throws.
        return frames;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    static void InputPollCallback()
    {
        try { current?.host.OnInputPoll(); }
        catch (Exception) { }
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    static short InputStateCallback(uint port, uint device, uint index, uint id)
    {
        // With no current core, or on an exception, the input reads as 0.
        try { return current?.host.OnInputState(port, device, index, id) ?? 0; }
        catch (Exception) { return 0; }
    }

    // Diagnostic only. printf-style message from the core; varargs cannot cross
    // a UnmanagedCallersOnly boundary, so only the format string is read.
    [UnmanagedCallersOnly(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    static unsafe void LogCallback(int level, byte* fmt)
    {
        // The level argument is not passed on, and a null format pointer is traced as an empty
        // string.
        try { Trace?.Invoke(Marshal.PtrToStringUTF8((nint)fmt) ?? ""); }
        catch { }
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    static byte RumbleCallback(uint port, int effect, ushort strength)
    {
        // With no current core, a false result or an exception, this returns 0, telling the core
        // the effect was not applied.
        try { return (current?.host.OnRumble(port, effect, strength) ?? false) ? (byte)1 : (byte)0; }
        catch { return 0; }
    }

    // Framebuffer the host wants a hardware-rendered core to draw into.
    [UnmanagedCallersOnly(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    static nuint HwGetCurrentFramebufferCallback()
    {
        // The host's nint is reinterpreted as nuint. With no current core, or on an exception,
        // this yields 0.
        try { return (nuint)(current?.host.HwGetCurrentFramebuffer() ?? 0); }
        catch { return 0; }
    }

    // GL entry point lookup on behalf of the core, answered by the host.
    [UnmanagedCallersOnly(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    static unsafe nint HwGetProcAddressCallback(byte* sym)
    {
        try
        {
            var name = Marshal.PtrToStringUTF8((nint)sym);
            // A null symbol pointer yields a null name and returns 0 without asking the host.
            // Otherwise the host's answer is returned, or 0 when no core is current.
            return name is { } n ? current?.host.HwGetProcAddress(n) ?? 0 : 0;
        }
        catch { return 0; }
    }
}
