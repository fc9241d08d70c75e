using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using JPEmuRenamer.Emulation;
using JPEmuRenamer.Models;
using JPEmuRenamer.Services;

namespace JPEmuRenamer.Views
{
    // Manual download and update of cores. Remote size and modification date are
    // fetched per core from the buildbot. The table shows every known core:
    // registered ones first, the rest listed for manual pickup.
    // Downloads run sequentially and per-row failures don't stop the batch.
    public partial class CoreDownloadWindow : Window
    {
        /// <summary>
        /// Holds the state of one core row: the cells that later code rewrites, plus the remote
        /// size and date that LoadRemoteInfoAsync fills in. Failed records whether the last
        /// download attempt of this row threw an error other than cancellation.
        /// </summary>
        private sealed class Row
        {
            public required CoreInfo Core;
            public required CheckBox Check;
            public required TextBlock Size;
            public required TextBlock Status;
            /// <summary>
            /// Stays null until the remote lookup returns a size. While null, the size cell shows a
            /// dash and the row counts as zero in the selected total.
            /// </summary>
            public long? RemoteSize;
            public DateTimeOffset? RemoteModified;
            public bool Failed;
        }

        private readonly List<Row> rows = new();
        /// <summary>
        /// Names of the cores the passed systems map to, with empty names dropped. This set drives
        /// the default selection, the bold core names and the sort order.
        /// </summary>
        private readonly HashSet<string> registeredDefaults;
        /// <summary>
        /// Non-null exactly while RunAsync is working through a batch, so UpdateSummary, RunAsync
        /// and OnClosing use it as the busy flag.
        /// </summary>
        private CancellationTokenSource? cts;
        /// <summary>
        /// Set only after every remote lookup has finished. Until then the summary shows the
        /// checking text and Update All stays disabled.
        /// </summary>
        private bool infoLoaded;

        public CoreDownloadWindow(IEnumerable<SystemConfig> systems)
        {
            InitializeComponent();
            registeredDefaults = systems.Select(CoreCatalog.CoreNameFor)
                                        .Where(n => !string.IsNullOrEmpty(n))
                                        .ToHashSet();
            IntroText.Text = Loc.F("BulkCoreIntro", CoreCatalog.BuildbotBase);

            SelectRegistered.Content = Loc.T("BulkSelectRegistered");
            SelectMissing.Content = Loc.T("BulkSelectMissing");
            SelectUpdates.Content = Loc.T("BulkSelectUpdates");
            SelectAll.Content = Loc.T("BulkSelectAll");
            SelectNone.Content = Loc.T("BulkSelectNone");
            UpdateAllButton.Content = Loc.T("BulkUpdateAll");
            CancelButton.Content = Loc.T("Cancel");
            CloseButton.Content = Loc.T("Close");

            // BuildRows has to run before the default selection loop because it is what fills the
            // rows list.
            BuildRows();
            // Default selection: registered cores that aren't present yet.
            foreach (var r in rows)
                r.Check.IsChecked = registeredDefaults.Contains(r.Core.Name) && !CoreCatalog.IsInstalled(r.Core.Name);
            UpdateSummary();

            // Remote info is fetched once the window is loaded, so the table appears at once with
            // placeholder sizes.
            Loaded += async (_, _) => await LoadRemoteInfoAsync();
        }

        /// <summary>
        /// Lays out five columns: checkbox, core name, systems, size and status. Grid row 0 holds
        /// the headers, so core rows start at index 1.
        /// </summary>
        private void BuildRows()
        {
            CoreGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            CoreGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(230) });
            CoreGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            CoreGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(80) });
            CoreGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(150) });

            var muted = (Brush)FindResource("MutedBrush");

            // Header row; column 0 gets no header because it only holds checkboxes.
            CoreGrid.RowDefinitions.Add(new RowDefinition());
            void AddHeader(int col, string text)
            {
                var h = new TextBlock { Text = text, Foreground = muted, FontSize = 12.5,
                                        Margin = new Thickness(4, 4, 8, 6) };
                Grid.SetColumn(h, col);
                CoreGrid.Children.Add(h);
            }
            AddHeader(1, Loc.T("BulkColCore"));
            AddHeader(2, Loc.T("BulkColSystems"));
            AddHeader(3, Loc.T("BulkColSize"));
            AddHeader(4, Loc.T("BulkColStatus"));

            // Registered cores come first (descending puts true before false), then cores that
            // some system uses, then the rest by display name ignoring case. For example,
            // registered "B", used-but-unregistered "A" and unused "C" sort as B, A, C.
            var ordered = CoreCatalog.All
                .OrderByDescending(c => registeredDefaults.Contains(c.Name))
                .ThenBy(c => CoreCatalog.SystemsUsing(c.Name).Count == 0)   // cores used by some system first
                .ThenBy(c => c.DisplayName, StringComparer.OrdinalIgnoreCase);

            int gridRow = 1;
            foreach (var core in ordered)
            {
                CoreGrid.RowDefinitions.Add(new RowDefinition());
                var check = new CheckBox { VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(4, 6, 10, 6) };
                check.Checked += (_, _) => UpdateSummary();
                check.Unchecked += (_, _) => UpdateSummary();

                var name = new TextBlock { Text = core.ToString(), VerticalAlignment = VerticalAlignment.Center,
                                           FontWeight = registeredDefaults.Contains(core.Name) ? FontWeights.SemiBold : FontWeights.Normal,
                                           Margin = new Thickness(4, 0, 8, 0) };
                var systems = new TextBlock { Text = string.Join(Loc.T("ListSeparator"), CoreCatalog.SystemsUsing(core.Name).Select(CoreCatalog.SystemDisplayName)),
                                              Foreground = muted, FontSize = 12.5,
                                              TextWrapping = TextWrapping.Wrap, VerticalAlignment = VerticalAlignment.Center,
                                              Margin = new Thickness(4, 0, 8, 0) };
                // Placeholder that LoadRemoteInfoAsync replaces with the formatted size or a dash.
                var size = new TextBlock { Text = "…", Foreground = muted, VerticalAlignment = VerticalAlignment.Center,
                                           Margin = new Thickness(4, 0, 8, 0) };
                var status = new TextBlock { VerticalAlignment = VerticalAlignment.Center, TextWrapping = TextWrapping.Wrap,
                                             Margin = new Thickness(4, 0, 4, 0) };

                // Whole row is clickable (except the checkbox, which handles itself).
                var rowHit = new Border { Background = Brushes.Transparent };
                // Checking IsEnabled stops row clicks from toggling the selection while SetBusy
                // has disabled the checkboxes during a batch.
                rowHit.MouseLeftButtonUp += (_, _) => { if (check.IsEnabled) check.IsChecked = !check.IsChecked.GetValueOrDefault(); };
                Grid.SetRow(rowHit, gridRow);
                Grid.SetColumn(rowHit, 1);
                Grid.SetColumnSpan(rowHit, 4);
                CoreGrid.Children.Add(rowHit);   // drawn first = sits behind the cells below

                foreach (var (el, col) in new (UIElement, int)[] { (check, 0), (name, 1), (systems, 2), (size, 3), (status, 4) })
                {
                    Grid.SetRow(el, gridRow);
                    Grid.SetColumn(el, col);
                    if (el is TextBlock tb) tb.IsHitTestVisible = false;   // clicks fall through to the row hit area
                    CoreGrid.Children.Add(el);
                }
                // The rows list keeps the same order as the grid. The first RefreshStatus runs
                // while RemoteModified is still null.
                rows.Add(new Row { Core = core, Check = check, Size = size, Status = status });
                RefreshStatus(rows[^1]);
                gridRow++;
            }
        }

        /// <summary>
        /// Picks one of three states, with "not installed" taking precedence over the update check.
        /// That state sets both the text and the brush.
        /// </summary>
        private void RefreshStatus(Row r)
        {
            bool present = CoreCatalog.IsInstalled(r.Core.Name);
            bool hasUpdate = CoreCatalog.HasUpdate(r.Core.Name, r.RemoteModified);
            r.Status.Text = !present ? Loc.T("BulkNotInstalled") : hasUpdate ? Loc.T("BulkHasUpdate") : Loc.T("BulkInstalled");
            r.Status.Foreground = (Brush)FindResource(!present ? "MutedBrush" : hasUpdate ? "WarnFgBrush" : "OkFgBrush");
        }

        private async Task LoadRemoteInfoAsync()
        {
            SummaryText.Text = Loc.T("BulkCheckingUpdates");
            // Allows at most six lookups in flight at once; the other tasks wait on the semaphore.
            // It is disposed only after WhenAll has finished.
            using var throttle = new SemaphoreSlim(6);   // be polite to the buildbot
            await Task.WhenAll(rows.Select(async r =>
            {
                await throttle.WaitAsync();
                try
                {
                    (r.RemoteSize, r.RemoteModified) = await CoreCatalog.GetRemoteInfoAsync(r.Core.Name, CancellationToken.None);
                }
                finally { throttle.Release(); }
                // Runs the cell update through the Dispatcher so it lands on the UI thread,
                // whichever thread the lookup resumed on.
                await Dispatcher.InvokeAsync(() =>
                {
                    r.Size.Text = r.RemoteSize is long s ? FormatSize(s) : "—";
                    RefreshStatus(r);
                });
            }).ToList());
            infoLoaded = true;
            UpdateSummary();
        }

        /// <summary>
        /// Below 1 MiB it shows whole kilobytes by integer division, with a minimum of 1: 500 bytes
        /// gives 1KB and 300000 gives 292KB. From 1 MiB up it shows megabytes with one decimal:
        /// 1572864 gives 1.5MB. The decimal separator follows the current culture.
        /// </summary>
        private static string FormatSize(long bytes) =>
            bytes < 1024 * 1024 ? Math.Max(1, bytes / 1024) + "KB" : (bytes / 1024.0 / 1024.0).ToString("0.0") + "MB";

        /// <summary>
        /// Runs on every checkbox change, when loading completes and after a batch, and keeps the
        /// Download label and both action buttons in step with the selection.
        /// </summary>
        private void UpdateSummary()
        {
            if (cts != null) return;   // while downloading the progress line owns the text
            var selected = rows.Where(r => r.Check.IsChecked == true).ToList();
            // Rows without a known size add zero, so the total can be lower than the real download
            // size.
            long total = selected.Sum(r => r.RemoteSize ?? 0);
            SummaryText.Text = selected.Count == 0
                ? (infoLoaded ? Loc.F("BulkUpdatesFound", rows.Count(r => CoreCatalog.HasUpdate(r.Core.Name, r.RemoteModified))) : Loc.T("BulkCheckingUpdates"))
                : Loc.F("BulkSelected", selected.Count, FormatSize(total));
            DownloadButton.Content = Loc.F("BulkDownload", selected.Count);
            DownloadButton.IsEnabled = selected.Count > 0;
            int updates = rows.Count(r => CoreCatalog.HasUpdate(r.Core.Name, r.RemoteModified));
            UpdateAllButton.IsEnabled = infoLoaded && updates > 0;
        }

        /// <summary>
        /// Setting IsChecked raises Checked or Unchecked only for boxes whose value changes, and
        /// each of those calls UpdateSummary.
        /// </summary>
        private void Select(Func<Row, bool> predicate)
        {
            foreach (var r in rows) r.Check.IsChecked = predicate(r);
        }

        private void OnSelectRegistered(object sender, RoutedEventArgs e) => Select(r => registeredDefaults.Contains(r.Core.Name));
        private void OnSelectMissing(object sender, RoutedEventArgs e) => Select(r => !CoreCatalog.IsInstalled(r.Core.Name));
        private void OnSelectUpdates(object sender, RoutedEventArgs e) => Select(r => CoreCatalog.HasUpdate(r.Core.Name, r.RemoteModified));
        private void OnSelectAll(object sender, RoutedEventArgs e) => Select(_ => true);
        private void OnSelectNone(object sender, RoutedEventArgs e) => Select(_ => false);

        /// <summary>
        /// Replaces the current selection with exactly the cores that have updates, then takes the
        /// same RunAsync path as Download.
        /// </summary>
        private async void OnUpdateAll(object sender, RoutedEventArgs e)
        {
            Select(r => CoreCatalog.HasUpdate(r.Core.Name, r.RemoteModified));
            await RunAsync();
        }

        private async void OnDownload(object sender, RoutedEventArgs e) => await RunAsync();

        /// <summary>
        /// Returns straight away when nothing is checked or a batch is already running, so a
        /// repeated click cannot start a second, overlapping batch.
        /// </summary>
        private async Task RunAsync()
        {
            // A snapshot taken up front: unchecking a box during the run does not change which
            // rows are processed.
            var targets = rows.Where(r => r.Check.IsChecked == true).ToList();
            if (targets.Count == 0 || cts != null) return;

            cts = new CancellationTokenSource();
            SetBusy(true);
            int done = 0, failed = 0;
            foreach (var r in targets)
            {
                if (cts.IsCancellationRequested) break;
                r.Status.Foreground = (Brush)FindResource("SubBrush");
                // Zero-based position of this row in the batch. The overall bar is (index + p) /
                // count; for example, the third of 4 targets at 50% gives 2.5 / 4 = 0.625.
                int index = done + failed;
                // Progress<T> captures the UI synchronization context here, so its callbacks touch
                // the controls on the UI thread.
                var progress = new Progress<double>(p =>
                {
                    r.Status.Text = Loc.F("BulkDownloading", (int)(p * 100));
                    Progress.Value = (index + p) / targets.Count;
                });
                SummaryText.Text = Loc.F("BulkProgress", index + 1, targets.Count, r.Core.DisplayName);
                r.Status.Text = Loc.F("BulkDownloading", 0);
                try
                {
                    await CoreCatalog.DownloadAsync(r.Core.Name, progress, cts.Token);
                    r.Failed = false;
                    r.Check.IsChecked = false;   // success → out of the selection
                    RefreshStatus(r);
                    done++;
                }
                catch (OperationCanceledException)
                {
                    // Cancellation restores the row's normal status and stops the loop. That row
                    // and any rows not yet reached stay checked.
                    RefreshStatus(r);
                    break;
                }
                catch (Exception ex)
                {
                    // Any other error marks the row as failed, shows the message and moves on to
                    // the next row, leaving this row checked so it can be retried.
                    r.Failed = true;
                    r.Status.Text = Loc.F("BulkFailed", ex.Message);
                    r.Status.Foreground = (Brush)FindResource("ErrFgBrush");
                    failed++;
                }
            }

            // Read before Dispose, because the source cannot be queried afterwards.
            bool cancelled = cts.IsCancellationRequested;
            cts.Dispose();
            cts = null;
            SetBusy(false);
            // Runs with cts already null so it refreshes the buttons and the Download count; the
            // summary text it writes is then replaced by the batch result, where cancellation
            // takes priority over errors.
            UpdateSummary();
            SummaryText.Text = cancelled ? Loc.F("BulkCancelled", done)
                             : failed > 0 ? Loc.F("BulkDoneWithErrors", done, failed)
                             : Loc.F("BulkDone", done);
        }

        /// <summary>
        /// SetBusy(false) enables Download and Update All unconditionally; the UpdateSummary call
        /// that follows in RunAsync sets them back according to the selection.
        /// </summary>
        private void SetBusy(bool busy)
        {
            Progress.Visibility = busy ? Visibility.Visible : Visibility.Collapsed;
            Progress.Value = 0;
            CancelButton.Visibility = busy ? Visibility.Visible : Visibility.Collapsed;
            DownloadButton.IsEnabled = !busy;
            UpdateAllButton.IsEnabled = !busy;
            foreach (var b in new[] { SelectRegistered, SelectMissing, SelectUpdates, SelectAll, SelectNone })
                b.IsEnabled = !busy;
            foreach (var r in rows) r.Check.IsEnabled = !busy;
        }

        /// <summary>
        /// Only requests cancellation. RunAsync sees it through the token passed to DownloadAsync,
        /// or through the check at the top of the loop.
        /// </summary>
        private void OnCancel(object sender, RoutedEventArgs e) => cts?.Cancel();
        private void OnClose(object sender, RoutedEventArgs e) => Close();

        /// <summary>
        /// While a batch is running, closing asks for confirmation. No keeps the window open; Yes
        /// requests cancellation and lets the close go ahead.
        /// </summary>
        private void OnClosing(object? sender, System.ComponentModel.CancelEventArgs e)
        {
            if (cts == null) return;
            if (MessageBox.Show(this, Loc.T("BulkConfirmClose"), "JPEmu Renamer", MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
            {
                e.Cancel = true;
                return;
            }
            cts.Cancel();
        }
    }
}
