/*
 * Round-trips processed results through the save, load and add buttons for both PCR types, and
 * checks how the processed grid sorts the mean column. Each test runs inside App.Run and processes
 * a plate with ProcessingTests.process. Before each button click that opens a file dialog, the
 * test queues a path with App.OnFileDialog to answer it.
 */
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VelveMex;
using Xunit;

namespace PcrPlateAnalysis.Tests
{
    public class ResultsTests
    {
        /// <summary>
        /// One string per grid row, with the cells joined by semicolons, so a reload can be
        /// compared with the processed grid as a list.
        /// </summary>
        private static List<string> rowTexts()
        {
            return App.Rows().Values.Select(cells => string.Join(";", cells)).ToList();
        }

        [Theory]
        [InlineData(0, "standard.csv", "SavedResultsControl", "rsc")]
        [InlineData(1, "allele.xml", "SavedResultsAllele", "rsa")]
        public void resultsSavedLoadedAndAdded(int pcrType, string plate, string folder, string extension)
        {
            string path = Path.Combine(App.BaseDir, folder, "results." + extension);
            // Removes any earlier file so the line counts below see only this save.
            File.Delete(path);
            App.Run(() =>
            {
                ProcessingTests.process(pcrType, plate);
                List<string> processed = rowTexts();
                int count = App.Grid.Rows.Count;
                string verdict = App.Find<Label>("resultsValidityLabel").Text;
                App.OnFileDialog(path);
                App.Click("saveResultsButton");
                Assert.Equal(verdict, File.ReadLines(path).First());
                // The file holds one verdict line plus one line per row, so a grid of 10 rows
                // gives 11 lines.
                Assert.Equal(count + 1, File.ReadLines(path).Count());

                // Clearing the grid and the label first means the load has to restore both by
                // itself.
                App.Grid.Rows.Clear();
                App.Find<Label>("resultsValidityLabel").Text = "";
                App.OnFileDialog(path);
                App.Click("loadResultsButton");
                Assert.Equal(processed, rowTexts());
                Assert.Equal(verdict, App.Find<Label>("resultsValidityLabel").Text);
                Assert.Equal(new[] { "ПКО", "ОКО" }, App.Grid.Rows.Cast<DataGridViewRow>().Take(2).Select(r => r.Cells[0].Value));

                App.OnFileDialog(path);
                App.Click("addResultsButton");
                // Adding appends the file's rows to the rows already loaded, which doubles the
                // count.
                Assert.Equal(2 * count, App.Grid.Rows.Count);
                // Index of the result column, which differs between the two PCR types.
                int result = pcrType == 0 ? 5 : 4;
                // A reloaded row is coloured as a processed one.
                Assert.Equal(App.Grid.Rows[1].Cells[result].Style.ForeColor, App.Grid.Rows[count + 1].Cells[result].Style.ForeColor);
                App.Tab(0);
            });
        }

        [Fact]
        public void headerClickSortsNumbersAsNumbers()
        {
            App.Run(() =>
            {
                ProcessingTests.process(0, "standard.csv");
                // The App.Grid sorts on a header click, then Form1 sorts again with MyComparer.
                App.Grid.Sort(App.Grid.Columns[3], ListSortDirection.Ascending);
                List<string> means = App.Grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[3].Value).Where(v => v != "-").ToList();
                Assert.Equal(new[] { "14.8", "19.0", "22.4", "23.0" }, means);
                // Sorting the same column again, even with Ascending, is expected to reverse the
                // order.
                App.Grid.Sort(App.Grid.Columns[3], ListSortDirection.Ascending);
                means = App.Grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[3].Value).Where(v => v != "-").ToList();
                Assert.Equal(new[] { "23.0", "22.4", "19.0", "14.8" }, means);
            });
        }
    }
}
