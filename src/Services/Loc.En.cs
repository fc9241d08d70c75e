namespace JPEmuRenamer.Services;

public sealed partial class Loc {
    static readonly Dictionary<string, string> En = new() {
        // 3/7 input: InputManager.Describe
        ["PadButton"] = "Pad {0}",
        ["PadLeftStick"] = "Left stick {0}",
        ["PadRightStick"] = "Right stick {0}",
        ["PadLeftTrigger"] = "Left trigger",
        ["PadRightTrigger"] = "Right trigger",
        ["PadAxis"] = "Axis {0} {1}",
    };
}
