/*
 * Edits the plate layout grid the way a user would and checks that Program.plateLayout follows.
 * clickCell raises the grid's protected mouse handlers at a cell's centre, then runs DoEvents so
 * any posted work runs. pick clears a list's selection before choosing an item, so choosing the
 * current item still counts as a change. clearPlate selects every cell and sends Delete through
 * the form's KeyUp. Tests switch tabs away and back after changing saved settings, so the lists
 * are rebuilt from them.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VelveMex;
using VelveMex.Properties;
using Xunit;

namespace PcrPlateAnalysis.Tests
{
    public class PlateEditingTests
    {
        private static DataGridView plate
        {
            get { return App.Find<DataGridView>("plateLayoutDataGridView"); }
        }

        /// <summary>A mouse click on a cell, as the grid gets it; then what it posted runs.</summary>
        private static void clickCell(int row, int column)
        {
            System.Drawing.Rectangle cell = plate.GetCellDisplayRectangle(column, row, false);
            // A single left click at the middle point of the cell's display rectangle.
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            App.Raise(plate, "OnMouseDown", click);
            App.Raise(plate, "OnMouseUp", click);
            App.Raise(plate, "OnMouseClick", click);
            Application.DoEvents();
        }

        private static void pick(string listName, string item)
        {
            ListBox list = App.Find<ListBox>(listName);
            // Resetting to -1 first makes the next assignment a real selection change, even for
            // the same item.
            list.SelectedIndex = -1;
            list.SelectedItem = item;
        }

        private static void clearPlate()
        {
            plate.SelectAll();
            // Delete is handled by the form's KeyUp rather than by the grid.
            App.Raise(App.Form, "OnKeyUp", new KeyEventArgs(Keys.Delete));
            plate.ClearSelection();
        }

        [Fact]
        public void rowAndColumnLabelsSelectWellsThatTakeSampleDilutionAndDelete()
        {
            App.Run(() =>
            {
                App.Tab(0);
                // The added dilution shows in the options list only after the switch to tab 1 and
                // back refills it.
                if (!Settings.Default.SavedSolutions.Contains("1/5")) Settings.Default.SavedSolutions.Add("1/5");
                App.Tab(1);
                App.Tab(0);
                clearPlate();
                // Row 2, column 0 is the label of row B. Clicking it selects 13 cells: the label
                // and B01 to B12.
                clickCell(2, 0);
                Assert.Equal(13, plate.SelectedCells.Count);
                pick("sourcesListBox", "ПКО");
                pick("optionsListBox", "1/5");
                // Picking a source and then a dilution fills every selected well. Row 2, cell 12
                // shows the id, the source and the dilution on separate lines.
                Assert.Equal(new List<string> { "ПКО", "1/5" }, Program.plateLayout["B01"]);
                Assert.Equal("B12" + System.Environment.NewLine + "ПКО" + System.Environment.NewLine + "1/5", plate.Rows[2].Cells[12].Value);
                // In standard mode a control takes no dilution.
                pick("sourcesListBox", "ОКО");
                Assert.Equal(new List<string> { "ОКО", "" }, Program.plateLayout["B05"]);
                // The label of column 03 selects that column's eight wells plus the label, 9
                // cells, and drops the row B selection.
                clickCell(0, 3);
                Assert.Equal(9, plate.SelectedCells.Count);
                Assert.False(plate.Rows[2].Cells[1].Selected);
                App.Raise(App.Form, "OnKeyUp", new KeyEventArgs(Keys.Delete));
                Assert.Equal(new List<string> { "", "" }, Program.plateLayout["H03"]);
                Assert.Equal(new List<string> { "ОКО", "" }, Program.plateLayout["B05"]);
                // Delete cleared only column 03, so B03 is empty while B05 keeps ОКО.
                Assert.Equal(new List<string> { "", "" }, Program.plateLayout["B03"]);

                // On the allele tab the reactions are the types, "Контрольная" standing as "К".
                App.Tab(1);
                plate.ClearSelection();
                // Row 1, cell 1 is well A01.
                plate.Rows[1].Cells[1].Selected = true;
                pick("optionsListBox", "Контрольная");
                Assert.Equal("К", Program.plateLayout["A01"][1]);
                pick("optionsListBox", "G13D");
                Assert.Equal("G13D", Program.plateLayout["A01"][1]);
                App.Tab(0);
                clearPlate();
            });
        }

        [Fact]
        public void removingSampleAndDilution()
        {
            App.Run(() =>
            {
                App.Tab(0);
                clearPlate();
                ListBox sources = App.Find<ListBox>("sourcesListBox");
                if (!sources.Items.Contains("Образец X")) sources.Items.Add("Образец X");
                plate.Rows[1].Cells[1].Selected = true;
                pick("sourcesListBox", "Образец X");
                plate.ClearSelection();
                // Removal works on the item selected in the list while no grid cell is selected.
                // It drops the item and clears it from A01.
                App.Click("removeSourceButton");
                Assert.DoesNotContain("Образец X", sources.Items.Cast<string>());
                Assert.Equal("", Program.plateLayout["A01"][0]);
                pick("sourcesListBox", "ПКО");
                App.Click("removeSourceButton");
                // ПКО is still in the list after its removal is attempted.
                Assert.Contains("ПКО", sources.Items.Cast<string>());

                if (!Settings.Default.SavedSolutions.Contains("1/7")) Settings.Default.SavedSolutions.Add("1/7");
                App.Tab(1);
                App.Tab(0);
                pick("optionsListBox", "1/7");
                App.Click("removeOptionButton");
                Assert.DoesNotContain("1/7", App.Find<ListBox>("optionsListBox").Items.Cast<string>());
                // Reload reads the settings back from storage, so the removed dilution must be
                // gone there as well.
                Settings.Default.Reload();
                Assert.DoesNotContain("1/7", Settings.Default.SavedSolutions.Cast<string>());
            });
        }

        [Fact]
        public void layoutSavedAndLoadedByDialogAndComboBox()
        {
            // The file sits in the tab-0 layouts folder, and the combo box lists it by its name
            // without the extension.
            string path = Path.Combine(App.BaseDir, "SavedPlateLayoutsControl", "test layout.pll");
            File.Delete(path);
            App.Run(() =>
            {
                App.Tab(0);
                clearPlate();
                Program.setSourceForCells("Образец L", new List<string> { "C03" });
                Program.setOptionForCells("1/5", new List<string> { "C03" });
                App.OnFileDialog(path);
                App.Click("saveLayoutButton");
                // Each well is saved as one line: the id, the source and the dilution, separated
                // by commas.
                Assert.Equal("C03,Образец L,1/5", File.ReadLines(path).First(l => l.StartsWith("C03")));
                ComboBox layouts = App.Find<ComboBox>("layoutsComboBox");
                Assert.Contains("test layout", layouts.Items.Cast<string>());

                clearPlate();
                App.OnFileDialog(path);
                App.Click("loadLayoutButton");
                Assert.Equal(new List<string> { "Образец L", "1/5" }, Program.plateLayout["C03"]);
                // A loaded layout still has all 96 wells.
                Assert.Equal(96, Program.plateLayout.Count);

                clearPlate();
                App.Tab(1);
                App.Tab(0);
                // Choosing the name in the combo box loads the layout and adds its source to the
                // sources list.
                layouts.SelectedItem = "test layout";
                Assert.Equal(new List<string> { "Образец L", "1/5" }, Program.plateLayout["C03"]);
                Assert.Contains("Образец L", App.Find<ListBox>("sourcesListBox").Items.Cast<string>());

                // Each tab lists its own folder, and a layout chosen stays chosen on a switch.
                App.Tab(1);
                Assert.DoesNotContain("test layout", layouts.Items.Cast<string>());
                App.Tab(0);
                clearPlate();
            });
        }
    }
}
