/*
 * Starts LaunchExternal with a shell script as the emulator that records its arguments. It checks
 * that {rom}, {romdir} and {romname} are replaced and that each quoted part reaches the emulator
 * as a single argument.
 */
using JPEmuRenamer.Models;
using JPEmuRenamer.Services;

namespace JPEmuRenamer.Tests;

public class LauncherTests
{
    /// <summary>The external-emulator job as LaunchWith("External") joins it.</summary>
    [Fact]
    public void ExternalEmulatorGetsThePlaceholdersReplaced()
    {
        var dir = TestData.NewDir();
        var output = Path.Combine(dir, "args.txt");
        var script = Path.Combine(dir, "emu.sh");
        // The script writes to a .tmp file and renames it, so args.txt only appears once it is
        // complete.
        File.WriteAllText(script, $"#!/bin/sh\nprintf '%s\\n' \"$@\" > '{output}.tmp' && mv '{output}.tmp' '{output}'\n");
        File.SetUnixFileMode(script, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
        var rom = Path.Combine(dir, "My Game.nes");
        var sys = new SystemConfig { EmulatorPath = script, EmulatorArgs = "\"{rom}\" --dir \"{romdir}\" --name \"{romname}\"" };

        Launcher.LaunchExternal(sys, rom);

        // Polls for up to 100 × 50 ms = 5 s, since the launch does not wait for the process.
        for (int i = 0; i < 100 && !File.Exists(output); i++) Thread.Sleep(50);
        // "My Game" stays one argument, and {romname} drops the extension.
        Assert.Equal([rom, "--dir", dir, "--name", "My Game"], File.ReadAllLines(output));
    }
}
