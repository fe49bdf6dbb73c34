/*
 * Checks the main window's start state: the plate layout grid, the sources list and both PCR tab
 * buttons.
 */
using System.Linq;
using System.Windows.Forms;
using VelveMex;
using Xunit;

namespace PcrPlateAnalysis.Tests
{
    public class StartTests
    {
        [Fact]
        public void mainWindowOpensWithPlateSamplesAndTabs()
        {
            App.Run(() =>
            {
                DataGridView plate = App.Find<DataGridView>("plateLayoutDataGridView");
                // A header row and column surround 8 × 12 wells, which gives 9 × 13 cells and 96
                // layout entries.
                Assert.Equal(9, plate.RowCount);
                Assert.Equal(13, plate.ColumnCount);
                // Well names start at the first data cell, A01, and end at the last, H12.
                Assert.StartsWith("A01", (string)plate.Rows[1].Cells[1].Value);
                Assert.StartsWith("H12", (string)plate.Rows[8].Cells[12].Value);
                ListBox sources = App.Find<ListBox>("sourcesListBox");
                Assert.Contains("ПКО", sources.Items.Cast<object>());
                Assert.Contains("ОКО", sources.Items.Cast<object>());
                Assert.True(App.Find<Button>("controlPCRTabButton").Visible);
                Assert.True(App.Find<Button>("allelePCRTabButton").Visible);
                Assert.Equal(96, Program.plateLayout.Count);
            });
        }
    }
}
