/*
 * Starts a configured emulator on a ROM by filling the {rom}, {romdir} and {romname} placeholders
 * in its argument template, and opens a file browser with a given file selected. Without a
 * template, only the quoted ROM path is passed.
 */
using System.Diagnostics;
using System.IO;
using JPEmuRenamer.Models;

namespace JPEmuRenamer.Services;

public static class Launcher
{
    public static void LaunchExternal(SystemConfig sys, string romPath)
    {
        var args = (sys.EmulatorArgs ?? "\"{rom}\"")
            .Replace("{rom}", romPath)
            .Replace("{romdir}", Path.GetDirectoryName(romPath) ?? "")
            .Replace("{romname}", Path.GetFileNameWithoutExtension(romPath));
        // A blank working directory falls back to the emulator's own folder, e.g. "C:\Emu\x.exe"
        // runs in "C:\Emu".
        var workDir = string.IsNullOrWhiteSpace(sys.EmulatorWorkDir)
            ? Path.GetDirectoryName(sys.EmulatorPath) ?? ""
            : sys.EmulatorWorkDir;
        Process.Start(new ProcessStartInfo
        {
            FileName = sys.EmulatorPath,
            Arguments = args,
            WorkingDirectory = workDir,
            UseShellExecute = false,
        });
    }

    public static void OpenFolder(string path)
        => Process.Start(new ProcessStartInfo { FileName = "explorer.exe", Arguments = "/select,\"" + path + "\"", UseShellExecute = true });
}
