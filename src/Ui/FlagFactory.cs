/*
 * Builds small vector flag images keyed by a numeric region code and remembers each result, so
 * every code is drawn at most once. Get takes the lock, looks in the cache and calls Draw only on
 * a miss. Draw puts rectangles, dots and a star from the helpers below into one DrawingGroup on an
 * 18 by 12 canvas, adds a thin border and freezes the result. Codes with no drawing are cached as
 * null as well, so they are never drawn again.
 */
using System.Windows;
using System.Windows.Media;

namespace JPEmuRenamer.Ui;

/// <summary>
/// DAT の location（OfflineList の地域番号）に対応する小さな国旗。描いた絵は地域ごとに
/// 1 度だけ作って凍結し、使い回す。
/// </summary>
public static class FlagFactory
{
    /// <summary>
    /// Every coordinate below uses this 18 by 12 space. For example, a vertical stripe is W / 3 = 6
    /// wide and a horizontal one is H / 3 = 4 tall.
    /// </summary>
    const double W = 18, H = 12;
    /// <summary>
    /// Values may be null: a code with no drawing is stored so that later lookups skip Draw.
    /// </summary>
    static readonly Dictionary<int, ImageSource?> cache = new();

    /// <summary>Null for a missing or unknown location.</summary>
    public static ImageSource? Get(int? location)
    {
        if (location is not int code) return null;
        // The lock lets callers on several threads share the dictionary, and frozen images can be
        // used from any thread.
        lock (cache)
        {
            if (!cache.TryGetValue(code, out var image))
                cache[code] = image = Draw(code);
            return image;
        }
    }

    static ImageSource? Draw(int code)
    {
        var g = new DrawingGroup();
        switch (code)
        {
            case 0: // Europe
                Rect(g, "#003399", 0, 0, W, H);
                for (int i = 0; i < 12; i++)
                {
                    // Twelve dots sit at 30° steps (π/6) on a circle of radius 3.6 around the
                    // centre (9, 6). For example, i = 3 gives a = π/2 and the dot lands at (9,
                    // 9.6).
                    double a = i * Math.PI / 6;
                    Dot(g, "#FFCC00", W / 2 + Math.Cos(a) * 3.6, H / 2 + Math.Sin(a) * 3.6, 0.7);
                }
                break;
            case 1: // USA
                // Seven bands of height 12/7 ≈ 1.71 alternate, with even bands taking the first
                // colour. The canton covers the top four bands and 40% of the width, which is 7.2
                // units.
                for (int i = 0; i < 7; i++) Rect(g, i % 2 == 0 ? "#B22234" : "#FFFFFF", 0, i * H / 7, W, H / 7);
                Rect(g, "#3C3B6E", 0, 0, W * 0.4, H * 4 / 7);
                break;
            case 2: // Germany
                Stripes(g, false, "#000000", "#DD0000", "#FFCE00");
                break;
            case 3: // China
                Rect(g, "#DE2910", 0, 0, W, H);
                // The star is centred at (3.5, 3.2) with an outer radius of 2.2, which places it
                // in the upper-left corner.
                Star(g, "#FFDE00", 3.5, 3.2, 2.2);
                break;
            case 4: // Spain
                Rect(g, "#AA151B", 0, 0, W, H);
                // The middle band runs from H / 4 = 3 to 9, half the height, and is painted over
                // the full background.
                Rect(g, "#F1BF00", 0, H / 4, W, H / 2);
                break;
            case 5: // France
                Stripes(g, true, "#002395", "#FFFFFF", "#ED2939");
                break;
            case 6: // Italy
                Stripes(g, true, "#009246", "#FFFFFF", "#CE2B37");
                break;
            case 7: // Japan
                Rect(g, "#FFFFFF", 0, 0, W, H);
                // The disc is centred with radius 0.3 × 12 = 3.6, so it spans 7.2 of the 12 units
                // of height.
                Dot(g, "#BC002D", W / 2, H / 2, H * 0.3);
                break;
            case 8: // Netherlands
                Stripes(g, false, "#AE1C28", "#FFFFFF", "#21468B");
                break;
            default:
                // Returning before the border means unknown codes yield null, and Get stores that
                // null.
                return null;
        }
        // 白地の旗が背景に溶けないよう細い枠を付ける
        g.Children.Add(new GeometryDrawing(null, new Pen(new SolidColorBrush(Color.FromArgb(0x60, 0, 0, 0)), 0.5),
            new RectangleGeometry(new Rect(0.25, 0.25, W - 0.5, H - 0.5))));
        var image = new DrawingImage(g);
        // Freezing makes the image read-only, so the one cached instance can be shared by many
        // elements and threads.
        image.Freeze();
        return image;
    }

    /// <summary>
    /// The hex string is parsed on every call, and ColorConverter throws if the string is not a
    /// colour.
    /// </summary>
    static Brush Fill(string hex) => new SolidColorBrush((Color)ColorConverter.ConvertFromString(hex));

    static void Rect(DrawingGroup g, string hex, double x, double y, double w, double h) =>
        g.Children.Add(new GeometryDrawing(Fill(hex), null, new RectangleGeometry(new Rect(x, y, w, h))));

    static void Dot(DrawingGroup g, string hex, double cx, double cy, double r) =>
        g.Children.Add(new GeometryDrawing(Fill(hex), null, new EllipseGeometry(new Point(cx, cy), r, r)));

    /// <summary>Three equal stripes, side by side when vertical, else stacked.</summary>
    static void Stripes(DrawingGroup g, bool vertical, string a, string b, string c)
    {
        string[] colors = [a, b, c];
        for (int i = 0; i < 3; i++)
        {
            // When vertical, stripe i starts at x = 6i and is 6 wide. When stacked, it starts at y
            // = 4i and is 4 tall.
            if (vertical) Rect(g, colors[i], i * W / 3, 0, W / 3, H);
            else Rect(g, colors[i], 0, i * H / 3, W, H / 3);
        }
    }

    static void Star(DrawingGroup g, string hex, double cx, double cy, double r)
    {
        var fig = new PathFigure { IsClosed = true, IsFilled = true };
        for (int i = 0; i < 10; i++)
        {
            // Ten points alternate between the outer radius r and the inner radius 0.4r, 36°
            // apart, starting straight up at −90°. So i = 0 is (cx, cy − r), and the even points
            // are the five tips.
            double a = -Math.PI / 2 + i * Math.PI / 5, d = i % 2 == 0 ? r : r * 0.4;
            var p = new Point(cx + Math.Cos(a) * d, cy + Math.Sin(a) * d);
            // The first point opens the figure; IsClosed joins the last point back to it.
            if (i == 0) fig.StartPoint = p; else fig.Segments.Add(new LineSegment(p, true));
        }
        g.Children.Add(new GeometryDrawing(Fill(hex), null, new PathGeometry([fig])));
    }
}
