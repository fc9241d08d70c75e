/*
 * Boots each game of one system briefly in its emulator core and saves one captured frame per ROM
 * as a snapshot. The constructor removes duplicate ROMs and fills in the labels. OnStart walks the
 * targets one at a time, awaiting CaptureAsync, which runs an EmulatorSession until a frame is
 * published, saves it, then stops the session. The cts field is shared state: non-null means a run
 * is active, OnStop cancels it, and OnClosing waits for OnStart to clear it before closing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using JPEmuRenamer.Emulation;
using JPEmuRenamer.Models;
using JPEmuRenamer.Services;

namespace JPEmuRenamer.Views;

/// <summary>
/// 한 시스템의 게임들을 코어로 잠깐 부팅해 스냅샷을 일괄로 저장한다.
/// </summary>
public partial class SnapshotBatchWindow : Window
{
    private readonly AppSettings app;
    private readonly SystemConfig system;
    private readonly List<GameItem> items;
    private readonly Action saveApp;
    private CancellationTokenSource? cts;

    public SnapshotBatchWindow(AppSettings app, SystemConfig system, IEnumerable<GameItem> items, Action saveApp)
    {
        InitializeComponent();
        this.app = app;
        this.system = system;
        this.saveApp = saveApp;
        // Items without a ROM are dropped, and only the first item per ROM path is kept, so three
        // entries sharing one file give one capture.
        this.items = items.Where(i => i.Rom is not null)                  // 같은 ROM을 공유하는 형제는 한 번만
                          .GroupBy(i => i.Rom!.Path).Select(g => g.First()).ToList();

        string coreName = CoreCatalog.CoreNameFor(system);
        IntroText.Text = Loc.F("SnapBatchIntro", system.Name, this.items.Count,
            app.Preview.SnapshotSeconds, CoreCatalog.Get(coreName)?.DisplayName ?? coreName);
        StartButton.Content = Loc.T("SnapBatchStart");
        StopButton.Content = Loc.T("SnapBatchStop");
        CloseButton.Content = Loc.T("Close");
        ShotText.Text = Loc.T("SnapBatchNoImage");
        ProgressText.Text = Loc.F("SnapBatchCount", this.items.Count(i => Snapshots.Exists(system, i)), this.items.Count);

        // Without an installed core, Start stays disabled while the intro and counts still show.
        if (!CoreCatalog.IsInstalled(coreName))
        {
            StartButton.IsEnabled = false;
            ResultText.Text = Loc.T("SnapBatchNoCore");
        }
    }

    private async void OnStart(object sender, RoutedEventArgs e)
    {
        if (cts is not null) return;                                       // 이중 실행 방지
        cts = new CancellationTokenSource();
        StartButton.Visibility = Visibility.Hidden;
        StopButton.Visibility = Visibility.Visible;
        SkipExisting.IsEnabled = false;
        ResultText.Text = "";
        bool skip = SkipExisting.IsChecked == true;
        // With skip checked, only items lacking a snapshot are targeted; otherwise every item is
        // captured again and its file overwritten.
        var targets = items.Where(i => !skip || !Snapshots.Exists(system, i)).ToList();
        int saved = 0, failed = 0;
        string coreName = CoreCatalog.CoreNameFor(system);

        for (int n = 0; n < targets.Count && !cts.IsCancellationRequested; n++)
        {
            var item = targets[n];
            ProgressText.Text = Loc.F("SnapBatchProgress", n + 1, targets.Count, item.Title);
            // Shows the fraction finished before this item, e.g. n=2 of 4 gives 0.5; Math.Max
            // keeps the divisor at least 1.
            Progress.Value = (double)n / Math.Max(1, targets.Count);
            bool ok = await CaptureAsync(coreName, item, cts.Token);
            // A false result after cancellation is not counted as a failure, so the interrupted
            // item falls into neither total.
            if (ok) saved++; else if (!cts.IsCancellationRequested) failed++;
        }

        bool cancelled = cts.IsCancellationRequested;
        cts.Dispose();
        cts = null;
        // On cancel the bar stays where the loop stopped.
        if (!cancelled) Progress.Value = 1;
        StopButton.Visibility = Visibility.Hidden;
        StartButton.Visibility = Visibility.Visible;
        SkipExisting.IsEnabled = true;
        ProgressText.Text = Loc.F("SnapBatchCount", items.Count(i => Snapshots.Exists(system, i)), items.Count);
        ResultText.Text = cancelled ? Loc.F("SnapBatchCancelled", saved) : Loc.F("SnapBatchDone", saved, failed);
    }

    /// <summary>
    /// 세션 하나로 캡처한다.
    /// </summary>
    private async Task<bool> CaptureAsync(string coreName, GameItem item, CancellationToken ct)
    {
        string? path = Snapshots.PathFor(system, item);
        if (path is null) return false;
        // The CRC becomes eight uppercase hex digits, e.g. 0x1A2B gives "00001A2B".
        string crc = item.Rom!.Crc.ToString("X8");
        var ctx = new PlayContext(app, system, crc, item.Title, saveApp);

        var req = new SessionRequest(coreName, item.Rom.Path, item.Rom.InnerName, system, crc, item.Title,
            ctx.Resolve(), ctx.BiosDir,
            new PreviewOptions(0, Math.Clamp(app.Preview.SnapshotSeconds, 1, 600), 0));
        var session = new EmulatorSession(req);
        bool failed = false;
        // The Failed event sets a flag that ends the wait loop early instead of waiting out the
        // deadline.
        session.Failed += _ => failed = true;

        int[] frame = Array.Empty<int>();
        long serial = 0;
        int w = 0, h = 0;
        try
        {
            session.Start();
            var deadline = DateTime.Now.AddSeconds(30);                    // 부팅으로 Publishing이 서지 않으면 포기
            while (!ct.IsCancellationRequested && !failed && DateTime.Now < deadline)
            {
                // Polls every 30 ms and takes the first frame available once the session is
                // publishing; TryGetFrame fills frame, w, h and serial.
                if (session.Publishing && session.TryGetFrame(ref frame, out w, out h, ref serial)) break;
                await Task.Delay(30);
            }
            // A zero serial or width means no frame arrived, whether from timeout, cancellation or
            // a failure.
            if (serial == 0 || w == 0) return false;
            Snapshots.Save(path, frame, w, h);
            ShotImage.Source = Snapshots.Load(path);
            ShotText.Text = "";
            return true;
        }
        catch
        {
            // Any exception from starting, saving or loading counts as a failed capture, and the
            // finally block still stops the session.
            return false;
        }
        finally
        {
            // 종료는 UI를 막지 않는다: 코어 종료가 백그라운드에서 돈다
            await Task.Run(() => session.Stop());
            // Dispose runs only after Stop has finished on the background thread.
            session.Dispose();
        }
    }

    private void OnStop(object sender, RoutedEventArgs e) => cts?.Cancel();
    private void OnCloseClick(object sender, RoutedEventArgs e) => Close();

    private void OnClosing(object? sender, System.ComponentModel.CancelEventArgs e)
    {
        if (cts is null) return;
        e.Cancel = true;                                                   // 실행 중에는 닫기를 미루고 중단만 건다. 완료 후 다시 닫는다
        cts.Cancel();
        Dispatcher.BeginInvoke(async () =>
        {
            while (cts is not null) await Task.Delay(50);                  // cts 회수 = OnStart 루프 종료
            // This second Close gets past OnClosing because cts is null by now.
            Close();
        });
    }
}
