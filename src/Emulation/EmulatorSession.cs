using System.Diagnostics;
using System.IO.Compression;
using JPEmuRenamer.Models;
using JPEmuRenamer.Services;

namespace JPEmuRenamer.Emulation;

/// <summary>
/// 内蔵コアで1本のゲームを動かす。コアは専用のスレッドで、そのフレームレートに合わせて回す。
/// 映像は Bgr32 の1枚として TryGetFrame で渡し、音は AudioOutput へ、入力は InputManager から読む。
/// Request.Preview があるときは音も入力も無く、セーブデータにも触れない。
/// 出来事はこのスレッドから上がるので、受け取る側が自分のスレッドへ移す。
/// </summary>
public sealed class EmulatorSession : IRetroHost, IDisposable
{
    public SessionRequest Request { get; }

    public event Action? Started;
    public event Action<string>? Failed;
    public event Action<string>? Message;
    /// <summary>Menu, Fullscreen, Screenshot and Exit: the window acts on these.</summary>
    public event Action<string>? Hotkey;
    public event Action? GeometryChanged;
    public event Action? Stopped;

    PlaySettings settings;
    readonly PreviewOptions? preview;
    Thread? thread;
    volatile bool stopRequested;
    LibretroCore? core;
    AudioOutput? audio;
    bool audioRestart;

    // The newest frame, swapped in under frameLock.
    readonly object frameLock = new();
    int[] front = [], back = [];
    int frontW, frontH;
    long frameSerial;
    uint pixelFormat; // RETRO_PIXEL_FORMAT_0RGB1555 until the core says otherwise
    long lastChange;

    RetroGameGeometry geometry;
    List<CoreOption> declared = [];
    int optionsChanged;

    // Input read once per frame at the core's input poll.
    const int MaxPlayers = 4;
    readonly int[] pads = new int[MaxPlayers];
    readonly short[,] sticks = new short[MaxPlayers, 4];
    readonly ushort[,] rumble = new ushort[MaxPlayers, 2];
    volatile bool fastForward, paused;
    readonly Dictionary<string, bool> hotkeyHeld = new();
    volatile short pointerX, pointerY;
    volatile bool pointerDown, pointerInside;
    long frameCount;

    // Requests from the window, done on the core's thread between frames.
    volatile bool saveStateRequested, loadStateRequested, resetRequested;

    public EmulatorSession(SessionRequest request)
    {
        Request = request;
        settings = request.Settings;
        preview = request.Preview;
    }

    public string CoreDisplayName => CoreCatalog.Get(Request.CoreName)?.DisplayName ?? Request.CoreName;
    public string RomBaseName => Path.GetFileNameWithoutExtension(Request.RomPath);

    /// <summary>In a preview, set once SkipSeconds of game time have run; in play, always.</summary>
    public bool Publishing { get; private set; }

    /// <summary>Seconds since the published picture last changed.</summary>
    public double SecondsSinceChange => lastChange == 0 ? 0 : Stopwatch.GetElapsedTime(lastChange).TotalSeconds;

    /// <summary>The core's display aspect, or 0 when it gives none.</summary>
    public double AspectRatio => geometry.AspectRatio > 0 ? geometry.AspectRatio : 0;

    /// <summary>Quarter turns counter-clockwise, as the core asks.</summary>
    public int Rotation { get; private set; }

    public bool MenuPaused { get; set; }

    public IReadOnlyList<CoreOption> DeclaredOptions => declared;

    public int Slot { get; private set; }

    int Slots => Math.Max(1, settings.StateSlots ?? 10);

    // ---------------- Folders ------------------------------------------------

    /// <summary>
    /// The chosen folder or the Storage default, with the subfolder FolderMode names:
    /// Shared none, PerSystem the system, PerGame the system and the game.
    /// </summary>
    string Folder(string? chosen, string fallback)
    {
        var dir = string.IsNullOrWhiteSpace(chosen) ? fallback : chosen;
        var sys = Matcher.SafeFileName(Request.System.Name);
        return settings.FolderMode switch
        {
            "Shared" => dir,
            "PerGame" => Path.Combine(dir, sys, Matcher.SafeFileName(Request.Title)),
            _ => Path.Combine(dir, sys),
        };
    }

    /// <summary>Save RAM sits next to the ROM when SaveNextToRom is on.</summary>
    string SaveFolder => settings.SaveNextToRom == true
        ? Path.GetDirectoryName(Path.GetFullPath(Request.RomPath))!
        : Folder(settings.SaveDir, Storage.DefaultSaveDir);
    string StateFolder => Folder(settings.StateDir, Storage.DefaultStateDir);
    public string ScreenshotDir => Folder(settings.ScreenshotDir, Storage.DefaultScreenshotDir);

    string SaveRamPath => Path.Combine(SaveFolder, RomBaseName + ".srm");
    string StatePath => Path.Combine(StateFolder, RomBaseName + ".state" + Slot);

    // ---------------- Control from the window --------------------------------

    public void Start()
    {
        if (thread != null) return;
        // Some cores recurse deeply; the default stack of a secondary thread is too small for them.
        thread = new Thread(Run, 16 * 1024 * 1024) { IsBackground = true, Name = "EmulatorSession" };
        thread.Start();
    }

    /// <summary>Ends the core's thread and waits for it; save RAM is written on the way out.</summary>
    public void Stop()
    {
        stopRequested = true;
        var t = thread;
        if (t != null && t != Thread.CurrentThread) t.Join();
    }

    public void Dispose() => Stop();

    public void ChangeSlot(int delta)
    {
        Slot = ((Slot + delta) % Slots + Slots) % Slots;
        Message?.Invoke(Loc.F("MsgSlot", Slot));
    }

    public void RequestSaveState() => saveStateRequested = true;
    public void RequestLoadState() => loadStateRequested = true;
    public void RequestReset() => resetRequested = true;

    /// <summary>Coordinates from -32767 to 32767 across the picture, as libretro's pointer has them.</summary>
    public void SetPointer(short x, short y, bool down, bool inside)
    {
        pointerX = x; pointerY = y; pointerDown = down; pointerInside = inside;
    }

    /// <summary>Takes new settings while playing: core options, sound, slots and folders.</summary>
    public void ApplySettings(PlaySettings next)
    {
        var prev = settings;
        var keys = declared.Select(o => o.Key)
            .Concat(prev.CoreOptions?.Keys ?? Enumerable.Empty<string>())
            .Concat(next.CoreOptions?.Keys ?? Enumerable.Empty<string>());
        bool optionChanged = keys.Any(k => OptionValue(prev, k) != OptionValue(next, k));
        audioRestart |= prev.AudioDevice != next.AudioDevice || prev.SampleRate != next.SampleRate
            || prev.Exclusive != next.Exclusive || prev.LatencyMs != next.LatencyMs;
        // The new values stand before the core is told, so the GET_VARIABLE that follows reads them.
        settings = next;
        if (optionChanged) Interlocked.Exchange(ref optionsChanged, 1);
        if (Slot >= Slots) Slot = Slots - 1;
    }

    /// <summary>
    /// Copies the newest frame into <paramref name="frame"/> when it is newer than
    /// <paramref name="serial"/>; a preview hands out nothing until it publishes.
    /// </summary>
    public bool TryGetFrame(ref int[] frame, out int w, out int h, ref long serial)
    {
        lock (frameLock)
        {
            w = frontW; h = frontH;
            if (!Publishing || frameSerial <= serial || w == 0) return false;
            if (frame.Length != w * h) frame = new int[w * h];
            Array.Copy(front, frame, w * h);
            serial = frameSerial;
            return true;
        }
    }

    // ---------------- The core's thread --------------------------------------

    unsafe void Run()
    {
        string? tempRom = null;
        bool input = false, glLive = false;
        try
        {
            var dll = CoreCatalog.DllPath(Request.CoreName);
            if (!File.Exists(dll)) { Failed?.Invoke(Loc.F("SessionNoCore", CoreDisplayName)); return; }
            try { core = new LibretroCore(dll, this); }
            catch (InvalidOperationException) { Failed?.Invoke(Loc.T("SessionCoreBusy")); return; }
            core.Initialize();

            // A ROM inside a zip is handed over from the zip; a core that wants a file gets a copy.
            string path = Request.RomPath;
            byte[]? data = null;
            if (!string.IsNullOrEmpty(Request.InnerName))
            {
                using var zip = ZipFile.Open(Request.RomPath, ZipArchiveMode.Read, RomArchiver.ShiftJis);
                var entry = zip.Entries.FirstOrDefault(e => e.FullName == Request.InnerName)
                    ?? zip.Entries.First(e => e.Name == Request.InnerName);
                path = Path.Combine(Path.GetDirectoryName(Request.RomPath)!, entry.Name);
                if (core.NeedFullpath)
                {
                    tempRom = Path.Combine(Path.GetTempPath(), "JPEmuRenamer", Guid.NewGuid().ToString("N"), entry.Name);
                    Directory.CreateDirectory(Path.GetDirectoryName(tempRom)!);
                    entry.ExtractToFile(tempRom);
                    path = tempRom;
                }
                else
                {
                    using var s = entry.Open();
                    using var ms = new MemoryStream();
                    s.CopyTo(ms);
                    data = ms.ToArray();
                }
            }
            else if (!core.NeedFullpath)
                data = File.ReadAllBytes(path);

            if (!core.LoadGame(path, data))
            {
                Failed?.Invoke(hwRequested && gl == null ? Loc.T("SessionNoOpenGL") : Loc.T("SessionLoadFailed"));
                return;
            }
            geometry = core.AvInfo.Geometry;
            if (gl != null)
            {
                // The core's context is ready once the framebuffer stands at its largest picture size.
                if (!gl.Attach((int)Math.Max(geometry.MaxWidth, geometry.BaseWidth), (int)Math.Max(geometry.MaxHeight, geometry.BaseHeight),
                        hw.Depth != 0, hw.Stencil != 0))
                {
                    Failed?.Invoke(Loc.T("SessionNoOpenGL"));
                    return;
                }
                if (hw.ContextReset != 0) ((delegate* unmanaged<void>)hw.ContextReset)();
                glLive = true;
            }
            for (uint port = 0; port < MaxPlayers; port++)
                core.SetControllerPortDevice(port, 1); // RETRO_DEVICE_JOYPAD

            if (preview == null)
            {
                LoadSaveRam();
                OpenAudio();
                InputManager.Instance.Acquire();
                input = true;
                Publishing = true;
            }
            Started?.Invoke();
            Loop();
            if (preview == null) WriteSaveRam();
        }
        catch (Exception ex)
        {
            Failed?.Invoke(ex.Message);
        }
        finally
        {
            // A hardware-rendered core lets go of its GL objects while its context is still current;
            // only a context it was handed (ContextReset) is taken back.
            if (glLive && hw.ContextDestroy != 0)
                try { ((delegate* unmanaged<void>)hw.ContextDestroy)(); } catch { }
            try { core?.Dispose(); } catch { }
            core = null;
            gl?.Dispose();
            gl = null;
            audio?.Dispose();
            audio = null;
            if (input)
            {
                // Motors a game left running stop with it.
                for (int p = 0; p < MaxPlayers; p++)
                    if (rumble[p, 0] != 0 || rumble[p, 1] != 0) InputManager.Instance.Rumble(p, 0, 0);
                InputManager.Instance.Release();
            }
            if (tempRom != null)
                try { Directory.Delete(Path.GetDirectoryName(tempRom)!, true); } catch { }
            Stopped?.Invoke();
        }
    }

    void Loop()
    {
        var clock = Stopwatch.StartNew();
        double next = 0, lastSave = 0;
        long gameFrames = 0;
        while (!stopRequested)
        {
            if (preview == null)
            {
                InputManager.Instance.Update();
                PollHotkeys();
                // A state that cannot be written or read is told; the game goes on.
                try { DoRequests(); } catch (Exception ex) { Message?.Invoke(ex.Message); }
                if (audioRestart) { audioRestart = false; audio?.Dispose(); audio = null; OpenAudio(); }
                if (audio != null)
                {
                    audio.Volume = settings.Mute == true ? 0 : (settings.Volume ?? 80) / 100f;
                    audio.RateControl = settings.RateControl != false;
                }
                // In-game saves are written about every 10 seconds.
                if (clock.Elapsed.TotalSeconds - lastSave >= 10)
                {
                    lastSave = clock.Elapsed.TotalSeconds;
                    WriteSaveRam();
                }
                if (paused || MenuPaused)
                {
                    Thread.Sleep(10);
                    next = clock.Elapsed.TotalSeconds;
                    continue;
                }
            }

            core!.Run();
            frameCount++;
            gameFrames++;
            double fps = core.AvInfo.Timing.Fps > 0 ? core.AvInfo.Timing.Fps : 60;
            if (preview != null)
            {
                // Publish after SkipSeconds of game time; start over after LoopSeconds more.
                double seconds = gameFrames / fps;
                Publishing = seconds >= preview.SkipSeconds;
                if (preview.LoopSeconds > 0 && seconds >= preview.SkipSeconds + preview.LoopSeconds)
                {
                    core.Reset();
                    gameFrames = 0;
                    Publishing = false;
                }
            }

            double speed = preview?.Speed ?? 1;
            if (speed <= 0 || fastForward)
            {
                next = clock.Elapsed.TotalSeconds;
                continue;
            }
            next += 1 / (fps * speed);
            double now = clock.Elapsed.TotalSeconds;
            // With v-sync on, frames stay evenly spaced and time lost is let go; with it off, up
            // to a quarter second is caught up with frames run back to back.
            if (now > next + (settings.VSync != false ? 1 / fps : 0.25)) next = now;
            while ((now = clock.Elapsed.TotalSeconds) < next)
            {
                if (next - now > 0.02) Thread.Sleep(10);
                else if (settings.VSync != false) Thread.SpinWait(100);
                else Thread.Sleep(1);
            }
        }
    }

    void DoRequests()
    {
        if (saveStateRequested)
        {
            saveStateRequested = false;
            var state = core!.Serialize();
            if (state == null) Message?.Invoke(Loc.T("MsgStateFailed"));
            else
            {
                Directory.CreateDirectory(StateFolder);
                File.WriteAllBytes(StatePath, state);
                Message?.Invoke(Loc.F("MsgStateSaved", Slot));
            }
        }
        if (loadStateRequested)
        {
            loadStateRequested = false;
            if (!File.Exists(StatePath)) Message?.Invoke(Loc.F("MsgStateEmpty", Slot));
            else if (core!.Unserialize(File.ReadAllBytes(StatePath))) Message?.Invoke(Loc.F("MsgStateLoaded", Slot));
            else Message?.Invoke(Loc.T("MsgStateFailed"));
        }
        if (resetRequested)
        {
            resetRequested = false;
            core!.Reset();
            Message?.Invoke(Loc.T("MsgReset"));
        }
    }

    // ---------------- Save RAM and sound -------------------------------------

    byte[]? savedRam;

    void LoadSaveRam()
    {
        var ram = core!.SaveRam;
        if (ram.IsEmpty || !File.Exists(SaveRamPath)) return;
        var bytes = File.ReadAllBytes(SaveRamPath);
        bytes.AsSpan(0, Math.Min(bytes.Length, ram.Length)).CopyTo(ram);
        savedRam = ram.ToArray();
    }

    /// <summary>Writes the save RAM when it differs from what was last read or written.</summary>
    void WriteSaveRam()
    {
        var ram = core!.SaveRam;
        if (ram.IsEmpty || (savedRam != null && ram.SequenceEqual(savedRam))) return;
        try
        {
            Directory.CreateDirectory(SaveFolder);
            File.WriteAllBytes(SaveRamPath, ram.ToArray());
            savedRam = ram.ToArray();
        }
        catch (Exception ex) { Message?.Invoke(ex.Message); }
    }

    /// <summary>Without a sound device the game goes on silently.</summary>
    void OpenAudio()
    {
        try
        {
            audio = new AudioOutput(core!.AvInfo.Timing.SampleRate, settings.AudioDevice ?? "",
                settings.SampleRate ?? 48000, settings.Exclusive == true, settings.LatencyMs ?? 64);
        }
        catch { audio = null; }
    }

    // ---------------- Input ---------------------------------------------------

    // libretro's joypad ids for the profile's controls.
    static readonly (string Control, int Id)[] JoypadIds =
    [
        ("B", 0), ("Y", 1), ("Select", 2), ("Start", 3), ("Up", 4), ("Down", 5), ("Left", 6), ("Right", 7),
        ("A", 8), ("X", 9), ("L", 10), ("R", 11), ("L2", 12), ("R2", 13), ("L3", 14), ("R3", 15),
    ];

    static readonly string[] WindowHotkeys = ["Menu", "Fullscreen", "Screenshot", "Exit"];

    /// <summary>
    /// Hotkeys fire on press; FastForward counts while held. The window's own hotkeys still pass
    /// while its menu is open, the session's do not.
    /// </summary>
    void PollHotkeys()
    {
        var input = InputManager.Instance;
        int dz = settings.Deadzone ?? 25;
        bool ff = false;
        foreach (var (name, bindings) in settings.Input?.Hotkeys ?? [])
        {
            bool down = input.AnyActive(bindings, 0, dz);
            bool pressed = down && !hotkeyHeld.GetValueOrDefault(name);
            hotkeyHeld[name] = down;
            if (name == "FastForward") { ff = down && !MenuPaused; continue; }
            if (!pressed) continue;
            if (WindowHotkeys.Contains(name)) { Hotkey?.Invoke(name); continue; }
            if (MenuPaused) continue;
            switch (name)
            {
                case "SaveState": saveStateRequested = true; break;
                case "LoadState": loadStateRequested = true; break;
                case "SlotPrev": ChangeSlot(-1); break;
                case "SlotNext": ChangeSlot(1); break;
                case "Reset": resetRequested = true; break;
                case "Pause":
                    paused = !paused;
                    Message?.Invoke(Loc.T(paused ? "MsgPaused" : "MsgResumed"));
                    break;
            }
        }
        fastForward = ff;
    }

    public void OnInputPoll()
    {
        if (preview != null) return;
        var input = InputManager.Instance;
        int dz = settings.Deadzone ?? 25;
        int rate = Math.Max(1, settings.TurboRate ?? 3);
        // Turbo buttons are pressed for TurboRate frames, then released for as many.
        bool turboOn = frameCount / rate % 2 == 0;
        var players = settings.Input?.Players ?? [];
        for (int p = 0; p < MaxPlayers; p++)
        {
            int mask = 0;
            if (p < players.Count)
                foreach (var (control, id) in JoypadIds)
                    if (players[p].Buttons.TryGetValue(control, out var b) && input.AnyActive(b, p, dz)
                        && (turboOn || !players[p].Turbo.Contains(control)))
                        mask |= 1 << id;
            pads[p] = mask;
            for (int axis = 0; axis < 4; axis++)
                sticks[p, axis] = input.AxisValue(p, axis, dz);
        }
    }

    public short OnInputState(uint port, uint device, uint index, uint id)
    {
        if (preview != null) return 0;
        switch (device & 0xFF)
        {
            case 1: // RETRO_DEVICE_JOYPAD; id 256 asks for the whole mask
                if (port >= MaxPlayers) return 0;
                return (short)(id == 256 ? pads[port] : (pads[port] >> (int)id) & 1);
            case 5: // RETRO_DEVICE_ANALOG: index 0 left stick, 1 right stick; id 0 X, 1 Y
                if (port >= MaxPlayers) return 0;
                if (index < 2 && id < 2) return sticks[port, index * 2 + id];
                // RETRO_DEVICE_INDEX_ANALOG_BUTTON: the button, full or nothing
                return index == 2 && id < 16 && ((pads[port] >> (int)id) & 1) != 0 ? short.MaxValue : (short)0;
            case 6: // RETRO_DEVICE_POINTER
                if (port != 0) return 0;
                return id switch
                {
                    0 => pointerX,
                    1 => pointerY,
                    2 => (short)(pointerDown && pointerInside ? 1 : 0),
                    _ => 0,
                };
            case 4: // RETRO_DEVICE_LIGHTGUN
                if (port >= MaxPlayers) return 0;
                return id switch
                {
                    13 => pointerX,                                   // SCREEN_X
                    14 => pointerY,                                   // SCREEN_Y
                    15 => (short)(pointerInside ? 0 : 1),             // IS_OFFSCREEN
                    2 => (short)(pointerDown ? 1 : 0),                // TRIGGER
                    6 => (short)(pads[port] >> 3 & 1),                // START
                    7 => (short)(pads[port] >> 2 & 1),                // SELECT
                    _ => 0,
                };
            default:
                return 0;
        }
    }

    public bool OnRumble(uint port, int effect, ushort strength)
    {
        if (preview != null || port >= MaxPlayers || effect is < 0 or > 1) return false;
        // Effect 0 is the strong (low) motor, 1 the weak (high) one.
        rumble[port, effect] = strength;
        return InputManager.Instance.Rumble((int)port, rumble[port, 0], rumble[port, 1]);
    }

    // ---------------- The core's callbacks -----------------------------------

    public string SystemDirectory => Request.BiosDir;

    /// <summary>A preview hands the core a scratch folder, so nothing it writes reaches the saves.</summary>
    public string SaveDirectory
    {
        get
        {
            var dir = preview != null ? Path.Combine(Path.GetTempPath(), "JPEmuRenamer", "preview") : SaveFolder;
            Directory.CreateDirectory(dir);
            return dir;
        }
    }

    public bool FastForwarding => fastForward;

    public unsafe void OnVideo(nint data, uint width, uint height, nuint pitch)
    {
        // A null frame repeats the last one; -1 is a frame the core drew through OpenGL.
        if (data == 0 || width == 0 || height == 0 || (data == -1 && gl == null)) return;
        if (!Publishing) return;
        int w = (int)width, h = (int)height;
        if (back.Length != w * h) back = new int[w * h];
        if (data == -1) gl!.Read(w, h, back, hw.BottomLeftOrigin != 0);
        else for (int y = 0; y < h; y++)
        {
            byte* row = (byte*)data + y * (long)pitch;
            int o = y * w;
            switch (pixelFormat)
            {
                case 1: // XRGB8888 is Bgr32 already in memory
                    new ReadOnlySpan<int>(row, w).CopyTo(back.AsSpan(o, w));
                    break;
                case 2: // RGB565
                    for (int x = 0; x < w; x++)
                    {
                        int p = ((ushort*)row)[x];
                        int r = p >> 11 & 31, g = p >> 5 & 63, b = p & 31;
                        back[o + x] = (r << 3 | r >> 2) << 16 | (g << 2 | g >> 4) << 8 | (b << 3 | b >> 2);
                    }
                    break;
                default: // 0RGB1555
                    for (int x = 0; x < w; x++)
                    {
                        int p = ((ushort*)row)[x];
                        int r = p >> 10 & 31, g = p >> 5 & 31, b = p & 31;
                        back[o + x] = (r << 3 | r >> 2) << 16 | (g << 3 | g >> 2) << 8 | (b << 3 | b >> 2);
                    }
                    break;
            }
        }
        lock (frameLock)
        {
            if (lastChange == 0 || w != frontW || h != frontH || !back.AsSpan().SequenceEqual(front))
                lastChange = Stopwatch.GetTimestamp();
            (front, back) = (back, front);
            frontW = w; frontH = h;
            frameSerial++;
        }
    }

    public unsafe void OnAudio(nint frames, int count)
    {
        if (preview != null || fastForward) return;
        audio?.Write((short*)frames, count);
    }

    public void OnPixelFormat(uint format) => pixelFormat = format;

    public void OnGeometry(RetroGameGeometry g)
    {
        geometry = g;
        GeometryChanged?.Invoke();
    }

    public void OnAvInfo(RetroSystemAvInfo info)
    {
        geometry = info.Geometry;
        audio?.SetInputRate(info.Timing.SampleRate);
        GeometryChanged?.Invoke();
    }

    public void OnRotation(uint rotation)
    {
        Rotation = (int)(rotation % 4);
        GeometryChanged?.Invoke();
    }

    public void OnMessage(string text, int frames)
    {
        if (preview == null && !string.IsNullOrWhiteSpace(text)) Message?.Invoke(text);
    }

    /// <summary>The value set in the play settings, else the core's default.</summary>
    public string GetOptionValue(string key) => OptionValue(settings, key);

    string OptionValue(PlaySettings s, string key) =>
        s.CoreOptions != null && s.CoreOptions.TryGetValue(key, out var v) && !string.IsNullOrEmpty(v)
            ? v : declared.FirstOrDefault(o => o.Key == key)?.Default ?? "";

    public bool ConsumeOptionsChanged() => Interlocked.Exchange(ref optionsChanged, 0) == 1;

    /// <summary>Kept for the play settings, which list them before the core runs again.</summary>
    public void OnOptionsDeclared(IReadOnlyList<CoreOption> options)
    {
        declared = options.ToList();
        try { Storage.SaveCoreOptions(Request.CoreName, declared); } catch { }
    }

    bool hwRequested;
    GlContext? gl;
    RetroHwRenderCallback hw;

    /// <summary>
    /// A hardware-rendered core asks for OpenGL while it loads the game; without a context it is
    /// refused, and the user is told that OpenGL is not available.
    /// </summary>
    public bool OnHwRender(ref RetroHwRenderCallback request)
    {
        hwRequested = true;
        gl?.Dispose();
        gl = GlContext.Create(request.ContextType, request.VersionMajor, request.VersionMinor);
        hw = request;
        return gl != null;
    }

    public nint HwGetCurrentFramebuffer() => (nint)(gl?.Framebuffer ?? 0);
    public nint HwGetProcAddress(string name) => gl?.ProcAddress(name) ?? 0;

    /// <summary>The core asked to end: the loop stops and Stopped follows.</summary>
    public void OnShutdown() => stopRequested = true;
}
