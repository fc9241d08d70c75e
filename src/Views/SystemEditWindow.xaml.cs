/*
 * Lets the user create or edit one system configuration in a modal dialog. The constructor works
 * on a clone of the given config, or on a new one, fills the controls, and then offers cores
 * chosen from a probe built from the current name and extensions. Editing the name or extensions
 * rebuilds that core list. OK copies the control values back into the working config and exposes
 * it as Result with DialogResult true. Delete sets Deleted and closes with DialogResult false, so
 * a caller must check Deleted before treating false as a cancel.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using JPEmuRenamer.Emulation;
using System.Windows.Media;
using JPEmuRenamer.Models;
using JPEmuRenamer.Services;
using JPEmuRenamer.Ui;

namespace JPEmuRenamer.Views
{
    public partial class SystemEditWindow : Window
    {
        /// <summary>
        /// The working copy from Clone, or a fresh config; OnOk writes into this object and hands
        /// it out as Result.
        /// </summary>
        private readonly SystemConfig config;
        private readonly bool isNew;

        /// <summary>
        /// Stays null unless OK passes the name check.
        /// </summary>
        public SystemConfig? Result { get; private set; }
        /// <summary>
        /// Set only by OnDelete after confirmation, alongside a false DialogResult.
        /// </summary>
        public bool Deleted { get; private set; }

        public SystemEditWindow(SystemConfig? existing)
        {
            InitializeComponent();
            isNew = existing == null;
            // A new system starts with an empty name and ".zip" as its only extension.
            config = existing?.Clone() ?? new SystemConfig { Name = "", Extensions = new List<string> { ".zip" } };

            // A new system has nothing to delete, so the button is collapsed.
            DeleteButton.Visibility = isNew ? Visibility.Collapsed : Visibility.Visible;
            PresetBox.ItemsSource = SystemPresets.All;
            foreach (var icon in SystemPresets.IconKinds)
                IconBox.Items.Add(new ComboBoxItem { Content = Loc.T("Icon_" + icon), Tag = icon });

            AddItem(HeaderBox, "Auto", Loc.T("HeaderAuto"));
            AddItem(HeaderBox, "Include", Loc.T("HeaderInclude"));
            AddItem(HeaderBox, "Exclude", Loc.T("HeaderExclude"));

            AddItem(LaunchModeBox, "Core", Loc.T("ModeCore"));
            AddItem(LaunchModeBox, "External", Loc.T("ModeExternal"));

            // Fill runs while loading is still true, so the preset and core change handlers it
            // triggers return early.
            Fill(config);
            loading = false;
            UpdateIconPreview();
            // Passes the stored core name so it is reselected if it is still a candidate;
            // otherwise the first candidate is taken.
            RefreshCores(config.CoreName);
        }

        /// <summary>
        /// Field initializers run before the constructor body, so this is true throughout
        /// construction.
        /// </summary>
        private bool loading = true;

        /// <summary>
        /// Builds a throwaway config from the unsaved name and extension text to ask the catalog
        /// for cores and a BIOS hint. A null select keeps the current selection; "" is not null, so
        /// the current choice is dropped and the first candidate wins unless a core has an empty
        /// name.
        /// </summary>
        private void RefreshCores(string? select)
        {
            var probe = new SystemConfig { Name = NameBox.Text.Trim(), Extensions = SystemPresets.ParseExtensions(ExtBox.Text) };
            var candidates = CoreCatalog.CandidatesFor(probe);
            var current = select ?? (CoreBox.SelectedItem as CoreInfo)?.Name;
            // Suppresses OnCoreChanged while ItemsSource and SelectedItem are swapped; the status
            // is refreshed once at the end instead.
            loading = true;
            CoreBox.ItemsSource = candidates;
            CoreBox.SelectedItem = candidates.FirstOrDefault(c => c.Name == current) ?? candidates.FirstOrDefault();
            loading = false;
            var hint = CoreCatalog.BiosHintFor(probe);
            // An empty or null hint clears the text rather than showing an empty message.
            BiosHint.Text = string.IsNullOrEmpty(hint) ? "" : Loc.F("BiosNeeded", hint);
            UpdateCoreStatus();
        }

        private void UpdateCoreStatus()
        {
            // With no core selected, the status is cleared and the button is reset to the download
            // label and disabled.
            if (CoreBox.SelectedItem is not CoreInfo core) { CoreStatus.Text = ""; CoreDownloadButton.IsEnabled = false; CoreDownloadButton.Content = Loc.T("CoreDownload"); return; }
            var installed = CoreCatalog.IsInstalled(core.Name);
            CoreDownloadButton.IsEnabled = true;
            CoreDownloadButton.Content = installed ? Loc.T("CoreUpdate") : Loc.T("CoreDownload");
            // For a hardware-rendered core, the extra note is appended on its own line.
            CoreStatus.Text = (installed ? Loc.T("CoreInstalled") : Loc.T("CoreNotInstalled"))
                + (core.HardwareRendered ? "\n" + Loc.T("CoreHwNote") : "");
        }

        private void OnCoreChanged(object sender, SelectionChangedEventArgs e) { if (!loading) UpdateCoreStatus(); }

        /// <summary>
        /// Passes null so the selected core survives if it is still among the new candidates.
        /// </summary>
        private void OnNameOrExtChanged(object sender, RoutedEventArgs e) => RefreshCores(null);

        private async void OnDownloadCore(object sender, RoutedEventArgs e)
        {
            if (CoreBox.SelectedItem is not CoreInfo core) return;
            // Any answer other than Yes, including closing the box, aborts before anything is
            // disabled.
            if (MessageBox.Show(this,
                Loc.F("ConfirmDownloadCoreManual", core.DisplayName, CoreCatalog.BuildbotBase),
                "JPEmu Renamer", MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes) return;

            // Both controls stay disabled during the download so the selection cannot change under
            // it; the finally block re-enables them even on failure.
            CoreDownloadButton.IsEnabled = false;
            CoreBox.IsEnabled = false;
            try
            {
                // The progress value is a fraction turned into a whole percent, e.g. 0.456 becomes
                // 45. Progress created on the UI thread posts its callbacks back to that thread.
                var progress = new System.Progress<double>(p => CoreStatus.Text = Loc.F("CoreDownloading", core.DisplayName, (int)(p * 100)));
                await CoreCatalog.DownloadAsync(core.Name, progress, System.Threading.CancellationToken.None);
                // Re-reads the install state so the button switches to the update label.
                UpdateCoreStatus();
            }
            catch (System.Exception ex)
            {
                // Errors are shown in the status text instead of escaping the async void handler.
                CoreStatus.Text = Loc.F("CoreDownloadFailed", core.DisplayName, ex.Message);
            }
            finally
            {
                CoreBox.IsEnabled = true;
                CoreDownloadButton.IsEnabled = true;
            }
        }

        private static void AddItem(ComboBox box, string value, string label)
            => box.Items.Add(new ComboBoxItem { Content = label, Tag = value });

        /// <summary>
        /// Matches on Tag rather than label, since labels are localized. An unknown or null value
        /// selects the first item. Each item must be a ComboBoxItem, or the foreach cast throws.
        /// </summary>
        private static void Select(ComboBox box, string value)
        {
            foreach (ComboBoxItem item in box.Items)
                if ((string?)item.Tag == value) { box.SelectedItem = item; return; }
            if (box.Items.Count > 0) box.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns the selected item's Tag, or fallback when nothing is selected or the Tag is not
        /// a string.
        /// </summary>
        private static string Selected(ComboBox box, string fallback)
            => (box.SelectedItem as ComboBoxItem)?.Tag as string ?? fallback;

        private void Fill(SystemConfig c)
        {
            NameBox.Text = c.Name;
            Select(IconBox, c.IconKind);
            ColorBox.Text = c.Color;
            CustomIconBox.Text = c.CustomIconPath;
            DatBox.Text = c.DatPath;
            // Lists are joined with ";", the same separator OnOk and OnBrowseRom split on.
            RomBox.Text = string.Join(";", c.RomFolders);
            OwnShotBox.Text = c.OwnShotFolder;
            ExtBox.Text = string.Join(";", c.Extensions);
            Select(HeaderBox, c.HeaderMode);
            DisplayOnlyCheck.IsChecked = c.DisplayRenameOnly;
            Select(LaunchModeBox, c.LaunchMode);
            ExeBox.Text = c.EmulatorPath;
            ArgsBox.Text = c.EmulatorArgs;
        }

        private void OnPresetChanged(object sender, SelectionChangedEventArgs e)
        {
            // Presets overwrite only name, extensions, icon, color and the display-only flag;
            // paths and launch settings are kept.
            if (loading || PresetBox.SelectedItem is not SystemPreset p) return;
            NameBox.Text = p.DisplayName;
            ExtBox.Text = p.Extensions;
            Select(IconBox, p.Icon);
            ColorBox.Text = p.Color;
            DisplayOnlyCheck.IsChecked = p.DisplayRenameOnly;
            // "" discards the previous core so the first candidate for the preset is chosen.
            RefreshCores("");
        }

        private void OnIconChanged(object sender, SelectionChangedEventArgs e) => UpdateIconPreview();
        private void OnColorChanged(object sender, TextChangedEventArgs e) => UpdateIconPreview();

        private void UpdateIconPreview()
        {
            // These handlers can fire while InitializeComponent is still building the controls,
            // before the named fields are set.
            if (IconPreview == null || IconBox == null || ColorBox == null) return;
            IconPreview.Data = IconFactory.Get(Selected(IconBox, "pad"));
            IconPreview.Stroke = BrushUtil.FromHex(ColorBox.Text, "#9AA3B2");
        }

        private void OnBrowseIcon(object sender, RoutedEventArgs e)
        {
            var dialog = new Microsoft.Win32.OpenFileDialog { Filter = "Image|*.png;*.ico;*.jpg;*.jpeg;*.bmp|All|*.*" };
            if (dialog.ShowDialog(this) == true) CustomIconBox.Text = dialog.FileName;
        }

        private void OnBrowseDat(object sender, RoutedEventArgs e)
        {
            var dialog = new Microsoft.Win32.OpenFileDialog { Filter = "DAT|*.xml;*.dat|All|*.*" };
            if (dialog.ShowDialog(this) == true) DatBox.Text = dialog.FileName;
        }

        private void OnBrowseRom(object sender, RoutedEventArgs e)
        {
            var dialog = new Microsoft.Win32.OpenFolderDialog { Multiselect = true };
            if (dialog.ShowDialog(this) != true) return;
            // Existing entries are split and trimmed so new folders are appended after them.
            var current = RomBox.Text.Split(';', System.StringSplitOptions.RemoveEmptyEntries | System.StringSplitOptions.TrimEntries).ToList();
            foreach (var path in dialog.FolderNames)
                if (!current.Contains(path, System.StringComparer.OrdinalIgnoreCase)) current.Add(path);
            RomBox.Text = string.Join(";", current);
        }

        private void OnBrowseOwnShot(object sender, RoutedEventArgs e)
        {
            var dialog = new Microsoft.Win32.OpenFolderDialog();
            // Opens in the current folder only if it exists.
            if (System.IO.Directory.Exists(OwnShotBox.Text.Trim())) dialog.InitialDirectory = OwnShotBox.Text.Trim();
            if (dialog.ShowDialog(this) == true) OwnShotBox.Text = dialog.FolderName;
        }

        private void OnBrowseExe(object sender, RoutedEventArgs e)
        {
            var dialog = new Microsoft.Win32.OpenFileDialog { Filter = "exe|*.exe|All|*.*" };
            if (dialog.ShowDialog(this) != true) return;
            ExeBox.Text = dialog.FileName;
            // After an exe is picked, switching to External is offered unless that mode is already
            // selected.
            if (Selected(LaunchModeBox, "Core") != "External"
                && MessageBox.Show(this, Loc.T("SetDefaultExe"), "JPEmu Renamer",
                    MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                Select(LaunchModeBox, "External");
        }

        private void OnDelete(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show(this, Loc.F("ConfirmDelete", config.Name),
                    "JPEmu Renamer", MessageBoxButton.YesNo, MessageBoxImage.Warning) != MessageBoxResult.Yes) return;
            Deleted = true;
            // Setting DialogResult closes the modal window.
            DialogResult = false;
        }

        private void OnOk(object sender, RoutedEventArgs e)
        {
            var name = NameBox.Text.Trim();
            // A blank name stops here, before any field of config is changed.
            if (name.Length == 0)
            {
                MessageBox.Show(this, Loc.T("NameRequired"), "JPEmu Renamer", MessageBoxButton.OK, MessageBoxImage.Information);
                NameBox.Focus();
                return;
            }
            config.Name = name;
            config.IconKind = Selected(IconBox, "pad");
            config.Color = ColorBox.Text.Trim();
            config.CustomIconPath = CopyCustomIcon(CustomIconBox.Text.Trim());
            // Surrounding quotes, as left by pasting a copied path, are stripped from each path
            // field.
            config.DatPath = DatBox.Text.Trim().Trim('"');
            config.RomFolders = RomBox.Text.Split(';', System.StringSplitOptions.RemoveEmptyEntries | System.StringSplitOptions.TrimEntries).Select(f => f.Trim('"')).ToList();
            config.OwnShotFolder = OwnShotBox.Text.Trim().Trim('"');
            config.Extensions = SystemPresets.ParseExtensions(ExtBox.Text);
            config.HeaderMode = Selected(HeaderBox, "Auto");
            config.DisplayRenameOnly = DisplayOnlyCheck.IsChecked == true;
            config.LaunchMode = Selected(LaunchModeBox, "Core");
            config.EmulatorPath = ExeBox.Text.Trim().Trim('"');
            // Blank arguments default to the quoted {rom} placeholder.
            config.EmulatorArgs = string.IsNullOrWhiteSpace(ArgsBox.Text) ? "\"{rom}\"" : ArgsBox.Text.Trim();
            {
                var probe = new SystemConfig { Name = config.Name, Extensions = config.Extensions };
                var selectedCore = (CoreBox.SelectedItem as CoreInfo)?.Name ?? "";
                // When the selection equals the catalog's default core for this name and extension
                // set, an empty CoreName is stored instead. No selection also stores "".
                config.CoreName = selectedCore == CoreCatalog.CoreNameFor(probe) ? "" : selectedCore;
            }

            // Result is set before DialogResult because setting DialogResult closes the window.
            Result = config;
            DialogResult = true;
        }

        // Copies the chosen image file into the icon folder so the setting survives a
        // move of the original file.
        private string CopyCustomIcon(string path)
        {
            // Blank input or a missing file yields "", clearing the custom icon. Otherwise the
            // file is copied to IconDir as the config Id plus its lower-cased extension, so
            // "Logo.PNG" becomes Id.png and replaces any earlier copy. A file already in IconDir
            // is kept as is. Any exception returns the quote-stripped path unchanged.
            if (string.IsNullOrWhiteSpace(path)) return "";
            try
            {
                path = path.Trim('"');
                if (!System.IO.File.Exists(path)) return "";
                System.IO.Directory.CreateDirectory(Storage.IconDir);
                // Compares the file's parent folder with IconDir as full paths, ignoring case.
                var inIconDir = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(path))!
                    .Equals(System.IO.Path.GetFullPath(Storage.IconDir), System.StringComparison.OrdinalIgnoreCase);
                if (inIconDir) return path;
                var dest = System.IO.Path.Combine(Storage.IconDir, config.Id + System.IO.Path.GetExtension(path).ToLowerInvariant());
                System.IO.File.Copy(path, dest, overwrite: true);
                return dest;
            }
            catch { return path; }
        }
    }
}
