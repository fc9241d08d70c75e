/*
 * Edits one layer of the layered play settings (Global, System or Game, chosen by scope) and shows
 * the value that results once the inherited layers are applied. All controls are built in code.
 * Each editor writes into the current Layer through reflection on PlaySettings by property name,
 * and registers a refresh closure in rows that reads back from Effective and updates its override
 * mark. Every edit calls Changed, which saves the context, raises SettingsChanged and runs every
 * refresh, so all rows agree with the merged settings. Switching scope rebuilds everything, and
 * binding capture polls InputManager on a timer while the window holds an acquisition of it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Microsoft.Win32;
using JPEmuRenamer.Emulation;
using JPEmuRenamer.Models;
using JPEmuRenamer.Services;
using InputBinding = JPEmuRenamer.Models.InputBinding;

namespace JPEmuRenamer.Views;

/// <summary>
/// プレイ設定:
///  • 設定スコープのセグメント切替（全体 / システム / ゲーム）
///  • 基本設定 / 詳細設定のタブ
///  • 全設定項目に編集中スコープの「リセット」ボタンと、上位層から変更された項目の
///    インジケータ（編集中スコープのリセットは上位層の値／既定に戻す）
/// </summary>
public partial class PlaySettingsWindow : Window
{
    readonly PlayContext context;
    /// <summary>
    /// Each entry pairs a tab name with a closure that pushes current values into its controls. Row
    /// adds its entries with an empty tab name.
    /// </summary>
    readonly List<(string Tab, Action Refresh)> rows = new();
    /// <summary>
    /// Options reported by a running core. When there are none, the options last stored for the
    /// core are shown instead.
    /// </summary>
    readonly IReadOnlyList<CoreOption> liveOptions;

    /// <summary>
    /// Holds Global, System or Game; Layer, Inherited and the reset tooltips all depend on it.
    /// </summary>
    string scope;
    /// <summary>
    /// Kept outside Rebuild, so the chosen player survives a scope switch.
    /// </summary>
    int detailPlayer;

    public event Action? SettingsChanged;

    public PlaySettingsWindow(PlayContext context, string initialScope,
        IReadOnlyList<CoreOption>? liveOptions = null)
    {
        InitializeComponent();
        this.context = context;
        this.liveOptions = liveOptions ?? Array.Empty<CoreOption>();
        scope = initialScope;
        // A requested scope with nothing to edit falls back a level: Game without a game becomes
        // System, and System without a system becomes Global.
        if (scope == "Game" && context.Game == null) scope = "System";
        if (scope == "System" && context.System == null) scope = "Global";
        BasicTab.Header = Loc.T("TabBasic");
        DetailTab.Header = Loc.T("TabDetail");
        ResetTabButton.Content = Loc.T("ResetTab");
        CloseButton.Content = Loc.T("Close");
        // Acquire is matched by Release in Closed, and the capture timer is stopped there too, so
        // nothing keeps polling after the window closes.
        InputManager.Instance.Acquire();
        captureTimer.Tick += OnCaptureTick;
        Closed += (_, _) =>
        {
            captureTimer.Stop();
            InputManager.Instance.Release();
        };
        PreviewKeyDown += OnPreviewKeyDown;
        BuildScopeButtons();
        // BuildScopeButtons runs first so the matching radio is already checked, then Rebuild
        // fills both tabs for that scope.
        Rebuild();
    }

    PlaySettings Layer => context.Layer(scope);
    PlaySettings Inherited => context.Inherited(scope);
    /// <summary>
    /// Layer holds only this scope's own values, where null means not set here. Effective is what
    /// the editors display: Resolve applied to the inherited settings and this layer.
    /// </summary>
    PlaySettings Effective => PlaySettings.Resolve(Inherited, Layer);

    void Changed()
    {
        // Edits are saved immediately, so closing the window needs no save step.
        context.Save();
        SettingsChanged?.Invoke();
        // Every row is refreshed, not only the edited one, so marks and values that depend on the
        // same layer stay in step.
        foreach (var (_, refresh) in rows) refresh();
    }

    void BuildScopeButtons()
    {
        ScopePanel.Children.Clear();
        Radio("Global", Loc.T("ScopeGlobal"), true);
        Radio("System", context.System != null
            ? Loc.F("ScopeSystem", context.System.Name) : Loc.T("ScopeSystemNone"),
            context.System != null);
        if (context.Game != null)
            Radio("Game", context.GameTitle != null
                ? Loc.F("ScopeGame", Trim(context.GameTitle, 24)) : Loc.T("ScopeGameNone"),
                true);
    }

    /// <summary>
    /// The cut keeps max − 1 characters plus the ellipsis, so a 30-character title with max 24
    /// becomes its first 23 characters followed by "…".
    /// </summary>
    static string Trim(string s, int max) => s.Length > max ? s[..(max - 1)] + "…" : s;

    void Radio(string key, string text, bool enabled)
    {
        var rb = new RadioButton
        {
            Content = text, GroupName = "Scope",
            Style = (Style)FindResource("SegButton"),
            IsChecked = scope == key, IsEnabled = enabled,
            Tag = FindResource("AccentBrush"),
            Padding = new Thickness(14, 6, 14, 6)
        };
        // Re-checking the current scope is ignored. A real switch rebuilds both tabs against the
        // new layer.
        rb.Checked += (_, _) =>
        {
            if (scope == key) return;
            scope = key;
            Rebuild();
        };
        ScopePanel.Children.Add(rb);
    }

    void Rebuild()
    {
        // Any capture in progress is stopped before its button is discarded. rows and tabProps are
        // cleared because every builder below registers its entries again.
        StopCapture();
        rows.Clear();
        tabProps.Clear();
        BasicPanel.Children.Clear();
        DetailPanel.Children.Clear();

        ScopeHint.Text = scope switch
        {
            "Global" => Loc.T("ScopeHintGlobal"),
            "System" => Loc.T("ScopeHintSystem"),
            _ => Loc.T("ScopeHintGame")
        };

        // ─── 基本設定 ───
        Section(BasicPanel, Loc.T("SecController"), Loc.T("SecControllerHint"));
        PadList(BasicPanel);
        Mapping(BasicPanel, "Basic", player: 0, showTurbo: false);

        Section(BasicPanel, Loc.T("SecSave"), null);
        Folder(BasicPanel, "Basic", Loc.T("SaveDir"), nameof(PlaySettings.SaveDir), Storage.DefaultSaveDir);
        Folder(BasicPanel, "Basic", Loc.T("StateDir"), nameof(PlaySettings.StateDir), Storage.DefaultStateDir);
        Folder(BasicPanel, "Basic", Loc.T("ScreenshotDir"), nameof(PlaySettings.ScreenshotDir), Storage.DefaultScreenshotDir);

        Section(BasicPanel, Loc.T("SecVideo"), null);
        Choice(BasicPanel, "Basic", Loc.T("WindowMode"), nameof(PlaySettings.WindowMode),
            ("Window", Loc.T("ModeWindow")), ("Fullscreen", Loc.T("ModeFullscreen")));
        Choice(BasicPanel, "Basic", Loc.T("ScaleMode"), nameof(PlaySettings.ScaleMode),
            ("1", Loc.T("Scale1")), ("2", Loc.T("Scale2")), ("3", Loc.T("Scale3")), ("Fit", Loc.T("ScaleFit")));
        Choice(BasicPanel, "Basic", Loc.T("Aspect"), nameof(PlaySettings.Aspect),
            ("Original", Loc.T("AspectOriginal")), ("4:3", "4:3"), ("Stretch", Loc.T("AspectStretch")));

        Section(BasicPanel, Loc.T("SecAudio"), null);
        Slider(BasicPanel, "Basic", Loc.T("Volume"), nameof(PlaySettings.Volume), 0, 100, 5, "{0}%");
        Toggle(BasicPanel, "Basic", Loc.T("Mute"), nameof(PlaySettings.Mute));
        // The leading empty value stands for the default output device.
        Choice(BasicPanel, "Basic", Loc.T("AudioDevice"), nameof(PlaySettings.AudioDevice),
            new[] { ("", Loc.T("DefaultDevice")) }.Concat(AudioOutput.Devices()).ToArray());

        // ─── 詳細設定 ───
        Section(DetailPanel, Loc.T("SecController"), Loc.T("SecControllerDetailHint"));
        var playerBox = new ComboBox { Width = 200, HorizontalAlignment = HorizontalAlignment.Left,
            Margin = new Thickness(0, 0, 0, 8) };
        // The combo shows players 1 to 4, while detailPlayer holds the zero-based index 0 to 3.
        for (int i = 0; i < 4; i++) playerBox.Items.Add(Loc.F("PlayerN", i + 1));
        playerBox.SelectedIndex = detailPlayer;
        DetailPanel.Children.Add(playerBox);
        var mappingHost = new StackPanel();
        DetailPanel.Children.Add(mappingHost);
        // Marks where the detail mapping's refresh entries begin, so that a player switch can
        // replace exactly those entries.
        int mappingFirst = rows.Count;
        playerBox.SelectionChanged += (_, _) =>
        {
            // Math.Max turns a SelectedIndex of −1 (nothing selected) into player 0.
            detailPlayer = Math.Max(0, playerBox.SelectedIndex);
            mappingHost.Children.Clear();
            int end = rows.Count;
            Mapping(mappingHost, "Detail", detailPlayer, showTurbo: true);
            // The new rows take the old player's place in the refresh list and show at once.
            var fresh = rows.GetRange(end, rows.Count - end);
            // The new rows were appended at the end, so they are cut from there. The same number
            // of old rows is then removed at mappingFirst and the new ones are inserted in their
            // place. This relies on every Mapping call adding the same count: one per control plus
            // one for the override bar.
            rows.RemoveRange(end, fresh.Count);
            rows.RemoveRange(mappingFirst, fresh.Count);
            rows.InsertRange(mappingFirst, fresh);
            foreach (var (_, refresh) in fresh) refresh();
        };
        Mapping(mappingHost, "Detail", detailPlayer, showTurbo: true);
        Slider(DetailPanel, "Detail", Loc.T("TurboRate"), nameof(PlaySettings.TurboRate), 1, 10, 1, Loc.T("TurboRateFmt"));
        Slider(DetailPanel, "Detail", Loc.T("Deadzone"), nameof(PlaySettings.Deadzone), 0, 90, 5, "{0}%");

        SubTitle(DetailPanel, Loc.T("Hotkeys"));
        Hotkeys(DetailPanel);
        Note(DetailPanel, Loc.T("KeyboardComboHint"));
        Note(DetailPanel, Loc.T("PerGameInputHint"));

        Section(DetailPanel, Loc.T("SecSave"), null);
        Choice(DetailPanel, "Detail", Loc.T("FolderMode"), nameof(PlaySettings.FolderMode),
            ("Shared", Loc.T("FolderShared")), ("PerSystem", Loc.T("FolderPerSystem")),
            ("PerGame", Loc.T("FolderPerGame")));
        Toggle(DetailPanel, "Detail", Loc.T("SaveNextToRom"), nameof(PlaySettings.SaveNextToRom));
        Slider(DetailPanel, "Detail", Loc.T("StateSlots"), nameof(PlaySettings.StateSlots), 1, 20, 1, "{0}");
        // The BIOS folder is stored on the app settings rather than on a layer, so it is offered
        // only in the Global scope.
        if (scope == "Global") BiosFolder(DetailPanel);

        Section(DetailPanel, Loc.T("SecVideo"), null);
        Choice(DetailPanel, "Detail", Loc.T("FullscreenMode"), nameof(PlaySettings.FullscreenMode),
            new[] { ("", Loc.T("FullscreenStretch")) }
                .Concat(DisplayInfo.Modes().Select(m => (m, m.Replace("@", "  ") + "Hz"))).ToArray());
        Toggle(DetailPanel, "Detail", Loc.T("IntegerScale"), nameof(PlaySettings.IntegerScale));
        Choice(DetailPanel, "Detail", Loc.T("Filter"), nameof(PlaySettings.Filter),
            ("Sharp", Loc.T("FilterSharp")), ("Smooth", Loc.T("FilterSmooth")));
        Choice(DetailPanel, "Detail", Loc.T("Shader"), nameof(PlaySettings.Shader),
            ("None", Loc.T("ShaderNone")), ("Scanlines", Loc.T("ShaderScanlines")),
            ("Crt", Loc.T("ShaderCrt")));
        Toggle(DetailPanel, "Detail", Loc.T("VSync"), nameof(PlaySettings.VSync));
        Note(DetailPanel, Loc.T("InternalResolutionHint"));

        Section(DetailPanel, Loc.T("SecAudio"), null);
        // These values are an int and a bool. Choice matches them with Equals against the boxed
        // property value, so each option type must match the property's type exactly.
        Choice(DetailPanel, "Detail", Loc.T("SampleRate"), nameof(PlaySettings.SampleRate),
            (44100, "44.1kHz"), (48000, "48kHz"));
        Choice(DetailPanel, "Detail", Loc.T("OutputMode"), nameof(PlaySettings.Exclusive),
            (false, Loc.T("WasapiShared")), (true, Loc.T("WasapiExclusive")));
        Slider(DetailPanel, "Detail", Loc.T("Latency"), nameof(PlaySettings.LatencyMs), 16, 256, 8, "{0}ms");
        Toggle(DetailPanel, "Detail", Loc.T("RateControl"), nameof(PlaySettings.RateControl));

        Section(DetailPanel, Loc.T("SecCore"), null);
        CoreOptions(DetailPanel);

        // A single pass after building fills every control with its effective value; the builders
        // above only register their refreshers.
        foreach (var (_, refresh) in rows) refresh();
    }

    // ─────────────── レイアウト部品 ───────────────

    void Section(StackPanel p, string title, string? hint)
    {
        // The first heading in a panel gets an 8-unit top margin, and later ones get 26 to
        // separate the sections.
        p.Children.Add(new TextBlock
        {
            Text = title, FontSize = 17, FontWeight = FontWeights.SemiBold,
            Margin = new Thickness(0, p.Children.Count == 0 ? 8 : 26, 0, 4)
        });
        if (hint != null) Note(p, hint);
    }

    static void SubTitle(StackPanel p, string title) =>
        p.Children.Add(new TextBlock
        {
            Text = title, FontWeight = FontWeights.SemiBold, Margin = new Thickness(0, 16, 0, 6)
        });

    void Note(StackPanel p, string text) =>
        p.Children.Add(new TextBlock
        {
            Text = text, Foreground = (Brush)FindResource("MutedBrush"), FontSize = 12.5,
            TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 2, 0, 8)
        });

    /// <summary>項目の行：左にラベル＋上書きインジケータ（丸マーク）、右にリセットボタン</summary>
    Grid Row(StackPanel p, string label, Func<bool> isOverridden, Action reset, FrameworkElement editor)
    {
        // Every setting is laid out the same way: a fixed 230-wide label column, the editor
        // stretching in the middle and the reset button on the right. The mark and the button are
        // Hidden rather than Collapsed, so the columns keep their widths whether or not the row is
        // overridden.
        var g = new Grid { Margin = new Thickness(0, 4, 0, 4) };
        g.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(230) });
        g.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        g.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        var labelPanel = new StackPanel { Orientation = Orientation.Horizontal,
                                          VerticalAlignment = VerticalAlignment.Center };
        var mark = new TextBlock
        {
            Text = "●", Foreground = (Brush)FindResource("AccentBrush"),
            Margin = new Thickness(0, 0, 6, 0), FontSize = 11, VerticalAlignment = VerticalAlignment.Center
        };
        var labelText = new TextBlock { Text = label, TextWrapping = TextWrapping.Wrap,
                                        MaxWidth = 210, VerticalAlignment = VerticalAlignment.Center };
        labelPanel.Children.Add(mark);
        labelPanel.Children.Add(labelText);
        g.Children.Add(labelPanel);

        Grid.SetColumn(editor, 1);
        g.Children.Add(editor);

        var resetBtn = new Button
        {
            Content = "↺", ToolTip = scope == "Global" ? Loc.T("ResetToDefault") : Loc.T("ResetToInherit"),
            Padding = new Thickness(8, 2, 8, 2), MinHeight = 28, Margin = new Thickness(8, 0, 0, 0)
        };
        // Reset clears the value in this layer, then Changed saves and refreshes, so the editor
        // falls back to the inherited or default value.
        resetBtn.Click += (_, _) => { reset(); Changed(); };
        Grid.SetColumn(resetBtn, 2);
        g.Children.Add(resetBtn);

        // The mark and the reset button appear only while isOverridden returns true.
        rows.Add(("", () =>
        {
            bool over = isOverridden();
            mark.Visibility = over ? Visibility.Visible : Visibility.Hidden;
            resetBtn.Visibility = over ? Visibility.Visible : Visibility.Hidden;
        }));
        p.Children.Add(g);
        return g;
    }

    /// <summary>
    /// Get reads from any PlaySettings, either Layer or Effective, while Set always writes to this
    /// scope's layer. Property names come from nameof, so they match the PlaySettings property
    /// names.
    /// </summary>
    object? Get(PlaySettings s, string prop) => typeof(PlaySettings).GetProperty(prop)!.GetValue(s);
    void Set(string prop, object? value) => typeof(PlaySettings).GetProperty(prop)!.SetValue(Layer, value);

    /// <summary>
    /// Records which properties each tab owns. The builders fill it, and OnResetTab reads it to
    /// clear one tab's values.
    /// </summary>
    readonly List<(string tab, string prop)> tabProps = new();

    void RegisterTab(string tab, params string[] props)
    {
        foreach (var prop in props) tabProps.Add((tab, prop));
    }

    void Choice<T>(StackPanel p, string tab, string label, string prop, params (T Value, string Label)[] options)
    {
        RegisterTab(tab, prop);
        var box = new ComboBox { MinWidth = 220, HorizontalAlignment = HorizontalAlignment.Left };
        foreach (var (value, text) in options) box.Items.Add(new ComboBoxItem { Content = text, Tag = value });
        // updating suppresses SelectionChanged while the refresher sets the selection, so
        // displaying a value never writes it into the layer as an override.
        bool updating = false;
        box.SelectionChanged += (_, _) =>
        {
            if (updating || box.SelectedItem is not ComboBoxItem item) return;
            Set(prop, item.Tag);
            Changed();
        };
        // Any non-null value in this layer counts as overridden, even one equal to the inherited
        // value.
        Row(p, label, () => Get(Layer, prop) != null, () => Set(prop, null), box);
        rows.Add((tab, () =>
        {
            updating = true;
            var cur = Get(Effective, prop);
            // When the effective value matches no option, the first option is shown, and nothing
            // is written.
            box.SelectedItem = box.Items.Cast<ComboBoxItem>().FirstOrDefault(i => Equals(i.Tag, cur))
                               ?? box.Items.Cast<ComboBoxItem>().FirstOrDefault();
            updating = false;
        }));
    }

    void Toggle(StackPanel p, string tab, string label, string prop)
    {
        RegisterTab(tab, prop);
        var cb = new CheckBox { VerticalAlignment = VerticalAlignment.Center };
        bool updating = false;
        cb.Click += (_, _) =>
        {
            if (updating) return;
            // A click always writes true or false, which turns the property into an override in
            // this layer.
            Set(prop, cb.IsChecked == true);
            Changed();
        };
        Row(p, label, () => Get(Layer, prop) != null, () => Set(prop, null), cb);
        rows.Add((tab, () =>
        {
            updating = true;
            // A null or non-bool effective value shows as unchecked.
            cb.IsChecked = Get(Effective, prop) as bool? == true;
            updating = false;
        }));
    }

    void Slider(StackPanel p, string tab, string label, string prop, int min, int max, int step, string format)
    {
        RegisterTab(tab, prop);
        var panel = new DockPanel();
        var valueText = new TextBlock
        {
            Width = 70, VerticalAlignment = VerticalAlignment.Center,
            Margin = new Thickness(10, 0, 0, 0)
        };
        DockPanel.SetDock(valueText, Dock.Right);
        var slider = new Slider
        {
            Minimum = min, Maximum = max, TickFrequency = step, IsSnapToTickEnabled = true,
            VerticalAlignment = VerticalAlignment.Center
        };
        panel.Children.Add(valueText);
        panel.Children.Add(slider);
        bool updating = false;
        slider.ValueChanged += (_, _) =>
        {
            // The label updates on every change, including refreshes. Only user changes are
            // written, saved and announced, step by step during a drag.
            valueText.Text = string.Format(format, (int)slider.Value);
            if (updating) return;
            Set(prop, (int)slider.Value);
            context.Save();
            SettingsChanged?.Invoke();
        };
        // The full refresh, which updates the override marks, waits until the mouse is released
        // instead of running on every step.
        slider.PreviewMouseUp += (_, _) => { foreach (var (_, refresh) in rows) refresh(); };
        Row(p, label, () => Get(Layer, prop) != null, () => Set(prop, null), panel);
        rows.Add((tab, () =>
        {
            updating = true;
            // A null effective value puts the slider at its minimum, and tick snapping keeps the
            // value on multiples of the step from the minimum.
            slider.Value = Get(Effective, prop) as int? ?? min;
            valueText.Text = string.Format(format, (int)slider.Value);
            updating = false;
        }));
    }

    void Folder(StackPanel p, string tab, string label, string prop, string defaultPath)
    {
        RegisterTab(tab, prop);
        var panel = new DockPanel();
        var btn = new Button { Content = Loc.T("Browse"), Margin = new Thickness(8, 0, 0, 0) };
        DockPanel.SetDock(btn, Dock.Right);
        var box = new TextBox
        {
            VerticalContentAlignment = VerticalAlignment.Center,
            ToolTip = Loc.F("DefaultFolder", defaultPath)
        };
        panel.Children.Add(btn);
        panel.Children.Add(box);
        bool updating = false;
        box.LostFocus += (_, _) =>
        {
            if (updating) return;
            // Surrounding spaces and quotes, as a pasted quoted path has, are removed. An
            // unchanged value is not written, so simply leaving the box creates no override.
            var v = box.Text.Trim().Trim('"');
            var cur = Get(Effective, prop) as string ?? "";
            if (v == cur) return;
            Set(prop, v);
            Changed();
        };
        btn.Click += (_, _) =>
        {
            var dlg = new OpenFolderDialog();
            var cur = Get(Effective, prop) as string;
            // The dialog starts at the effective folder, or at the default folder when none is
            // set.
            dlg.InitialDirectory = string.IsNullOrEmpty(cur) ? defaultPath : cur;
            if (dlg.ShowDialog(this) != true) return;
            Set(prop, dlg.FolderName);
            Changed();
        };
        Row(p, label, () => Get(Layer, prop) != null, () => Set(prop, null), panel);
        rows.Add((tab, () =>
        {
            updating = true;
            box.Text = Get(Effective, prop) as string ?? "";
            updating = false;
        }));
        Note(p, Loc.F("EmptyMeansDefault", defaultPath));
    }

    void BiosFolder(StackPanel p)
    {
        var panel = new DockPanel();
        var btn = new Button { Content = Loc.T("Browse"), Margin = new Thickness(8, 0, 0, 0) };
        DockPanel.SetDock(btn, Dock.Right);
        // This row edits context.App.BiosDir directly instead of a layer, so its text is set once
        // here rather than by a refresher.
        var box = new TextBox { Text = context.App.BiosDir, VerticalContentAlignment = VerticalAlignment.Center };
        panel.Children.Add(btn);
        panel.Children.Add(box);
        box.LostFocus += (_, _) => { context.App.BiosDir = box.Text.Trim().Trim('"'); Changed(); };
        btn.Click += (_, _) =>
        {
            // The start folder comes from context.BiosDir, while edits write context.App.BiosDir.
            var dlg = new OpenFolderDialog { InitialDirectory = context.BiosDir };
            if (dlg.ShowDialog(this) != true) return;
            box.Text = context.App.BiosDir = dlg.FolderName;
            Changed();
        };
        // The row counts as overridden whenever a BIOS folder is set, and reset clears both the
        // setting and the text box.
        Row(p, Loc.T("BiosDir"), () => !string.IsNullOrEmpty(context.App.BiosDir),
            () => { context.App.BiosDir = ""; box.Text = ""; }, panel);
        Note(p, Loc.F("EmptyMeansDefault", Storage.DefaultBiosDir));
    }

    void PadList(StackPanel p)
    {
        var text = new TextBlock { Foreground = (Brush)FindResource("SubBrush"), TextWrapping = TextWrapping.Wrap,
                                   Margin = new Thickness(0, 0, 0, 8) };
        p.Children.Add(text);
        // Pads are numbered from 1 in the order that InputManager.Pads lists them.
        void Refresh()
        {
            var pads = InputManager.Instance.Pads;
            text.Text = pads.Count == 0
                ? Loc.T("NoPads")
                : string.Join("\n", pads.Select((pad, i) => Loc.F("PadAssigned", i + 1, pad.Name)));
        }
        Refresh();
        // 再接続・切断を監視して一覧を更新
        var t = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };
        t.Tick += (_, _) => Refresh();
        t.Start();
        // Stopped when the window closes.
        Closed += (_, _) => t.Stop();
    }

    // ─────────────── 入力マッピング ───────────────

    InputProfile EditableInput()
    {
        // This is called only right before an edit, so a layer gets its own Input on the first
        // change; until then, null means inherited.
        if (Layer.Input == null)
        {
            // 編集開始時に継承元の値を複製して独立させ、常に4人分を持つ
            Layer.Input = (Inherited.Input ?? InputProfile.CreateDefault()).Clone();
        }
        while (Layer.Input.Players.Count < 4) Layer.Input.Players.Add(new PlayerMap());
        return Layer.Input;
    }

    /// <summary>
    /// The display falls back to the built-in default profile when no layer sets Input.
    /// </summary>
    InputProfile EffectiveInput => Effective.Input ?? InputProfile.CreateDefault();

    /// <summary>
    /// A binding of kind "Key" belongs to the keyboard column, and every other kind goes to the pad
    /// column.
    /// </summary>
    static bool IsKey(InputBinding b) => b.Kind == "Key";

    void Mapping(StackPanel p, string tab, int player, bool showTurbo)
    {
        var grid = new Grid { Margin = new Thickness(0, 4, 0, 4) };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(150) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        if (showTurbo) grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.RowDefinitions.Add(new RowDefinition());
        void Header(int col, string text)
        {
            var h = new TextBlock { Text = text, Foreground = (Brush)FindResource("MutedBrush"),
                                    FontSize = 12.5, Margin = new Thickness(4, 0, 4, 4) };
            Grid.SetColumn(h, col);
            grid.Children.Add(h);
        }
        Header(0, Loc.T("ColControl"));
        Header(1, Loc.T("ColPad"));
        Header(2, Loc.T("ColKeyboard"));
        if (showTurbo) Header(3, Loc.T("ColTurbo"));

        int row = 1;
        // One grid row per control; row 0 holds the headers.
        foreach (string control in InputProfile.Controls)
        {
            grid.RowDefinitions.Add(new RowDefinition());
            var label = new TextBlock { Text = Loc.T("Ctl" + control), VerticalAlignment = VerticalAlignment.Center,
                                        Margin = new Thickness(4, 0, 4, 0) };
            Grid.SetRow(label, row);
            grid.Children.Add(label);
            var padBtn = BindingButton();
            var keyBtn = BindingButton();
            Grid.SetRow(padBtn, row); Grid.SetColumn(padBtn, 1);
            Grid.SetRow(keyBtn, row); Grid.SetColumn(keyBtn, 2);
            grid.Children.Add(padBtn);
            grid.Children.Add(keyBtn);
            // Each button captures only its own kind, and the callback replaces that kind's
            // bindings for this player and control.
            padBtn.Click += (_, _) => StartCapture(padBtn, keys: false, b => SetBinding(player, control, false, b));
            keyBtn.Click += (_, _) => StartCapture(keyBtn, keys: true, b => SetBinding(player, control, true, b));
            CheckBox? turbo = null;
            if (showTurbo)
            {
                turbo = new CheckBox { HorizontalAlignment = HorizontalAlignment.Center,
                                       VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(8, 0, 4, 0) };
                Grid.SetRow(turbo, row); Grid.SetColumn(turbo, 3);
                grid.Children.Add(turbo);
                var cb = turbo;
                turbo.Click += (_, _) =>
                {
                    // Removing before the conditional Add leaves a checked control listed once and
                    // an unchecked one not listed at all.
                    var pm = EditableInput().Players[player];
                    pm.Turbo.Remove(control);
                    if (cb.IsChecked == true) pm.Turbo.Add(control);
                    Changed();
                };
            }
            rows.Add((tab, () =>
            {
                // ElementAtOrDefault covers profiles with fewer players than the one shown, and a
                // missing player or control shows as empty.
                var pm = EffectiveInput.Players.ElementAtOrDefault(player) ?? new PlayerMap();
                var list = pm.Buttons.GetValueOrDefault(control) ?? new List<InputBinding>();
                // The button under capture keeps its prompt instead of being overwritten by a
                // refresh.
                if (captureButton != padBtn) padBtn.Content = Describe(list.Where(b => !IsKey(b)));
                if (captureButton != keyBtn) keyBtn.Content = Describe(list.Where(IsKey));
                if (turbo != null) turbo.IsChecked = pm.Turbo.Contains(control);
            }));
            row++;
        }
        var bottom = new DockPanel { Margin = new Thickness(0, 6, 0, 0) };
        var mark = new TextBlock { Text = "● " + Loc.T("InputOverridden"), Foreground = (Brush)FindResource("AccentBrush"),
                                   FontSize = 12.5, VerticalAlignment = VerticalAlignment.Center };
        var reset = new Button { Content = scope == "Global" ? Loc.T("InputResetDefault") : Loc.T("InputResetInherit"), Padding = new Thickness(10, 3, 10, 3),
            MinHeight = 28 };
        DockPanel.SetDock(reset, Dock.Right);
        // Input is a single block per layer, so this reset drops the whole profile (all four
        // players and the hotkeys) back to inherited.
        reset.Click += (_, _) => { Layer.Input = null; Changed(); };
        bottom.Children.Add(reset);
        bottom.Children.Add(mark);
        rows.Add((tab, () =>
        {
            // The layer counts as overridden as soon as it has its own Input, even if nothing in
            // it was changed.
            bool over = Layer.Input != null;
            mark.Visibility = over ? Visibility.Visible : Visibility.Hidden;
            reset.Visibility = over ? Visibility.Visible : Visibility.Hidden;
        }));
        p.Children.Add(bottom);
        p.Children.Add(grid);
        Note(p, Loc.T("MappingHint"));
    }

    void Hotkeys(StackPanel p)
    {
        var grid = new Grid();
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(190) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        int row = 0;
        foreach (string h in InputProfile.HotkeyNames)
        {
            grid.RowDefinitions.Add(new RowDefinition());
            var label = new TextBlock { Text = Loc.T("Hk" + h), VerticalAlignment = VerticalAlignment.Center,
                                        Margin = new Thickness(4, 0, 4, 0) };
            Grid.SetRow(label, row);
            grid.Children.Add(label);
            var padBtn = BindingButton();
            var keyBtn = BindingButton();
            Grid.SetRow(padBtn, row); Grid.SetColumn(padBtn, 1);
            Grid.SetRow(keyBtn, row); Grid.SetColumn(keyBtn, 2);
            grid.Children.Add(padBtn);
            grid.Children.Add(keyBtn);
            padBtn.Click += (_, _) => StartCapture(padBtn, keys: false, b => SetHotkey(h, false, b));
            keyBtn.Click += (_, _) => StartCapture(keyBtn, keys: true, b => SetHotkey(h, true, b));
            // Hotkeys are not per player; they come from the effective profile's Hotkeys map.
            rows.Add(("Detail", () =>
            {
                var list = EffectiveInput.Hotkeys.GetValueOrDefault(h) ?? new List<InputBinding>();
                if (captureButton != padBtn) padBtn.Content = Describe(list.Where(b => !IsKey(b)));
                if (captureButton != keyBtn) keyBtn.Content = Describe(list.Where(IsKey));
            }));
            row++;
        }
        p.Children.Add(grid);
    }

    Button BindingButton() => new()
    {
        Padding = new Thickness(8, 3, 8, 3), Margin = new Thickness(3),
        MinHeight = 30, HorizontalContentAlignment = HorizontalAlignment.Left
    };

    static string Describe(IEnumerable<InputBinding> list)
    {
        // Several bindings are joined with " / ", and an empty list shows as "—".
        string s = string.Join(" / ", list.Select(InputManager.Describe));
        return s.Length == 0 ? "—" : s;
    }

    void SetBinding(int player, string control, bool keys, InputBinding? b)
    {
        var pm = EditableInput().Players[player];
        if (!pm.Buttons.TryGetValue(control, out var list)) pm.Buttons[control] = list = new List<InputBinding>();
        // Only the captured kind is replaced. Capturing a key for a control keeps its pad bindings
        // and leaves exactly one key, and a null binding (from Del or Delete) just clears that
        // kind.
        list.RemoveAll(x => IsKey(x) == keys);
        if (b != null) list.Add(b);
        Changed();
    }

    void SetHotkey(string name, bool keys, InputBinding? b)
    {
        var map = EditableInput().Hotkeys;
        if (!map.TryGetValue(name, out var list)) map[name] = list = new List<InputBinding>();
        list.RemoveAll(x => IsKey(x) == keys);
        if (b != null) list.Add(b);
        Changed();
    }

    // 入力キャプチャ
    readonly DispatcherTimer captureTimer = new() { Interval = TimeSpan.FromMilliseconds(20) };
    /// <summary>
    /// capture is non-null while polling. captureButton marks the button showing the prompt, and
    /// the refreshers skip that button.
    /// </summary>
    InputManager.Capture? capture;
    Button? captureButton;
    bool captureKeys;
    Action<InputBinding>? captureDone;
    int captureIgnoreFrames;   // 開始直後の押しっぱなしを無視

    void StartCapture(Button button, bool keys, Action<InputBinding> done)
    {
        StopCapture();
        captureButton = button;
        captureKeys = keys;
        captureDone = done;
        // Eight ticks of 20 ms is about 160 ms during which input is ignored and capture
        // restarted, so the click or key that began the capture is not recorded.
        captureIgnoreFrames = 8;
        capture = InputManager.Instance.StartCapture();
        button.Content = keys ? Loc.T("PressKey") : Loc.T("PressPad");
        captureTimer.Start();
    }

    void StopCapture(InputBinding? result = null, bool clear = false)
    {
        captureTimer.Stop();
        // The callback is read before the state is cleared, so it runs after the capture has fully
        // ended.
        var done = captureDone;
        bool was = captureButton != null;
        capture = null;
        captureButton = null;
        captureDone = null;
        if (!was) return;
        // A result or a clear goes to the callback (null for a clear), whose Changed refreshes
        // everything. A cancel refreshes the rows directly so the button shows its binding again.
        if (result != null || clear) done?.Invoke(result!);
        else foreach (var (_, refresh) in rows) refresh();
    }

    void OnCaptureTick(object? sender, EventArgs e)
    {
        if (capture == null) return;
        // Each ignored tick starts a fresh capture, discarding whatever was held at the start.
        if (captureIgnoreFrames > 0) { captureIgnoreFrames--; capture = InputManager.Instance.StartCapture(); return; }
        var b = capture.Poll();
        if (b == null) return;
        // Input of the other kind is ignored, apart from the Esc check below.
        if (IsKey(b) != captureKeys)
        {
            // パッドをキャプチャ中にEscが押されたら取り消す
            if (b.Kind == "Key" && b.Code == 0x1B) StopCapture();
            return;
        }
        if (captureKeys && b.Code == 0x1B && b.With == 0) { StopCapture(); return; }          // Esc＝取り消し
        if (captureKeys && b.Code == 0x2E && b.With == 0) { StopCapture(clear: true); return; } // Del＝外す
        // Any other binding becomes the new one, including Esc or Del pressed together with a
        // modifier.
        StopCapture(b);
    }

    void OnPreviewKeyDown(object sender, KeyEventArgs e)
    {
        // Outside capture, keys reach the window as usual.
        if (captureButton == null) return;
        // パッド割当のキャプチャ中はキーボードでも取り消し／クリアできる
        // （パッドが無くても戻せないとマッピングを詰ませる）
        if (!captureKeys)
        {
            if (e.Key == Key.Escape) StopCapture();
            else if (e.Key == Key.Delete) StopCapture(clear: true);
        }
        // Every key is swallowed during capture, so it does not act on the window's controls while
        // it is being recorded.
        e.Handled = true;
    }

    // ─────────────── コアオプション ───────────────

    void CoreOptions(StackPanel p)
    {
        string core = context.CoreName;
        // Without a core name there is nothing to list, so only a note is shown.
        if (string.IsNullOrEmpty(core)) { Note(p, Loc.T("CoreOptionsNoSystem")); return; }

        // Live options from a running core take precedence over the options last stored for that
        // core.
        var options = liveOptions.Count > 0 ? liveOptions.ToList() : Storage.LoadCoreOptions(core);
        var info = CoreCatalog.Get(core);
        Note(p, Loc.F("CoreOptionsFor", info?.DisplayName ?? core));
        if (options.Count == 0)
        {
            Note(p, Loc.T("CoreOptionsUnknown"));
            return;
        }
        foreach (var opt in options)
        {
            var box = new ComboBox { MinWidth = 220, HorizontalAlignment = HorizontalAlignment.Left };
            foreach (var v in opt.Values) box.Items.Add(v);
            bool updating = false;
            string key = opt.Key;
            box.SelectionChanged += (_, _) =>
            {
                // The items are plain strings, so SelectedItem is the chosen value itself.
                if (updating || box.SelectedItem is not string sel) return;
                // The dictionary is created on the first change; a reset only removes its key,
                // leaving the dictionary in place.
                Layer.CoreOptions ??= new Dictionary<string, string>();
                Layer.CoreOptions[key] = sel;
                Changed();
            };
            Row(p, opt.Description,
                () => Layer.CoreOptions?.ContainsKey(key) == true,
                () => Layer.CoreOptions?.Remove(key),
                box);
            rows.Add(("Detail", () =>
            {
                updating = true;
                var eff = Effective.CoreOptions;
                // A stored value that the core no longer lists falls back to the option's Default.
                box.SelectedItem = eff != null && eff.TryGetValue(key, out var v) && opt.Values.Contains(v)
                    ? v : opt.Default;
                updating = false;
            }));
        }
    }

    void OnResetTab(object sender, RoutedEventArgs e)
    {
        // The visible tab decides what gets reset.
        bool basic = ReferenceEquals(Tabs.SelectedItem, BasicTab);
        string target = basic ? "Basic" : "Detail";
        string tabName = basic ? Loc.T("TabBasic") : Loc.T("TabDetail");
        string msg = Loc.F("ConfirmResetTab", tabName);
        if (MessageBox.Show(this, msg, "JPEmu Renamer", MessageBoxButton.YesNo,
            MessageBoxImage.Question) != MessageBoxResult.Yes) return;
        // Only the properties registered for the target tab are set to null.
        foreach (var (tab, prop) in tabProps)
        {
            if (tab != target) continue;
            Set(prop, null);
        }
        // Input is cleared whichever tab is reset, because mappings appear on both tabs; core
        // options belong only to the Detail tab.
        Layer.Input = null;
        if (!basic)
        {
            Layer.CoreOptions = null;
        }
        // A single save and refresh covers the whole reset.
        Changed();
    }

    void OnClose(object sender, RoutedEventArgs e) => Close();
}
