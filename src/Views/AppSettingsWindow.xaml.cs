/*
 * A settings dialog that loads the shared view model's settings into its controls when it opens
 * and writes each later change straight back, saving after every edit. The constructor fills the
 * language list, checks the saved theme's radio, sets the check boxes and builds the preview
 * sliders in code. While it does so, a loading flag makes the change handlers return early.
 * Afterwards each handler copies control state into vm.Settings, applies any side effect such as
 * the theme or language, and calls vm.Save. Options that change scanning or display names also
 * reload the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using JPEmuRenamer.Models;
using JPEmuRenamer.Services;
using JPEmuRenamer.ViewModels;
using Microsoft.Win32;

namespace JPEmuRenamer.Views;

public partial class AppSettingsWindow : Window
{
    private readonly MainViewModel vm;
    /// <summary>
    /// True only while the constructor pushes saved values into the controls, so the Checked and
    /// SelectionChanged events this raises are not written back and saved; it is false once
    /// construction ends.
    /// </summary>
    private readonly bool loading;
    /// <summary>
    /// Maps each theme radio to the theme name stored in settings, used both to check the saved
    /// theme and to read back the checked one.
    /// </summary>
    private readonly Dictionary<RadioButton, string> themeRadios;

    public AppSettingsWindow(MainViewModel vm)
    {
        InitializeComponent();
        this.vm = vm;
        DataContext = vm;
        loading = true;

        // 言語一覧
        LanguageBox.Items.Add(new ComboBoxItem { Content = Loc.T("LangAuto"), Tag = "" });
        foreach (var (code, name) in Loc.Languages)
            LanguageBox.Items.Add(new ComboBoxItem { Content = name, Tag = code });
        foreach (ComboBoxItem item in LanguageBox.Items)
        {
            if ((string)item.Tag == vm.Settings.Language) LanguageBox.SelectedItem = item;
        }
        if (LanguageBox.SelectedItem is null) LanguageBox.SelectedIndex = 0;

        // A saved theme that matches no radio falls back to checking Light.
        themeRadios = new Dictionary<RadioButton, string>
        {
            { ThemeLightRadio, "Light" }, { ThemeDarkRadio, "Dark" },
            { ThemeAquaRadio, "Aqua" }, { ThemeMetalRadio, "Metal" },
            { ThemePinkRadio, "Pink" }, { ThemeChicRadio, "Chic" },
        };
        (themeRadios.FirstOrDefault(r => r.Value == vm.Settings.Theme).Key ?? ThemeLightRadio).IsChecked = true;

        InsideZipCheck.IsChecked = vm.Settings.RenameInsideZip;
        SubfolderCheck.IsChecked = vm.Settings.ScanSubfolders;
        HideExtCheck.IsChecked = vm.Settings.HideExtensions;
        ShowFlagsCheck.IsChecked = vm.Settings.ShowFlags;
        PreviewCheck.IsChecked = vm.Settings.Preview.Enabled;

        var p = vm.Settings.Preview;
        OwnShotFolderBox.Text = p.OwnShotFolder;
        PreferOwnShotCheck.IsChecked = p.PreferOwnShot;

        // Each setter writes into p, the same Preview object held by vm.Settings; speed 3 shows as
        // "3x".
        AddSlider(Loc.T("PreviewSpeed"), 1, 8, p.Speed, "{0}x", v => p.Speed = v);
        AddSlider(Loc.T("PreviewSkip"), 0, 30, p.SkipSeconds, Loc.T("SecondsFmt"), v => p.SkipSeconds = v);
        AddSlider(Loc.T("PreviewLoop"), 10, 180, p.LoopSeconds, Loc.T("SecondsFmt"), v => p.LoopSeconds = v, 10);
        AddSlider(Loc.T("PreviewSnapshotTime"), 5, 120, p.SnapshotSeconds, Loc.T("SecondsFmt"), v => p.SnapshotSeconds = v, 5);

        loading = false;
    }

    /// <summary>
    /// Appends one row to PreviewOptionsPanel with the label, slider and readout in columns 190,
    /// star and 56 wide. The slider snaps to multiples of step, so the loop slider moves 10, 20 …
    /// 180. An out-of-range saved value, such as a loop of 200, displays as 180 but stays 200 in
    /// settings until the slider moves.
    /// </summary>
    private void AddSlider(string label, int min, int max, int value, string format, Action<int> set, int step = 1)
    {
        var grid = new Grid { Margin = new Thickness(0, 4, 0, 0) };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(190) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(56) });

        var name = new TextBlock { Text = label, FontSize = 13, VerticalAlignment = VerticalAlignment.Center,
            TextWrapping = TextWrapping.Wrap };
        var readout = new TextBlock { FontSize = 13, VerticalAlignment = VerticalAlignment.Center,
            Margin = new Thickness(8, 0, 0, 0) };
        var slider = new Slider
        {
            Minimum = min, Maximum = max, TickFrequency = step, IsSnapToTickEnabled = true,
            Value = Math.Clamp(value, min, max), VerticalAlignment = VerticalAlignment.Center
        };
        readout.Text = string.Format(format, (int)slider.Value);
        // Subscribed after Value is set, so the initial value neither calls set nor saves.
        slider.ValueChanged += (_, _) =>
        {
            readout.Text = string.Format(format, (int)slider.Value);
            set((int)slider.Value);
            // Every snapped step saves at once.
            vm.Save();
        };
        Grid.SetColumn(slider, 1);
        Grid.SetColumn(readout, 2);
        grid.Children.Add(name);
        grid.Children.Add(slider);
        grid.Children.Add(readout);
        PreviewOptionsPanel.Children.Add(grid);
    }

    private void OnLanguageChanged(object sender, SelectionChangedEventArgs e)
    {
        if (loading) return;
        if (LanguageBox.SelectedItem is ComboBoxItem item)
            vm.ApplyLanguage((string)item.Tag);
    }

    /// <summary>
    /// Resets take the defaults from a freshly constructed AppSettings.
    /// </summary>
    private void OnResetScale(object sender, RoutedEventArgs e) => vm.UiScale = new AppSettings().UiScale;
    private void OnResetFontSize(object sender, RoutedEventArgs e) => vm.FontSize = new AppSettings().FontSize;

    private void OnThemeChanged(object sender, RoutedEventArgs e)
    {
        if (loading) return;
        // Falls back to "Light" when no radio reports as checked.
        vm.Settings.Theme = themeRadios.FirstOrDefault(r => r.Key.IsChecked == true).Value ?? "Light";
        Ui.ThemeManager.Apply(vm.Settings.Theme);
        vm.Save();
    }

    private void OnOptionChanged(object sender, RoutedEventArgs e)
    {
        if (loading) return;
        // Old settings are compared with the check boxes before they are overwritten below;
        // reversing the order would always give false.
        bool reload = vm.Settings.ScanSubfolders != (SubfolderCheck.IsChecked == true);
        bool refresh = vm.Settings.HideExtensions != (HideExtCheck.IsChecked == true)
                    || vm.Settings.ShowFlags != (ShowFlagsCheck.IsChecked == true);
        vm.Settings.RenameInsideZip = InsideZipCheck.IsChecked == true;
        vm.Settings.ScanSubfolders = SubfolderCheck.IsChecked == true;
        vm.Settings.HideExtensions = HideExtCheck.IsChecked == true;
        vm.Settings.ShowFlags = ShowFlagsCheck.IsChecked == true;
        vm.Settings.Preview.Enabled = PreviewCheck.IsChecked == true;
        vm.Settings.Preview.PreferOwnShot = PreferOwnShotCheck.IsChecked == true;
        // Static display flags on GameItem are updated so items render with the new choices.
        GameItem.HideExtensions = vm.Settings.HideExtensions;
        GameItem.ShowFlags = vm.Settings.ShowFlags;
        vm.Save();
        // 走査範囲や表示名が変わる設定はリストを再組み立てする
        if (reload || refresh) vm.ReloadAsync();
    }

    private void OnBrowseOwnShotFolder(object sender, RoutedEventArgs e)
    {
        var dlg = new OpenFolderDialog();
        // The folder is used as the starting point only if it exists, so an empty or missing path
        // opens the dialog's default location.
        if (System.IO.Directory.Exists(vm.Settings.Preview.OwnShotFolder))
            dlg.InitialDirectory = vm.Settings.Preview.OwnShotFolder;
        // Cancelling leaves the saved folder unchanged.
        if (dlg.ShowDialog(this) != true) return;
        vm.Settings.Preview.OwnShotFolder = dlg.FolderName;
        OwnShotFolderBox.Text = dlg.FolderName;
        vm.Save();
    }

    private void OnClearOwnShotFolder(object sender, RoutedEventArgs e)
    {
        vm.Settings.Preview.OwnShotFolder = "";
        OwnShotFolderBox.Text = "";
        vm.Save();
    }

    private void OnPlaySettings(object sender, RoutedEventArgs e) => vm.OpenPlaySettingsCommand.Execute("Global");

    /// <summary>
    /// Opens a modal core download window owned by this dialog, given the configured systems.
    /// </summary>
    private void OnBulkCores(object sender, RoutedEventArgs e)
        => new CoreDownloadWindow(vm.Settings.Systems) { Owner = this }.ShowDialog();

    private void OnClose(object sender, RoutedEventArgs e) => Close();
}
