/*
 * Drives the solution calculator. A results table is filled directly on the main form, and the
 * calculate button opens SolutionCalcForm. The form's grid rows are captured as semicolon-joined
 * strings. The tests check the dilution proposed for each row with a negative delta, and that a
 * table without such rows gives an empty grid.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VelveMex;
using Xunit;

namespace PcrPlateAnalysis.Tests
{
    public class SolutionCalcTests
    {
        /// <summary>Fills the standard results table, presses the calculator and reads its rows.</summary>
        private static List<string> calculate(params string[] rows)
        {
            // Stays null if the dialog handler never runs.
            List<string> seen = null;
            App.Run(() =>
            {
                // Switches to PCR type 0, the control type, which the table rows below are written
                // for.
                if (Program.pcrType != 0) App.Click("controlPCRTabButton");
                App.Form.fillResultsTable("Данные пригодны. Контроли пройдены.", new List<string>(rows));
                // The handler is registered before the click that opens the dialog; it reads the
                // dialog's grid and then closes it with OK.
                App.OnDialog<SolutionCalcForm>(d =>
                {
                    seen = App.Find<DataGridView>("solutionsDataGridView").Rows.Cast<DataGridViewRow>()
                        .Select(r => string.Join(";", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToList();
                    App.Click("okButton");
                });
                App.Click("calculateSolutionButton");
            });
            return seen;
        }

        [Fact]
        public void overConcentratedSamplesGetNewDilutions()
        {
            // Worked case: a 1/5 dilution with a delta of -6.0 gives 1/5 · 2^-6 = 1/320.
            List<string> seen = calculate(
                "ПКО;-;19.0 | 19.0;19.0;-;Прошел",
                "ОКО;-;0.0 | 0.0;0.0;-;Прошел по ROX и прошел по FAM",
                "Образец1;1/5;13.0 | 13.0;13.0;-6.0;Необходимо развести образец",
                "Образец2;1:10;14.5 | 14.5;14.5;-4.5;Необходимо развести образец",
                "Образец3;0,2;14.0 | 14.0;14.0;-5.0;Необходимо развести образец",
                "Образец4;1/5;20.0 | 20.0;20.0;1.0;Концентрация ДНК достаточна",
                "Образец5;1/5;24.0 | 24.0;24.0;5.0;Концентрация ДНК не достаточна");
            // 10 · 2^4.5 = 226.3; 0,2 · 2^-5 = 1/160.
            Assert.Equal(new[] { "Образец1;1/5;-6.0;1/320", "Образец2;1:10;-4.5;1/226", "Образец3;0,2;-5.0;1/160" }, seen);
        }

        [Fact]
        public void commaDeltaOfRussianCultureAndNoSamplesToDilute()
        {
            // Under a Russian culture processing writes "-6,0", which the button's invariant parse
            // also accepts (as -60), so the dialog must read the comma as the decimal point.
            Assert.Equal(new[] { "Образец1;1/5;-6,0;1/320" }, calculate("Образец1;1/5;13,0;13,0;-6,0;Необходимо развести образец"));
            // With only the control row and a positive-delta row, no dilutions are proposed.
            Assert.Empty(calculate("ПКО;-;19.0 | 19.0;19.0;-;Прошел", "Образец4;1/5;20.0 | 20.0;20.0;1.0;Концентрация ДНК достаточна"));
        }
    }
}
