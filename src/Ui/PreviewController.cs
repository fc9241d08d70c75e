/*
 * Drives the preview frame: it shows either the user's own picture, a saved snapshot with a status
 * line, or live video from an emulator session. Select and Refresh arm a one-shot timer; when it
 * fires, StartIfAllowed builds a session request from the settings and the chosen ROM. OnRendering
 * then pulls frames on each WPF render pass into a WriteableBitmap. CanRun holds every condition
 * for running, and every path that makes it false stops the session and returns to the idle view.
 * All members touch WPF objects, so they run on the UI thread, and session failures are marshalled
 * back to it.
 */
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using JPEmuRenamer.Emulation;
using JPEmuRenamer.Models;
using JPEmuRenamer.Services;

namespace JPEmuRenamer.Ui;

/// <summary>
/// 選択中のゲームを実際に動かして、その映像を枠へ映す。
/// 起動し直すのはゲームが変わったときか、出し方を変えたときだけだ。
/// </summary>
public sealed class PreviewController
{
    private readonly Image image;
    private readonly TextBlock text;
    private readonly System.Windows.Controls.Button saveButton;
    private readonly System.Func<AppSettings> settings;
    private readonly System.Action saveSettings;

    private SystemConfig? system;
    private GameItem? item;
    private bool playTab;
    /// <summary>
    /// The tick stops the timer before starting, so it fires once per arming, and re-arming on each
    /// selection means only the last pick in a quick series gets started.
    /// </summary>
    private readonly DispatcherTimer delay = new();
    private bool active = true;
    /// <summary>
    /// Counted so that nested Suspend calls need the same number of Resume calls; preview runs only
    /// at zero, and extra Resume calls never drive it negative.
    /// </summary>
    private int suspendCount;

    private EmulatorSession? session;
    private WriteableBitmap? bitmap;
    private int[] frame = [];
    /// <summary>
    /// Reset to zero whenever a new session starts, and passed by reference to TryGetFrame with the
    /// reusable frame buffer.
    /// </summary>
    private long serial;
    private ImageSource? snapshot;
    private string? snapshotPath;
    /// <summary>
    /// True while OnRendering is attached to CompositionTarget.Rendering, so the handler is added
    /// and removed once each.
    /// </summary>
    private bool rendering;
    // 自分の写真はいつでも優先して見せる。
    private ImageSource? ownShot;
    /// <summary>
    /// Only matters when an own picture exists: true means the user switched to live video instead.
    /// </summary>
    private bool showLive;

    public PreviewController(Image image, TextBlock text, System.Windows.Controls.Button saveButton,
        System.Func<AppSettings> settings, System.Action saveSettings)
    {
        this.image = image;
        this.text = text;
        this.saveButton = saveButton;
        this.settings = settings;
        this.saveSettings = saveSettings;
        delay.Tick += (_, _) => { delay.Stop(); StartIfAllowed(); };
    }

    private PreviewSettings Options => settings().Preview;

    /// <summary>
    /// 一覧で選び直したときに来る。ゲームが変わったときだけコアを
    /// 起こし直し、同じゲームのまま戻ってきたときは動き続けていた映像のまま出す。
    /// </summary>
    public void Select(SystemConfig? sys, GameItem? selected, bool onPlayTab)
    {
        // Sameness means the same system and item objects and the same tab; a running session is
        // kept, but a stopped one for the same game is restarted below.
        var same = ReferenceEquals(sys, system) && ReferenceEquals(selected, item) && onPlayTab == playTab;
        system = sys;
        item = selected;
        playTab = onPlayTab;
        if (same && session != null) return;
        // ゲームが変わったら、自分の写真を見せる状態へ戻しておく。
        if (!same) showLive = false;
        LoadOwnShot();
        StopSession();
        ShowIdle();

        delay.Stop();
        // The delay is clamped, so a setting of 5000 waits 3000 ms and a negative one waits 0.
        delay.Interval = TimeSpan.FromMilliseconds(System.Math.Clamp(Options.DelayMs, 0, 3000));
        if (CanRun()) delay.Start();
    }

    public void SetActive(bool isActive)
    {
        // Repeated calls with the same value do nothing, so they do not restart the preview.
        if (active == isActive) return;
        active = isActive;
        Refresh();
    }

    /// <summary>設定画面の操作中は枠も静止させる。</summary>
    public void Suspend()
    {
        suspendCount++;
        delay.Stop();
        StopSession();
        ShowIdle();
    }

    public void Resume()
    {
        if (suspendCount > 0) suspendCount--;
        Refresh();
    }

    /// <summary>
    /// 出し方を変えたときに呼ぶ。
    /// </summary>
    public void Refresh()
    {
        LoadOwnShot();
        if (!CanRun())
        {
            delay.Stop();
            StopSession();
            ShowIdle();
            return;
        }
        // A running session or a pending timer is left alone, so Refresh never restarts live video
        // that is already playing.
        if (session == null && !delay.IsEnabled)
        {
            delay.Interval = TimeSpan.FromMilliseconds(System.Math.Clamp(Options.DelayMs, 0, 3000));
            delay.Start();
        }
    }

    public void Shutdown()
    {
        delay.Stop();
        StopSession();
    }

    private bool CanRun() =>
        Options.Enabled && active && suspendCount == 0 && playTab && system != null &&
        item?.Rom != null && !ShowingOwnShot;

    private bool ShowingOwnShot => ownShot != null && !showLive;

    /// <summary>自分の写真と動いている映像を入れ替える。</summary>
    public void ToggleOwnShot()
    {
        // Without an own picture there is nothing to switch to; switching to live starts at once,
        // with no delay.
        if (ownShot == null) return;
        showLive = !showLive;
        delay.Stop();
        StopSession();
        ShowIdle();
        if (showLive && CanRun()) StartIfAllowed();
    }

    private void LoadOwnShot()
    {
        // When PreferOwnShot is off or nothing is selected, the path passed on is null.
        var path = Options.PreferOwnShot && system != null && item != null
            ? Snapshots.OwnShotFor(Options.OwnShotFolder, system, item) : null;
        ownShot = Snapshots.Load(path);
        // 押すと切り替えられることを示す。
        image.ToolTip = ownShot != null ? Loc.T("OwnShotTip") : null;
        image.Cursor = ownShot != null ? Cursors.Hand : null;
    }

    private void ShowIdle()
    {
        saveButton.Visibility = Visibility.Collapsed;
        if (ShowingOwnShot)
        {
            image.Source = ownShot;
            text.Text = "";
            return;
        }

        // The snapshot path is worked out again on each idle display, and SaveCurrentFrame writes
        // to it.
        snapshotPath = system != null && item != null ? Snapshots.PathFor(system, item) : null;
        snapshot = Snapshots.Load(snapshotPath);
        image.Source = snapshot;
        saveButton.Visibility = Visibility.Collapsed;
        if (snapshot != null) { text.Text = ""; return; }

        // 映せない理由を出す。
        if (item == null || system == null) text.Text = "";
        else if (item.Rom == null) text.Text = Loc.T("PreviewMissing");
        else if (!Options.Enabled) text.Text = Loc.T("PreviewOff");
        else if (!CoreCatalog.IsInstalled(CoreCatalog.CoreNameFor(system))) text.Text = Loc.T("PreviewNoCore");
        else text.Text = Loc.T("PreviewWaiting");
    }

    private void StartIfAllowed()
    {
        // Rechecked here because conditions may have changed while the timer waited.
        if (!CanRun() || session != null) return;
        var sys = system!;
        var gameItem = item!;
        var coreName = CoreCatalog.CoreNameFor(sys);
        if (string.IsNullOrEmpty(coreName) || !CoreCatalog.IsInstalled(coreName)) { ShowIdle(); return; }

        // The CRC is formatted as eight upper-case hex digits, so 0x1A2B becomes "00001A2B".
        var crc = gameItem.Rom!.Crc.ToString("X8");
        var ctx = new PlayContext(settings(), sys, crc, gameItem.Title, saveSettings);

        var missingBios = CoreCatalog.MissingBios(sys, ctx.BiosDir);
        if (missingBios != null)
        {
            ShowIdle();
            // A saved snapshot takes priority over the message about the missing BIOS.
            if (snapshot == null) text.Text = Loc.F("BiosMissing", missingBios);
            return;
        }

        var preview = Options;
        var request = new SessionRequest(coreName, gameItem.Rom!.Path, gameItem.Rom.InnerName,
            sys, crc, gameItem.Title, ctx.Resolve(), ctx.BiosDir,
            new PreviewOptions(System.Math.Clamp(preview.Speed, 1, 16),
                System.Math.Clamp(preview.SkipSeconds, 0, 120),
                System.Math.Clamp(preview.LoopSeconds, 0, 600)));

        var s = new EmulatorSession(request);
        s.Failed += _ => image.Dispatcher.BeginInvoke(new System.Action(() =>
        {
            // A failure from a session that has already been replaced or stopped is ignored.
            if (!ReferenceEquals(session, s)) return;
            StopSession();
            ShowIdle();
            if (snapshot == null) text.Text = Loc.T("PreviewFailed");
        }));
        session = s;
        serial = 0;
        if (snapshot == null) text.Text = Loc.T("PreviewLoading");
        s.Start();
        if (!rendering)
        {
            // Frames are pulled once per WPF render pass rather than pushed by the session.
            CompositionTarget.Rendering += OnRendering;
            rendering = true;
        }
    }

    private void StopSession()
    {
        // The render hook is removed first, and session is cleared before Stop and Dispose, so
        // OnRendering never uses a session being torn down.
        if (rendering)
        {
            CompositionTarget.Rendering -= OnRendering;
            rendering = false;
        }
        var s = session;
        session = null;
        // Dropping the bitmap makes the next session create a fresh one.
        bitmap = null;
        if (s != null) { s.Stop(); s.Dispose(); }
    }

    private void OnRendering(object? sender, System.EventArgs e)
    {
        var s = session;
        if (s == null) return;
        // 映像が 3 秒を超えて変わらないままなら、前に撮った一枚を出しておく。
        if (snapshot != null && s.Publishing && s.SecondsSinceChange > 3d)
        {
            if (!ReferenceEquals(image.Source, snapshot))
            {
                image.Source = snapshot;
                saveButton.Visibility = Visibility.Collapsed;
            }
            return;
        }
        if (!s.TryGetFrame(ref frame, out var w, out var h, ref serial)) return;
        // The bitmap is rebuilt only when the frame size changes; the Bgr32 stride is four bytes
        // per pixel, so 256 pixels wide gives 1024.
        if (bitmap == null || bitmap.PixelWidth != w || bitmap.PixelHeight != h)
            bitmap = new WriteableBitmap(w, h, 96, 96, PixelFormats.Bgr32, null);
        bitmap.WritePixels(new System.Windows.Int32Rect(0, 0, w, h), frame, w * 4, 0);
        // Only the first frame after a change of source clears the status text and shows the save
        // button.
        if (!ReferenceEquals(image.Source, bitmap)) { image.Source = bitmap; text.Text = ""; saveButton.Visibility = Visibility.Visible; }
    }

    /// <summary>今出している映像を、取り込み用の写真に残す。</summary>
    public bool SaveCurrentFrame()
    {
        // Saving works only while the live bitmap itself is on screen and a snapshot path is
        // known; otherwise it returns false.
        if (bitmap == null || snapshotPath == null || !ReferenceEquals(image.Source, bitmap)) return false;
        var w = bitmap.PixelWidth;
        var h = bitmap.PixelHeight;
        var pixels = new int[w * h];
        // ここで描いた一枚をそのまま書き出す
        bitmap.CopyPixels(pixels, w * 4, 0);
        Snapshots.Save(snapshotPath, pixels, w, h);
        // Reloading makes the saved frame the snapshot used as the idle and frozen-video fallback.
        snapshot = Snapshots.Load(snapshotPath);
        return true;
    }
}
