/*
 * Builds the default control scheme and deep-copies profiles. CreateDefault fills four player maps
 * and one binding list per hotkey name; every map binds each name in Controls, and every name in
 * HotkeyNames gets a list. Only the first player also receives keyboard keys, appended after the
 * gamepad bindings, so the other three players get identical pad-only maps.
 */
namespace JPEmuRenamer.Models;

/// <summary>
/// Bindings keyed by control name.
/// A binding is either a Windows virtual-key code (Key) or a gamepad control (Button/Axis).
/// </summary>
public class InputProfile
{
    public List<PlayerMap> Players { get; set; } = [];
    public Dictionary<string, List<InputBinding>> Hotkeys { get; set; } = [];

    // Virtual key codes
    private const int VK_TAB = 0x09, VK_RETURN = 0x0D, VK_SHIFT = 0x10, VK_ESCAPE = 0x1B, VK_SPACE = 0x20;
    private const int VK_LEFT = 0x25, VK_UP = 0x26, VK_RIGHT = 0x27, VK_DOWN = 0x28;
    private const int VK_F1 = 0x70, VK_F2 = 0x71, VK_F4 = 0x73, VK_F6 = 0x75, VK_F7 = 0x76, VK_F10 = 0x79, VK_F11 = 0x7A, VK_F12 = 0x7B;
    private const int VK_RSHIFT = 0xA1;

    // Gamepad control ids (SDL GameController buttons: 0..14 / axes: 0..5)
    public const int PadA = 0, PadB = 1, PadX = 2, PadY = 3, PadBack = 4, PadGuide = 5, PadStart = 6,
        PadLStick = 7, PadRStick = 8, PadLShoulder = 9, PadRShoulder = 10, PadUp = 11, PadDown = 12, PadLeft = 13, PadRight = 14;
    public const int AxisLeftX = 0, AxisLeftY = 1, AxisRightX = 2, AxisRightY = 3, AxisTriggerLeft = 4, AxisTriggerRight = 5;

    /// <summary>
    /// These are the same sixteen names DefaultPlayer uses as keys, so a lookup by any name in this
    /// list finds a list in every default map.
    /// </summary>
    public static readonly string[] Controls =
        ["Up", "Down", "Left", "Right", "A", "B", "X", "Y", "L", "R", "L2", "R2", "L3", "R3", "Select", "Start"];

    /// <summary>
    /// Each of these eleven names is assigned a list in CreateDefault.
    /// </summary>
    public static readonly string[] HotkeyNames =
        ["Menu", "FastForward", "SaveState", "LoadState", "SlotPrev", "SlotNext", "Screenshot", "Fullscreen", "Pause", "Reset", "Exit"];

    public static InputProfile CreateDefault()
    {
        var p = new InputProfile();
        for (int i = 0; i < 4; i++)
            p.Players.Add(DefaultPlayer(i == 0));
        // Menu is the only default hotkey with a gamepad binding as well as a key; the rest are
        // keyboard only.
        p.Hotkeys["Menu"] = [InputBinding.Key(VK_F1), InputBinding.Button(PadGuide)];
        p.Hotkeys["FastForward"] = [InputBinding.Key(VK_TAB)];
        p.Hotkeys["SaveState"] = [InputBinding.Key(VK_F2)];
        p.Hotkeys["LoadState"] = [InputBinding.Key(VK_F4)];
        p.Hotkeys["SlotPrev"] = [InputBinding.Key(VK_F6)];
        p.Hotkeys["SlotNext"] = [InputBinding.Key(VK_F7)];
        p.Hotkeys["Screenshot"] = [InputBinding.Key(VK_F12)];
        p.Hotkeys["Fullscreen"] = [InputBinding.Key(VK_F11), InputBinding.Key(VK_RETURN, 0x12)]; // Alt+Enter
        p.Hotkeys["Pause"] = [InputBinding.Key(0x50)];
        p.Hotkeys["Reset"] = [InputBinding.Key(VK_F10)];
        p.Hotkeys["Exit"] = [InputBinding.Key(VK_ESCAPE)];
        return p;
    }

    private static PlayerMap DefaultPlayer(bool withKeyboard)
    {
        var m = new PlayerMap();
        // Each call stores a new list built from the arguments and replaces any earlier entry for
        // that control; the keyboard block below appends to these same lists.
        void Pad(string control, params InputBinding[] b) => m.Buttons[control] = [.. b];

        // Each direction takes both the d-pad button and the left stick, and the axis sign chooses
        // the half: -1 for up or left, 1 for down or right.
        Pad("Up", InputBinding.Button(PadUp), InputBinding.Axis(AxisLeftY, -1));
        Pad("Down", InputBinding.Button(PadDown), InputBinding.Axis(AxisLeftY, 1));
        Pad("Left", InputBinding.Button(PadLeft), InputBinding.Axis(AxisLeftX, -1));
        Pad("Right", InputBinding.Button(PadRight), InputBinding.Axis(AxisLeftX, 1));
        // The face buttons cross over: the emulated A reads pad id PadB and B reads PadA, and X
        // and Y swap the same way.
        Pad("A", InputBinding.Button(PadB));
        Pad("B", InputBinding.Button(PadA));
        Pad("X", InputBinding.Button(PadY));
        Pad("Y", InputBinding.Button(PadX));
        Pad("L", InputBinding.Button(PadLShoulder));
        Pad("R", InputBinding.Button(PadRShoulder));
        // The triggers are axes, so L2 and R2 bind to their positive direction rather than to a
        // button id.
        Pad("L2", InputBinding.Axis(AxisTriggerLeft, 1));
        Pad("R2", InputBinding.Axis(AxisTriggerRight, 1));
        Pad("L3", InputBinding.Button(PadLStick));
        Pad("R3", InputBinding.Button(PadRStick));
        Pad("Select", InputBinding.Button(PadBack));
        Pad("Start", InputBinding.Button(PadStart));

        // L3 and R3 get no key, so they stay pad-only even for the first player.
        if (withKeyboard)
        {
            m.Buttons["Up"].Add(InputBinding.Key(VK_UP));
            m.Buttons["Down"].Add(InputBinding.Key(VK_DOWN));
            m.Buttons["Left"].Add(InputBinding.Key(VK_LEFT));
            m.Buttons["Right"].Add(InputBinding.Key(VK_RIGHT));
            m.Buttons["A"].Add(InputBinding.Key(0x58));       // X
            m.Buttons["B"].Add(InputBinding.Key(0x5A));       // Z
            m.Buttons["X"].Add(InputBinding.Key(0x53));       // S
            m.Buttons["Y"].Add(InputBinding.Key(0x41));       // A
            m.Buttons["L"].Add(InputBinding.Key(0x51));       // Q
            m.Buttons["R"].Add(InputBinding.Key(0x57));       // W
            m.Buttons["L2"].Add(InputBinding.Key(0x45));      // E
            m.Buttons["R2"].Add(InputBinding.Key(0x52));      // R
            m.Buttons["Select"].Add(InputBinding.Key(VK_RSHIFT));
            m.Buttons["Start"].Add(InputBinding.Key(VK_RETURN));
        }
        return m;
    }

    /// <summary>
    /// This relies on the PlayerMap and InputBinding clones, so the copy shares no list with the
    /// profile it came from.
    /// </summary>
    public InputProfile Clone() => new()
    {
        Players = Players.Select(p => p.Clone()).ToList(),
        Hotkeys = Hotkeys.ToDictionary(kv => kv.Key, kv => kv.Value.Select(b => b.Clone()).ToList()),
    };
}
