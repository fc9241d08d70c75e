using System.Runtime.InteropServices;

namespace JPEmuRenamer.Emulation;

/// <summary>
/// The environment commands a core sends, and the calls that load and run a game.
/// Command numbers and struct layouts mirror libretro.h.
/// </summary>
public unsafe sealed partial class LibretroCore
{
    const uint Experimental = 0x10000;
    const uint SetRotation = 1, GetCanDupe = 3, SetMessage = 6, Shutdown = 7, GetSystemDirectory = 9,
        SetPixelFormat = 10, SetInputDescriptors = 11, SetHwRender = 14, GetVariable = 15, SetVariables = 16,
        GetVariableUpdate = 17, GetLibretroPath = 19, GetRumbleInterface = 23, GetLogInterface = 27,
        GetSaveDirectory = 31, SetSystemAvInfo = 32, SetGeometry = 37, GetLanguage = 39,
        GetFastForwarding = 49 | Experimental, GetInputBitmasks = 51 | Experimental,
        GetCoreOptionsVersion = 52, SetCoreOptions = 53, SetCoreOptionsIntl = 54, SetCoreOptionsDisplay = 55,
        GetMessageInterfaceVersion = 59, SetMessageExt = 60, SetCoreOptionsV2 = 67, SetCoreOptionsV2Intl = 68;

    const uint RetroMemorySaveRam = 0;
    /// <summary>RETRO_NUM_CORE_OPTION_VALUES_MAX: each definition holds this many (value, label) pairs.</summary>
    const int OptionValuesMax = 128;

    /// <summary>
    /// Answers one environment command. Anything not handled here answers false, which tells the
    /// core the frontend lacks it.
    /// </summary>
    bool Environment(uint cmd, void* data)
    {
        switch (cmd)
        {
            case GetSystemDirectory:
                if (systemDirPtr == 0) systemDirPtr = Utf8(host.SystemDirectory);
                *(nint*)data = systemDirPtr;
                return true;
            case GetSaveDirectory:
                if (saveDirPtr == 0) saveDirPtr = Utf8(host.SaveDirectory);
                *(nint*)data = saveDirPtr;
                return true;
            case GetLibretroPath:
                if (corePathPtr == 0) corePathPtr = Utf8(CorePath);
                *(nint*)data = corePathPtr;
                return true;
            case SetPixelFormat:
            {
                // 0RGB1555, XRGB8888 and RGB565 are the only formats libretro defines.
                uint format = *(uint*)data;
                if (format > 2) return false;
                host.OnPixelFormat(format);
                return true;
            }
            case SetVariables:
                options.Clear();
                for (var v = (RetroVariable*)data; v->Key != 0; v++)
                {
                    // "Description; first|second|third", the first value being the default.
                    var text = Marshal.PtrToStringUTF8(v->Value) ?? "";
                    int semi = text.IndexOf(';');
                    var values = (semi < 0 ? "" : text[(semi + 1)..]).Trim()
                        .Split('|', StringSplitOptions.RemoveEmptyEntries).ToList();
                    options.Add(new CoreOption
                    {
                        Key = Marshal.PtrToStringUTF8(v->Key) ?? "",
                        Description = semi < 0 ? text : text[..semi].Trim(),
                        Values = values,
                        Default = values.FirstOrDefault() ?? "",
                    });
                }
                host.OnOptionsDeclared(options);
                return true;
            case GetVariable:
            {
                var v = (RetroVariable*)data;
                var key = Marshal.PtrToStringUTF8(v->Key) ?? "";
                var value = host.GetOptionValue(key);
                if (string.IsNullOrEmpty(value)) { v->Value = 0; return false; }
                // The pointer must stay valid after this call, so each distinct value is kept
                // until Dispose.
                if (!variableValues.TryGetValue(key, out var p) || Marshal.PtrToStringUTF8(p) != value)
                    variableValues[key] = p = Utf8(value);
                v->Value = p;
                return true;
            }
            case GetVariableUpdate:
                *(byte*)data = host.ConsumeOptionsChanged() ? (byte)1 : (byte)0;
                return true;
            case GetCoreOptionsVersion:
                *(uint*)data = 2;
                return true;
            case SetCoreOptions:
                DeclareOptions((nint*)data, null, false);
                return true;
            case SetCoreOptionsIntl:
                // retro_core_options_intl { us, local }
                DeclareOptions((nint*)((nint*)data)[0], (nint*)((nint*)data)[1], false);
                return true;
            case SetCoreOptionsV2:
                // retro_core_options_v2 { categories, definitions }
                DeclareOptions((nint*)((nint*)data)[1], null, true);
                // The answer to v2 tells whether the options are shown by category; here they are not.
                return false;
            case SetCoreOptionsV2Intl:
            {
                // retro_core_options_v2_intl { us, local }, each a retro_core_options_v2
                var us = (nint*)((nint*)data)[0];
                var local = (nint*)((nint*)data)[1];
                DeclareOptions((nint*)us[1], local != null ? (nint*)local[1] : null, true);
                return false;
            }
            case SetCoreOptionsDisplay:
                // Every declared option stays listed; hiding is only a hint.
                return true;
            case SetGeometry:
            {
                var g = *(RetroGameGeometry*)data;
                AvInfo = AvInfo with { Geometry = g };
                host.OnGeometry(g);
                return true;
            }
            case SetSystemAvInfo:
                AvInfo = *(RetroSystemAvInfo*)data;
                host.OnAvInfo(AvInfo);
                return true;
            case SetRotation:
                host.OnRotation(*(uint*)data);
                return true;
            case SetMessage:
            {
                var m = (RetroMessage*)data;
                host.OnMessage(Marshal.PtrToStringUTF8(m->Msg) ?? "", (int)m->Frames);
                return true;
            }
            case GetMessageInterfaceVersion:
                *(uint*)data = 1;
                return true;
            case SetMessageExt:
            {
                var m = (RetroMessageExt*)data;
                // Target 2 is RETRO_MESSAGE_TARGET_LOG: not for the user. Duration is in ms.
                if (m->Target != 2)
                    host.OnMessage(Marshal.PtrToStringUTF8(m->Msg) ?? "", (int)(m->Duration * 60 / 1000));
                return true;
            }
            case GetLogInterface:
                *(nint*)data = (nint)(delegate* unmanaged[Cdecl]<int, byte*, void>)&LogCallback;
                return true;
            case GetRumbleInterface:
                *(nint*)data = (nint)(delegate* unmanaged[Cdecl]<uint, int, ushort, byte>)&RumbleCallback;
                return true;
            case SetHwRender:
            {
                ref var hw = ref *(RetroHwRenderCallback*)data;
                hw.GetCurrentFramebuffer = (nint)(delegate* unmanaged[Cdecl]<nuint>)&HwGetCurrentFramebufferCallback;
                hw.GetProcAddress = (nint)(delegate* unmanaged[Cdecl]<byte*, nint>)&HwGetProcAddressCallback;
                return host.OnHwRender(ref hw);
            }
            case GetCanDupe:
                *(byte*)data = 1;
                return true;
            case SetInputDescriptors:
            case GetInputBitmasks:
                return true;
            case GetLanguage:
                // RETRO_LANGUAGE_JAPANESE = 1, ENGLISH = 0.
                *(uint*)data = Services.Loc.Instance.Language == "ja" ? 1u : 0u;
                return true;
            case GetFastForwarding:
                *(byte*)data = host.FastForwarding ? (byte)1 : (byte)0;
                return true;
            case Shutdown:
                host.OnShutdown();
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// Reads a null-key-terminated array of retro_core_option_definition (v1) or
    /// retro_core_option_v2_definition (v2), walked as pointer-sized fields. v1 is key, desc, info,
    /// values, default; v2 is key, desc, desc_categorized, info, info_categorized, category_key,
    /// values, default. The local (translated) set gives the description where it has one.
    /// </summary>
    void DeclareOptions(nint* defs, nint* local, bool v2)
    {
        options.Clear();
        int head = v2 ? 6 : 3, size = head + OptionValuesMax * 2 + 1;
        var descriptions = new Dictionary<string, string>();
        for (var d = local; d != null && d[0] != 0; d += size)
            if (d[1] != 0) descriptions[Marshal.PtrToStringUTF8(d[0])!] = Marshal.PtrToStringUTF8(d[1])!;
        for (var d = defs; d != null && d[0] != 0; d += size)
        {
            var values = new List<string>();
            for (int i = 0; i < OptionValuesMax && d[head + i * 2] != 0; i++)
                values.Add(Marshal.PtrToStringUTF8(d[head + i * 2])!);
            var def = d[head + OptionValuesMax * 2];
            options.Add(new CoreOption
            {
                Key = Marshal.PtrToStringUTF8(d[0]) ?? "",
                Description = descriptions.GetValueOrDefault(Marshal.PtrToStringUTF8(d[0]) ?? "")
                    ?? Marshal.PtrToStringUTF8(d[1]) ?? "",
                Values = values,
                // A definition without a default starts on its first value, as libretro says.
                Default = def != 0 ? Marshal.PtrToStringUTF8(def)! : values.FirstOrDefault() ?? "",
            });
        }
        host.OnOptionsDeclared(options);
    }

    /// <summary>Hands the callbacks over, runs retro_init and reads the system info.</summary>
    public void Initialize()
    {
        // RETRO_API_VERSION is 1; a core built for another cannot be driven by these calls.
        if (apiVersion() != 1) throw new NotSupportedException("libretro API " + apiVersion());
        setEnvironment(&EnvironmentCallback);
        setVideoRefresh(&VideoRefreshCallback);
        setAudioSample(&AudioSampleCallback);
        setAudioSampleBatch(&AudioSampleBatchCallback);
        setInputPoll(&InputPollCallback);
        setInputState(&InputStateCallback);
        init();
        initialized = true;
        RetroSystemInfo info;
        getSystemInfo(&info);
        LibraryName = Marshal.PtrToStringUTF8(info.LibraryName) ?? "";
        LibraryVersion = Marshal.PtrToStringUTF8(info.LibraryVersion) ?? "";
        foreach (var e in (Marshal.PtrToStringUTF8(info.ValidExtensions) ?? "").Split('|', StringSplitOptions.RemoveEmptyEntries))
            ValidExtensions.Add(e);
        NeedFullpath = info.NeedFullpath != 0;
    }

    /// <summary>
    /// Loads the game by path, with its bytes when given. The bytes are copied to memory kept until
    /// Dispose, as some cores read them after loading. False when the core refuses it.
    /// </summary>
    public bool LoadGame(string path, byte[]? data = null)
    {
        var game = new RetroGameInfo { Path = Utf8(path) };
        if (data != null)
        {
            var p = Marshal.AllocHGlobal(Math.Max(1, data.Length));
            allocations.Add(p);
            Marshal.Copy(data, 0, p, data.Length);
            game.Data = p;
            game.Size = (nuint)data.Length;
        }
        if (loadGame(&game) == 0) return false;
        gameLoaded = true;
        RetroSystemAvInfo av;
        getSystemAvInfo(&av);
        AvInfo = av;
        return true;
    }

    public void Run() => run();
    public void Reset() => reset();

    /// <summary>The core's state, or null when it cannot save one now.</summary>
    public byte[]? Serialize()
    {
        var size = serializeSize();
        if (size == 0) return null;
        var buf = new byte[size];
        fixed (byte* p = buf)
            return serialize(p, size) != 0 ? buf : null;
    }

    public bool Unserialize(byte[] state)
    {
        fixed (byte* p = state)
            return unserialize(p, (nuint)state.Length) != 0;
    }

    /// <summary>The battery-backed RAM in the core's own memory; empty when the game has none.</summary>
    public Span<byte> SaveRam
    {
        get
        {
            var p = getMemoryData(RetroMemorySaveRam);
            var n = getMemorySize(RetroMemorySaveRam);
            return p == null || n == 0 ? Span<byte>.Empty : new Span<byte>(p, (int)n);
        }
    }

    public void SetControllerPortDevice(uint port, uint device) => setControllerPortDevice(port, device);

    public void Dispose()
    {
        // A second call finds current already cleared and has nothing left to free.
        if (current != this) return;
        if (gameLoaded) { unloadGame(); gameLoaded = false; }
        if (initialized) { deinit(); initialized = false; }
        foreach (var p in allocations) Marshal.FreeHGlobal(p);
        allocations.Clear();
        foreach (var p in utf8Allocations) Marshal.FreeCoTaskMem(p);
        utf8Allocations.Clear();
        variableValues.Clear();
        systemDirPtr = saveDirPtr = corePathPtr = 0;
        NativeLibrary.Free(lib);
        current = null;
    }
}
