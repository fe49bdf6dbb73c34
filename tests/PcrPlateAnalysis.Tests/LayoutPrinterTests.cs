using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VelveMex;
using Xunit;

namespace PcrPlateAnalysis.Tests
{
    public class LayoutPrinterTests
    {
        private static string path = Path.Combine(App.BaseDir, "layout.pdf");

        /// <summary>Line and column of the first line from the given one that holds the word.</summary>
        private static (int line, int column) at(string[] lines, string word, int from = 0)
        {
            int line = System.Array.FindIndex(lines, from, l => l.Contains(word));
            Assert.True(line >= 0, word + " not printed");
            return (line, lines[line].IndexOf(word));
        }

        /// <summary>
        /// On the tab, puts the controls in A01 and H01 and a sample in A12 and H12 with the given
        /// dilutions or reaction types, prints and checks every well's texts in its place.
        /// </summary>
        private static void printCorners(string tabButton, string typeA12, string typeH12)
        {
            List<string> messages = new List<string>();
            File.Delete(path);
            App.Run(() =>
            {
                App.Click(tabButton);
                Program.setBlankCells(Program.plateLayout.Keys.ToList());
                // The standard tab clears the controls' types; the allele tab keeps them.
                Program.setOptionForCells(typeA12, new List<string> { "A01", "A12" });
                Program.setOptionForCells(typeH12, new List<string> { "H01", "H12" });
                Program.setSourceForCells("ПКО", new List<string> { "A01" });
                Program.setSourceForCells("ОКО", new List<string> { "H01" });
                Program.setSourceForCells("Образец1", new List<string> { "A12", "H12" });
                App.OnFileDialog(path);
                App.OnMessage(messages);
                App.Click("printLayoutButton");
            });
            // No PDF viewer here: Process.Start fails after the file is written.
            Assert.Single(messages);
            string[] lines = App.PdfText(path, "-layout").Split('\n');

            Assert.Contains("Раскладка планшета", lines[0]);
            var a01 = at(lines, "A01");
            var a12 = at(lines, "A12");
            var h01 = at(lines, "H01");
            var h12 = at(lines, "H12");
            Assert.True(a01.line == a12.line && h01.line == h12.line && a01.line < h01.line);
            Assert.True(a01.column < a12.column && h01.column < h12.column);
            // Names and types stand under their ids, in row A before row H.
            var nameA = at(lines, "Образец1", a01.line);
            Assert.True(nameA.line < h01.line && at(lines, "ПКО", a01.line).column < nameA.column);
            Assert.True(at(lines, typeA12, nameA.line + 1).line < h01.line);
            Assert.True(at(lines, "ОКО", h01.line).column < at(lines, "Образец1", h01.line).column);
            at(lines, typeH12, h01.line + 1);
        }

        [Fact]
        public void layoutOfBothTabsPrintsEveryWellInItsPlace()
        {
            printCorners("allelePCRTabButton", "G12C", "G13D");
            printCorners("controlPCRTabButton", "1/5", "1:10");
        }

        [Fact]
        public void cancelWritesNothing()
        {
            File.Delete(path);
            App.Run(() =>
            {
                App.OnDialog(f => f.Controls.OfType<Control>().Any(c => c.GetType().Name == "MWFFileView"), f => f.Controls.OfType<Button>().First(b => b.Text == "Cancel").PerformClick());
                App.Click("printLayoutButton");
            });
            Assert.False(File.Exists(path));
        }
    }
}
