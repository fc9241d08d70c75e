/*
 * Drives the main window: it keeps the list of systems, loads the selected system's ROMs and
 * matches them against its DAT on a worker thread, and shows the results through a filtered,
 * sorted view. It also runs the launch, rename, move, undo, archive and list-export commands. The
 * view injects dialogs as delegates, so the model only calls Confirm, Info and the Open…
 * callbacks. Almost every change to the shared AppSettings is written to disk at once through
 * Save. A new load cancels the previous one through loadCts, and scans of the same system id are
 * serialized by a per-id lock, so Start must run after construction to pick a system and begin
 * loading.
 */
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Windows.Data;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using JPEmuRenamer.Emulation;
using JPEmuRenamer.Models;
using JPEmuRenamer.Services;

namespace JPEmuRenamer.ViewModels;

public partial class MainViewModel : ObservableObject
{
    /// <summary>
    /// Shared settings object that is changed in place here and handed to each PlayContext; Save
    /// writes the whole object.
    /// </summary>
    private readonly AppSettings settings;
    /// <summary>
    /// Token source of the most recent LoadAsync. Each load cancels the previous one and replaces
    /// this field, and only the load that still owns it may clear IsBusy.
    /// </summary>
    private CancellationTokenSource? loadCts;
    /// <summary>
    /// Static, so every instance shares it: one lock object per system id, created on first use and
    /// kept for the life of the process.
    /// </summary>
    private static readonly System.Collections.Concurrent.ConcurrentDictionary<string, object> scanLocks = new();

    // ダイアログは View 側に置く（ViewModel はテストしやすさのためダイアログ型を知らない）
    public Func<string, bool>? Confirm { get; set; }
    /// <summary>
    /// Every call site uses ?.Invoke, so if no delegate is set, messages are silently dropped.
    /// </summary>
    public Action<string>? Info { get; set; }
    /// <summary>
    /// Passing null means adding a new system. The dialog returns null on cancel, or the edited
    /// config plus a Delete flag.
    /// </summary>
    public Func<SystemConfig?, (SystemConfig Config, bool Delete)?>? EditSystemDialog { get; set; }
    public Action? OpenAppSettingsDialog { get; set; }
    /// <summary>
    /// A false return is reported as "already playing". A missing delegate gives null, so no
    /// message is shown.
    /// </summary>
    public Func<PlayContext, SessionRequest, bool>? OpenPlayWindow { get; set; }
    public Action<PlayContext, string>? OpenPlaySettingsDialog { get; set; }
    public Action<SystemConfig, List<GameItem>>? OpenSnapshotBatch { get; set; }

    public ObservableCollection<SystemItem> Systems { get; } = new();
    /// <summary>
    /// Replaced as a whole by SetItems rather than edited in place, so ItemsView has to be rebuilt
    /// along with it.
    /// </summary>
    [ObservableProperty] private ObservableCollection<GameItem> items = new();
    /// <summary>
    /// Set to the default view in the constructor, so it is never actually null after construction.
    /// </summary>
    [ObservableProperty] private ICollectionView itemsView = null!;
    /// <summary>
    /// Assigning a new value runs OnSelectedSystemChanged, which saves the choice and starts
    /// LoadAsync.
    /// </summary>
    [ObservableProperty, NotifyPropertyChangedFor(nameof(LaunchButtonText))] private SystemItem? selectedSystem;
    [ObservableProperty, NotifyPropertyChangedFor(nameof(HasSelection))] private GameItem? selectedItem;
    [ObservableProperty] private string searchText = "";
    /// <summary>
    /// One of "All", "Owned" or "Missing". The constructor maps any other stored value to "All".
    /// </summary>
    [ObservableProperty] private string filter;
    [ObservableProperty, NotifyPropertyChangedFor(nameof(IsPlayMode))] private bool isManageMode;
    /// <summary>
    /// Guards RunRename, Undo and ArchiveAll against running at the same time, and decides whether
    /// scan progress is shown.
    /// </summary>
    [ObservableProperty] private bool isBusy;
    [ObservableProperty] private bool needsSetup;
    [ObservableProperty] private string statusText;
    [ObservableProperty] private double uiScale;
    [ObservableProperty] private double fontSize;
    /// <summary>
    /// Counts distinct DAT titles, so two owned ROMs of the same title count as one.
    /// </summary>
    [ObservableProperty, NotifyPropertyChangedFor(nameof(CountText))] private int ownedCount;
    [ObservableProperty, NotifyPropertyChangedFor(nameof(CountText))] private int missingCount;
    /// <summary>チェック（リネーム対象）されている件数。</summary>
    [ObservableProperty, NotifyPropertyChangedFor(nameof(SelectedCountText))] private int selectedCount;
    /// <summary>一覧の表示順。</summary>
    [ObservableProperty, NotifyPropertyChangedFor(nameof(SortButtonText))]
    private string sort = "";

    /// <summary>
    /// Key is what settings.ListSort stores and ItemSorter switches on; Label is a localization
    /// key. "Kana" has no case of its own in the sorter and falls through to the title-reading
    /// comparison.
    /// </summary>
    public static readonly (string Key, string Label)[] SortOptions =
    [
        ("DateOld", "SortDateOld"),
        ("DateNew", "SortDateNew"),
        ("Kana", "SortKana"),
        ("Publisher", "SortPublisher"),
        ("Genre", "SortGenre"),
        ("Price", "SortPrice"),
        ("Status", "SortStatus"),
    ];

    /// <summary>
    /// Comparer used as ListCollectionView.CustomSort. It puts NotInDat rows last, then compares by
    /// the chosen key, and breaks ties by the ordinal order of the title's reading key.
    /// </summary>
    private sealed class ItemSorter(string key) : IComparer
    {
        public int Compare(object? x, object? y)
        {
            // Rows that are not GameItems compare as equal, so they keep their relative order.
            if (x is not GameItem a || y is not GameItem b) return 0;
            // DATに無いものは常に最後
            int c = (a.Status == MatchStatus.NotInDat).CompareTo(b.Status == MatchStatus.NotInDat);
            // false sorts before true. For example, if a is in the DAT and b is not, this gives -1
            // and a comes first. The key is only consulted when both rows are on the same side.
            if (c != 0) return c;
            c = key switch
            {
                "DateOld" => CompareNullable(DateOf(a), DateOf(b), false),
                "DateNew" => CompareNullable(DateOf(a), DateOf(b), true),
                "Publisher" => CompareText(a.Publisher, b.Publisher),
                "Genre" => CompareText(a.Genre, b.Genre),
                "Price" => CompareNullable(PriceOf(a), PriceOf(b), false),
                "Status" => StatusRank(a.Status).CompareTo(StatusRank(b.Status)),
                _ => 0,
            };
            if (c != 0) return c;
            // Final tie-break for every key, which is also the whole ordering for "Kana".
            return string.CompareOrdinal(JapaneseReading.Key(a.Title), JapaneseReading.Key(b.Title));
        }

        /// <summary>大文字小文字・仮名の種類・全半角を無視して比較する（空は最後）。</summary>
        private static int CompareText(string a, string b)
        {
            // Blank values go last. A blank and a non-blank give true.CompareTo(false) = 1; two
            // blanks give 0 and keep their order.
            if (string.IsNullOrWhiteSpace(a) || string.IsNullOrWhiteSpace(b))
                return string.IsNullOrWhiteSpace(a).CompareTo(string.IsNullOrWhiteSpace(b));
            return JapaneseReading.Compare.Compare(a, b,
                System.Globalization.CompareOptions.IgnoreCase |
                System.Globalization.CompareOptions.IgnoreKanaType |
                System.Globalization.CompareOptions.IgnoreWidth);
        }

        private static int CompareNullable<T>(T? a, T? b, bool descending) where T : struct, IComparable<T>
        {
            // Missing values go last even for DateNew, because descending only flips the
            // comparison between two present values.
            if (a == null || b == null) return (a == null).CompareTo(b == null);
            int c = a.Value.CompareTo(b.Value);
            return descending ? -c : c;
        }

        /// <summary>
        /// Status sort order: name differences first, then duplicates, then not-in-DAT, then
        /// matches, and any other status last.
        /// </summary>
        private static int StatusRank(MatchStatus s) => s switch
        {
            MatchStatus.NameDiff => 0,
            MatchStatus.Duplicate => 1,
            MatchStatus.NotInDat => 2,
            MatchStatus.Match => 3,
            _ => 4,
        };

        private static DateTime? DateOf(GameItem g)
        {
            // Reads a Japanese-style date: a four-digit year with 年, and optionally a month with 月
            // and a day with 日. For example, "1994年12月" gives 1994-12-01.
            var m = System.Text.RegularExpressions.Regex.Match(g.ReleaseDate,
                @"(\d{4})\s*年(?:\s*(\d{1,2})\s*月)?(?:\s*(\d{1,2})\s*日)?");
            if (m.Success)
            {
                int y = int.Parse(m.Groups[1].Value);
                int mo = m.Groups[2].Success ? int.Parse(m.Groups[2].Value) : 1;
                int d = m.Groups[3].Success ? int.Parse(m.Groups[3].Value) : 1;
                // The month is clamped to 1..12 and the day to that month's length, so
                // "2001年2月30日" becomes 2001-02-28. A year outside DateTime's range makes this
                // throw, and the catch returns null.
                try { return new DateTime(y, Math.Clamp(mo, 1, 12), Math.Clamp(d, 1, DateTime.DaysInMonth(y, Math.Clamp(mo, 1, 12)))); }
                catch { return null; }
            }
            // Fallback for dates without 年, parsed with invariant culture, for example
            // "1995-03-21".
            return DateTime.TryParse(g.ReleaseDate,
                System.Globalization.CultureInfo.InvariantCulture, out var parsed) ? parsed : null;
        }

        /// <summary>括弧より前の数字だけを価格として読む（括弧内の年などは無視する）。</summary>
        private static int? PriceOf(GameItem g)
        {
            // NFKC turns full-width digits and brackets into ASCII. The code keeps only the
            // characters before the first bracket and then only their digits, so "￥5,800（1990年）"
            // yields "5800".
            var s = new string(g.Price.Normalize(System.Text.NormalizationForm.FormKC)
                .TakeWhile(ch => ch != '(' && ch != '（').Where(char.IsDigit).ToArray());
            // Only 1 to 8 digits are accepted, so int.Parse cannot overflow. Anything else is null
            // and sorts last.
            return s.Length is > 0 and < 9 ? int.Parse(s) : null;
        }
    }

    /// <summary>
    /// Takes its starting state from the settings, clamping or normalizing each value so a bad
    /// settings file cannot leave the UI in an invalid state.
    /// </summary>
    public MainViewModel(AppSettings settings)
    {
        this.settings = settings;
        Loc.Instance.Language = settings.Language;
        uiScale = Math.Clamp(settings.UiScale, 0.75, 2.0);
        fontSize = Math.Clamp(settings.FontSize, 11, 28);
        filter = settings.ListFilter is "Owned" or "Missing" ? settings.ListFilter : "All";
        // An unknown or empty stored sort key falls back to "Kana".
        sort = SortOptions.Any(o => o.Key == settings.ListSort) ? settings.ListSort : "Kana";
        // These are static, so they affect every GameItem, not just the ones this model creates.
        GameItem.HideExtensions = settings.HideExtensions;
        GameItem.ShowFlags = settings.ShowFlags;
        statusText = Loc.T("Ready");
        // 初回だけ、機種の「不明品の移動先」を割り当てる。未入力の機種は
        // 他の機種と同じにしておけば個別に設定し忘れない
        if (!settings.MoveDefaultsApplied)
        {
            // Runs only once some system already has moving enabled with a folder. Until then the
            // flag stays false and this check runs again at the next start.
            if (settings.Systems.Any(s => s.MoveUnknown && !string.IsNullOrWhiteSpace(s.UnknownFolder)))
            {
                foreach (var sys in settings.Systems) ApplyDefaultMove(sys);
                settings.MoveDefaultsApplied = true;
                Storage.SaveSettings(settings);
            }
        }
        // Rebuilds the sidebar in settings order. HasNoSystems is raised on every later add or
        // remove.
        foreach (var sys in settings.Systems) Systems.Add(new SystemItem(sys));
        Systems.CollectionChanged += (_, _) => OnPropertyChanged(nameof(HasNoSystems));
        // Starts as a view over the empty initial collection; SetItems swaps in a new view for
        // each loaded list.
        itemsView = CollectionViewSource.GetDefaultView(items);
        // A language change re-raises every computed, localized text and reloads the list so its
        // text is rebuilt in the new language. Other Loc property changes are ignored.
        Loc.Instance.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName != nameof(Loc.Language)) return;
            foreach (var s in Systems) s.RefreshTexts();
            OnPropertyChanged(nameof(CountText)); OnPropertyChanged(nameof(SelectedCountText));
            OnPropertyChanged(nameof(LaunchButtonText)); OnPropertyChanged(nameof(SortButtonText));
            _ = ReloadAsync();
        };
    }

    public AppSettings Settings => settings;
    public bool HasNoSystems => Systems.Count == 0;
    /// <summary>
    /// Two-way alias of IsManageMode, so binding either one keeps the other in step.
    /// </summary>
    public bool IsPlayMode { get => !IsManageMode; set => IsManageMode = !value; }
    public bool HasSelection => SelectedItem != null;
    public string CountText => Loc.F("OwnedMissing", OwnedCount, MissingCount);
    public string SelectedCountText => Loc.F("SelectedCount", SelectedCount);
    /// <summary>
    /// Matches the mode that Launch will actually use: external only when the mode is "External"
    /// and an emulator path is set.
    /// </summary>
    public string LaunchButtonText =>
        SelectedSystem?.Config is { } sys && UsesExternal(sys) ? Loc.T("LaunchExternal") : Loc.T("LaunchCore");

    private static bool UsesExternal(SystemConfig sys) =>
        sys.LaunchMode == "External" && !string.IsNullOrWhiteSpace(sys.EmulatorPath);

    /// <summary>
    /// Must be called once after construction. With no systems, SelectedSystem stays null and
    /// nothing loads.
    /// </summary>
    public void Start()
    {
        // Prefers the system used last time. Setting it starts LoadAsync through the change
        // handler before the background counting begins.
        SelectedSystem = Systems.FirstOrDefault(s => s.Config.Id == settings.LastSystemId) ?? Systems.FirstOrDefault();
        _ = CountOtherSystemsAsync();
    }

    /// <summary>
    /// GetOrAdd returns the same object for the same id, so lock blocks on it serialize scans of
    /// one system across threads.
    /// </summary>
    private static object ScanLock(string id) => scanLocks.GetOrAdd(id, _ => new object());

    /// <summary>
    /// Scans the other systems one at a time to fill in their sidebar counts. Each works on a
    /// cloned config so edits made meanwhile do not affect the scan. Any failure is swallowed and
    /// leaves that system uncounted.
    /// </summary>
    private async Task CountOtherSystemsAsync()
    {
        bool subfolders = settings.ScanSubfolders;
        foreach (var item in Systems.ToList())
        {
            // The selected system is counted by its own LoadAsync, so it is skipped here.
            if (item.Counted || item == SelectedSystem) continue;
            var sys = item.Config.Clone();
            // A system with neither a DAT nor ROM folders has nothing to count.
            if (string.IsNullOrWhiteSpace(sys.DatPath) && sys.RomFolders.Count == 0) continue;
            var progress = ScanProgress(item);
            try
            {
                var list = await Task.Run(() =>
                {
                    var entries = string.IsNullOrWhiteSpace(sys.DatPath) ? new List<DatEntry>() : DatParser.Parse(sys.DatPath);
                    List<RomFile> roms;
                    // The lock covers loading, scanning and saving the cache, so another scan of
                    // this id cannot read the cache while it is being rewritten.
                    lock (ScanLock(sys.Id))
                    {
                        var cache = Storage.LoadCache(sys.Id);
                        roms = RomScanner.Scan(sys, subfolders, cache, progress);
                        Storage.SaveCache(sys.Id, roms);
                    }
                    var m = Matcher.Match(entries, roms, sys);
                    JapaneseReading.Prefetch(m.Select(i => i.Title));
                    return m;
                });
                // 開いている機種や現在の集計を上書きしない
                if (item.Counted) continue;
                (item.OwnedCount, item.MissingCount) = Counts(list);
                item.Counted = true;
            }
            catch { }
        }
    }

    /// <summary>読み込み中の機種のステータス行にスキャンの進捗を出す。</summary>
    private IProgress<(int Done, int Total)> ScanProgress(SystemItem item) =>
        new Progress<(int Done, int Total)>(p =>
        {
            // Progress was created on the UI thread, so this callback runs there. Text is shown
            // only while this system is selected and a load is running.
            if (SelectedSystem == item && IsBusy) StatusText = Loc.F("Scanning", p.Done, p.Total);
        });

    /// <summary>所有／不足の件数。所有はタイトル単位で数える。</summary>
    private static (int Owned, int Missing) Counts(List<GameItem> list) => (
        list.Where(i => i.IsOwned && i.Dat != null).Select(i => i.Dat!.Title).Distinct().Count(),
        list.Count(i => i.Status == MatchStatus.Missing));

    /// <summary>一覧を再読み込みする（リネーム確定後などに呼ぶ）。</summary>
    public Task ReloadAsync() => SelectedSystem == null ? Task.CompletedTask : LoadAsync(SelectedSystem);

    /// <summary>
    /// Loads one system's list. DAT parsing, the ROM scan, matching and reading prefetch all run on
    /// a worker thread, and then the UI state is updated. A superseded load still stores its counts
    /// on its own sidebar item, but never touches the shown list.
    /// </summary>
    private async Task LoadAsync(SystemItem sysItem)
    {
        // Cancelling only marks the older load as superseded. Its worker is not given the token,
        // so it finishes its scan and its result is then discarded.
        loadCts?.Cancel();
        var cts = new CancellationTokenSource();
        loadCts = cts;
        var ct = cts.Token;
        // Clone so that edits to the system while the scan runs do not change the config in use.
        var sys = sysItem.Config.Clone();
        bool subfolders = settings.ScanSubfolders;
        // With no DAT and no folders, the setup prompt is shown instead of a scan.
        NeedsSetup = string.IsNullOrWhiteSpace(sys.DatPath) && sys.RomFolders.Count == 0;
        if (NeedsSetup)
        {
            // Without a system id, the next load will not try to restore the selected row.
            SetItems(new List<GameItem>());
            StatusText = Loc.T("Ready");
            IsBusy = false;
            return;
        }
        IsBusy = true;
        var progress = ScanProgress(sysItem);
        try
        {
            // Written by the worker. A DAT that fails to parse does not stop the load: the scan
            // continues with no entries, and the error text replaces the status message.
            string? datError = null;
            // スキャン（CRC計算）は時間がかかるので別スレッドで行う。
            var list = await Task.Run(() =>
            {
                var entries = new List<DatEntry>();
                if (!string.IsNullOrWhiteSpace(sys.DatPath))
                {
                    try { entries = DatParser.Parse(sys.DatPath); }
                    catch (Exception ex) { datError = ex.Message; }
                }
                List<RomFile> roms;
                // 同じ機種のスキャンが並行したら直列化する
                // （キャッシュの書き込みを途中で読む事故を防ぐ）。
                lock (ScanLock(sys.Id))
                {
                    var cache = Storage.LoadCache(sys.Id);
                    roms = RomScanner.Scan(sys, subfolders, cache, progress);
                    Storage.SaveCache(sys.Id, roms);
                }
                var result = Matcher.Match(entries, roms, sys);
                // 和名の読みはペイント中にも要るので、この時点でまとめて解いておく
                JapaneseReading.Prefetch(result.Select(i => i.Title));
                return result;
            });
            // Another load started while this one ran, so its list must not replace what is shown.
            if (ct.IsCancellationRequested)
            {
                // 切り替えられても、DATを読めていれば元の機種の件数は採用する
                if (datError == null)
                {
                    (sysItem.OwnedCount, sysItem.MissingCount) = Counts(list);
                    sysItem.Counted = true;
                }
                return;
            }
            // Passing the id lets SetItems reselect the same row when the same system is reloaded.
            SetItems(list, sys.Id);
            // Uses the totals SetItems has just computed, so the sidebar and the status line
            // agree.
            sysItem.OwnedCount = OwnedCount;
            sysItem.MissingCount = MissingCount;
            sysItem.Counted = true;
            StatusText = datError != null ? Loc.F("DatError", datError) :
                Loc.F("Loaded", sys.Name, OwnedCount, list.Count(i => i.Status == MatchStatus.NameDiff), MissingCount);
        }
        catch (OperationCanceledException) { }
        catch (Exception ex) { StatusText = ex.Message; }
        finally { if (loadCts == cts) IsBusy = false; }
    }

    /// <summary>
    /// Id of the system whose rows are shown now, or null after a cleared list. SetItems compares
    /// against it to decide whether to restore the selection.
    /// </summary>
    private string? listSystemId;

    // 並べ替えは ViewModel で掛ける
    private void SetItems(List<GameItem> list, string? systemId = null)
    {
        // 同じ機種の再読込みでは、同じタイトルの行を選び直す（スキャンで選択が飛ばされないように）。
        var prev = systemId != null && systemId == listSystemId ? SelectedItem : null;
        // Recorded after prev is read, because that comparison needs the previous value.
        listSystemId = systemId;
        // Unhooks the rows being dropped so they stop updating SelectedCount.
        foreach (var old in Items) old.PropertyChanged -= OnItemPropertyChanged;
        foreach (var item in list) item.PropertyChanged += OnItemPropertyChanged;
        // A new collection gets its own default view, so the filter and sort have to be applied
        // again every time.
        Items = new ObservableCollection<GameItem>(list);
        var view = CollectionViewSource.GetDefaultView(Items);
        view.Filter = FilterItem;
        ItemsView = view;
        ApplySort();
        (OwnedCount, MissingCount) = Counts(list);
        // Reselects by title and same path (case-insensitive) first, then by title alone. Rows
        // hidden by the filter are never chosen, and if none fits the selection is null.
        SelectedItem = prev == null ? null :
            list.FirstOrDefault(i => FilterItem(i) && i.Title == prev.Title &&
                                     string.Equals(i.Rom?.Path, prev.Rom?.Path, StringComparison.OrdinalIgnoreCase))
            ?? list.FirstOrDefault(i => FilterItem(i) && i.Title == prev.Title);
        // Recounts checked rows and refreshes AllChecked and HasRenameCandidates for the new list.
        UpdateSelectedCount();
    }

    /// <summary>チェック状態が変わったら件数を更新する。</summary>
    private void OnItemPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only the check box matters here. Other item changes do not affect the counts.
        if (e.PropertyName == nameof(GameItem.IsChecked)) UpdateSelectedCount();
    }

    private void UpdateSelectedCount()
    {
        // Counts across all rows, including those hidden by the filter or search, unlike
        // AllChecked, which only looks at visible rows.
        SelectedCount = Items.Count(i => i.IsChecked && i.CanRename);
        NotifySelection();
    }

    /// <summary>
    /// Applies the owned/missing filter first, then a trimmed, case-insensitive substring search on
    /// the title or the current file name. A blank search matches everything.
    /// </summary>
    private bool FilterItem(object o)
    {
        if (o is not GameItem item) return false;
        if (Filter == "Owned" && !item.IsOwned) return false;
        if (Filter == "Missing" && item.IsOwned) return false;
        if (string.IsNullOrWhiteSpace(SearchText)) return true;
        string s = SearchText.Trim();
        return item.Title.Contains(s, StringComparison.OrdinalIgnoreCase) ||
               item.CurrentFileName.Contains(s, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>並び順ボタンの文字。</summary>
    public string SortButtonText =>
        SortOptions.FirstOrDefault(o => o.Key == Sort).Key is not null
            ? Loc.T("Sort") + "：" + Loc.T(SortOptions.First(o => o.Key == Sort).Label)
            : Loc.T("Sort");

    private void ApplySort()
    {
        // Sorting needs a ListCollectionView. Any other view is left in collection order.
        if (ItemsView is not ListCollectionView lcv) return;
        // An empty key removes custom sorting, so rows keep the matcher's order.
        lcv.CustomSort = string.IsNullOrEmpty(Sort) ? null : new ItemSorter(Sort);
        // 並び替えのたびに和名の読みを保存する
        JapaneseReading.Save();
    }

    /// <summary>
    /// Null occurs when the last system is removed; nothing is loaded then.
    /// </summary>
    partial void OnSelectedSystemChanged(SystemItem? value)
    {
        if (value == null) return;
        // Clears the old system's row so commands cannot act on it while the new list loads.
        SelectedItem = null;
        settings.LastSystemId = value.Config.Id;
        Save();
        // Both properties read through SelectedSystem, so the view has to be told they changed.
        OnPropertyChanged(nameof(MoveUnknown));
        OnPropertyChanged(nameof(UnknownFolder));
        _ = LoadAsync(value);
    }

    partial void OnSearchTextChanged(string value)
    {
        // Refresh runs FilterItem again over every row. The visible rows changed, so AllChecked
        // and HasRenameCandidates are raised again.
        ItemsView.Refresh();
        NotifySelection();
    }

    /// <summary>
    /// Saves the filter choice, then re-filters the view and refreshes the selection-dependent
    /// properties.
    /// </summary>
    partial void OnFilterChanged(string value) { settings.ListFilter = value; Save(); ItemsView.Refresh(); NotifySelection(); }

    /// <summary>
    /// Scale and font size are saved on every change, including each wheel step.
    /// </summary>
    partial void OnUiScaleChanged(double value) { settings.UiScale = value; Save(); }

    partial void OnFontSizeChanged(double value) { settings.FontSize = value; Save(); }

    /// <summary>
    /// Saving happens before sorting, so the choice is kept even if sorting fails.
    /// </summary>
    partial void OnSortChanged(string value) { settings.ListSort = value; Save(); ApplySort(); }

    /// <summary>アプリ設定からの表示言語の変更（言語の切り替えはLoc経由でUIに反映される）。</summary>
    public void ApplyLanguage(string lang)
    {
        // Setting Loc's language fires the handler set up in the constructor, which refreshes the
        // texts and reloads the list.
        settings.Language = lang;
        Save();
        Loc.Instance.Language = lang;
    }

    /// <summary>
    /// Each wheel event moves the scale by 0.05 whatever the size of the delta. Rounding to two
    /// places stops floating-point drift, and clamping keeps it in 0.75..2.0, so 0.75 minus a step
    /// stays 0.75.
    /// </summary>
    public void ChangeScale(int wheelDelta)
    {
        double v = Math.Round(UiScale + (wheelDelta > 0 ? 0.05 : -0.05), 2);
        UiScale = Math.Clamp(v, 0.75, 2.0);
    }

    /// <summary>
    /// Uses the same rule as LaunchButtonText, so the button does what its label says.
    /// </summary>
    [RelayCommand] private Task Launch()
    {
        if (SelectedSystem?.Config is not { } sys) return Task.CompletedTask;
        return LaunchWith(UsesExternal(sys) ? "External" : "Core");
    }

    /// <summary>
    /// Both modes need a selected row with a ROM. Built-in play checks the core, then the BIOS, and
    /// only then opens a play window.
    /// </summary>
    [RelayCommand] private async Task LaunchWith(string mode)
    {
        if (SelectedItem is not { } item || SelectedSystem?.Config is not { } sys) return;
        if (item.Rom == null) { Info?.Invoke(Loc.T("MissingCannotLaunch")); return; }
        if (mode == "External")
        {
            if (string.IsNullOrWhiteSpace(sys.EmulatorPath)) { Info?.Invoke(Loc.T("NoEmulator")); return; }
            // Launch errors are shown to the user instead of being thrown.
            try { Launcher.LaunchExternal(sys, item.Rom.Path); }
            catch (Exception ex) { Info?.Invoke(Loc.F("LaunchFailed", ex.Message)); }
            return;
        }
        // 内蔵：コアの確認 → BIOSの確認 → 起動
        var coreName = CoreCatalog.CoreNameFor(sys);
        // A system with no core mapped cannot be played with the built-in player.
        if (string.IsNullOrEmpty(coreName)) { Info?.Invoke(Loc.T("NoCoreForSystem")); return; }
        if (!CoreCatalog.IsInstalled(coreName))
        {
            var coreDef = CoreCatalog.Get(coreName);
            // A missing Confirm delegate counts as "no", so the core is never downloaded without
            // asking.
            if (Confirm?.Invoke(Loc.F("ConfirmDownloadCore", coreDef?.DisplayName ?? coreName)) != true) return;
            if (!await DownloadCoreAsync(coreName)) return;
        }
        // The game key is the CRC as eight upper-case hex digits, for example 0x1A2B3C4D gives
        // "1A2B3C4D". Save is passed so the play context can persist settings.
        var ctx = new PlayContext(settings, sys, item.Rom.Crc.ToString("X8"), item.Title, Save);
        // A non-null result names the missing BIOS and stops the launch.
        var missingBios = CoreCatalog.MissingBios(sys, ctx.BiosDir);
        if (missingBios != null)
        {
            Info?.Invoke(Loc.F("BiosMissingLaunch", missingBios, ctx.BiosDir));
            return;
        }
        var req = new SessionRequest(coreName, item.Rom.Path, item.Rom.InnerName, sys, ctx.GameKey, item.Title,
            ctx.Resolve(), ctx.BiosDir, null);
        if (OpenPlayWindow?.Invoke(ctx, req) == false) Info?.Invoke(Loc.T("AlreadyPlaying"));
    }

    /// <summary>コアをダウンロードする。失敗なら表示名つきの案内を出して false。</summary>
    public async Task<bool> DownloadCoreAsync(string coreName)
    {
        // Falls back to the raw core name when the catalog has no display name.
        var display = CoreCatalog.Get(coreName)?.DisplayName ?? coreName;
        var before = StatusText;
        IsBusy = true;
        try
        {
            // p is a fraction, so 0.425 is shown as 42 percent after truncation.
            var progress = new Progress<double>(p => StatusText = Loc.F("CoreDownloading", display, (int)(p * 100)));
            StatusText = Loc.F("CoreDownloading", display, 0);
            // The default token means the download cannot be cancelled from here.
            await CoreCatalog.DownloadAsync(coreName, progress, default);
            StatusText = Loc.F("CoreDownloaded", display);
            return true;
        }
        catch (Exception ex)
        {
            // On failure the status goes back to what it was before the download started.
            StatusText = before;
            Info?.Invoke(Loc.F("CoreDownloadFailed", display, ex.Message));
            return false;
        }
        finally { IsBusy = false; }
    }

    /// <summary>プレイ設定を開く。Game=選択中のゲームの設定。</summary>
    [RelayCommand] private void OpenPlaySettings(string scope)
    {
        var sys = SelectedSystem?.Config;
        var item = scope == "Game" ? SelectedItem : null;
        // A game key exists only for "Game" scope with a row that has a ROM. A missing game
        // therefore opens system-scope settings.
        string? gameKey = item?.Rom != null ? item.Rom.Crc.ToString("X8") : null;
        // Every scope gets the selected system, if any. A "Game" request without a ROM falls back
        // to "System" scope.
        var ctx = new PlayContext(settings, sys, gameKey,
            gameKey != null ? item!.Title : null, Save);
        OpenPlaySettingsDialog?.Invoke(ctx, gameKey != null ? "Game" : scope == "Global" ? "Global" : "System");
    }

    /// <summary>機種の所有ゲームのスナップショット作成をまとめて開く。</summary>
    [RelayCommand] private void CreateSnapshots()
    {
        // Passes every row with a ROM, whatever the filter, search or check state.
        if (SelectedSystem?.Config is { } sys)
            OpenSnapshotBatch?.Invoke(sys, Items.Where(i => i.Rom != null).ToList());
    }

    [RelayCommand] private void OpenFolder()
    {
        if (SelectedItem?.Rom is not { } rom) return;
        // Failures to open the folder are ignored without a message.
        try { Launcher.OpenFolder(rom.Path); } catch { }
    }

    /// <summary>
    /// Runs a full load again, so changes on disk since the last scan show up.
    /// </summary>
    [RelayCommand] private Task Rescan() => ReloadAsync();

    /// <summary>表示中（絞り込み後）のリネーム候補。</summary>
    private IEnumerable<GameItem> VisibleCandidates => ItemsView.Cast<GameItem>().Where(i => i.CanRename);

    /// <summary>表示中にリネーム候補があるか。</summary>
    public bool HasRenameCandidates => VisibleCandidates.Any();

    /// <summary>選択タブ先頭のチェックボックスの状態。nullは一部だけ選択（DataGridのThreeState）。
    /// 表示中（絞り込み後）の候補だけを対象にし、それ以外は触らない。</summary>
    public bool? AllChecked
    {
        // Three-state header box: with 3 visible candidates and 1 checked it returns null. With no
        // visible candidates it returns false.
        get
        {
            var rows = VisibleCandidates.ToList();
            if (rows.Count == 0) return false;
            int on = rows.Count(i => i.IsChecked);
            return on == rows.Count ? true : on == 0 ? false : (bool?)null;
        }
        set
        {
            // Clicking the indeterminate state sends null, which is treated as "uncheck all".
            bool v = value == true;
            // Each IsChecked change fires OnItemPropertyChanged, which keeps SelectedCount up to
            // date.
            foreach (var i in VisibleCandidates.ToList()) i.IsChecked = v;
            NotifySelection();
        }
    }

    /// <summary>
    /// AllChecked and HasRenameCandidates are computed, so they must be raised by hand after any
    /// change to checks or visibility.
    /// </summary>
    private void NotifySelection()
    {
        OnPropertyChanged(nameof(AllChecked));
        OnPropertyChanged(nameof(HasRenameCandidates));
    }

    /// <summary>
    /// Renames the checked rows and moves unknown ROMs, records the run for Undo, reports the
    /// result and reloads.
    /// </summary>
    [RelayCommand] private async Task RunRename()
    {
        if (SelectedSystem?.Config is not { } sys || IsBusy) return;
        // Targets come from all rows, including ones hidden by the filter, since checks persist
        // across filtering.
        var targets = Items.Where(i => i.IsChecked && i.CanRename).ToList();
        // Moving is on only when it is enabled and a folder is set. Otherwise Unknown returns
        // empty lists.
        bool move = sys.MoveUnknown && !string.IsNullOrWhiteSpace(sys.UnknownFolder);
        // 不明品（DATに無い・重複）は移動先へ移す
        List<string> Unknown(MatchStatus st) => move
            ? Items.Where(i => i.Status == st && i.Rom != null).Select(i => i.Rom!.Path).Distinct(StringComparer.OrdinalIgnoreCase).ToList()
            : new List<string>();
        var notInDat = Unknown(MatchStatus.NotInDat);
        var duplicate = Unknown(MatchStatus.Duplicate);
        // A path that is both not-in-DAT and duplicate is moved once, although the confirmation
        // counts it in both kinds.
        var unknown = notInDat.Concat(duplicate)
                      .Distinct(StringComparer.OrdinalIgnoreCase).ToList();
        // Nothing to rename and nothing to move: returns without asking.
        if (targets.Count == 0 && unknown.Count == 0) return;
        // 確認ダイアログに、移動する不明品の件数も種類別に出す。
        string confirm = unknown.Count > 0
            ? Loc.F("ConfirmRenameMove", targets.Count, notInDat.Count, sys.UnknownFolder, duplicate.Count)
            : Loc.F("ConfirmRename", targets.Count);
        if (Confirm?.Invoke(confirm) != true) return;
        IsBusy = true;
        bool insideZip = settings.RenameInsideZip;
        // The move gets the rename result so moved files are recorded in the same run.
        var result = await Task.Run(() =>
        {
            // 名前を直してから動かす
            var r = Renamer.Execute(targets, sys, insideZip);
            if (unknown.Count > 0) Renamer.MoveFiles(unknown, sys.UnknownFolder, r);
            return r;
        });
        // Runs with no records are not saved, so Undo never meets an empty entry.
        if (result.Run.Records.Count > 0)
        {
            var history = Storage.LoadHistory();
            history.Add(result.Run);
            Storage.SaveHistory(history);
        }
        IsBusy = false;
        // Records include moves, so renames are the records minus the moved ones: 12 records with
        // 3 moved are reported as 9 renamed.
        string msg = Loc.F("RenameDone", result.Run.Records.Count - result.Moved.Count, result.Skipped);
        if (result.Moved.Count > 0) msg += "\n" + Loc.F("UnknownMoved", result.Moved.Count);
        // At most ten error lines are shown, so the message stays readable.
        if (result.Errors.Count > 0) msg += "\n\n" + string.Join("\n", result.Errors.Take(10));
        Info?.Invoke(msg);
        // Reloads so the list shows the new names and locations.
        await ReloadAsync();
    }

    /// <summary>
    /// Reads and writes the selected system's own config. Nothing happens with no selection or an
    /// unchanged value; otherwise the change is saved at once.
    /// </summary>
    public bool MoveUnknown
    {
        get => SelectedSystem?.Config.MoveUnknown ?? false;
        set
        {
            if (SelectedSystem == null || SelectedSystem.Config.MoveUnknown == value) return;
            SelectedSystem.Config.MoveUnknown = value;
            Save();
            OnPropertyChanged();
        }
    }

    public string UnknownFolder
    {
        get => SelectedSystem?.Config.UnknownFolder ?? "";
        set
        {
            // Trims spaces and then surrounding quotes, so a pasted " \"Unknown\" " is stored as
            // Unknown.
            value = (value ?? "").Trim().Trim('"');
            if (SelectedSystem == null || SelectedSystem.Config.UnknownFolder == value) return;
            SelectedSystem.Config.UnknownFolder = value;
            Save();
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Undoes only the newest run in the history. That run is removed even if some of its steps
    /// failed.
    /// </summary>
    [RelayCommand] private async Task Undo()
    {
        if (IsBusy) return;
        var history = Storage.LoadHistory();
        var last = history.LastOrDefault();
        if (last == null) { Info?.Invoke(Loc.T("NothingToUndo")); return; }
        // The confirmation shows when the run happened and how many records it will reverse.
        if (Confirm?.Invoke(Loc.F("ConfirmUndo", last.At.ToString("yyyy/MM/dd HH:mm"), last.Records.Count)) != true) return;
        IsBusy = true;
        var errors = new List<string>();
        int count = await Task.Run(() => Renamer.Undo(last, errors));
        // Removed from the in-memory history that was loaded above, then saved back.
        history.RemoveAt(history.Count - 1);
        Storage.SaveHistory(history);
        IsBusy = false;
        string msg = Loc.F("UndoDone", count);
        if (errors.Count > 0) msg += "\n\n" + string.Join("\n", errors.Take(10));
        Info?.Invoke(msg);
        await ReloadAsync();
    }

    /// <summary>移動先が未入力の機種に、他の機種と同じ不明品の移動先を割り当てる。
    /// 移動先が入力済みの機種は対象にしない。</summary>
    private void ApplyDefaultMove(SystemConfig sys)
    {
        // Takes the folder of the first other system, in list order, that has moving enabled and a
        // folder set. If there is none, sys stays unchanged.
        if (!string.IsNullOrWhiteSpace(sys.UnknownFolder)) return;
        var folder = settings.Systems
            .Where(s => s != sys && s.MoveUnknown && !string.IsNullOrWhiteSpace(s.UnknownFolder))
            .Select(s => s.UnknownFolder).FirstOrDefault();
        if (folder == null) return;
        sys.UnknownFolder = folder;
        sys.MoveUnknown = true;
    }

    [RelayCommand] private void AddSystem()
    {
        // A missing dialog or a cancel leaves everything as it was.
        var result = EditSystemDialog?.Invoke(null);
        if (result?.Config is not { } cfg) return;
        ApplyDefaultMove(cfg);
        settings.Systems.Add(cfg);
        Save();
        var item = new SystemItem(cfg);
        Systems.Add(item);
        // Selecting the new system starts its first load.
        SelectedSystem = item;
    }

    /// <summary>機種リストのドラッグ並べ替え。</summary>
    public void MoveSystem(SystemItem item, int newIndex)
    {
        // Out-of-range indexes or an unchanged position do nothing. This reorders only the
        // sidebar; SaveSystemOrder must then persist the order.
        int old = Systems.IndexOf(item);
        if (old < 0 || newIndex < 0 || newIndex >= Systems.Count || old == newIndex) return;
        Systems.Move(old, newIndex);
    }

    /// <summary>並べ替え後、settings.Systemsも同じ順に並べ替えて保存する。</summary>
    public void SaveSystemOrder()
    {
        // settings.Systems is sorted by each id's position in the sidebar. An id not found gets -1
        // and sorts first.
        var order = Systems.Select(s => s.Config.Id).ToList();
        settings.Systems.Sort((a, b) => order.IndexOf(a.Id).CompareTo(order.IndexOf(b.Id)));
        Save();
    }

    [RelayCommand] private void EditSystem()
    {
        // The dialog gets a clone, so cancelling leaves the current config untouched.
        if (SelectedSystem is not { } current) return;
        var result = EditSystemDialog?.Invoke(current.Config.Clone());
        if (result == null) return;
        if (result.Value.Delete)
        {
            // Deleting drops the config and its scan cache, then moves the selection to the first
            // remaining system.
            settings.Systems.RemoveAll(s => s.Id == current.Config.Id);
            Storage.DeleteCache(current.Config.Id);
            Save();
            Systems.Remove(current);
            SelectedSystem = Systems.FirstOrDefault();
            if (SelectedSystem == null) SetItems(new List<GameItem>());  // 機種が無いとき古いリストを残さない
            return;
        }
        if (result.Value.Config is not { } updated) return;
        // The config with the same id is replaced; if none is found, nothing in settings is
        // replaced.
        int i = settings.Systems.FindIndex(s => s.Id == updated.Id);
        if (i >= 0) settings.Systems[i] = updated;
        Save();
        current.Update(updated);
        OnPropertyChanged(nameof(LaunchButtonText));
        // Reloads because the DAT, folders or extensions may have changed.
        _ = LoadAsync(current);
    }

    [RelayCommand] private void OpenAppSettings() => OpenAppSettingsDialog?.Invoke();

    /// <summary>設定を保存する。</summary>
    public void Save()
    {
        // Save errors are swallowed, so a failed write is not reported.
        try { Storage.SaveSettings(settings); } catch { }
    }

    // 保存ダイアログは View 側（テストしやすさのため ViewModel はダイアログ型を知らない）
    public Func<string, string?>? SaveListDialog { get; set; }

    /// <summary>
    /// Exports distinct titles from all rows, ignoring the filter and search. "Owned" and "Missing"
    /// choose subsets; any other kind exports every row.
    /// </summary>
    [RelayCommand] private void SaveGameList(string kind)
    {
        if (SelectedSystem?.Config is not { } sys) return;
        var titles = Items.Where(i => kind switch
            {
                "Owned" => i.IsOwned,
                "Missing" => i.Status == MatchStatus.Missing,
                _ => true,
            }).Select(i => i.Title).Distinct().ToList();
        if (titles.Count == 0) { Info?.Invoke(Loc.T("NothingToProcess")); return; }
        string filterName = kind switch
        {
            "Owned" => Loc.T("FilterOwned"),
            "Missing" => Loc.T("FilterMissing"),
            _ => Loc.T("FilterAll"),
        };
        // The suggested name is built from the system and filter names, made safe for a file name.
        string? path = SaveListDialog?.Invoke(Matcher.SafeFileName(sys.Name + " - " + filterName) + ".txt");
        if (path == null) return;
        try
        {
            // 日本語を文字化けさせないためUTF-8（BOM付き）で書く
            File.WriteAllLines(path, titles, new System.Text.UTF8Encoding(true));
            // Only the file name is shown in the status line, not the full path.
            StatusText = Loc.F("ListSaved", titles.Count, Path.GetFileName(path));
        }
        catch (Exception ex) { Info?.Invoke(ex.Message); }
    }

    // 選択中の機種の全ゲームを展開／圧縮する
    [RelayCommand] private Task ExtractAllRoms() => ArchiveAll(true);
    /// <summary>
    /// Both commands share ArchiveAll, which does one pass over the selected system's ROMs.
    /// </summary>
    [RelayCommand] private Task CompressAllRoms() => ArchiveAll(false);

    /// <summary>
    /// Converts each distinct ROM path that can be extracted or compressed. It counts results, adds
    /// any new extensions to the system and reloads.
    /// </summary>
    private async Task ArchiveAll(bool extract)
    {
        if (SelectedSystem?.Config is not { } sys || IsBusy) return;
        // Rows sharing one ROM path are converted once.
        var targets = Items.Where(i => i.Rom != null).Select(i => i.Rom!.Path).Distinct()
            .Where(p => extract ? RomArchiver.CanExtract(p) : RomArchiver.CanCompress(p)).ToList();
        if (targets.Count == 0) { Info?.Invoke(Loc.T("NothingToProcess")); return; }
        if (Confirm?.Invoke(Loc.F(extract ? "ConfirmExtractAll" : "ConfirmCompressAll", sys.Name, targets.Count)) != true) return;
        IsBusy = true;
        // These counters are changed only on the worker thread and read only after it has
        // finished.
        int done = 0, skipped = 0, n = 0;
        var newExts = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        var errors = new List<string>();
        var progress = new Progress<int>(i => StatusText = Loc.F(extract ? "ExtractProgress" : "CompressProgress", i, targets.Count));
        await Task.Run(() =>
        {
            // Progress reports the 1-based index of the file being handled, for example "3 of 10".
            foreach (var path in targets)
            {
                ((IProgress<int>)progress).Report(++n);
                try
                {
                    // 変換しなかったときは null → スキップとして数える
                    string? to = extract ? RomArchiver.Extract(path) : RomArchiver.Compress(path);
                    if (to == null) { skipped++; continue; }
                    done++;
                    // Remembers the extension of each output, so files in new formats stay visible
                    // after the reload.
                    newExts.Add(Path.GetExtension(to));
                }
                catch (Exception ex) { skipped++; errors.Add(Path.GetFileName(path) + ": " + ex.Message); }
            }
        });
        // 変換後の拡張子が機種設定に無いと一覧から消えるので、追加して一覧を読み直す
        var added = newExts.Where(e => !sys.Extensions.Contains(e, StringComparer.OrdinalIgnoreCase)).ToList();
        // sys is the selected system's Config itself rather than a clone, so the extensions are
        // added to it directly before Save.
        if (added.Count > 0)
        {
            sys.Extensions.AddRange(added.Select(e => e.ToLowerInvariant()));
            Save();
        }
        // IsBusy is cleared before the summary so the view is usable again while the message is
        // shown.
        IsBusy = false;
        string msg = Loc.F(extract ? "ExtractDone" : "CompressDone", done, skipped);
        if (added.Count > 0) msg += "\n" + Loc.F("ExtensionsAdded", string.Join(", ", added));
        if (errors.Count > 0) msg += "\n\n" + string.Join("\n", errors.Take(10));
        Info?.Invoke(msg);
        // Reloads so the list shows the converted files.
        await ReloadAsync();
    }
}
