/*
 * Drives the conclusion workflow on the processed allele plate. processAllele runs
 * ProcessingTests.process on allele.xml and hands back App.Grid, row finds a grid row by its first
 * cell, and find looks up a named control at any depth inside a dialog. The first test ticks rows
 * in the Печать column, answers the patient-choice and conclusion dialogs, and prints a PDF with a
 * .ccl file beside it. It then loads that file into a fresh form and checks the restored fields,
 * the stored patient and the ticks. The second test saves results to an .rsa file and adds them
 * back, checking that the ticks survive.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VelveMex;
using Xunit;

namespace PcrPlateAnalysis.Tests
{
    public class ConclusionTests
    {
        /// <summary>
        /// Shared folder under the temp directory. processAllele creates it before any File.Delete
        /// here, because File.Delete throws when the directory is absent.
        /// </summary>
        private static string folder = Path.Combine(Path.GetTempPath(), "concl_tests");

        /// <summary>Processes allele.xml: ПКО, ОКО and Образец 1 to 3.</summary>
        private static DataGridView processAllele()
        {
            // Index 1 is the allele plate, the same index the tests pass to App.Tab for that tab.
            // process also sets the limits and runs Program.processPlates, so the grid holds
            // result rows.
            ProcessingTests.process(1, "allele.xml");
            Directory.CreateDirectory(folder);
            return App.Grid;
        }

        private static DataGridViewRow row(DataGridView grid, string sample)
        {
            // First throws when no row has that text in column 0, so a missing sample fails right
            // here. With duplicate names the first row wins.
            return grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == sample);
        }

        private static T find<T>(Form form, string name) where T : Control
        {
            // Find with true also searches nested containers, and indexing [0] throws when no
            // control has the name.
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void conclusionPrintsChosenSamplesAndLoadsBack()
        {
            string pdf = Path.Combine(folder, "conclusion.pdf");
            // The .ccl takes the PDF's name, conclusion.ccl, in the same folder. The later reads
            // expect the form to write it there when saveCclCB is checked.
            string ccl = Path.ChangeExtension(pdf, ".ccl");
            string logo = Path.Combine(folder, "logo_test.png");
            App.Run(() =>
            {
                DataGridView grid = processAllele();
                File.Delete(pdf);
                File.Delete(ccl);
                // A blank 60 by 30 bitmap is written as the logo file that the logo dialog later
                // picks.
                using (System.Drawing.Bitmap image = new System.Drawing.Bitmap(60, 30)) image.Save(logo);
                // Emptying both saved lists means the single patient ID asserted afterwards can
                // only come from this run.
                VelveMex.Properties.Settings.Default.PatientsIDs.Clear();
                VelveMex.Properties.Settings.Default.PatientsData.Clear();
                Assert.True(App.Find<Button>("createPDFButton").Visible);
                row(grid, "Образец 1").Cells["Печать"].Value = true;
                row(grid, "Образец 3").Cells["Печать"].Value = true;
                // Both dialog handlers are set before createPDFButton is clicked at the end of the
                // block. Only the two ticked rows are expected in the chooser, in grid order.
                App.OnDialog<ChoosePatientsForm>(d =>
                {
                    Assert.Equal(new[] { "Образец 1", "Образец 3" }, d.checkBoxList.Where(c => c.Checked).Select(c => c.Text));
                    find<Button>(d, "okButton").PerformClick();
                });
                App.OnDialog<ConclusionForm>(f =>
                {
                    f.companyNameTB.Text = "Лаборатория генетики";
                    f.LPUTB.Text = "Городская больница";
                    f.doc1NameTB.Text = "Петров П. П.";
                    f.disclaimerTB.Text = "Заключение не является диагнозом.";
                    ListBox samples = find<ListBox>(f, "samplesLB");
                    Assert.Equal(new[] { "Образец 1", "Образец 3" }, samples.Items.Cast<string>());
                    // Образец 3 keeps an empty name, so only Образец 1 is stored as a patient.
                    samples.SelectedIndex = 0;
                    find<TextBox>(f, "nameTB").Text = "Иванов Иван";
                    find<DateTimePicker>(f, "birthDTP").Value = new DateTime(1961, 3, 5);
                    f.saveCclCB.Checked = true;
                    // Each file-dialog answer is set just before the button that opens that
                    // dialog: the logo for logoButton, then the PDF path for printButton.
                    App.OnFileDialog(logo);
                    find<Button>(f, "logoButton").PerformClick();
                    App.OnFileDialog(pdf);
                    // No program opens the PDF here; its message is closed.
                    App.OnMessage(new List<string>());
                    find<Button>(f, "printButton").PerformClick();
                    f.Close();
                });
                App.Click("createPDFButton");

                // Here the ID kept for "Иванов Иван" born 5 March 1961 is the surname and the
                // birth year, "Иванов 1961".
                Assert.Equal(new[] { "Иванов 1961" }, VelveMex.Properties.Settings.Default.PatientsIDs.Cast<string>());
                string[] lines = File.ReadAllLines(ccl);
                // The results block must end at index 6 of the .ccl. The patient line joins the
                // sample, the name and the dd.MM.yyyy birth date with ^ and |.
                Assert.Equal(6, Array.IndexOf(lines, "End of results"));
                Assert.Contains(lines, l => l.StartsWith("Образец 1^Иванов Иван|05.03.1961|"));

                // A new form with no samples brings back the rows, the fields and the samples.
                grid.Rows.Clear();
                App.OnDialog<ConclusionForm>(f =>
                {
                    // Blanking both fields first shows that the load, and not leftover text,
                    // refills them.
                    f.companyNameTB.Text = f.disclaimerTB.Text = "";
                    App.OnFileDialog(ccl);
                    find<Button>(f, "loadButton").PerformClick();
                    Assert.Equal("Лаборатория генетики", f.companyNameTB.Text);
                    Assert.Equal("Заключение не является диагнозом.", f.disclaimerTB.Text);
                    Assert.Equal("Иванов Иван", find<TextBox>(f, "nameTB").Text);
                    // The logo is kept by name in the program's Resources folder.
                    Assert.EndsWith("logo_test.png", f.compLogoPath);
                    Assert.True(File.Exists(f.compLogoPath));
                    // Образец 3 takes the stored patient's own fields.
                    find<ListBox>(f, "samplesLB").SelectedIndex = 1;
                    find<ComboBox>(f, "savedPatientsCB").SelectedIndex = 0;
                    find<Button>(f, "fillPatientButton").PerformClick();
                    Assert.Equal(new DateTime(1961, 3, 5), find<DateTimePicker>(f, "birthDTP").Value.Date);
                    // returnSamplesDict maps each sample to its fields, with the patient name at
                    // index 0.
                    Assert.Equal("Иванов Иван", f.returnSamplesDict()["Образец 3"][0]);
                    f.Close();
                });
                App.Click("createPDFButton");
                // The load rebuilds the five cleared rows (ПКО, ОКО and Образец 1 to 3). Only the
                // printed samples get a tick back, so Образец 2 stays null.
                Assert.Equal(5, grid.RowCount);
                Assert.Equal(true, row(grid, "Образец 3").Cells["Печать"].Value);
                Assert.Null(row(grid, "Образец 2").Cells["Печать"].Value);
                // Tab 0 hides the PDF button and leaves the next test on that tab.
                App.Tab(0);
                Assert.False(App.Find<Button>("createPDFButton").Visible);
            });

            // After App.Run returns, the PDF text is split at form feeds. Three pieces are
            // expected, with the patient's data in the first and the laboratory's details in the
            // second.
            string[] pages = App.PdfText(pdf).Split('\f');
            Assert.Equal(3, pages.Length);
            Assert.All(new[] { "Лаборатория генетики", "Городская больница", "Петров П. П.", "Заключение не является диагнозом." }, s => Assert.Contains(s, pages[1]));
            Assert.Contains("Иванов Иван", pages[0]);
            Assert.Contains("05.03.1961", pages[0]);
            Assert.DoesNotContain("Иванов Иван", pages[1]);
        }

        [Fact]
        public void alleleResultsSaveAndAddKeepTheTicks()
        {
            // The same .rsa file is written by saveResultsButton and then read back by
            // addResultsButton.
            string rsa = Path.Combine(folder, "ticks.rsa");
            App.Run(() =>
            {
                DataGridView grid = processAllele();
                File.Delete(rsa);
                row(grid, "Образец 2").Cells["Печать"].Value = true;
                App.OnFileDialog(rsa);
                App.Click("saveResultsButton");
                App.OnFileDialog(rsa);
                App.Click("addResultsButton");
                // Adding the saved file appends a copy of all five rows, giving ten.
                Assert.Equal(10, grid.RowCount);
                // Only the ticked row and its copy carry a tick, and as a bool.
                List<DataGridViewRow> ticked = grid.Rows.Cast<DataGridViewRow>().Where(r => r.Cells["Печать"].Value != null).ToList();
                Assert.Equal(new[] { "Образец 2", "Образец 2" }, ticked.Select(r => (string)r.Cells[0].Value));
                Assert.Equal(new object[] { true, true }, ticked.Select(r => r.Cells["Печать"].Value));
                // Row 4 and its copy, row 9, must match in their first 34 cells.
                Assert.Equal(grid.Rows[4].Cells.Cast<DataGridViewCell>().Take(34).Select(c => c.Value), grid.Rows[9].Cells.Cast<DataGridViewCell>().Take(34).Select(c => c.Value));
                App.Tab(0);
            });
        }
    }
}
