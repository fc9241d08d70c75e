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
        // 4/7 play: EmulatorSession
        ["SessionNoCore"] = "The built-in core \"{0}\" is not installed.",
        ["SessionCoreBusy"] = "Another game is running on a built-in core.",
        ["SessionLoadFailed"] = "Could not load the game.",
        ["SessionNoOpenGL"] = "OpenGL is not available.",
        ["MsgStateSaved"] = "State saved (slot {0})",
        ["MsgStateLoaded"] = "State loaded (slot {0})",
        ["MsgStateEmpty"] = "Slot {0} has no save state",
        ["MsgStateFailed"] = "This core cannot save or load a state now",
        ["MsgSlot"] = "Slot {0}",
        ["MsgPaused"] = "Paused",
        ["MsgResumed"] = "Resumed",
        ["MsgReset"] = "Reset",
    };
}
