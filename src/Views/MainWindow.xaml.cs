/*
 * Hosts the main view model and connects it to WPF. The constructor fills the view model's dialog
 * and message callbacks with methods that open owned windows and return their results, and it
 * forwards selection and mode changes to a PreviewController. The preview is suspended while
 * another window that runs a core is open, resumed when that window closes, and toggled as this
 * window gains or loses activation. The window also handles drag reordering of the system list,
 * launching with a double-click or Enter, Ctrl+wheel zoom, and restoring and storing its own
 * bounds in the settings, which are saved on close.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using JPEmuRenamer.Emulation;
using JPEmuRenamer.Models;
using JPEmuRenamer.Services;
using JPEmuRenamer.Ui;
using JPEmuRenamer.ViewModels;
using Microsoft.Win32;

namespace JPEmuRenamer.Views;

/// <summary>
/// ランチャー本体。左に機種一覧、右に「プレイ」「リネーム」のタブ。
/// ダイアログはここで開き、MainViewModel へはコールバックで渡す。
/// </summary>
public partial class MainWindow : Window
{
    private readonly MainViewModel vm;
    private readonly PreviewController preview;
    /// <summary>
    /// This field is non-null only while the help window is open; its Closed handler sets it back
    /// to null.
    /// </summary>
    private HelpWindow? help;
    /// <summary>
    /// This field is non-null while a play window is open, and OpenPlayWindow uses it to refuse a
    /// second one.
    /// </summary>
    private PlayWindow? playWindow;

    public MainWindow(MainViewModel vm)
    {
        InitializeComponent();
        this.vm = vm;
        DataContext = vm;
        // Width and Height are set before the overlap test because that test uses them. Everything
        // is applied before the window is shown.
        ApplyStoredBounds(vm.Settings);

        // Confirm returns true only when Yes is chosen.
        vm.Confirm = msg => MessageBox.Show(this, msg, Title, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes;
        vm.Info = msg => MessageBox.Show(this, msg, Title, MessageBoxButton.OK, MessageBoxImage.Information);
        vm.EditSystemDialog = EditSystem;
        vm.OpenAppSettingsDialog = () => new AppSettingsWindow(vm) { Owner = this }.ShowDialog();
        vm.SaveListDialog = SaveList;
        // 一度に動かせるコアは 1 つなので、ほかの窓が開いている間はプレビューを止める
        preview = new PreviewController(PreviewImage, PreviewText, SaveShotButton, () => vm.Settings, vm.Save);
        // Modal dialogs are wrapped so the preview resumes even if the dialog throws. The play
        // window is not modal, so its Closed handler resumes the preview instead.
        vm.OpenPlaySettingsDialog = (ctx, scope) => WithPreviewSuspended(() => new PlaySettingsWindow(ctx, scope) { Owner = this }.ShowDialog());
        vm.OpenPlayWindow = OpenPlayWindow;
        vm.OpenSnapshotBatch = (sys, items) => WithPreviewSuspended(() => new SnapshotBatchWindow(vm.Settings, sys, items, vm.Save) { Owner = this }.ShowDialog());
        vm.PropertyChanged += (_, e) =>
        {
            // A mode switch is forwarded as well, so Select is called again with the current
            // IsPlayMode.
            if (e.PropertyName is nameof(MainViewModel.SelectedSystem) or nameof(MainViewModel.SelectedItem) or nameof(MainViewModel.IsManageMode))
                preview.Select(vm.SelectedSystem?.Config, vm.SelectedItem, vm.IsPlayMode);
        };
        Activated += (_, _) => preview.SetActive(true);
        Deactivated += (_, _) => preview.SetActive(false);
        PreviewImage.MouseLeftButtonUp += (_, _) => preview.ToggleOwnShot();
        SaveShotButton.Click += (_, _) => preview.SaveCurrentFrame();

        // Any stored filter other than Owned or Missing checks the All button.
        var filter = vm.Filter switch { "Owned" => FilterOwnedRadio, "Missing" => FilterMissingRadio, _ => FilterAllRadio };
        filter.IsChecked = true;
    }

    // ---- コールバック ----

    private (SystemConfig Config, bool Delete)? EditSystem(SystemConfig? config)
    {
        var w = new SystemEditWindow(config) { Owner = this };
        var ok = w.ShowDialog() == true;
        // Deleted closes with DialogResult false, so it is checked before the result.
        if (w.Deleted && config != null) return (config, true);
        // A dialog that was cancelled or produced no Result gives null. A Deleted flag without an
        // existing config also ends up here.
        return ok && w.Result is { } result ? (result, false) : null;
    }

    private void WithPreviewSuspended(Action show)
    {
        // Suspend and Resume are paired through finally, so the preview restarts even when the
        // dialog throws.
        preview.Suspend();
        try { show(); }
        finally { preview.Resume(); }
    }

    /// <summary>プレイ画面は 1 つだけ。開いている間は false を返す。</summary>
    private bool OpenPlayWindow(PlayContext context, SessionRequest request)
    {
        // Returning false tells the caller that nothing was opened.
        if (playWindow != null) return false;
        preview.Suspend();
        playWindow = new PlayWindow(context, request);
        // Show returns at once, so the field is cleared and the preview resumed only when the
        // window has really closed.
        playWindow.Closed += (_, _) => { playWindow = null; preview.Resume(); };
        playWindow.Show();
        return true;
    }

    private string? SaveList(string fileName)
    {
        var dialog = new SaveFileDialog { FileName = fileName, DefaultExt = ".txt", Filter = "Text|*.txt|All|*.*" };
        // A null result means the dialog was cancelled.
        return dialog.ShowDialog(this) == true ? dialog.FileName : null;
    }

    // ---- ボタン ----

    /// <summary>ヘルプは、いま開いているタブの説明から開く。開いていれば切り替えて前に出す。</summary>
    private void OnHelp(object sender, RoutedEventArgs e)
    {
        // The tab follows the mode at the moment of the click, so an already open help window is
        // switched to match it.
        var tab = vm.IsManageMode ? "Rename" : "Play";
        if (help != null)
        {
            help.ShowTab(tab);
            help.Activate();
            return;
        }
        help = new HelpWindow(tab) { Owner = this };
        // Clearing the field on close makes the next click build a new window instead of
        // activating a closed one.
        help.Closed += (_, _) => help = null;
        help.Show();
    }

    private void OnFilterChecked(object sender, RoutedEventArgs e)
    {
        // Tag is SegButton's accent brush, so the filter key comes from which button it is.
        vm.Filter = sender == FilterOwnedRadio ? "Owned" : sender == FilterMissingRadio ? "Missing" : "All";
    }

    /// <summary>並び順のメニュー。開くたびに作るので、表示言語の変更にも追従する。</summary>
    private void OnSortMenu(object sender, RoutedEventArgs e)
    {
        // The check marks show vm.Sort as it is when the menu opens. Each item's click handler
        // captures its own key.
        var menu = new ContextMenu { PlacementTarget = (UIElement)sender, Placement = PlacementMode.Bottom };
        foreach (var (key, label) in MainViewModel.SortOptions)
        {
            var item = new MenuItem { Header = Loc.T(label), IsCheckable = true, IsChecked = vm.Sort == key };
            item.Click += (_, _) => vm.Sort = key;
            menu.Items.Add(item);
        }
        menu.IsOpen = true;
    }

    private void OnSaveListMenu(object sender, RoutedEventArgs e)
    {
        // The menu comes from the button's own ContextMenu and is opened below the button rather
        // than at the mouse.
        if (sender is not Button { ContextMenu: { } menu } button) return;
        menu.PlacementTarget = button;
        menu.Placement = PlacementMode.Bottom;
        menu.IsOpen = true;
    }

    private void OnBrowseUnknownFolder(object sender, RoutedEventArgs e)
    {
        var dialog = new OpenFolderDialog();
        // The previous folder is used as the starting point only if it still exists.
        if (Directory.Exists(vm.UnknownFolder)) dialog.InitialDirectory = vm.UnknownFolder;
        if (dialog.ShowDialog(this) == true) vm.UnknownFolder = dialog.FolderName;
    }

    // ---- タイトル一覧：ダブルクリックと Enter で起動 ----

    private void OnTitleDoubleClick(object sender, MouseButtonEventArgs e)
    {
        // Only a double-click on a row launches, not one on the scroll bar or the empty area.
        if (ItemsControl.ContainerFromElement(TitleList, (DependencyObject)e.OriginalSource) is ListBoxItem)
            vm.LaunchCommand.Execute(null);
    }

    private void OnTitleKeyDown(object sender, KeyEventArgs e)
    {
        if (e.Key != Key.Enter) return;
        // Marking Enter as handled stops the list from processing the key as well.
        e.Handled = true;
        vm.LaunchCommand.Execute(null);
    }

    // ---- 機種一覧のドラッグ並べ替え ----

    private Point dragStart;
    private SystemItem? dragItem;

    private void OnSystemMouseDown(object sender, MouseButtonEventArgs e)
    {
        // Records where the press happened and which system row was under it. dragItem stays null
        // when the press missed a row, and that disables dragging.
        dragStart = e.GetPosition(SystemList);
        dragItem = (ItemsControl.ContainerFromElement(SystemList, (DependencyObject)e.OriginalSource) as ListBoxItem)?.DataContext as SystemItem;
    }

    private void OnSystemMouseMove(object sender, MouseEventArgs e)
    {
        if (dragItem == null || e.LeftButton != MouseButtonState.Pressed) return;
        var d = e.GetPosition(SystemList) - dragStart;
        // A move shorter than the system drag thresholds on both axes still counts as a click.
        if (Math.Abs(d.X) < SystemParameters.MinimumHorizontalDragDistance &&
            Math.Abs(d.Y) < SystemParameters.MinimumVerticalDragDistance) return;
        var item = dragItem;
        // dragItem is cleared before the drag starts, so starting another drag needs a new press.
        dragItem = null;
        // The order is copied before the drag and compared afterwards, so a drag that ends where
        // it started saves nothing.
        var before = vm.Systems.ToList();
        // The list is reordered live in DragOver; the order is saved once the drag ends.
        DragDrop.DoDragDrop(SystemList, item, DragDropEffects.Move);
        if (!before.SequenceEqual(vm.Systems)) vm.SaveSystemOrder();
    }

    private void OnSystemDragOver(object sender, DragEventArgs e)
    {
        // Data of any other type gets None and the event is left unhandled.
        e.Effects = DragDropEffects.None;
        if (e.Data.GetData(typeof(SystemItem)) is not SystemItem item) return;
        e.Effects = DragDropEffects.Move;
        e.Handled = true;
        // Each DragOver over another row moves the dragged item to that row's index immediately.
        // Hovering over the dragged row itself leaves the list as it is.
        if (ItemsControl.ContainerFromElement(SystemList, (DependencyObject)e.OriginalSource) is ListBoxItem { DataContext: SystemItem target } && target != item)
            vm.MoveSystem(item, vm.Systems.IndexOf(target));
    }

    // ---- 表示の大きさと窓の位置 ----

    /// <summary>Ctrl＋ホイールで画面全体を拡大・縮小する。</summary>
    private void OnPreviewMouseWheel(object sender, MouseWheelEventArgs e)
    {
        // Without Ctrl, the wheel event passes on to normal scrolling.
        if ((Keyboard.Modifiers & ModifierKeys.Control) == 0) return;
        vm.ChangeScale(e.Delta);
        // Handling the event stops the content underneath from scrolling as well.
        e.Handled = true;
    }

    /// <summary>
    /// Stored bounds are used only when they still overlap the desktop, so a window left on a
    /// monitor that is gone opens at the default place.
    /// </summary>
    private void ApplyStoredBounds(AppSettings s)
    {
        // Only positive stored sizes are applied; zero or missing values keep the size the window
        // already has.
        if (s.WindowWidth is > 0 and var w) Width = w;
        if (s.WindowHeight is > 0 and var h) Height = h;
        // For example, with a virtual screen spanning 0,0 to 1920,1080, a stored left of 3000 does
        // not intersect it, so the window is centred instead.
        if (s.WindowLeft is { } left && s.WindowTop is { } top &&
            new Rect(left, top, Width, Height).IntersectsWith(new Rect(SystemParameters.VirtualScreenLeft,
                SystemParameters.VirtualScreenTop, SystemParameters.VirtualScreenWidth, SystemParameters.VirtualScreenHeight)))
        {
            WindowStartupLocation = WindowStartupLocation.Manual;
            Left = left;
            Top = top;
        }
        else WindowStartupLocation = WindowStartupLocation.CenterScreen;
        // The maximized state is set after the bounds, so those remain the window's normal size
        // and place.
        if (s.WindowMaximized) WindowState = WindowState.Maximized;
    }

    private void OnClosing(object? sender, System.ComponentModel.CancelEventArgs e)
    {
        // A maximized window keeps the size it had before, so restoring it later gives a normal window.
        var b = WindowState == WindowState.Normal ? new Rect(Left, Top, Width, Height) : RestoreBounds;
        var s = vm.Settings;
        s.WindowMaximized = WindowState == WindowState.Maximized;
        // An empty rectangle leaves the previously stored bounds as they were.
        if (!b.IsEmpty)
        {
            s.WindowLeft = b.Left; s.WindowTop = b.Top;
            s.WindowWidth = b.Width; s.WindowHeight = b.Height;
        }
        // Settings are saved before the preview is shut down. Both happen on every close, because
        // the event is never cancelled here.
        vm.Save();
        preview.Shutdown();
    }
}
