/*
 * Checks that DatParser.Parse turns an info-style game list into one entry per readable romCRC.
 * The extension is lowercased, and sourceRom plus the image-CRC texts become genre, release date
 * and price only when those texts are not hex CRCs.
 */
using JPEmuRenamer.Services;

namespace JPEmuRenamer.Tests;

public class DatParserTests
{
    [Fact]
    public void InfoDatsSeveralCrcsAndGamesWithoutCrc()
    {
        var path = Path.Combine(TestData.NewDir(), "info.dat");
        File.WriteAllText(path, """
            <?xml version="1.0"?>
            <dat><games>
              <game><title>Info</title><sourceRom>RPG</sourceRom><im1CRC>1986年5月27日</im1CRC><im2CRC>5500円</im2CRC>
                <files><romCRC extension=".NES">0000000A</romCRC><romCRC>0000000B</romCRC><romCRC>zz</romCRC></files></game>
              <game><title>Plain</title><sourceRom>Dumper</sourceRom><im1CRC>0A1B2C3D</im1CRC><im2CRC>0A1B2C3E</im2CRC></game>
            </games></dat>
            """);

        var list = DatParser.Parse(path);

        // Info gives entries A and B, and the unparsable "zz" is dropped; Plain has no files, so
        // it yields one entry whose null Crc prints as empty.
        Assert.Equal(["Info:A", "Info:B", "Plain:"], list.Select(e => e.Title + ":" + e.Crc?.ToString("X")));
        Assert.Equal((".nes", "RPG", "1986年5月27日", "5500円"), (list[0].Extension, list[0].Genre, list[0].ReleaseDate, list[0].Price));
        // Real image CRCs are no date or price, and then sourceRom is no genre either.
        Assert.Equal(("", "", ""), (list[2].Genre, list[2].ReleaseDate, list[2].Price));
    }
}
