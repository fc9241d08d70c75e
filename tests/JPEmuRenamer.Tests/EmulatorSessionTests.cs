using System.IO.Compression;
using JPEmuRenamer.Emulation;
using JPEmuRenamer.Models;
using JPEmuRenamer.Services;

namespace JPEmuRenamer.Tests;

/// <summary>
/// The play, preview and snapshot jobs on Debian's Nestopia core (unpacked by .ci/run into
/// .ci/cores) with NES ROMs made here. One core runs at a time, so these stay in one class.
/// </summary>
public class EmulatorSessionTests
{
    readonly string dir = Directory.CreateTempSubdirectory("session").FullName;
    readonly SystemConfig system = new() { Name = "NES" };

    public EmulatorSessionTests()
    {
        var root = AppContext.BaseDirectory;
        while (!Directory.Exists(Path.Combine(root, ".ci"))) root = Path.GetDirectoryName(root)!;
        var so = Directory.GetFiles(Path.Combine(root, ".ci", "cores", "usr", "lib"), "nestopia_libretro.so", SearchOption.AllDirectories)
            .Single(f => Path.GetFileName(Path.GetDirectoryName(f)) == "libretro");
        Directory.CreateDirectory(Storage.CoresDir);
        File.Copy(so, CoreCatalog.DllPath("nestopia"), true);
        system.Play.SaveDir = Path.Combine(dir, "saves");
    }

    /// <summary>
    /// NROM, 16 KB PRG and 8 KB CHR. The code counts its starts in $6000 and then counts on in
    /// $6001 for ever: INC $6000; loop: INC $6001; JMP loop.
    /// </summary>
    static byte[] NesRom(bool battery)
    {
        var rom = new byte[16 + 16384 + 8192];
        "NES\x1A"u8.CopyTo(rom);
        rom[4] = 1; rom[5] = 1; rom[6] = (byte)(battery ? 2 : 0);
        byte[] code = [0x78, 0xD8, 0xEE, 0x00, 0x60, 0xEE, 0x01, 0x60, 0x4C, 0x05, 0xC0, 0x40];
        code.CopyTo(rom, 16);
        byte[] vectors = [0x0B, 0xC0, 0x00, 0xC0, 0x0B, 0xC0];   // NMI, RESET, IRQ
        vectors.CopyTo(rom, 16 + 0x3FFA);
        return rom;
    }

    string WriteRom(string name, byte[] data)
    {
        var path = Path.Combine(dir, name);
        File.WriteAllBytes(path, data);
        return path;
    }

    /// <summary>The request as MainViewModel.LaunchWith (preview null) or the preview makes it.</summary>
    SessionRequest Request(string romPath, string? inner = null, PreviewOptions? preview = null)
    {
        var ctx = new PlayContext(new AppSettings(), system, "0000ABCD", "Test Game", () => { });
        return new SessionRequest("nestopia", romPath, inner!, system, ctx.GameKey!, ctx.GameTitle,
            ctx.Resolve(), ctx.BiosDir, preview);
    }

    static void WaitFor(Func<bool> done, double seconds = 20)
    {
        var end = DateTime.UtcNow.AddSeconds(seconds);
        while (!done())
        {
            Assert.True(DateTime.UtcNow < end, "timed out");
            Thread.Sleep(10);
        }
    }

    /// <summary>Waits for the next frame and returns its size.</summary>
    static (int W, int H) NextFrame(EmulatorSession s, ref long serial)
    {
        int[] frame = [];
        int w = 0, h = 0;
        long seen = serial;
        var end = DateTime.UtcNow.AddSeconds(20);
        while (!s.TryGetFrame(ref frame, out w, out h, ref seen))
        {
            Assert.True(DateTime.UtcNow < end, "no frame");
            Thread.Sleep(5);
        }
        Assert.True(seen > serial);
        Assert.Equal(w * h, frame.Length);
        serial = seen;
        return (w, h);
    }

    [Fact]
    public void PlayShowsFramesKeepsStatesAndSaveRam()
    {
        var rom = WriteRom("Game.nes", NesRom(battery: true));
        var srm = Path.Combine(dir, "saves", "NES", "Game.srm");
        var states = Path.Combine(Storage.DefaultStateDir, "NES");
        byte Play(Action<EmulatorSession>? during = null)
        {
            var s = new EmulatorSession(Request(rom));
            bool started = false, stopped = false;
            string? failure = null;
            s.Started += () => started = true;
            s.Failed += m => failure = m;
            s.Stopped += () => stopped = true;
            s.Start();
            WaitFor(() => started || failure != null);
            Assert.Null(failure);
            long serial = 0;
            Assert.Equal((256, 224), NextFrame(s, ref serial));
            NextFrame(s, ref serial);   // a rising serial
            during?.Invoke(s);
            s.Stop();
            Assert.True(stopped);
            return File.ReadAllBytes(srm)[0];
        }

        byte starts = Play(s =>
        {
            // Paused, so nothing runs between loading slot 0 and saving it again into slot 2.
            string Saved(int slot) => Loc.F("MsgStateSaved", slot);
            var got = new List<string>();
            s.Message += m => { lock (got) got.Add(m); };
            bool Said(string m) { lock (got) return got.Contains(m); }
            s.MenuPaused = true;
            s.RequestSaveState();
            WaitFor(() => Said(Saved(0)));
            // No frame is made while paused, so a newer one means the game ran on.
            long latest = 0;
            NextFrame(s, ref latest);
            s.MenuPaused = false;
            NextFrame(s, ref latest);
            s.MenuPaused = true;
            s.ChangeSlot(1);
            s.RequestSaveState();
            WaitFor(() => Said(Saved(1)));
            s.ChangeSlot(-1);
            s.RequestLoadState();
            WaitFor(() => Said(Loc.F("MsgStateLoaded", 0)));
            s.ChangeSlot(2);
            s.RequestSaveState();
            WaitFor(() => Said(Saved(2)));
            var slot0 = File.ReadAllBytes(Path.Combine(states, "Game.state0"));
            Assert.NotEqual(slot0, File.ReadAllBytes(Path.Combine(states, "Game.state1")));
            Assert.Equal(slot0, File.ReadAllBytes(Path.Combine(states, "Game.state2")));
        });
        // The next start reads the save RAM back, and the ROM counts one more start on it.
        Assert.Equal(starts + 1, Play());
    }

    [Fact]
    public void FailuresCoreOptionsSlotsAndZippedRom()
    {
        // A missing core file and a ROM the core refuses: Failed with a reason, then Stopped, no frame.
        foreach (var (core, rom) in new[] { ("missing", WriteRom("a.nes", NesRom(false))), ("nestopia", WriteRom("bad.nes", new byte[100])) })
        {
            var s = new EmulatorSession(Request(rom) with { CoreName = core });
            var events = new List<string>();
            s.Failed += m => events.Add("Failed:" + m);
            s.Stopped += () => events.Add("Stopped");
            s.Start();
            WaitFor(() => events.Contains("Stopped"));
            Assert.Equal(["Failed:" + (core == "missing" ? Loc.F("SessionNoCore", core) : Loc.T("SessionLoadFailed")), "Stopped"], events);
            int[] frame = [];
            long serial = 0;
            Assert.False(s.TryGetFrame(ref frame, out _, out _, ref serial));
        }

        // A ROM inside a zip plays, and the option value from the play settings is what the core reads.
        const string ntsc = "nestopia_blargg_ntsc_filter";
        system.Play.CoreOptions = new() { [ntsc] = "composite" };
        var zip = Path.Combine(dir, "Game.zip");
        using (var z = ZipFile.Open(zip, ZipArchiveMode.Create))
        using (var e = z.CreateEntry("Game.nes").Open())
            e.Write(NesRom(false));
        var play = new EmulatorSession(Request(zip, "Game.nes"));
        play.Start();
        long seen = 0;
        Assert.Equal(602, NextFrame(play, ref seen).W);
        Assert.Contains(play.DeclaredOptions, o => o.Key == ntsc);
        Assert.Contains(Storage.LoadCoreOptions("nestopia"), o => o.Key == ntsc && o.Default == "disabled" && o.Values.Contains("composite"));
        // A changed value reaches the running core, and is reported once.
        var changed = play.Request.Settings.Clone();
        changed.CoreOptions![ntsc] = "disabled";
        play.ApplySettings(changed);
        WaitFor(() => NextFrame(play, ref seen).W == 256);
        // A state that cannot be written is told, and the game plays on.
        var said = new List<string>();
        play.Message += m => { lock (said) said.Add(m); };
        changed.StateDir = WriteRom("NotAFolder", [0]);
        play.ApplySettings(changed);
        play.RequestSaveState();
        WaitFor(() => { lock (said) return said.Count > 0; });
        NextFrame(play, ref seen);
        play.Stop();
        play.ApplySettings(changed.Clone());
        Assert.False(play.ConsumeOptionsChanged());
        changed.CoreOptions[ntsc] = "rgb";
        play.ApplySettings(changed);
        Assert.True(play.ConsumeOptionsChanged());
        Assert.False(play.ConsumeOptionsChanged());

        // The slot wraps within StateSlots.
        system.Play.StateSlots = 3;
        var idle = new EmulatorSession(Request(zip, "Game.nes"));
        idle.ChangeSlot(-1);
        Assert.Equal(2, idle.Slot);
        idle.ChangeSlot(1);
        Assert.Equal(0, idle.Slot);
    }

    [Fact]
    public void PreviewPublishesAfterTheSkipRestartsAfterTheLoopAndWritesNoSave()
    {
        var rom = WriteRom("Game.nes", NesRom(battery: true));
        // 4x: 2 s of game time to skip is half a second; the loop restarts every quarter second.
        var s = new EmulatorSession(Request(rom, preview: new PreviewOptions(4, 2, 1)));
        var clock = System.Diagnostics.Stopwatch.StartNew();
        s.Start();
        long serial = 0;
        NextFrame(s, ref serial);
        Assert.True(clock.Elapsed.TotalSeconds > 0.45);
        Assert.True(s.Publishing);
        WaitFor(() => !s.Publishing);
        WaitFor(() => s.Publishing);
        // The picture of this ROM never changes.
        Assert.True(s.SecondsSinceChange > 0.2);
        s.Stop();
        Assert.False(Directory.Exists(Path.Combine(dir, "saves")));
    }

    [Fact]
    public void SnapshotRunGivesTheFirstPublishedFrameThenStops()
    {
        // As SnapshotBatchWindow.CaptureAsync: as fast as it can, so 30 s of game time come well
        // inside the wait.
        var s = new EmulatorSession(Request(WriteRom("Game.nes", NesRom(false)), preview: new PreviewOptions(0, 30, 0)));
        bool failed = false, stopped = false;
        s.Failed += _ => failed = true;
        s.Stopped += () => stopped = true;
        int[] frame = [];
        long serial = 0;
        int w = 0, h = 0;
        s.Start();
        WaitFor(() => failed || s.Publishing && s.TryGetFrame(ref frame, out w, out h, ref serial));
        Assert.False(failed);
        Assert.Equal((256, 224), (w, h));
        s.Stop();
        Assert.True(stopped);
    }
}
