/*
 * Reads keyboard keys through Win32 and game controllers through SDL2, and matches them against
 * InputBinding records. Users bracket their use with Acquire and Release, which count references
 * to the SDL controller subsystem; Update, called each frame or lazily when a read comes more than
 * 50 ms after the last one, refreshes controller state and swaps in a new pad list when a
 * controller comes or goes. AnyActive and AxisValue answer gameplay queries, Capture watches for
 * the next new key, button or stick direction while a binding is assigned, and Describe turns a
 * binding into display text. The lock on gate serialises every SDL call, while the pad list is
 * read as a snapshot without it.
 */
using System.Runtime.InteropServices;
using JPEmuRenamer.Models;
using JPEmuRenamer.Services;

// System.Windows.Input にも InputManager があるので、Views から曖昧にならない名前空間に置く。
namespace JPEmuRenamer;

/// <summary>
/// キーボード（Windows の仮想キーコード）とゲームパッド（SDL2 GameController）の入力。
/// キーはこのプログラムのウィンドウが前面にある間だけ数える。
/// SDL2 や Windows の API が無いところでは、キーは離れたまま、パッドは無しで、例外は出さない。
/// </summary>
public sealed class InputManager
{
    public static InputManager Instance { get; } = new();

    /// <summary>接続中のパッド1台。</summary>
    public sealed class Pad
    {
        internal Pad(nint handle, int instanceId, string name) { Handle = handle; InstanceId = instanceId; Name = name; }
        internal nint Handle { get; }
        internal int InstanceId { get; }
        /// <summary>
        /// Set under the lock when the handle is closed, so a reader still holding this Pad gets no
        /// input instead of using a freed handle.
        /// </summary>
        internal bool Closed { get; set; }
        public string Name { get; }
    }

    readonly object gate = new();
    /// <summary>
    /// Acquire calls not yet matched by Release; SDL is started when this goes from 0 to 1 and
    /// stopped when it returns to 0.
    /// </summary>
    int users;
    bool sdlReady;
    long lastUpdate;
    /// <summary>
    /// Replaced as a whole and not edited in place, so a reference read without the lock stays a
    /// consistent list.
    /// </summary>
    IReadOnlyList<Pad> pads = [];

    InputManager() { }

    /// <summary>接続順のパッド。プレイヤー N は Pads[N] を使う。</summary>
    public IReadOnlyList<Pad> Pads => pads;

    /// <summary>使う側ごとに1回。最初の1回で SDL のゲームコントローラーを初期化する。</summary>
    public void Acquire()
    {
        lock (gate)
        {
            // Only the first caller initialises; the count rises even when SDL cannot load, so
            // later Release calls stay balanced.
            if (users++ > 0) return;
            try
            {
                // 機器の抜き差しは SDL 自身のスレッドで見張らせる（Update はどのスレッドからも呼ばれる）
                SDL_SetHint("SDL_JOYSTICK_THREAD", "1");
                SDL_SetHint("SDL_JOYSTICK_ALLOW_BACKGROUND_EVENTS", "1");
                sdlReady = SDL_InitSubSystem(SDL_INIT_GAMECONTROLLER) == 0;
                if (sdlReady)
                {
                    // イベントは読まないので積ませない。状態は SDL_GameControllerUpdate で更新する
                    SDL_JoystickEventState(0);
                    SDL_GameControllerEventState(0);
                }
            }
            catch (Exception e) when (e is DllNotFoundException or EntryPointNotFoundException or BadImageFormatException)
            {
                sdlReady = false;
            }
            lastUpdate = 0;
        }
        Update();
    }

    /// <summary>Acquire と対。最後の1回でパッドを閉じて SDL を終える。</summary>
    public void Release()
    {
        lock (gate)
        {
            // A Release without a matching Acquire leaves the count at 0 instead of making it
            // negative.
            if (users == 0 || --users > 0) return;
            if (!sdlReady) return;
            foreach (var p in pads) Close(p);
            pads = [];
            SDL_QuitSubSystem(SDL_INIT_GAMECONTROLLER);
            sdlReady = false;
        }
    }

    /// <summary>
    /// パッドの状態を読み直し、抜かれたパッドを閉じ、新しく挿されたパッドを開く。
    /// フレームごと（または周期ごと）に1回呼ぶ。
    /// </summary>
    public void Update()
    {
        lock (gate)
        {
            if (!sdlReady) return;
            lastUpdate = Environment.TickCount64;
            SDL_GameControllerUpdate();
            // Attached pads keep their order. With pads [A, B], unplugging A makes B Pads[0], so
            // it becomes player 0; a pad plugged in later is appended after the survivors.
            var list = pads.Where(p => SDL_GameControllerGetAttached(p.Handle) != 0).ToList();
            bool changed = list.Count != pads.Count;
            foreach (var p in pads.Except(list)) Close(p);
            int n = SDL_NumJoysticks();
            for (int i = 0; i < n; i++)
            {
                int id = SDL_JoystickGetDeviceInstanceID(i);
                if (list.Any(p => p.InstanceId == id) || SDL_IsGameController(i) == 0) continue;
                nint h = SDL_GameControllerOpen(i);
                if (h == 0) continue;
                // When SDL gives no name, a localised label built from the pad's 1-based position
                // is used.
                list.Add(new Pad(h, id, Marshal.PtrToStringUTF8(SDL_GameControllerName(h)) ?? Loc.F("PadButton", list.Count + 1)));
                changed = true;
            }
            // The reference changes only when a pad was removed or added, so frames with no change
            // keep the same Pads object.
            if (changed) pads = list;
        }
    }

    static void Close(Pad p)
    {
        p.Closed = true;
        SDL_GameControllerClose(p.Handle);
    }

    // 誰も Update を呼ばない間（ゲームの一時停止中のメニューなど）に古い状態を読まないように
    void UpdateIfStale()
    {
        // After a 200 ms pause with no Update, the next pad read refreshes first; reads within 50
        // ms of the last Update reuse its state.
        if (sdlReady && Environment.TickCount64 - lastUpdate > 50) Update();
    }

    Pad? PadOf(int player)
    {
        UpdateIfStale();
        var list = pads;
        return player >= 0 && player < list.Count ? list[player] : null;
    }

    bool ButtonDown(Pad? pad, int button)
    {
        if (pad == null) return false;
        // The Closed check and the SDL call share one lock hold, so Close cannot run between them.
        lock (gate) return !pad.Closed && SDL_GameControllerGetButton(pad.Handle, button) != 0;
    }

    short RawAxis(Pad? pad, int axis)
    {
        if (pad == null) return 0;
        lock (gate) return pad.Closed ? (short)0 : SDL_GameControllerGetAxis(pad.Handle, axis);
    }

    // ─────────────── キーボード ───────────────

    static bool noUser32;

    /// <summary>仮想キー vk が押されているか。このプログラムのウィンドウが前面にある間だけ。</summary>
    public bool KeyDown(int vk)
    {
        // Codes outside 1 to 0xFE read as released without calling Windows; noUser32 remembers a
        // missing user32 so the exception is paid only once.
        if (noUser32 || vk <= 0 || vk > 0xFE) return false;
        try
        {
            if (!Foreground()) return false;
            // Only the high bit, meaning the key is down now, is tested.
            return (GetAsyncKeyState(vk) & 0x8000) != 0;
        }
        catch (Exception e) when (e is DllNotFoundException or EntryPointNotFoundException)
        {
            noUser32 = true;
            return false;
        }
    }

    static bool Foreground()
    {
        nint w = GetForegroundWindow();
        if (w == 0) return false;
        // Compares the process owning the foreground window with this one, so keys pressed in
        // another program read as released.
        GetWindowThreadProcessId(w, out uint pid);
        return pid == (uint)Environment.ProcessId;
    }

    // ─────────────── 束縛の判定 ───────────────

    /// <summary>
    /// bindings のどれかが効いているか。Key は Code と（あれば）With の両方が押されていること、
    /// Button はプレイヤーのパッドのボタン、Axis はパッドの軸が Dir の向きにデッドゾーン（%）を越えていること。
    /// </summary>
    public bool AnyActive(IEnumerable<InputBinding> bindings, int player = 0, int deadzone = 25)
    {
        Pad? pad = null;
        bool padRead = false;
        foreach (var b in bindings)
        {
            // The pad is looked up at most once per call and only when a non-key binding appears,
            // so a list of key bindings never triggers a pad refresh.
            if (b.Kind != "Key" && !padRead) { pad = PadOf(player); padRead = true; }
            if (Active(b, KeyDown, c => ButtonDown(pad, c), a => RawAxis(pad, a), deadzone)) return true;
        }
        return false;
    }

    /// <summary>束縛1つの判定規則。状態の読み方を渡す。</summary>
    internal static bool Active(InputBinding b, Func<int, bool> key, Func<int, bool> button, Func<int, short> axis, int deadzone) => b.Kind switch
    {
        "Key" => key(b.Code) && (b.With == 0 || key(b.With)),
        "Button" => button(b.Code),
        "Axis" => b.Dir != 0 && axis(b.Code) * Math.Sign(b.Dir) > Threshold(deadzone),
        _ => false,
    };

    /// <summary>
    /// Deadzone percent to an axis magnitude, clamped to 0–100: 25 gives 25 × 32767 / 100 = 8191.
    /// An Axis binding with Dir -1 is then active at -10000, since -10000 × -1 = 10000 exceeds
    /// 8191; at 100 the threshold is 32767 and no axis value exceeds it.
    /// </summary>
    static int Threshold(int deadzone) => Math.Clamp(deadzone, 0, 100) * 32767 / 100;

    /// <summary>SDL の軸の値。デッドゾーンの内側とパッドが無いときは 0。</summary>
    public short AxisValue(int player, int axis, int deadzone = 25)
    {
        short v = RawAxis(PadOf(player), axis);
        // The int cast matters: Math.Abs on a short of -32768 would throw, while as an int it
        // gives 32768.
        return Math.Abs((int)v) > Threshold(deadzone) ? v : (short)0;
    }

    /// <summary>振動の強さ（低域・高域）を設定する。パッドが無いか振動できなければ false。</summary>
    public bool Rumble(int player, ushort low, ushort high)
    {
        var pad = PadOf(player);
        if (pad == null) return false;
        // 強さは次に変えられるまで続く（長さは SDL の上限で切られる）
        lock (gate) return !pad.Closed && SDL_GameControllerRumble(pad.Handle, low, high, uint.MaxValue) == 0;
    }

    // ─────────────── 割り当て用のキャプチャ ───────────────

    /// <summary>今押されているものを覚え、そこから新しく押されたものを拾う。</summary>
    public Capture StartCapture() => new(this);

    public sealed class Capture
    {
        const int AxisPress = 16384;   // 軸は半分を越えたら押したとみなす
        readonly InputManager input;
        /// <summary>
        /// Keys down now, including those down when capture began; a key counts as new only when it
        /// first enters this set.
        /// </summary>
        readonly HashSet<int> heldKeys = new();
        readonly HashSet<(int Pad, int Code)> heldButtons = new();
        readonly HashSet<(int Pad, int Axis, int Dir)> heldAxes = new();
        /// <summary>
        /// Modifiers pressed after capture began that may become a binding on their own if released
        /// before any other key.
        /// </summary>
        readonly HashSet<int> pressedModifiers = new();
        /// <summary>
        /// Set when a non-modifier key goes down after the latest modifier press; it stops that
        /// modifier's release from being reported.
        /// </summary>
        bool otherSincePressed;

        internal Capture(InputManager input)
        {
            this.input = input;
            input.UpdateIfStale();
            // Everything already held when capture starts counts as old, so a key or button still
            // down from before is not taken as the answer.
            foreach (int vk in ScanKeys()) if (input.KeyDown(vk)) heldKeys.Add(vk);
            foreach (var b in PadButtons()) heldButtons.Add(b);
            foreach (var a in PadAxes()) heldAxes.Add(a);
        }

        /// <summary>
        /// 開始後に新しく押されたキー・パッドのボタン・軸の向きを1つ返す。無ければ null。
        /// キーは押されている修飾キーを With に持つ（Alt+Enter）。修飾キーだけのときは、
        /// 他を押さずに離したときにそのキー（左右の区別つき）を返す。
        /// </summary>
        public InputBinding? Poll()
        {
            input.Update();
            InputBinding? found = null;
            // The scan always runs over every key even after found is set, so heldKeys stays
            // current; found keeps the first hit.
            foreach (int vk in ScanKeys())
            {
                bool down = input.KeyDown(vk);
                if (!down)
                {
                    heldKeys.Remove(vk);
                    // Pressing and releasing Left Shift alone returns 0xA0 as a plain key;
                    // pressing Left Shift then A returns A with Shift, and the later Shift release
                    // returns nothing because otherSincePressed is set.
                    if (pressedModifiers.Remove(vk) && !otherSincePressed && found == null) found = InputBinding.Key(vk);
                    continue;
                }
                if (!heldKeys.Add(vk)) continue;
                // A modifier held since before capture is in heldKeys but not in pressedModifiers,
                // so its release yields no binding.
                if (ModifierOf(vk) != 0) { pressedModifiers.Add(vk); otherSincePressed = false; continue; }
                otherSincePressed = true;
                // Holding Left Alt (0xA4) and pressing Enter (0x0D) gives Key(0x0D) with With
                // 0x12, the generic Alt, shown as "Alt+Enter".
                found ??= InputBinding.Key(vk, HeldModifier());
            }
            if (found != null) return found;

            // Keys take priority, and buttons are checked only when no key was found; dropping
            // released buttons from heldButtons lets a button pressed again count as new. The pad
            // index is dropped from the result.
            var buttons = PadButtons().ToHashSet();
            heldButtons.IntersectWith(buttons);
            foreach (var b in buttons)
                if (heldButtons.Add(b)) return InputBinding.Button(b.Code);

            var axes = PadAxes().ToHashSet();
            // Axes come last and work the same way: a stick must fall back inside the half-way
            // mark before the same direction counts again.
            heldAxes.IntersectWith(axes);
            foreach (var a in axes)
                if (heldAxes.Add(a)) return InputBinding.Axis(a.Axis, a.Dir);
            return null;
        }

        /// <summary>
        /// Only one modifier is recorded; with two held, the one returned depends on set order.
        /// </summary>
        int HeldModifier()
        {
            foreach (int vk in heldKeys)
                if (ModifierOf(vk) is int m and not 0) return m;
            return 0;
        }

        // 0x10-0x12 の総称キーは左右別のキー（0xA0-0xA5）で拾う。マウスのボタンと IME の切替キーは除く
        static IEnumerable<int> ScanKeys()
        {
            for (int vk = 0x08; vk <= 0xFE; vk++)
            {
                if (vk is >= 0x10 and <= 0x12 or >= 0x15 and <= 0x1A or 0xE5 or >= 0xF0 and <= 0xF6) continue;
                yield return vk;
            }
        }

        IEnumerable<(int Pad, int Code)> PadButtons()
        {
            var list = input.pads;
            for (int p = 0; p < list.Count; p++)
                for (int b = 0; b <= InputProfile.PadRight; b++)
                    if (input.ButtonDown(list[p], b)) yield return (p, b);
        }

        IEnumerable<(int Pad, int Axis, int Dir)> PadAxes()
        {
            var list = input.pads;
            for (int p = 0; p < list.Count; p++)
                for (int a = 0; a <= InputProfile.AxisTriggerRight; a++)
                {
                    // A value past ±16384 gives direction 1 or -1; a value inside gives nothing.
                    int v = input.RawAxis(list[p], a);
                    if (v > AxisPress) yield return (p, a, 1);
                    else if (v < -AxisPress) yield return (p, a, -1);
                }
        }
    }

    /// <summary>左右別の修飾キーの総称（Shift 0x10 / Ctrl 0x11 / Alt 0x12）。修飾キーでなければ 0。</summary>
    static int ModifierOf(int vk) => vk switch
    {
        0xA0 or 0xA1 => 0x10,
        0xA2 or 0xA3 => 0x11,
        0xA4 or 0xA5 => 0x12,
        _ => 0,
    };

    // ─────────────── 表示名 ───────────────

    /// <summary>束縛の表示名: "Alt+Enter"、"F1"、"パッド A"、"左スティック ↑" など。</summary>
    public static string Describe(InputBinding b) => b.Kind switch
    {
        "Key" => (b.With != 0 ? KeyName(b.With) + "+" : "") + KeyName(b.Code),
        "Button" => Loc.F("PadButton", ButtonName(b.Code)),
        "Axis" => AxisName(b.Code, b.Dir),
        _ => "?",
    };

    /// <summary>
    /// Unnamed buttons show their code plus one, so code 15 shows as "16".
    /// </summary>
    static string ButtonName(int code) => code switch
    {
        InputProfile.PadA => "A", InputProfile.PadB => "B", InputProfile.PadX => "X", InputProfile.PadY => "Y",
        InputProfile.PadBack => "Back", InputProfile.PadGuide => "Guide", InputProfile.PadStart => "Start",
        InputProfile.PadLStick => "L3", InputProfile.PadRStick => "R3",
        InputProfile.PadLShoulder => "LB", InputProfile.PadRShoulder => "RB",
        InputProfile.PadUp => "↑", InputProfile.PadDown => "↓", InputProfile.PadLeft => "←", InputProfile.PadRight => "→",
        _ => (code + 1).ToString(),
    };

    static string AxisName(int axis, int dir) => axis switch
    {
        InputProfile.AxisLeftX => Loc.F("PadLeftStick", dir < 0 ? "←" : "→"),
        InputProfile.AxisLeftY => Loc.F("PadLeftStick", dir < 0 ? "↑" : "↓"),
        InputProfile.AxisRightX => Loc.F("PadRightStick", dir < 0 ? "←" : "→"),
        InputProfile.AxisRightY => Loc.F("PadRightStick", dir < 0 ? "↑" : "↓"),
        InputProfile.AxisTriggerLeft => Loc.T("PadLeftTrigger") + (dir < 0 ? " −" : ""),
        InputProfile.AxisTriggerRight => Loc.T("PadRightTrigger") + (dir < 0 ? " −" : ""),
        _ => Loc.F("PadAxis", axis + 1, dir < 0 ? "−" : "+"),
    };

    /// <summary>
    /// Digit and letter codes equal their ASCII characters, so 0x41 shows as "A"; 0x65 shows as
    /// "Num 5"; 0x70 to 0x87 give F1 to F24 because 0x70 - 0x6F = 1.
    /// </summary>
    static string KeyName(int vk) => vk switch
    {
        >= 0x30 and <= 0x39 or >= 0x41 and <= 0x5A => ((char)vk).ToString(),
        >= 0x60 and <= 0x69 => "Num " + (vk - 0x60),
        >= 0x70 and <= 0x87 => "F" + (vk - 0x6F),
        0x08 => "Backspace", 0x09 => "Tab", 0x0C => "Clear", 0x0D => "Enter",
        0x10 => "Shift", 0x11 => "Ctrl", 0x12 => "Alt", 0x13 => "Pause", 0x14 => "Caps Lock",
        0x1B => "Esc", 0x1C => "Convert", 0x1D => "Nonconvert", 0x20 => "Space",
        0x21 => "Page Up", 0x22 => "Page Down", 0x23 => "End", 0x24 => "Home",
        0x25 => "←", 0x26 => "↑", 0x27 => "→", 0x28 => "↓",
        0x2C => "Print Screen", 0x2D => "Insert", 0x2E => "Delete",
        0x5B => "Left Win", 0x5C => "Right Win", 0x5D => "Menu",
        0x6A => "Num *", 0x6B => "Num +", 0x6C => "Num ,", 0x6D => "Num -", 0x6E => "Num .", 0x6F => "Num /",
        0x90 => "Num Lock", 0x91 => "Scroll Lock",
        0xA0 => "Left Shift", 0xA1 => "Right Shift", 0xA2 => "Left Ctrl", 0xA3 => "Right Ctrl",
        0xA4 => "Left Alt", 0xA5 => "Right Alt",
        >= 0xBA and <= 0xE2 when OemChar(vk) is > 0 and var c => ((char)c).ToString(),
        _ => $"0x{vk:X2}",
    };

    // 記号のキーは配列で文字が違うので、Windows にそのキーの文字を尋ねる
    static uint OemChar(int vk)
    {
        // The low 16 bits hold the character; 0 means none, and KeyName then falls back to the hex
        // form such as "0xBA".
        if (noUser32) return 0;
        try { return MapVirtualKeyW((uint)vk, 2) & 0xFFFF; }
        catch (Exception e) when (e is DllNotFoundException or EntryPointNotFoundException) { noUser32 = true; return 0; }
    }

    // ─────────────── Win32 / SDL2 ───────────────

    [DllImport("user32")] static extern short GetAsyncKeyState(int vKey);
    [DllImport("user32")] static extern nint GetForegroundWindow();
    [DllImport("user32")] static extern uint GetWindowThreadProcessId(nint hWnd, out uint processId);
    [DllImport("user32")] static extern uint MapVirtualKeyW(uint code, uint mapType);

    const uint SDL_INIT_GAMECONTROLLER = 0x2000;

    /// <summary>
    /// SDL2 is resolved on first call; when it is missing, that first call in Acquire throws and is
    /// caught there, and the other imports are not reached while sdlReady is false and Pads is
    /// empty.
    /// </summary>
    [DllImport("SDL2", CallingConvention = CallingConvention.Cdecl)]
    static extern int SDL_SetHint([MarshalAs(UnmanagedType.LPUTF8Str)] string name, [MarshalAs(UnmanagedType.LPUTF8Str)] string value);
    [DllImport("SDL2", CallingConvention = CallingConvention.Cdecl)] static extern int SDL_InitSubSystem(uint flags);
    [DllImport("SDL2", CallingConvention = CallingConvention.Cdecl)] static extern void SDL_QuitSubSystem(uint flags);
    [DllImport("SDL2", CallingConvention = CallingConvention.Cdecl)] static extern int SDL_JoystickEventState(int state);
    [DllImport("SDL2", CallingConvention = CallingConvention.Cdecl)] static extern int SDL_GameControllerEventState(int state);
    [DllImport("SDL2", CallingConvention = CallingConvention.Cdecl)] static extern int SDL_NumJoysticks();
    [DllImport("SDL2", CallingConvention = CallingConvention.Cdecl)] static extern int SDL_JoystickGetDeviceInstanceID(int deviceIndex);
    [DllImport("SDL2", CallingConvention = CallingConvention.Cdecl)] static extern int SDL_IsGameController(int deviceIndex);
    [DllImport("SDL2", CallingConvention = CallingConvention.Cdecl)] static extern nint SDL_GameControllerOpen(int deviceIndex);
    [DllImport("SDL2", CallingConvention = CallingConvention.Cdecl)] static extern void SDL_GameControllerClose(nint controller);
    [DllImport("SDL2", CallingConvention = CallingConvention.Cdecl)] static extern int SDL_GameControllerGetAttached(nint controller);
    [DllImport("SDL2", CallingConvention = CallingConvention.Cdecl)] static extern nint SDL_GameControllerName(nint controller);
    [DllImport("SDL2", CallingConvention = CallingConvention.Cdecl)] static extern void SDL_GameControllerUpdate();
    [DllImport("SDL2", CallingConvention = CallingConvention.Cdecl)] static extern byte SDL_GameControllerGetButton(nint controller, int button);
    [DllImport("SDL2", CallingConvention = CallingConvention.Cdecl)] static extern short SDL_GameControllerGetAxis(nint controller, int axis);
    [DllImport("SDL2", CallingConvention = CallingConvention.Cdecl)]
    static extern int SDL_GameControllerRumble(nint controller, ushort low, ushort high, uint durationMs);
}
