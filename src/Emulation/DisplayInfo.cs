/*
 * Reads and changes the primary display's full-screen mode through the Win32 display-settings
 * calls, passing modes around as "WxH@Hz" strings. Modes lists what the driver reports, ChangeMode
 * switches to one such string for the current session only, and RestoreMode returns to the mode
 * saved in the registry, so a caller pairs each successful ChangeMode with a later RestoreMode.
 * Every call absorbs a missing user32 entry point and returns an empty list or false instead.
 */
using System.Globalization;
using System.Runtime.InteropServices;

namespace JPEmuRenamer.Emulation;

/// <summary>
/// メインのディスプレイの表示モード（Windows のディスプレイ設定 API）。
/// 全画面の解像度とリフレッシュレートを "WxH@Hz" の文字列で扱う。
/// </summary>
public static class DisplayInfo
{
    /// <summary>選べる表示モード（重複なし、大きい順）。API が無ければ空。</summary>
    public static string[] Modes()
    {
        var modes = new List<(uint W, uint H, uint Hz)>();
        try
        {
            var dm = NewDevMode();
            // A null device name means the current display; the same DEVMODE is refilled for each
            // index until the call returns false past the last mode.
            for (int i = 0; EnumDisplaySettingsW(null, i, ref dm); i++)
                modes.Add((dm.dmPelsWidth, dm.dmPelsHeight, dm.dmDisplayFrequency));
        }
        catch (Exception e) when (e is DllNotFoundException or EntryPointNotFoundException) { }
        // Only width, height and rate are kept, so modes that differ only in colour depth or other
        // fields collapse here; 1920x1080@144 sorts before 1920x1080@60, which sorts before
        // 1280x720@60.
        return modes.Distinct()
            .OrderByDescending(m => m.W).ThenByDescending(m => m.H).ThenByDescending(m => m.Hz)
            .Select(m => $"{m.W}x{m.H}@{m.Hz}").ToArray();
    }

    /// <summary>表示モードを "WxH@Hz" に一時的に切り替える（全画面の間だけ）。できなければ false。</summary>
    public static bool ChangeMode(string mode)
    {
        // "1920x1080@60" splits into 1920, 1080 and 60; NumberStyles.None rejects signs and
        // spaces, so "1920x1080@ 60" or "1920X1080@60" returns false.
        var p = mode.Split('x', '@');
        if (p.Length != 3
            || !uint.TryParse(p[0], NumberStyles.None, CultureInfo.InvariantCulture, out uint w)
            || !uint.TryParse(p[1], NumberStyles.None, CultureInfo.InvariantCulture, out uint h)
            || !uint.TryParse(p[2], NumberStyles.None, CultureInfo.InvariantCulture, out uint hz))
            return false;
        try
        {
            var dm = NewDevMode();
            dm.dmPelsWidth = w;
            dm.dmPelsHeight = h;
            dm.dmDisplayFrequency = hz;
            // dmFields marks which members the call should apply; the other zeroed members are not
            // applied.
            dm.dmFields = DM_PELSWIDTH | DM_PELSHEIGHT | DM_DISPLAYFREQUENCY;
            // Only a zero result counts as success.
            return ChangeDisplaySettingsW(ref dm, CDS_FULLSCREEN) == 0;
        }
        catch (Exception e) when (e is DllNotFoundException or EntryPointNotFoundException) { return false; }
    }

    /// <summary>レジストリにある元の表示モードに戻す。</summary>
    public static void RestoreMode()
    {
        try { ChangeDisplaySettingsW(0, 0); }
        catch (Exception e) when (e is DllNotFoundException or EntryPointNotFoundException) { }
    }

    /// <summary>
    /// The API reads dmSize to know which DEVMODE layout it was given, so every struct passed to it
    /// is made here.
    /// </summary>
    static DEVMODE NewDevMode() => new() { dmSize = (ushort)Marshal.SizeOf<DEVMODE>() };

    const uint DM_PELSWIDTH = 0x80000, DM_PELSHEIGHT = 0x100000, DM_DISPLAYFREQUENCY = 0x400000;
    const uint CDS_FULLSCREEN = 0x4;

    /// <summary>
    /// Field order and sizes are the unmanaged layout; moving, adding or resizing a field shifts
    /// every later member, including the pixel size and frequency fields used above.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    struct DEVMODE
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public string dmDeviceName;
        public ushort dmSpecVersion, dmDriverVersion, dmSize, dmDriverExtra;
        public uint dmFields;
        public int dmPositionX, dmPositionY;
        public uint dmDisplayOrientation, dmDisplayFixedOutput;
        public short dmColor, dmDuplex, dmYResolution, dmTTOption, dmCollate;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public string dmFormName;
        public ushort dmLogPixels;
        public uint dmBitsPerPel, dmPelsWidth, dmPelsHeight, dmDisplayFlags, dmDisplayFrequency;
        public uint dmICMMethod, dmICMIntent, dmMediaType, dmDitherType, dmReserved1, dmReserved2, dmPanningWidth, dmPanningHeight;
    }

    [DllImport("user32", CharSet = CharSet.Unicode)]
    static extern bool EnumDisplaySettingsW(string? deviceName, int modeNum, ref DEVMODE devMode);
    [DllImport("user32", CharSet = CharSet.Unicode)]
    static extern int ChangeDisplaySettingsW(ref DEVMODE devMode, uint flags);
    [DllImport("user32", CharSet = CharSet.Unicode)]
    static extern int ChangeDisplaySettingsW(nint devMode, uint flags);
}
