/*
 * Checks that the parameters dialog sets the quality-control limits in Program and that those
 * limits decide the control verdicts. box reads a text box from the dialog's direct children.
 * process sets a handler that changes one box and presses saveButton, then clicks
 * processPlatesButton, which opens the dialog. Each test fixes the other limits in Program first,
 * so the outcome turns on the box that changes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VelveMex;
using Xunit;

namespace PcrPlateAnalysis.Tests
{
    public class ParametersTests
    {
        private static TextBox box(Form dialog, string name)
        {
            // Controls[name] searches only direct children and gives null for an unknown name, so
            // a wrong name fails when the box is used.
            return (TextBox)dialog.Controls[name];
        }

        /// <summary>Presses the process button and saves the parameters dialog with one box changed.</summary>
        private static void process(string boxName, string text)
        {
            App.OnDialog<ParametersForm>(d =>
            {
                box(d, boxName).Text = text;
                ((Button)d.Controls["saveButton"]).PerformClick();
            });
            // The handler is registered before the click that brings up the dialog.
            App.Click("processPlatesButton");
        }

        [Fact]
        public void famLimitFromDialogDecidesPositiveControl()
        {
            App.Run(() =>
            {
                // ПКО's mean FAM Ct is 19.0.
                App.OpenPlate(0, "standard.csv");
                // A fixed ROX limit leaves the FAM limit as the only thing that varies.
                Program.QCroxK = 24;
                Label verdict = App.Find<Label>("resultsValidityLabel");
                // "18,9" with a comma is read as 18.9. ПКО's mean of 19.0 lies above it, so the
                // control fails.
                process("famKTB", "18,9");
                Assert.Equal(18.9f, Program.QCfamK);
                Assert.Equal("Данные не пригодны!", verdict.Text);
                Assert.Equal("Не прошел", App.Rows()["ПКО"][5]);
                // A limit equal to the mean of 19.0 passes, so the bound is inclusive.
                process("famKTB", "19.0");
                Assert.Equal("Данные пригодны. Контроли пройдены.", verdict.Text);
                Assert.Equal("Прошел", App.Rows()["ПКО"][5]);
            });
        }

        [Fact]
        public void mutationLimitsStartAtFamLimitAndAreStoredForEach()
        {
            App.Run(() =>
            {
                // Every mutation ПКО has FAM Ct 21.0.
                App.OpenPlate(1, "allele.xml");
                // With no per-mutation limits stored, each mutation box is expected to open
                // showing QCfamK, 20.
                Program.QCfamK = 20;
                Program.QCfamAC.Clear();
                string shownG12S = null;
                App.OnDialog<ParametersForm>(d =>
                {
                    shownG12S = box(d, "g12sTB").Text;
                    d.Close();
                });
                App.Click("parametersButton");
                Assert.Equal("20", shownG12S);
                process("g12cTB", "21");
                // Saving stores a limit for all seven mutations, not only for the one changed.
                Assert.Equal(7, Program.QCfamAC.Count);
                // G12C's limit of 21 meets ПКО's 21.0 and passes. The mutation in column 12 keeps
                // 20 and fails.
                Assert.Equal("Прошел", App.Rows()["ПКО"][8]);
                Assert.Equal("Не прошел", App.Rows()["ПКО"][12]);
                App.Tab(0);
            });
        }

        [Fact]
        public void letterIsRefusedAndClosingStoresNothing()
        {
            App.Run(() =>
            {
                Program.QCroxK = 24;
                List<string> seen = new List<string>();
                bool stillOpen = false;
                App.OnMessage(seen);
                App.OnDialog<ParametersForm>(d =>
                {
                    box(d, "roxKTB").Text = "30";
                    // "2O" holds the letter O, so saving shows the format message and leaves
                    // DialogResult at None.
                    box(d, "g13dTB").Text = "2O";
                    ((Button)d.Controls["saveButton"]).PerformClick();
                    stillOpen = d.DialogResult == DialogResult.None;
                    box(d, "g13dTB").Text = "20";
                    // Closing without saving stores nothing, so QCroxK stays 24 even though roxKTB
                    // held 30.
                    d.Close();
                });
                App.Click("parametersButton");
                Assert.True(stillOpen);
                Assert.StartsWith("Неверный формат!", Assert.Single(seen));
                Assert.Equal(24f, Program.QCroxK);
            });
        }
    }
}
