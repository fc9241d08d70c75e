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
        // 4/7 play: EmulatorSession
        ["SessionNoCore"] = "内蔵コア「{0}」がインストールされていません。",
        ["SessionCoreBusy"] = "別のゲームが内蔵コアで動いています。",
        ["SessionLoadFailed"] = "ゲームを読み込めませんでした。",
        ["SessionNoOpenGL"] = "OpenGLを使えませんでした。",
        ["MsgStateSaved"] = "ステートセーブしました（スロット {0}）",
        ["MsgStateLoaded"] = "ステートロードしました（スロット {0}）",
        ["MsgStateEmpty"] = "スロット {0} にステートセーブがありません",
        ["MsgStateFailed"] = "このコアはいまステートセーブ・ロードできません",
        ["MsgSlot"] = "スロット {0}",
        ["MsgPaused"] = "一時停止",
        ["MsgResumed"] = "再開",
        ["MsgReset"] = "リセットしました",
    };
}
