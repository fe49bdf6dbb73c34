/*
 * Drives the running program's add-source dialog through App. Each test registers the dialog's
 * answer with App.OnDialog before clicking the button that opens it, because the click only
 * returns once the modal dialog closes. The first test adds three samples with the more button and
 * then renames one that sits in two selected wells. The second test types a bad dilution and then
 * a good one, and checks what reached the saved settings. Enter is sent through Control's
 * protected key methods, so the dialog sees it as a real key press.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VelveMex;
using Xunit;

namespace PcrPlateAnalysis.Tests
{
    public class AddSourceTests
    {
        /// <summary>Raises the box's KeyDown (unless only the key up arrives) and KeyUp for Enter.</summary>
        private static void enter(TextBox box, bool onlyKeyUp = false)
        {
            // OnKeyDown and OnKeyUp are protected, so they are found and called by reflection on
            // Control.
            if (!onlyKeyUp) typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });
            typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });
        }

        [Fact]
        public void samplesAddedWithMoreAndRenamedInEveryWell()
        {
            App.Run(() =>
            {
                ListBox sources = App.Find<ListBox>("sourcesListBox");
                DataGridView plate = App.Find<DataGridView>("plateLayoutDataGridView");
                App.OnDialog<AddSourceForm>(d =>
                {
                    d.sourceNameTB.Text = "Обр-1";
                    d.moreButton.PerformClick();
                    d.sourceNameTB.Text = "Обр-2";
                    d.moreButton.PerformClick();
                    d.sourceNameTB.Text = "Обр-3";
                    ((Button)d.Controls["okButton"]).PerformClick();
                });
                App.Click("addSourceButton");
                // The prefix filter skips any other entries in the list, since every test shares
                // one running program.
                Assert.Equal(new[] { "Обр-1", "Обр-2", "Обр-3" }, sources.Items.Cast<string>().Where(s => s.StartsWith("Обр-")));

                // Two wells get the first sample, which is then renamed with Enter.
                plate.ClearSelection();
                // Row 2, column 3 is well B03 and row 7, column 11 is G11, as the asserts below
                // check, so wells start at row 1 (A) and column 1.
                plate.Rows[2].Cells[3].Selected = true;
                plate.Rows[7].Cells[11].Selected = true;
                sources.SelectedItem = "Обр-1";
                // Starting at true makes the assert below fail if the rename dialog never opened.
                bool moreShown = true;
                App.OnDialog<AddSourceForm>(d =>
                {
                    moreShown = d.moreButton.Visible;
                    d.sourceNameTB.Text = "Обр-Н";
                    enter(d.sourceNameTB);
                });
                App.Click("renameSourceButton");
                Assert.False(moreShown);
                Assert.Equal("Обр-Н", Program.plateLayout["B03"][0]);
                Assert.Equal("Обр-Н", Program.plateLayout["G11"][0]);
                // The grid cell shows the new name too, not just the layout dictionary.
                Assert.Contains("Обр-Н", (string)plate.Rows[7].Cells[11].Value);
                Assert.DoesNotContain("Обр-1", sources.Items.Cast<string>());
            });
        }

        [Fact]
        public void dilutionIsSavedAndWrongFormatRefusedOverTheDialog()
        {
            App.Run(() =>
            {
                App.Click("controlPCRTabButton");
                // Removing "1:10" and saving first means the later check after Reload only passes
                // if this run wrote the value.
                VelveMex.Properties.Settings.Default.SavedSolutions.Remove("1:10");
                VelveMex.Properties.Settings.Default.Save();
                List<string> seen = new List<string>();
                bool openAfterMessage = false;
                // Both watchers run at once: the message watcher answers the box that "abc" raises
                // inside the dialog, and exactly one message is expected.
                App.OnMessage(seen);
                App.OnDialog<AddSourceForm>(d =>
                {
                    d.sourceNameTB.Text = "abc";
                    d.moreButton.PerformClick();
                    // The key up of the Enter that closed the message is not taken as OK.
                    enter(d.sourceNameTB, true);
                    // DialogResult None means the dialog is still open after the stray key up.
                    openAfterMessage = d.DialogResult == DialogResult.None;
                    d.sourceNameTB.Text = "1:10";
                    enter(d.sourceNameTB);
                });
                App.Click("addOptionButton");
                Assert.True(openAfterMessage);
                Assert.StartsWith("Неверный формат!", Assert.Single(seen));
                Assert.Contains("1:10", App.Find<ListBox>("optionsListBox").Items.Cast<string>());
                // Reload discards the in-memory values and reads the stored ones back, so the
                // checks below see what was persisted.
                VelveMex.Properties.Settings.Default.Reload();
                Assert.Contains("1:10", VelveMex.Properties.Settings.Default.SavedSolutions.Cast<string>());
                Assert.DoesNotContain("abc", VelveMex.Properties.Settings.Default.SavedSolutions.Cast<string>());
            });
        }
    }
}
