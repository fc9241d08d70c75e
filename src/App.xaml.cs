/*
 * Starts the program: loads the saved settings, applies the theme before the main window is built,
 * shows the window, then starts the view model's loading.
 */
using System.Windows;
using JPEmuRenamer.Services;
using JPEmuRenamer.Ui;
using JPEmuRenamer.ViewModels;

namespace JPEmuRenamer;

public partial class App : Application
{
    /// <summary>
    /// 設定を読み、保存してあるテーマを当ててから、メイン画面を開いて読み込みを始める。
    /// 表示言語は MainViewModel のコンストラクターが設定から決める。
    /// </summary>
    protected override void OnStartup(StartupEventArgs e)
    {
        base.OnStartup(e);
        var settings = Storage.LoadSettings();
        ThemeManager.Apply(settings.Theme);
        var vm = new MainViewModel(settings);
        var window = new Views.MainWindow(vm);
        MainWindow = window;
        window.Show();
        // Runs after Show, so loading begins with the window already on screen.
        vm.Start();
    }
}
