/*
 * Checks that plate files fill Program.plateLayout and Program.plateWells. A .csv file is opened
 * through addPlateButton and the file dialog, and an .xml file is passed straight to
 * Program.setPlatePath. The last test checks the message for a dropped file of another extension
 * and the message for a CSV lacking the expected content.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using VelveMex;
using Xunit;

namespace PcrPlateAnalysis.Tests
{
    public class OpenResultsFileTests
    {
        [Fact]
        public void bioRadCsvOpensByButtonAndFillsPlate()
        {
            App.Run(() =>
            {
                // The dialog answer is set before the click that opens the dialog.
                App.OnFileDialog(App.Data("standard.csv"));
                App.Click("addPlateButton");
                Assert.Equal("standard.csv", App.Find<Label>("choosePlatesLabel").Text);
                // Each layout entry holds the sample name first and the dilution second.
                Assert.Equal(new List<string> { "Образец 1", "1/5" }, Program.plateLayout["C01"]);
                Assert.Equal("ПКО", Program.plateLayout["A01"][0]);
                Assert.StartsWith("A02" + System.Environment.NewLine + "ПКО", (string)App.Find<DataGridView>("plateLayoutDataGridView").Rows[1].Cells[2].Value);
                // A decimal comma, NaN and an empty Cq.
                Assert.Equal(18.8f, Program.plateWells["A02"].fam);
                Assert.Equal(0, Program.plateWells["B01"].fam);
                Assert.Equal(0, Program.plateWells["B02"].fam);
                // B02's ROX still reads as 22 even though its FAM is empty.
                Assert.Equal(22, Program.plateWells["B02"].rox);
                Assert.Equal("", Program.plateWells["H12"].content);
            });
        }

        [Fact]
        public void dnaTechnologyXmlFillsPlateWithTypes()
        {
            App.Run(() =>
            {
                Program.setPlatePath(App.Data("allele.xml"));
                Assert.Equal(new List<string> { "ПКО", "К" }, Program.plateLayout["A01"]);
                Assert.Equal(new List<string> { "Образец 1", "G12D" }, Program.plateLayout["B10"]);
                Assert.Equal(22.5f, Program.plateWells["B10"].fam);
                Assert.Equal(0, Program.plateWells["A02"].fam);
                // An empty well is still present in the layout, holding two empty strings.
                Assert.Equal(new List<string> { "", "" }, Program.plateLayout["H12"]);
            });
        }

        [Fact]
        public void wrongOrBrokenFileGivesMessage()
        {
            string broken = Path.Combine(App.BaseDir, "broken.csv");
            // A file with only Well and Cq columns, which setPlatePath answers with a message
            // naming the file.
            File.WriteAllText(broken, "Well;Cq\nA01;20\n");
            List<string> seen = new List<string>();
            App.Run(() =>
            {
                App.OnMessage(seen);
                DataObject files = new DataObject(DataFormats.FileDrop, new[] { Path.Combine(App.BaseDir, "plate.txt") });
                // The drop handler is private, so reflection calls it with a null sender and a
                // FileDrop holding a .txt path.
                typeof(Form1).GetMethod("dropPanel_DragDrop", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(App.Form, new object[] { null, new DragEventArgs(files, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });
                // A second handler catches the second message, and seen keeps both messages in
                // order.
                App.OnMessage(seen);
                Program.setPlatePath(broken);
            });
            Assert.Contains(".csv (для BioRad) или .xml", seen[0]);
            Assert.Contains("broken.csv", seen[1]);
        }
    }
}
