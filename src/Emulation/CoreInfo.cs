/*
 * Describes an emulator core; ToString appends " (OpenGL)" for hardware-rendered cores.
 */
namespace JPEmuRenamer.Emulation;

/// <summary>エミュレーターコアの情報。</summary>
public record CoreInfo(string Name, string DisplayName, bool HardwareRendered = false)
{
    public override string ToString() => HardwareRendered ? $"{DisplayName} (OpenGL)" : DisplayName;
}
