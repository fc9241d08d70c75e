namespace JPEmuRenamer.Emulation;

/// <summary>
/// Members are called from the core's thread while it runs, through LibretroCore's static
/// callbacks.
/// </summary>
public interface IRetroHost
{
    string SystemDirectory { get; }
    string SaveDirectory { get; }
    bool FastForwarding { get; }

    // Raw libretro callback data. The core owns these buffers.
    void OnVideo(nint data, uint width, uint height, nuint pitch);
    /// <summary>
    /// Interleaved stereo 16-bit samples; count is frames, so 1 frame is 2 shorts.
    /// </summary>
    void OnAudio(nint frames, int count);
    void OnInputPoll();
    /// <summary>
    /// Callers turn a thrown exception into 0.
    /// </summary>
    short OnInputState(uint port, uint device, uint index, uint id);
    void OnPixelFormat(uint format);
    void OnGeometry(RetroGameGeometry geometry);
    void OnAvInfo(RetroSystemAvInfo info);
    void OnRotation(uint rotation);
    // Messages from the core meant for the user.
    void OnMessage(string text, int frames);
    // Force-feedback request; the return value tells the core whether it was honoured.
    bool OnRumble(uint port, int effect, ushort strength);
    string GetOptionValue(string key);
    bool ConsumeOptionsChanged();
    void OnOptionsDeclared(IReadOnlyList<CoreOption> options);

    // Hardware-rendered cores draw through a GL context rather than VideoRefresh. These let
    // the host supply that context: OnHwRender lets it state what it can provide and receive
    // the context activation/reset callbacks, HwGetCurrentFramebuffer reports which framebuffer
    // a core's present target is, and HwGetProcAddress hands back a GL entry point on request.
    bool OnHwRender(ref RetroHwRenderCallback hw);
    /// <summary>
    /// Returned as nint and passed to the core as an unsigned value.
    /// </summary>
    nint HwGetCurrentFramebuffer();
    nint HwGetProcAddress(string name);

    void OnShutdown();
}
