/*
 * Tests InputManager.Active through injected key, button and axis lookups, and tests the readable
 * names Describe gives bindings. On a machine without native input libraries, the shared
 * InputManager and DisplayInfo must report nothing held, no pads and no display modes instead of
 * throwing.
 */
using JPEmuRenamer.Emulation;
using JPEmuRenamer.Models;

namespace JPEmuRenamer.Tests;

public class InputManagerTests
{
    [Fact]
    public void BindingCountsWithItsModifierAndPastTheDeadZoneOnly()
    {
        var held = new HashSet<int> { 0x0D };
        short axis = -10000;   // 30% 上
        // The helper holds whatever keys are in the set, presses only PadA and returns the fixed
        // axis value for every axis.
        bool Active(InputBinding b, int deadzone = 25)
            => InputManager.Active(b, held.Contains, c => c == InputProfile.PadA, _ => axis, deadzone);

        var altEnter = InputBinding.Key(0x0D, 0x12);
        Assert.True(Active(InputBinding.Key(0x0D)));
        // A binding with a modifier is only active while both keys are held.
        Assert.False(Active(altEnter));
        held.Add(0x12);
        Assert.True(Active(altEnter));

        Assert.True(Active(InputBinding.Button(InputProfile.PadA)));
        Assert.False(Active(InputBinding.Button(InputProfile.PadB)));

        var up = InputBinding.Axis(InputProfile.AxisLeftY, -1);
        // -10000 of a 32768 full scale is about 30%, past a 25% dead zone but inside 40%, and only
        // in the negative direction.
        Assert.True(Active(up));
        Assert.False(Active(InputBinding.Axis(InputProfile.AxisLeftY, 1)));
        Assert.False(Active(up, deadzone: 40));
    }

    [Fact]
    public void WithoutDevicesNothingIsHeldOrThrownAndNamesRead()
    {
        Assert.Equal("Alt+Enter", InputManager.Describe(InputBinding.Key(0x0D, 0x12)));
        Assert.Equal("F1", InputManager.Describe(InputBinding.Key(0x70)));
        Assert.Equal("Right Shift", InputManager.Describe(InputBinding.Key(0xA1)));
        Assert.EndsWith(" A", InputManager.Describe(InputBinding.Button(InputProfile.PadA)));
        Assert.EndsWith("↑", InputManager.Describe(InputBinding.Axis(InputProfile.AxisLeftY, -1)));
        Assert.NotEqual(InputManager.Describe(InputBinding.Axis(InputProfile.AxisLeftY, -1)),
            InputManager.Describe(InputBinding.Axis(InputProfile.AxisRightY, -1)));

        // ここ（Linux）には SDL2 も user32 も無い。Windows では本物のパッドや画面に触れるので確かめない
        if (OperatingSystem.IsWindows()) return;
        var input = InputManager.Instance;
        // Acquire and Release are paired in try/finally so the shared instance is released even if
        // an assertion fails.
        input.Acquire();
        try
        {
            input.Update();
            Assert.Empty(input.Pads);
            Assert.Null(input.StartCapture().Poll());
            Assert.False(input.KeyDown(0x0D));
            Assert.False(input.AnyActive(InputProfile.CreateDefault().Players[0].Buttons["Start"]));
            Assert.Equal(0, input.AxisValue(0, InputProfile.AxisLeftX));
            Assert.False(input.Rumble(0, 0xFFFF, 0xFFFF));
        }
        finally { input.Release(); }
        Assert.Empty(DisplayInfo.Modes());
        Assert.False(DisplayInfo.ChangeMode("640x480@60"));
        DisplayInfo.RestoreMode();
    }
}
