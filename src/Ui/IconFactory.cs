/*
 * Turns an icon kind name into a shared, frozen outline geometry drawn in a 24×24 box. Get maps a
 * null or unknown kind to the pad shape, then parses that kind's path markup once under a lock and
 * caches the frozen result. Colour is left to whatever Path strokes the geometry.
 */
using System.Windows.Media;

namespace JPEmuRenamer.Ui;

/// <summary>
/// 機種アイコン（SystemPresets.IconKinds）の線画。24×24 の枠に描き、Path の Stroke で色を付ける。
/// 一度作った形は凍結して使い回す。
/// </summary>
public static class IconFactory
{
    /// <summary>
    /// Keys are the resolved kinds, so every unknown kind shares the single pad entry.
    /// </summary>
    static readonly Dictionary<string, Geometry> cache = new();

    // 24×24 の枠の中の輪郭（パス記法）
    static readonly Dictionary<string, string> shapes = new()
    {
        // カートリッジ：上に切り欠き、下に端子
        ["cart"] = "M5,3 H19 V19 H17 V21 H7 V19 H5 Z M8,6 H16 V12 H8 Z M9,17 V19 M12,17 V19 M15,17 V19",
        // ディスクカード：角を落としたカードとシャッター
        ["diskcard"] = "M6,2 H16 L19,5 V22 H6 Z M9,13 H16 V19 H9 Z M9,5 H14",
        // ディスク：外周と中心の穴
        ["disc"] = "M12,2 A10,10 0 1 1 11.99,2 Z M12,9 A3,3 0 1 1 11.99,9 Z",
        // 縦型の携帯機：画面と十字・ボタン
        ["handV"] = "M6,2 H18 V22 H6 Z M8,4 H16 V11 H8 Z M8,16 H11 M9.5,14.5 V17.5 M15,15 A1,1 0 1 1 14.99,15 Z",
        // 横型の携帯機
        ["handH"] = "M2,6 H22 V18 H2 Z M7,8 H17 V16 H7 Z M3.5,12 H5.5 M4.5,11 V13 M19.5,12 A1,1 0 1 1 19.49,12 Z",
        // 2 画面：上下の画面をつなぐ蝶番
        ["dual"] = "M5,2 H19 V11 H5 Z M7,4 H17 V9 H7 Z M5,13 H19 V22 H5 Z M7,15 H17 V20 H7 Z",
        // アーケード筐体
        ["arcade"] = "M6,2 H18 V22 H6 Z M8,5 H16 V12 H8 Z M6,14 H18 M10,18 A1.5,1.5 0 1 1 9.99,18 Z M13,17 H16",
        // パソコン：モニターとキーボード
        ["pc"] = "M3,3 H21 V15 H3 Z M5,5 H19 V13 H5 Z M9,15 V18 M15,15 V18 M4,18 H20 V21 H4 Z",
        // パッド
        ["pad"] = "M7,7 H17 C20,7 22,10 22,14 C22,18 19,19 17,16 L16,15 H8 L7,16 C5,19 2,18 2,14 C2,10 4,7 7,7 Z M5.5,11.5 H9.5 M7.5,9.5 V13.5 M16,10.5 A1,1 0 1 1 15.99,10.5 Z M18,12.5 A1,1 0 1 1 17.99,12.5 Z",
    };

    /// <summary>An unknown kind draws the pad.</summary>
    public static Geometry Get(string? kind)
    {
        // The kind is resolved to pad before the cache lookup, so a missing key never reaches
        // shapes[key].
        var key = kind != null && shapes.ContainsKey(kind) ? kind : "pad";
        lock (cache)
        {
            if (!cache.TryGetValue(key, out var g))
            {
                g = Geometry.Parse(shapes[key]);
                // Freezing lets one parsed geometry be shared by many Path elements and across
                // threads without copying.
                g.Freeze();
                cache[key] = g;
            }
            return g;
        }
    }
}
