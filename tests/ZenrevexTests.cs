// Tests of zenrevex (part 002): how it fills the quote's "Vignette" tables, reaching the running
// Word as the plugin does (Interaction.GetObject). InformationForm is built with the plugin's module, so
// these tests need a display (xvfb-run).
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;
using Xunit;

namespace ALVIMEX.Tests
{
    /// <summary>
    /// Tests the zenrevex plugin in two ways. HostTests.RunHost runs the host over a SPACE.INI text
    /// and a command script, then passes the working folder to a callback for checks. Other tests
    /// call the plugin's public methods directly against a Word document they build themselves.
    /// Before those direct calls, static fields of zenrevex.TTvigdev_Module1 are set by reflection
    /// to give the plugin its folders and language. The Word tests then read the saved text, the
    /// log and the picture folder to see which "Vignette" cells became pictures.
    /// </summary>
    public class ZenrevexTests
    {
        [Fact]
        public void StartUpCheckLeavesSpaceIniAsItIsWhenZenrevexComesFirst()
        {
            // With zenrevex.dll already first under [Plugins], the test expects the start-up check
            // to leave this text exactly as written.
            const string spaceIni = "[Plugins]\r\nzenrevex.dll=\r\nother.dll=0\r\n";
            string output = HostTests.RunHost(spaceIni, "quit\n", folder =>
            {
                Assert.Equal(spaceIni, File.ReadAllText(Path.Combine(folder, "SPACE.INI")));
                Assert.Contains("Lancement InSitu", File.ReadAllText(Path.Combine(folder, "ZenreVex.log")));
            }, "zenrevex.dll");
            Assert.Contains("OnAppStartAfter zenrevex.dll -> True", output);
        }

        [Fact]
        public void PrintPutsEachObjectsThumbnailInTheQuote()
        {
            string output = HostTests.RunHost("[Plugins]\r\nzenrevex.dll=\r\n", "print\nquit\n", folder =>
            {
                string[] quote = File.ReadAllLines(Path.Combine(folder, "Sample.quote.txt"));
                // The wall has no catalog: the white placeholder; the units: their exported image (reference + handing).
                Assert.StartsWith("[image ZENREVEX_WALL.jpg, ", quote[1]);
                Assert.StartsWith("[image ZENREVEX_B60G.jpg, ", quote[2]);
                Assert.StartsWith("[image ZENREVEX_W60D.jpg, ", quote[3]);
                string log = File.ReadAllText(Path.Combine(folder, "ZenreVex.log"));
                Assert.Contains("Vignette blanche car pas de nom", log);
                // Only the two units are exported; the wall takes the placeholder, so two "Export
                // image ok" lines are expected.
                Assert.Equal(2, Regex.Matches(log, "Export image ok").Count);
                // The exported thumbnails are removed after placing, so the folder ends empty.
                Assert.Empty(Directory.GetFiles(Path.Combine(folder, "bmp", "VIGNETTES")));
            }, "zenrevex.dll");
            Assert.Contains("OnFilePrintWordDocGenerated zenrevex.dll -> True", output);
        }

        /// <summary>
        /// Sets a public static field of the plugin's module by reflection; the null target works
        /// because the field is static.
        /// </summary>
        private static void SetModule(string field, object value)
        {
            typeof(zenrevex.Plugin).Assembly.GetType("zenrevex.TTvigdev_Module1").GetField(field).SetValue(null, value);
        }

        [Fact]
        public void ABlockTheHostNeverIssuedGivesTheUnitsOfUseMessageAndNoThumbnail()
        {
            string dir = Path.Combine(Path.GetTempPath(), "zenrevex_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            SetModule("GsAppPath", dir);
            SetModule("GsLanguage", "ENG");
            // A one-column table: the "Vignette" header over one reference, B60.
            Word.Table table = new Word.ApplicationClass().Documents.Add().Tables.Add(2, 1);
            table.Cell(1, 1).Range.Text = "Vignette";
            table.Cell(2, 1).Range.Text = "B60";

            // The message is modal: a person reads it and closes it.
            Tuple<string, string> message = Person.ClosesTheMessageOf(() => Assert.True(new zenrevex.Plugin().OnFilePrintWordDocGenerated(987654)));

            Assert.Equal("InSitu", message.Item1);
            // GsLanguage is "ENG", so the English text of the message is expected.
            Assert.StartsWith("The units of use account is now empty !", message.Item2);
            // The log records a count of zero.
            Assert.Contains("Nombres : 0 :", File.ReadAllText(Path.Combine(dir, "ZenreVex.log")));
            // No bmp folder is created, so nothing was exported.
            Assert.False(Directory.Exists(Path.Combine(dir, "bmp")));
            // A Word cell's text ends with the end-of-cell mark "\r\a"; B60 is left as plain text.
            Assert.Equal("B60\r\a", table.Cell(2, 1).Range.Text);
        }

        [Fact]
        public void VignetteCellsTakeThePictureOfTheirReferenceAndHandingThenTheFilesGo()
        {
            string dir = Path.Combine(Path.GetTempPath(), "zenrevex_" + Guid.NewGuid().ToString("N"));
            string folder = Path.Combine(dir, "bmp", "VIGNETTES");
            Directory.CreateDirectory(folder);
            // Each file gets a different size (3, 2 and 1 bytes), so the saved text shows which
            // file went into which cell.
            File.WriteAllBytes(Path.Combine(folder, "ZENREVEX_A_21G.jpg"), new byte[] { 1, 2, 3 });
            File.WriteAllBytes(Path.Combine(folder, "ZENREVEX_C3.jpg"), new byte[] { 4, 5 });
            File.WriteAllBytes(Path.Combine(folder, "ZENREVEX_P_260_22_31.jpg"), new byte[] { 6 });

            Word.Document quote = new Word.ApplicationClass().Documents.Add();
            string[][] first = { new[] { "Vignette", "Désignation", "Qté", "F." }, new[] { "A/1", "Meuble", "1", "G" }, new[] { "B2", "Porte", "1", "D" } };
            // Here "Vignette" is the second column and there is no "F." column, so no handing
            // letter is added: C3 gives ZENREVEX_C3.jpg. In P/60/2:1 each "/" becomes "_2" and ":"
            // becomes "_3", giving ZENREVEX_P_260_22_31.jpg.
            string[][] second = { new[] { "Total", "Vignette", "Prix" }, new[] { "", "C3", "10" }, new[] { "", "P/60/2:1", "20" } };
            foreach (string[][] rows in new[] { first, second })
            {
                Word.Table table = quote.Tables.Add(rows.Length, rows[0].Length);
                for (int r = 0; r < rows.Length; r++)
                    for (int c = 0; c < rows[r].Length; c++)
                        table.Cell(r + 1, c + 1).Range.Text = rows[r][c];
            }

            SetModule("GsAppPath", dir);
            SetModule("GsImageFileName", folder);
            zenrevex.Plugin plugin = new zenrevex.Plugin();
            // Reaches the running Word the same way the plugin does, so the plugin sees the quote
            // added above.
            plugin.oAppWord = Interaction.GetObject("", "Word.Application");
            plugin.PlacePictureToDocWord(3);
            // Removes the exported files from the VIGNETTES folder, which is checked at the end.
            plugin.DeletePicture();

            string saved = Path.Combine(dir, "quote.txt");
            quote.SaveAs(saved);
            // The second table's data rows are read at indexes 5 and 6.
            string[] lines = File.ReadAllLines(saved);
            // Référence "A/1" + ferrage G (colonne F.) : le "/" devient "_2" dans le nom du fichier.
            Assert.Equal("[image ZENREVEX_A_21G.jpg, 3 bytes]\tMeuble\t1\tG", lines[1]);
            // Pas de vignette exportée pour B2 + D : la cellule reste vide.
            Assert.Equal("\tPorte\t1\tD", lines[2]);
            // Colonne "Vignette" en 2e position, sans colonne F.
            Assert.Equal("\t[image ZENREVEX_C3.jpg, 2 bytes]\t10", lines[5]);
            // Plusieurs caractères réservés, le dernier en fin de référence : tous sont remplacés.
            Assert.Equal("\t[image ZENREVEX_P_260_22_31.jpg, 1 bytes]\t20", lines[6]);
            Assert.Empty(Directory.GetFiles(folder));
            // The missing picture for B2 + D is expected to leave this entry in the log.
            Assert.Contains("Insertion impossible", File.ReadAllText(Path.Combine(dir, "ZenreVex.log")));
        }
    }
}
