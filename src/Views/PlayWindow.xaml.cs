/*
 * Hosts one emulator session in a window. Each session event is posted back onto the window's
 * dispatcher, and the session is started once the window has loaded. On every WPF render pass the
 * newest frame is copied into a WriteableBitmap. The picture is fitted to the window by aspect
 * mode, rotation and optional integer scaling, and the window is sized once for a fixed ×N scale.
 * Hotkeys toggle fullscreen, take screenshots, close the window, and open an in-game menu that
 * pauses the session and is driven by a polled timer reading the keyboard or player one's pad.
 * Closing unhooks rendering, restores any changed display mode, stops the session and disposes it
 * after the window has closed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using JPEmuRenamer.Emulation;
using JPEmuRenamer.Models;
using JPEmuRenamer.Services;
using JPEmuRenamer.Ui;

namespace JPEmuRenamer.Views;

public partial class PlayWindow : Window
{
    /// <summary>
    /// Source of resolved settings (Resolve) and of the GameKey that picks whether the settings
    /// dialog opens on the game or the system level.
    /// </summary>
    private readonly PlayContext context;
    private readonly EmulatorSession session;

    private WriteableBitmap? bitmap;
    /// <summary>
    /// Handed by reference to TryGetFrame together with serial; the w×h pixels it holds are written
    /// straight into the bitmap as 32-bit BGR.
    /// </summary>
    private int[] frame = Array.Empty<int>();
    private int frameW, frameH;
    private long serial;

    private PlaySettings settings;
    private RetroShaderEffect? effect;
    /// <summary>
    /// Starts as "None" to match a null effect, so ApplyVideoSettings only builds an effect when
    /// the shader name actually changes.
    /// </summary>
    private string effectKind = "None";

    /// <summary>
    /// modeChanged is true only after DisplayInfo.ChangeMode reported success, and it tells leaving
    /// fullscreen and teardown to restore the mode; started is set once the session raises Started
    /// and gates the menu and the one-time window sizing.
    /// </summary>
    private bool fullscreen, modeChanged, started;
    /// <summary>
    /// Set first thing in OnClosing so that OnSessionStopped does not call Close on a window that
    /// is already closing.
    /// </summary>
    private bool closingRequested;
    private Rect windowedBounds;

    /// <summary>
    /// Used as a one-shot: its Tick hides the OSD and stops the timer, and ShowOsd restarts it so
    /// each new message gets the full 2.5 seconds.
    /// </summary>
    private readonly DispatcherTimer osdTimer = new() { Interval = TimeSpan.FromSeconds(2.5) };

    // Menu navigation by keyboard and gamepad, polled.
    private readonly DispatcherTimer navTimer = new() { Interval = TimeSpan.FromMilliseconds(16) };
    /// <summary>
    /// Per navigation key: whether it was held at the last poll, and the earliest time an
    /// auto-repeat may fire.
    /// </summary>
    private readonly Dictionary<string, (bool down, DateTime next)> navState = new();

    public PlayWindow(PlayContext context, SessionRequest request)
    {
        InitializeComponent();
        this.context = context;
        settings = request.Settings;

        Title = request.Title + " - JPEmu Renamer";
        StatusText.Text = Loc.F("CoreLoading", request.Title);
        StatusClose.Content = Loc.T("Close");

        // Every handler below goes through Dispatcher.BeginInvoke, so the UI work runs on this
        // window's thread whichever thread raises the event.
        session = new EmulatorSession(request);
        session.Started += () => Dispatcher.BeginInvoke(OnSessionStarted);
        session.Failed += msg => Dispatcher.BeginInvoke(() => ShowFailure(msg));
        session.Message += msg => Dispatcher.BeginInvoke(() => ShowOsd(msg));
        session.Hotkey += name => Dispatcher.BeginInvoke(() => OnHotkey(name));
        session.GeometryChanged += () => Dispatcher.BeginInvoke(UpdateLayoutSize);
        session.Stopped += () => Dispatcher.BeginInvoke(OnSessionStopped);

        osdTimer.Tick += (_, _) => { OsdBorder.Visibility = Visibility.Collapsed; osdTimer.Stop(); };
        navTimer.Tick += OnNavTick;

        // At this point frameW is still 0, so the layout part returns at once; only the scaling
        // mode and the shader are set up.
        ApplyVideoSettings();

        // Rendering is hooked and the session started only once the window has loaded, so Screen
        // and Root exist when the first frame and geometry arrive.
        Loaded += (_, _) =>
        {
            CompositionTarget.Rendering += OnRendering;
            session.Start();
        };
    }

    // ---------------- Lifecycle ---------------------------------------------

    private void OnSessionStarted()
    {
        // Set before anything else so the next UpdateLayoutSize may perform the one-time window
        // sizing.
        started = true;
        StatusPanel.Visibility = Visibility.Collapsed;
        // Fullscreen is entered only after a successful start, so a failing core leaves the window
        // as it was.
        if (settings.WindowMode == "Fullscreen")
            SetFullscreen(true);
        ShowOsd(Loc.F("MsgStarted", session.CoreDisplayName));
    }

    private void ShowFailure(string msg)
    {
        StatusPanel.Visibility = Visibility.Visible;
        StatusText.Text = Loc.F("CoreFailed", msg);
        StatusClose.Visibility = Visibility.Visible;
        if (fullscreen)
            SetFullscreen(false);
    }

    // A core stopping on its own (shutdown/exit) closes the window. A core that
    // merely failed to start stops immediately too, but the message must stay up.
    private void OnSessionStopped()
    {
        // StatusClose becomes visible only in ShowFailure, so a failed start keeps its message on
        // screen until the user closes it.
        if (StatusClose.Visibility != Visibility.Visible && !closingRequested)
            Close();
    }

    private void OnStatusClose(object sender, RoutedEventArgs e) => Close();

    // ---------------- Rendering ---------------------------------------------

    private void OnRendering(object? sender, EventArgs e)
    {
        // Nothing is drawn on a render pass where TryGetFrame returns false.
        if (!session.TryGetFrame(ref frame, out var w, out var h, ref serial))
            return;

        // The bitmap is rebuilt only when the frame size changes; the new size is recorded and the
        // layout recomputed because aspect and fit depend on it.
        if (bitmap == null || bitmap.PixelWidth != w || bitmap.PixelHeight != h)
        {
            // Bgr32 uses 4 bytes per pixel, which is why the stride passed to WritePixels is w *
            // 4.
            bitmap = new WriteableBitmap(w, h, 96, 96, PixelFormats.Bgr32, null);
            Screen.Source = bitmap;
            frameW = w;
            frameH = h;
            UpdateLayoutSize();
        }
        bitmap.WritePixels(new Int32Rect(0, 0, w, h), frame, w * 4, 0);
    }

    // ---------------- Layout & video settings -------------------------------

    // Width/height of the displayed picture. Forced to 4:3, taken from the core,
    // or else from the frame's own pixel size; swapped when rotated sideways.
    private double DisplayAspect()
    {
        // For a 256×224 frame with no core ratio this gives 256/224 ≈ 1.143; "4:3" gives 1.333,
        // which becomes 0.75 when Rotation is 1 or 3.
        var a = settings.Aspect == "4:3"
            ? 4.0 / 3.0
            : (session.AspectRatio > 0 ? session.AspectRatio : (double)Math.Max(1, frameW) / Math.Max(1, frameH));
        return session.Rotation % 2 == 1 ? 1 / a : a;
    }

    private void UpdateLayoutSize()
    {
        // There is no frame yet, so there is nothing to size.
        if (frameW == 0 || frameH == 0) return;

        bool sideways = session.Rotation % 2 == 1;
        // Rotation counts quarter turns, so 1 gives a -90° transform and 2 gives -180°.
        Screen.LayoutTransform = session.Rotation == 0
            ? Transform.Identity
            : new RotateTransform(-90.0 * session.Rotation);

        double wa = Root.ActualWidth, ha = Root.ActualHeight;
        // Root has not been measured yet; OnSizeChanged calls this again once it has.
        if (wa <= 0 || ha <= 0) return;

        // Height of the picture in source pixels as shown on screen: a sideways rotation turns the
        // frame's width into the visible height.
        double natH = sideways ? frameW : frameH;
        double dar = DisplayAspect();
        double fitW, fitH; // width×height of the drawn picture at this fit
        if (settings.Aspect == "Stretch")
        {
            fitW = wa;
            fitH = ha;
        }
        else
        {
            // The largest factor that fits both ways. With Root at 1000×800, natH 224 and dar 4/3,
            // the width limit is 1000/298.7 ≈ 3.35 and the height limit 800/224 ≈ 3.57, so scale
            // is 3.35; with integer scaling it becomes 3, giving 896×672.
            double scale = Math.Min(wa / (natH * dar), ha / natH);
            // Flooring only applies from 1 upward, so a window smaller than the native picture
            // still shows a shrunken image instead of a factor of 0.
            if (settings.IntegerScale == true && scale >= 1) scale = Math.Floor(scale);
            fitH = natH * scale;
            fitW = fitH * dar;
        }

        // Width and Height are set before the LayoutTransform rotates the element, so a sideways
        // picture has its fitted sizes swapped back.
        double w = sideways ? fitH : fitW, h = sideways ? fitW : fitH;
        Screen.Width = Math.Max(1, w);
        Screen.Height = Math.Max(1, h);
        UpdateEffectSize();

        // A fixed ×N scale resizes the window itself, once, when it opens.
        if (!sizedOnce && !fullscreen && started)
        {
            sizedOnce = true;
            SizeWindowToScale();
        }
    }

    /// <summary>
    /// Makes the ×N window sizing from UpdateLayoutSize happen at most once; later scale changes go
    /// through ApplyContextSettings.
    /// </summary>
    private bool sizedOnce;

    private void SizeWindowToScale()
    {
        // Modes that are not a whole number leave the window size to the user.
        if (fullscreen || !int.TryParse(settings.ScaleMode, out int n) || frameH == 0)
            return;

        // Size the image at an exact multiple of its native pixel size, then add
        // whatever the window frame needs around it – so the picture comes out
        // n× the core's output, not n× the window's usable area.
        double imageH = (session.Rotation % 2 == 1 ? frameW : frameH) * n;
        // With frameH 224 and n = 3 the image is 672 high and 896 wide at 4:3, before the window
        // chrome is added.
        double imageW = imageH * DisplayAspect();

        var work = SystemParameters.WorkArea;
        // The chrome is the window's outer size minus Root's size, i.e. the border and title bar.
        double chromeW = ActualWidth - Root.ActualWidth, chromeH = ActualHeight - Root.ActualHeight;
        // Clamped to the work area, then centred in it below.
        double width = Math.Min(imageW + chromeW, work.Width);
        double height = Math.Min(imageH + chromeH, work.Height);

        Width = width;
        Height = height;
        Left = work.Left + (work.Width - width) / 2;
        Top = work.Top + (work.Height - height) / 2;
    }

    /// <summary>
    /// Deferred to Render priority so Root's ActualWidth and ActualHeight already hold the new
    /// size.
    /// </summary>
    private void OnSizeChanged(object sender, SizeChangedEventArgs e)
        => Dispatcher.BeginInvoke(UpdateLayoutSize, DispatcherPriority.Render);

    private void ApplyVideoSettings()
    {
        RenderOptions.SetBitmapScalingMode(Screen,
            settings.Filter == "Smooth"
                ? BitmapScalingMode.Fant
                : BitmapScalingMode.NearestNeighbor);

        var kind = settings.Shader ?? "None";
        if (kind != effectKind)
        {
            effectKind = kind;
            // Create may return null; effectKind still records the name, so the failed shader is
            // not retried on every call.
            effect = kind == "None" ? null : RetroShaderEffect.Create(kind);
            Screen.Effect = effect;
            if (kind != "None" && effect == null)
                ShowOsd(Loc.T("ShaderUnavailable"));
        }
        UpdateLayoutSize();
    }

    private void UpdateEffectSize()
    {
        if (effect == null) return;
        // The effect gets the source frame size in X and Y and the drawn size in device pixels in
        // Z and W, scaled by this monitor's DPI.
        var dpi = VisualTreeHelper.GetDpi(this);
        // The output size is given in device pixels.
        effect.Size = new System.Windows.Media.Media3D.Point4D(
            Math.Max(1, frameW), Math.Max(1, frameH),
            Screen.Width * dpi.DpiScaleX, Screen.Height * dpi.DpiScaleY);
    }

    // ---------------- Pointer -----------------------------------------------

    private void OnPointerDown(object sender, MouseButtonEventArgs e)
    {
        // Presses are ignored while the menu or the status panel is shown; capturing the mouse
        // keeps moves arriving while dragging outside the window.
        if (MenuLayer.Visibility == Visibility.Visible || StatusPanel.Visibility == Visibility.Visible)
            return;
        Root.CaptureMouse();
        UpdatePointer(e);
    }

    private void OnPointerUp(object sender, MouseButtonEventArgs e)
    {
        if (Root.IsMouseCaptured)
            Root.ReleaseMouseCapture();
        UpdatePointer(e);
    }

    private void OnPointerMove(object sender, MouseEventArgs e) => UpdatePointer(e);

    private void UpdatePointer(MouseEventArgs e)
    {
        double w = Screen.ActualWidth, h = Screen.ActualHeight;
        if (w <= 0 || h <= 0) return;

        var p = e.GetPosition(Screen);
        // Counted as inside only when the point lies within Screen's drawn size and the mouse is
        // over Root.
        bool inside = p.X >= 0 && p.Y >= 0 && p.X < w && p.Y < h && Root.IsMouseOver;
        // Pressing inside the window keeps reporting even past its edge – a
        // lightgun drag that slips off the screen should track, not stall.
        short x = (short)Math.Clamp(p.X / w * 65534 - 32767, -32767, 32767);
        short y = (short)Math.Clamp(p.Y / h * 65534 - 32767, -32767, 32767);
        // The button is reported as up while the menu is open, so clicking menu entries does not
        // fire in the game.
        bool down = e.LeftButton == MouseButtonState.Pressed && MenuLayer.Visibility != Visibility.Visible;
        session.SetPointer(x, y, down, inside || Root.IsMouseCaptured);
    }

    // ---------------- Fullscreen --------------------------------------------

    private void SetFullscreen(bool on)
    {
        if (on == fullscreen) return;
        if (on)
        {
            // The windowed position and size are stored before the style changes alter them.
            windowedBounds = new Rect(Left, Top, Width, Height);
            if (!string.IsNullOrEmpty(settings.FullscreenMode))
                modeChanged = DisplayInfo.ChangeMode(settings.FullscreenMode);
            WindowStyle = WindowStyle.None;
            ResizeMode = ResizeMode.NoResize;
            // The window passes through Normal before Maximized so the maximize is applied again
            // with the borderless style.
            WindowState = WindowState.Normal;
            WindowState = WindowState.Maximized;
            Topmost = true;
            Cursor = Cursors.None;
        }
        else
        {
            // The display mode is restored before the window gets its border and old bounds back.
            if (modeChanged)
            {
                DisplayInfo.RestoreMode();
                modeChanged = false;
            }
            Topmost = false;
            WindowState = WindowState.Normal;
            WindowStyle = WindowStyle.SingleBorderWindow;
            ResizeMode = ResizeMode.CanResize;
            Cursor = null;
            if (!windowedBounds.IsEmpty)
            {
                Left = windowedBounds.Left;
                Top = windowedBounds.Top;
                Width = windowedBounds.Width;
                Height = windowedBounds.Height;
            }
        }
        fullscreen = on;
        // While the menu is open the cursor stays visible, even in fullscreen.
        if (MenuLayer.Visibility == Visibility.Visible)
            Cursor = null;
        Dispatcher.BeginInvoke(UpdateLayoutSize, DispatcherPriority.Render);
    }

    // Losing focus while fullscreen would hide the emulator behind the desktop;
    // that also happens on every legitimate trip into a file dialog. Only drop
    // out of real (mode-switched) fullscreen.
    private void OnDeactivated(object? sender, EventArgs e)
    {
        if (fullscreen && modeChanged)
            SetFullscreen(false);
    }

    // ---------------- OSD ---------------------------------------------------

    private void ShowOsd(string text)
    {
        OsdText.Text = text;
        OsdBorder.Visibility = Visibility.Visible;
        // Stopping before starting restarts the countdown for a new message.
        osdTimer.Stop();
        osdTimer.Start();
    }

    // ---------------- Host hotkeys ------------------------------------------

    private void OnHotkey(string name)
    {
        // Keys pressed in a dialog of this program (the play settings) are not meant for the game.
        if (!IsActive) return;
        switch (name)
        {
            case "Menu":
                if (MenuLayer.Visibility == Visibility.Visible) CloseMenu();
                else OpenMenu();
                break;
            case "Fullscreen":
                SetFullscreen(!fullscreen);
                break;
            case "Screenshot":
                TakeScreenshot();
                break;
            case "Exit":
                // Exit steps back one level: an open menu closes, a fullscreen that the settings
                // do not require falls back to windowed, and otherwise the window closes.
                if (MenuLayer.Visibility == Visibility.Visible) CloseMenu();
                else if (fullscreen && settings.WindowMode != "Fullscreen") SetFullscreen(false);
                else Close();
                break;
        }
    }

    private void TakeScreenshot()
    {
        // No frame has arrived yet, so there is nothing to save.
        if (bitmap == null) return;
        try
        {
            Directory.CreateDirectory(session.ScreenshotDir);
            // The name is built from the ROM name and the time to the second; File.Create below
            // replaces a file of the same name.
            string file = Path.Combine(session.ScreenshotDir,
                Matcher.SafeFileName(session.RomBaseName) + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".png");
            var enc = new PngBitmapEncoder();
            // Saves a copy of the bitmap, so the encoder does not use the one that later frames
            // are written into.
            enc.Frames.Add(BitmapFrame.Create(bitmap.Clone()));
            using (var fs = File.Create(file))
                enc.Save(fs);
            ShowOsd(Loc.T("MsgScreenshot"));
        }
        catch (Exception ex) { ShowOsd(ex.Message); }
    }

    // ---------------- In-game menu ------------------------------------------

    private void OpenMenu()
    {
        // The menu cannot open before the core has started.
        if (!started) return;
        session.MenuPaused = true;
        MenuTitle.Text = session.Request.Title;
        MenuSub.Text = session.CoreDisplayName;
        MenuHint.Text = Loc.T("MenuHint");
        BuildMenu();
        MenuLayer.Visibility = Visibility.Visible;
        Cursor = null;
        MenuList.SelectedIndex = 0;
        navState.Clear();
        // Every key is marked as held with no repeat time, so a key still down from opening the
        // menu neither fires nor repeats until it has been released once.
        foreach (var key in new[] { "up", "down", "ok", "back" })
            navState[key] = (true, DateTime.MaxValue); // don't chain-fire on open
        navTimer.Start();
    }

    private void BuildMenu()
    {
        // The selection is kept across rebuilds (slot change, fullscreen toggle) and clamped to
        // the new list length.
        int keep = Math.Max(0, MenuList.SelectedIndex);
        MenuList.Items.Clear();

        // The list shows each entry through MenuItem.ToString, which returns its Text.
        void Add(string key, string text) => MenuList.Items.Add(new MenuItem(key, text));

        Add("Resume", Loc.T("MenuResume"));
        Add("SaveState", Loc.F("MenuSaveState", session.Slot));
        Add("LoadState", Loc.F("MenuLoadState", session.Slot));
        Add("SlotNext", Loc.F("MenuSlot", session.Slot));
        Add("Screenshot", Loc.T("MenuScreenshot"));
        Add("Fullscreen", fullscreen ? Loc.T("MenuWindowed") : Loc.T("MenuFullscreen"));
        Add("Settings", Loc.T("MenuSettings"));
        Add("Reset", Loc.T("MenuReset"));
        Add("Exit", Loc.T("MenuExit"));

        MenuList.SelectedIndex = Math.Min(keep, MenuList.Items.Count - 1);
    }

    private void CloseMenu()
    {
        navTimer.Stop();
        MenuLayer.Visibility = Visibility.Collapsed;
        if (fullscreen)
            Cursor = Cursors.None;
        session.MenuPaused = false;
    }

    private void OnMenuMouseUp(object sender, MouseButtonEventArgs e)
    {
        if (MenuList.SelectedItem is MenuItem)
            ActivateMenuItem();
    }

    private void ActivateMenuItem()
    {
        if (MenuList.SelectedItem is not MenuItem item) return;
        switch (item.Key)
        {
            case "Resume":
                CloseMenu();
                break;
            case "SaveState":
                session.RequestSaveState();
                CloseMenu();
                break;
            case "LoadState":
                session.RequestLoadState();
                CloseMenu();
                break;
            case "SlotNext":
                session.ChangeSlot(1);
                // The menu is rebuilt later on the dispatcher so the slot labels show the new
                // slot; BuildMenu keeps the selection on the same entry.
                Dispatcher.BeginInvoke(BuildMenu, DispatcherPriority.Background);
                break;
            case "Screenshot":
                CloseMenu();
                TakeScreenshot();
                break;
            case "Fullscreen":
                SetFullscreen(!fullscreen);
                // Rebuilt so the entry's label switches between windowed and fullscreen.
                BuildMenu();
                break;
            case "Settings":
                OpenSettings();
                break;
            case "Reset":
                session.RequestReset();
                CloseMenu();
                break;
            case "Exit":
                Close();
                break;
        }
    }

    private void OpenSettings()
    {
        navTimer.Stop();
        // A fullscreen window is topmost, which would cover the dialog, so Topmost is lifted for
        // the dialog's lifetime.
        bool stayTop = fullscreen;
        if (stayTop) Topmost = false; // let the emulator settings dialogs be foremost
        var dlg = new PlaySettingsWindow(context,
            context.GameKey != null ? "Game" : "System", session.DeclaredOptions)
        {
            Owner = this,
        };
        // Changes are applied live while the dialog is open, and once more after it closes.
        dlg.SettingsChanged += ApplyContextSettings;
        dlg.ShowDialog();
        if (stayTop && fullscreen) Topmost = true;
        ApplyContextSettings();
        // The same navigation reset as in OpenMenu, so a key still held from the dialog does not
        // act on the menu.
        navState.Clear();
        foreach (var key in new[] { "up", "down", "ok", "back" })
            navState[key] = (true, DateTime.MaxValue);
        navTimer.Start();
    }

    private void ApplyContextSettings()
    {
        // The previous settings are kept to tell whether the scale mode or the window mode
        // changed.
        var prev = settings;
        settings = context.Resolve();
        session.ApplySettings(settings);
        ApplyVideoSettings();
        if (prev.ScaleMode != settings.ScaleMode && !fullscreen)
            SizeWindowToScale();
        if (prev.WindowMode != settings.WindowMode)
            SetFullscreen(settings.WindowMode == "Fullscreen");
    }

    // The menu is navigated by keyboard or by player one's pad.
    private void OnNavTick(object? sender, EventArgs e)
    {
        // No polling while another window, such as the settings dialog, has focus.
        if (!IsActive) return;
        var input = InputManager.Instance;
        var p1 = settings.Input?.Players.FirstOrDefault();

        // A control counts as pressed when any of its keyboard codes is down or player one's
        // mapped button for it is active.
        bool Pressed(string control, int[] keys)
            => keys.Any(input.KeyDown)
               || (p1 != null && p1.Buttons.TryGetValue(control, out var b) && input.AnyActive(b));

        bool up = Pressed("Up", [38]);
        bool down = Pressed("Down", [40]);
        bool ok = Pressed("A", [13, 32]);
        bool back = Pressed("B", [8]);

        // Up and down auto-repeat while held; ok and back fire only once per press.
        if (Edge("up", up, true)) Move(-1);
        if (Edge("down", down, true)) Move(1);
        if (Edge("ok", ok, false)) ActivateMenuItem();
        if (Edge("back", back, false)) CloseMenu();
    }

    // Edge detection with auto-repeat for held directions.
    private bool Edge(string key, bool now, bool repeat)
    {
        // A fresh press fires and allows a repeat 400 ms later; after that a held key fires again
        // every 90 ms at most, checked on each 16 ms tick.
        var t = DateTime.Now;
        // A key that is not yet in the dictionary reads as not held, so its first press fires.
        navState.TryGetValue(key, out var s);
        if (!now)
        {
            navState[key] = (false, t);
            return false;
        }
        if (!s.down)
        {
            navState[key] = (true, t.AddMilliseconds(400));
            return true;
        }
        if (repeat && t >= s.next)
        {
            navState[key] = (true, t.AddMilliseconds(90));
            return true;
        }
        return false;
    }

    private void Move(int d)
    {
        int n = MenuList.Items.Count;
        if (n == 0) return;
        // Wraps around both ways: at index 0 with d = -1 and 9 entries, ((-1) % 9 + 9) % 9 gives
        // 8.
        MenuList.SelectedIndex = ((MenuList.SelectedIndex + d) % n + n) % n;
        MenuList.ScrollIntoView(MenuList.SelectedItem);
    }

    // ---------------- Teardown ----------------------------------------------

    private void OnClosing(object? sender, System.ComponentModel.CancelEventArgs e)
    {
        closingRequested = true;
        // Rendering is unhooked first so no frame is copied after the session begins stopping.
        CompositionTarget.Rendering -= OnRendering;
        navTimer.Stop();
        if (modeChanged)
        {
            DisplayInfo.RestoreMode();
            modeChanged = false;
        }
        // The session is stopped here and disposed only in OnClosed, after the window is gone.
        session.Stop();
    }

    private void OnClosed(object? sender, EventArgs e) => session.Dispose();

    private record MenuItem(string Key, string Text)
    {
        public override string ToString() => Text;
    }
}
