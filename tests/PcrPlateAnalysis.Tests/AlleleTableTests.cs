/*
 * Checks the allele tab against allele.xml results. The tests cover column visibility under the
 * collapse, group and settings buttons, and control rows whose wells are blank or fail ROX. They
 * also cover switching tabs and docking the results panel, scrolling the table sideways before a
 * tab switch, and the summary PDF. Four of the five tests load the file through
 * ProcessingTests.process. Every test leaves the standard tab (type 0) selected at its end,
 * because all of them share one running program.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VelveMex;
using Xunit;

namespace PcrPlateAnalysis.Tests
{
    public class AlleleTableTests
    {
        /// <summary>
        /// Returns the Visible flags of columns from through to, inclusive, so visible(1, 9) gives
        /// nine values.
        /// </summary>
        private static bool[] visible(int from, int to)
        {
            return Enumerable.Range(from, to - from + 1).Select(i => App.Grid.Columns[i].Visible).ToArray();
        }

        [Fact]
        public void collapseExpandGroupButtonAndColumnSettings()
        {
            App.Run(() =>
            {
                // Type 1 is the allele tab, as the tab test checks through Program.pcrType.
                ProcessingTests.process(1, "allele.xml");
                // The table opens collapsed to the saved choice: delta and result of each group.
                Assert.Equal(new[] { false, false, true, true, false, false, true, true, false }, visible(1, 9));
                // Expanding shows all four columns of the first two groups, while columns 5 and 9
                // stay hidden either way.
                App.Click("collapseTableButtonSq");
                Assert.Equal(new[] { true, true, true, true, false, true, true, true, false }, visible(1, 9));
                // The group button hides the whole group of columns 6 to 9, and collapsing the
                // table again leaves a hidden group hidden.
                App.Click("resultsCbutton");
                Assert.Equal(new[] { false, false, false, false }, visible(6, 9));
                App.Click("collapseTableButtonSq");
                Assert.Equal(new[] { false, false, false, false }, visible(6, 9));
                App.Click("resultsCbutton");
                // Showing the group again while collapsed brings back only its delta and result
                // columns.
                Assert.Equal(new[] { false, true, true, false }, visible(6, 9));

                App.OnDialog<resultsTableSettingsForm>(settings =>
                {
                    App.Find<CheckBox>("res_12c_CB").Checked = false;
                    App.Find<CheckBox>("ct_12c_CB").Checked = true;
                    App.Find<Button>("button1").PerformClick();
                });
                App.Click("tableSettingsButtonSq");
                // res_12c_CB drives column 8 and ct_12c_CB drives column 6, so the swap turns
                // false, true, true, false into true, true, false, false.
                Assert.Equal(new[] { true, true, false, false }, visible(6, 9));
                // The reopened dialog shows the saved choice, and this step puts back the choice
                // that the opening assert expects.
                App.OnDialog<resultsTableSettingsForm>(settings =>
                {
                    Assert.False(App.Find<CheckBox>("res_12c_CB").Checked);
                    App.Find<CheckBox>("res_12c_CB").Checked = true;
                    App.Find<CheckBox>("ct_12c_CB").Checked = false;
                    App.Find<Button>("button1").PerformClick();
                });
                App.Click("tableSettingsButtonSq");
                Assert.Equal(new[] { false, true, true, false }, visible(6, 9));
                // The group captions paint over the header.
                App.Grid.DrawToBitmap(new Bitmap(App.Grid.Width, App.Grid.Height), App.Grid.ClientRectangle);
                App.Tab(0);
            });
        }

        [Fact]
        public void missingOrFailedMutationControlsStayInTheirColumns()
        {
            App.Run(() =>
            {
                ProcessingTests.process(1, "allele.xml");
                // No ПКО for G12C, and ОКО for G12S fails by ROX.
                Program.setBlankCells(new System.Collections.Generic.List<string> { "A03", "B06", "C02", "C10" });
                // A ROX Ct of 25 on A11 makes that control fail by ROX while it still passes by
                // FAM.
                Program.plateWells["A11"].rox = 25;
                // Reprocessing is needed so the cleared wells and the changed ROX value reach the
                // table.
                Program.processPlates();
                var rows = App.Rows();
                // Cells 6 to 9 are the G12C group: dashes, then "Не найден", then an empty cell.
                Assert.Equal(new[] { "-", "-", "Не найден", "" }, rows["ПКО"].Skip(6).Take(4));
                // The following group, cells 10 to 12, keeps its own values.
                Assert.Equal(new[] { "21.0", "3.0", "Прошел" }, rows["ПКО"].Skip(10).Take(3));
                Assert.Equal("Не прошел по ROX (CtROX=25.0), прошел по FAM", rows["ОКО"][12]);
                DataGridViewRow negative = App.Grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "ОКО");
                // The failed control's text is drawn in purple, RGB 148, 50, 135.
                Assert.Equal(Color.FromArgb(148, 50, 135), negative.Cells[12].Style.ForeColor);
                App.Tab(0);
            });
        }

        [Fact]
        public void tabsSwitchListsAndTablesAndResultsPanelDocks()
        {
            App.Run(() =>
            {
                App.Tab(1);
                Assert.Equal(1, Program.pcrType);
                Assert.Equal(new[] { "Контрольная", "G12C", "G12S", "G12R", "G12V", "G12D", "G12A", "G13D" }, App.Find<ListBox>("optionsListBox").Items.Cast<string>());
                Assert.Equal("Печать", App.Grid.Columns[App.Grid.ColumnCount - 1].Name);
                Assert.True(App.Find<Button>("printResultsButton").Visible && App.Find<Button>("createPDFButton").Visible);
                Assert.False(App.Find<Button>("addOptionButton").Visible);
                App.Tab(0);
                Assert.Equal(0, Program.pcrType);
                // The standard tab's table has six columns, against the allele table whose last
                // column is "Печать".
                Assert.Equal(6, App.Grid.ColumnCount);
                Assert.False(App.Find<Button>("printResultsButton").Visible || App.Find<Button>("createPDFButton").Visible);
                Assert.True(App.Find<Button>("addOptionButton").Visible);

                // The panel is docked when exactly 202 high, which Mono's scaling of the form
                // changes at start, so the first click may dock it rather than expand it.
                Panel results = App.Find<Panel>("panel3");
                var expanded = new Rectangle(0, 45, results.Width, App.Form.Height - 85);
                var docked = new Rectangle(0, App.Form.Height - 242, results.Width, 202);
                App.Click("minimizeButton");
                Rectangle first = results.Bounds;
                App.Click("minimizeButton");
                // Whatever state the first click left, the second click must switch to the other
                // state.
                Assert.Equal(first == expanded ? docked : expanded, results.Bounds);
                Assert.Contains(first, new[] { expanded, docked });
                // One more click leaves the panel docked for the tests that follow.
                if (results.Bounds == expanded) App.Click("minimizeButton");
            });
        }

        [Fact]
        public void standardTabOpensAfterTheAlleleTableWasScrolledSideways()
        {
            App.Run(() =>
            {
                ProcessingTests.process(1, "allele.xml");
                App.Grid.CurrentCell = App.Grid.Rows[0].Cells[1];
                // End moves the current cell to the last column, 34, which scrolls the wide table
                // sideways.
                App.Raise(App.Grid, "OnKeyDown", new KeyEventArgs(Keys.End));
                Assert.Equal(34, App.Grid.CurrentCell.ColumnIndex);
                App.Tab(0);
                // Painting after the switch uses the scroll position left by the allele table, now
                // that only six columns remain.
                App.Raise(App.Grid, "OnPaint", new PaintEventArgs(App.Grid.CreateGraphics(), App.Grid.ClientRectangle));
                Assert.Equal(6, App.Grid.ColumnCount);
            });
        }

        [Fact]
        public void summaryPdfListsSamplesWithMutationResults()
        {
            string path = Path.Combine(App.BaseDir, "summary.pdf");
            // The old PDF is deleted first, so a file from an earlier run cannot pass the checks
            // below.
            File.Delete(path);
            App.Run(() =>
            {
                ProcessingTests.process(1, "allele.xml");
                App.OnFileDialog(path);
                App.OnMessage(new System.Collections.Generic.List<string>());
                App.Click("printResultsButton");
                App.Tab(0);
            });
            string[] lines = App.PdfText(path, "-layout").Split('\n');
            Assert.Contains("G12C", lines.First(l => l.Contains("Образец ")));
            string sample1 = lines.First(l => l.Contains("Образец 1"));
            // Sample 1's row must contain a Положительный result.
            Assert.True(sample1.IndexOf("Положительный") > sample1.LastIndexOf("Отрицательный", sample1.IndexOf("Положительный")));
            // Control rows are left out of the printed summary.
            Assert.DoesNotContain(lines, l => l.Contains("ПКО"));
            Assert.Contains(lines, l => l.Contains("Образец 3") && l.Contains("Не найден"));

            // Results added ten times give 33 sample rows, more than one page holds.
            string results = Path.Combine(App.BaseDir, "SavedResultsAllele", "summary.rsa");
            File.Delete(results);
            File.Delete(path);
            App.Run(() =>
            {
                ProcessingTests.process(1, "allele.xml");
                // Each watcher answers one dialog and stops, so a new one is registered before
                // every click.
                App.OnFileDialog(results);
                App.Click("saveResultsButton");
                for (int i = 0; i < 10; i++)
                {
                    App.OnFileDialog(results);
                    App.Click("addResultsButton");
                }
                App.OnFileDialog(path);
                App.OnMessage(new System.Collections.Generic.List<string>());
                App.Click("printResultsButton");
                App.Tab(0);
            });
            string text = App.PdfText(path, "-layout");
            // pdftotext ends every page with a form feed, so three parts mean two pages.
            Assert.Equal(3, text.Split('\f').Length);
            // One save plus ten additions gives eleven copies of three samples, which is 33
            // labels.
            Assert.Equal(33, System.Text.RegularExpressions.Regex.Matches(text, "Образец \\d").Count);
        }
    }
}
