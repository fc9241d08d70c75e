namespace JPEmuRenamer.Services;

public sealed partial class Loc {
    static readonly Dictionary<string, string> Ja = new() {
        // 3/7 input: InputManager.Describe
        ["PadButton"] = "パッド {0}",
        ["PadLeftStick"] = "左スティック {0}",
        ["PadRightStick"] = "右スティック {0}",
        ["PadLeftTrigger"] = "左トリガー",
        ["PadRightTrigger"] = "右トリガー",
        ["PadAxis"] = "軸{0} {1}",
    };
}
