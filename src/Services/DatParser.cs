/*
 * Reads a game DAT as XML and flattens it into DatEntry rows, one per valid ROM CRC of each titled
 * game, or one CRC-less row when a game has none. Element names are matched by local name and
 * without regard to case, so namespaced or differently cased files load the same way. When a
 * game's im1CRC or im2CRC holds non-hex text, that text and sourceRom are reused as release date,
 * price and genre.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using JPEmuRenamer.Models;

namespace JPEmuRenamer.Services;

public static class DatParser
{
    // <game> の下に <title> <publisher> <comment> <releaseNumber> <location> <sourceRom>
    // <im1CRC> <im2CRC> <files><romCRC extension/> を持つ DAT を読む。
    // 外部実体・DTD は読みに行かせない。DTD 処理ごと無効にする。
    public static List<DatEntry> Parse(string path)
    {
        // CP932 の DAT を読めるようにする。既定では CP932 を扱えない。
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        // DTD markup is skipped rather than rejected, and with no resolver nothing outside the
        // file is fetched.
        var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
        XDocument doc;
        // The whole document is loaded into memory, and the reader is disposed before any element
        // is read.
        using (var reader = XmlReader.Create(path, settings)) doc = XDocument.Load(reader);
        var list = new List<DatEntry>();
        // Searching all descendants finds game elements at any depth, not only directly under the
        // root.
        foreach (var game in doc.Descendants().Where(e => Is(e, "game")))
        {
            var title = Child(game, "title")?.Value.Trim() ?? "";
            // A game without a title yields no row at all, even if it has CRCs.
            if (title.Length == 0) continue;
            var publisher = Child(game, "publisher")?.Value.Trim() ?? "";
            var release = Child(game, "releaseNumber")?.Value.Trim() ?? "";
            var comment = Child(game, "comment")?.Value.Trim() ?? "";
            // Location stays null when the element is missing or its text is not an integer.
            int? location = int.TryParse(Child(game, "location")?.Value.Trim(), out var lo) ? lo : null;
            // 情報入りの DAT では sourceRom にジャンルが入る
            var sourceRom = Child(game, "sourceRom")?.Value.Trim() ?? "";
            // im1CRC／im2CRC には 16 進の 8 桁でないテキストが入ることがある
            // （発売日・希望小売価格）。16 進でないものはその情報として読み替える
            var im1 = Child(game, "im1CRC")?.Value.Trim() ?? "";
            var im2 = Child(game, "im2CRC")?.Value.Trim() ?? "";
            // For example, im1 "ABCD1234" and im2 "4800": im2 is not eight hex digits, so hasInfo
            // is true, price becomes "4800", and date stays empty because im1 is a real CRC.
            var hasInfo = im1.Length > 0 && !IsHex(im1) || im2.Length > 0 && !IsHex(im2);
            var genre = hasInfo ? sourceRom : "";
            var date = hasInfo && !IsHex(im1) ? im1 : "";
            var price = hasInfo && !IsHex(im2) ? im2 : "";
            // 収録 ROM が複数ある作品は CRC の数だけ行を作る。
            var made = false;
            var files = Child(game, "files");
            if (files != null)
            {
                foreach (var crc in files.Elements().Where(e => Is(e, "romCRC")))
                {
                    // A romCRC whose text does not parse as hex is skipped; it adds no row of its
                    // own.
                    if (uint.TryParse(crc.Value.Trim(), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var value))
                    {
                        list.Add(new DatEntry
                        {
                            Title = title, Publisher = publisher, ReleaseNumber = release, Genre = genre,
                            ReleaseDate = date, Price = price, Comment = comment, Location = location, Crc = value,
                            Extension = ((string?)crc.Attributes().FirstOrDefault(a => a.Name.LocalName.Equals("extension", System.StringComparison.OrdinalIgnoreCase)) ?? "").ToLowerInvariant() });
                        made = true;
                    }
                }
            }
            // CRC の無い作品も行として残す。
            if (!made)
                list.Add(new DatEntry
                {
                    Title = title, Publisher = publisher, ReleaseNumber = release, Genre = genre,
                    ReleaseDate = date, Price = price, Comment = comment, Location = location
                });
        }
        return list;
    }

    /// <summary>
    /// A value counts as a CRC only with exactly eight hex characters, so "1234" is treated as
    /// information text.
    /// </summary>
    private static bool IsHex(string s) =>
        s.Length == 8 && uint.TryParse(s, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out _);

    // 名前空間なし・ある双方に対応（ローカル名で比較）
    private static bool Is(XElement e, string name) => e.Name.LocalName.Equals(name, StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// Only direct children are checked, and the first match wins.
    /// </summary>
    private static XElement? Child(XElement e, string name) => e.Elements().FirstOrDefault(c => Is(c, name));
}
