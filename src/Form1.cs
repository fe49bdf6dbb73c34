/*
 * Runs the main window of a plate tool: an 8 × 12 grid of wells A01–H12 that get samples and
 * options, and a results table filled from semicolon-separated rows. Each well edit goes to
 * Program, which returns a dictionary from a well key such as "C07" to a source and an option, and
 * updateCellsData writes that back into the grid. Program.pcrType picks the mode. A value of 0
 * gives a six-column table and a dilution list kept in user settings. Any other value gives a
 * 35-column table with group captions, group buttons and a collapsed view set by a settings mask.
 * Static fields carry sort, collapse and group state between handlers.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Globalization;
using System.Linq;
using System.Drawing.Text;

namespace VelveMex
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Second argument given to MyComparer when the same column is sorted again. It flips
        /// between 0 and 1 on each repeat and is reset to 1 after the first sort on a new column.
        /// </summary>
        private static int dataGridViewSorted = 0;
        /// <summary>
        /// Index of the column last re-sorted through MyComparer. Starting at 10 sends the first
        /// sort on any other column down the new-column branch: a first click on column 3 sorts
        /// with (3, 0), the next with (3, 1), the next with (3, 0) again. A first sort on column 10
        /// itself uses the current flag, which starts at 0.
        /// </summary>
        private static int columnLastSorted = 10;
        /// <summary>
        /// The three collections are filled from font files in the constructor. Every font in the
        /// form is built from Families[0], so each collection must hold a family before any control
        /// is styled.
        /// </summary>
        private static FormFontCollection normalFont = new FormFontCollection();
        private static FormFontCollection semiboldFont = new FormFontCollection();
        private static FormFontCollection boldFont = new FormFontCollection();
        private static List<Panel> selectedCells = new List<Panel>();
        /// <summary>
        /// Row letters by grid row index. Index 0 is empty because grid row 0 holds the column
        /// labels, so grid row 3 is letter "C". updateCellsData uses Array.IndexOf on this array to
        /// go back from a key's letter to its row.
        /// </summary>
        private static string[] rowsNames = new string[] {"", "A", "B", "C", "D", "E", "F", "G", "H" };
        /// <summary>
        /// True while the allele table shows only the columns allowed by the settings mask.
        /// formatResultsTableForAllele sets it false and then calls collapseResultsTable, so a
        /// freshly built allele table starts collapsed.
        /// </summary>
        private static bool tableShort = false;
        /// <summary>
        /// One flag per column group of the allele table, true while the group's button shows it.
        /// They are static and not reset on a mode switch. A group hidden before switching
        /// therefore stays hidden when the allele table is rebuilt, because collapseResultsTable
        /// ANDs each mask entry with its group's flag.
        /// </summary>
        private static bool resultsVisibleK = true,
            resultsVisible12C = true,
            resultsVisible12S = true,
            resultsVisible12R = true,
            resultsVisible12V = true,
            resultsVisible12D = true,
            resultsVisible12A = true,
            resultsVisible13D = true;

        public Form1()
        {
            // Designer controls are created here, and every line below reads or changes them, so
            // this call must stay first.
            InitializeComponent();

            // Lets the form see key events before the focused child control, so a form-level KeyUp
            // handler such as form1_KeyUp gets Delete and Backspace while the plate grid has
            // focus.
            KeyPreview = true;
            // Font files are found relative to the application's base directory, not the working
            // directory, so they load however the app is started.
            normalFont.AddFontFile(AppDomain.CurrentDomain.BaseDirectory + "\\Resources\\SourceSansPro-Regular.ttf");
            semiboldFont.AddFontFile(AppDomain.CurrentDomain.BaseDirectory + "\\Resources\\SourceSansPro-SemiBold.ttf");
            boldFont.AddFontFile(AppDomain.CurrentDomain.BaseDirectory + "\\Resources\\SourceSansPro-Bold.ttf");

            // The title font is set before the next line reads the label's width to centre it.
            progNameLabel.Font = new Font(semiboldFont.Families[0], 19);
            // Centres the title over dropPanel in form coordinates: X = panel left + half the
            // panel width − half the label width. A panel at X 200 that is 600 wide, with a 180-px
            // label, gives 200 + 300 − 90 = 410. The top is fixed at 9 px.
            progNameLabel.Location = new Point(dropPanel.Location.X + dropPanel.Width/2 - progNameLabel.Width/2, 9);
            choosePlatesLabel.Font = new Font(normalFont.Families[0], 15);
            dropHereLabel.Font = new Font(normalFont.Families[0], 15);
            // Centres the hint in coordinates relative to dropPanel itself, unlike the title
            // above, which adds dropPanel.Location. For a 600 × 300 panel and a 240 × 30 label it
            // lands at (180, 135).
            dropHereLabel.Location = new Point(dropPanel.Width / 2 - dropHereLabel.Width / 2, dropPanel.Height / 2 - dropHereLabel.Height/2);
            resultsValidityLabel.Font = new Font(normalFont.Families[0], 15);
            G12Label.Font = new Font(normalFont.Families[0], 15);
            G13Label.Font = new Font(normalFont.Families[0], 15);

            // Owner drawing hands item painting to ListBox_DrawItem, which uses the loaded fonts.
            // The fixed 20-px item height has to suit the 12-pt font drawn there.
            sourcesListBox.DrawMode = DrawMode.OwnerDrawFixed;
            sourcesListBox.Font = new Font(normalFont.Families[0], 12);
            sourcesListBox.ItemHeight = 20;
            // The list box sits inside its background control with a 7-px inset at left and right
            // and 2 px at top and bottom. Hence −14 and −4 on the size, and +7 and +2 on the
            // position.
            sourcesListBox.Size = new Size(sourcesLBBackground.Size.Width - 14, sourcesLBBackground.Size.Height - 4);
            sourcesListBox.Location = new Point(sourcesLBBackground.Location.X+7, sourcesLBBackground.Location.Y+2);
            // The options list gets the same owner drawing, font, item height and 7-px / 2-px
            // inset inside its own background.
            optionsListBox.DrawMode = DrawMode.OwnerDrawFixed;
            optionsListBox.Font = new Font(normalFont.Families[0], 12);
            optionsListBox.ItemHeight = 20;
            optionsListBox.Size = new Size(platesLBBackground.Size.Width - 14, platesLBBackground.Size.Height - 4);
            optionsListBox.Location = new Point(platesLBBackground.Location.X+7, platesLBBackground.Location.Y+2);
            label1.Font = new Font(semiboldFont.Families[0], 12);
            layoutsComboBox.Font = new Font(normalFont.Families[0], 12);
            // The combo box goes 2 px below label1, and its background is then placed 7 px to its
            // left and 1 px above it, so these two lines must run in this order.
            layoutsComboBox.Location = new Point(13, label1.Location.Y+label1.Size.Height+2);
            layoutCBBackground.Location = new Point(layoutsComboBox.Location.X-7, layoutsComboBox.Location.Y-1);

            labelResults.Font = new Font(semiboldFont.Families[0], 12);
            // Both table captions share a top offset of 30 px and line up with the first button
            // under them.
            labelResults.Location = new Point(saveResultsButtonA.Location.X, 30);
            labelTable.Font = new Font(semiboldFont.Families[0], 12);
            labelTable.Location = new Point(printSummaryButton.Location.X, 30);

            // The plate grid is built before any layout or source can write into its cells.
            createPlatesLayoutDataGridView();
            // These two fixed sources are listed first. The remove and rename handlers refuse to
            // touch items with these names.
            sourcesListBox.Items.Add("ПКО");
            sourcesListBox.Items.Add("ОКО");
            // Both lists are filled for the starting control mode: layouts from its folder and
            // options from the saved dilutions.
            updateLayoutsComboBox();
            updateSolutionsListBoxItems();
            // createResultsTable runs once, here, because it attaches the grid's event handlers.
            // The two format methods only rebuild columns and are called again on every mode
            // switch.
            createResultsTable();
            formatResultsTableForControl();
            // Allele-only controls start hidden. allelePCRTabButton_Click shows this same set and
            // controlPCRTabButton_Click hides it again, so a control added to one of the three
            // lists belongs in all three.
            collapseTableButtonSq.Hide();
            tableSettingsButtonSq.Hide();
            printResultsButton.Hide();
            createPDFButton.Hide();
            resultsKbutton.Hide();
            resultsCbutton.Hide();
            resultsSbutton.Hide();
            resultsRbutton.Hide();
            resultsVbutton.Hide();
            resultsDbutton.Hide();
            resultsAbutton.Hide();
            results13Dbutton.Hide();
            G12Label.Hide();
            G13Label.Hide();
        }

        /// <summary>
        /// Paints one item of whichever ListBox raised the event, using sender rather than a fixed
        /// control, so both owner-drawn lists can share it.
        /// </summary>
        private void ListBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // An index of −1 comes with an empty list or no item to draw. Returning here avoids
            // reading Items[−1].
            if (e.Index == -1)
                return;
            ListBox control = (ListBox)sender;
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                // The event arguments are rebuilt with the Selected bit cleared by XOR and with a
                // light blue back colour, so DrawBackground paints that colour instead of the
                // system highlight. XOR clears the bit only because this branch runs when the bit
                // is set.
                e = new DrawItemEventArgs(e.Graphics,
                                          Control.DefaultFont,
                                          e.Bounds,
                                          e.Index,
                                          e.State ^ DrawItemState.Selected,
                                          e.ForeColor,
                                          Color.FromArgb(184, 222, 255));

                e.DrawBackground();
                // Selected text is drawn bold and unselected text regular, both at 12 pt in black
                // within the item bounds.
                e.Graphics.DrawString(control.Items[e.Index].ToString(),
                      new Font(boldFont.Families[0], 12, FontStyle.Bold),
                      Brushes.Black, e.Bounds);
            }
            else
            {
                e.DrawBackground();
                e.Graphics.DrawString(control.Items[e.Index].ToString(),
                      new Font(normalFont.Families[0], 12),
                      Brushes.Black, e.Bounds);
            }
            // The focus rectangle is drawn in both branches, after the text.
            e.DrawFocusRectangle();
        }


        /// <summary>
        /// Public, so callers outside the form can show errors the same way. Within the form,
        /// dilution checking and file drops use it.
        /// </summary>
        public void outputError(string errorText)
        {
            MessageBox.Show(errorText);
        }

        /// <summary>
        /// Lists every file in the mode's layout folder, whatever its extension, by name without
        /// extension. layoutsComboBox_SelectedIndexChanged adds ".pll" back to find the file.
        /// Directory.GetFiles throws if the folder is missing.
        /// </summary>
        private void updateLayoutsComboBox() 
        {
            layoutsComboBox.Items.Clear();
            // pcrType 0 reads the Control folder and any other value reads the Allele folder, the
            // same rule the layout and results dialogs use.
            string type = "Allele";
            if (Program.pcrType == 0) type = "Control";
            string[] files = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory + "\\SavedPlateLayouts"+type);
            foreach (string filePath in files)
            {
                layoutsComboBox.Items.Add(Path.GetFileNameWithoutExtension(filePath));
            }
        }

        /// <summary>
        /// Acts only when leaving control mode, so clicking the tab that is already active does
        /// nothing.
        /// </summary>
        private void allelePCRTabButton_Click(object sender, EventArgs e)
        {
            if (Program.pcrType==0) {
                // pcrType changes first for two reasons. updateLayoutsComboBox picks its folder
                // from it, and collapseResultsTable, called at the end of
                // formatResultsTableForAllele, does nothing while pcrType is 0.
                Program.pcrType = 1;
                allelePCRTabButton.BackgroundImage = Properties.Resources.button_AC_yes;
                controlPCRTabButton.BackgroundImage = Properties.Resources.button_K_no;
                // The active tab button is raised above the other one.
                allelePCRTabButton.BringToFront();
                setOptionsLBtoAllelePCR();
                updateLayoutsComboBox();
                // Rebuilds the 35 allele columns and collapses them by the settings mask.
                formatResultsTableForAllele();
                // Shows the same controls the constructor hides.
                collapseTableButtonSq.Show();
                tableSettingsButtonSq.Show();
                printResultsButton.Show();
                createPDFButton.Show();
                resultsKbutton.Show();
                resultsCbutton.Show();
                resultsSbutton.Show();
                resultsRbutton.Show();
                resultsVbutton.Show();
                resultsDbutton.Show();
                resultsAbutton.Show();
                results13Dbutton.Show();
                G12Label.Show();
                G13Label.Show();
            }
        }

        /// <summary>
        /// The allele options are a fixed list of eight names, not the saved dilutions, so the add
        /// and remove buttons are hidden. The chosen text is passed as is to
        /// Program.setOptionForCells.
        /// </summary>
        private void setOptionsLBtoAllelePCR() 
        {
            optionsListBox.Items.Clear();
            optionsListBox.Items.Add("Контрольная");
            optionsListBox.Items.Add("G12C");
            optionsListBox.Items.Add("G12S");
            optionsListBox.Items.Add("G12R");
            optionsListBox.Items.Add("G12V");
            optionsListBox.Items.Add("G12D");
            optionsListBox.Items.Add("G12A");
            optionsListBox.Items.Add("G13D");
            addOptionButton.Hide();
            removeOptionButton.Hide();
        }

        /// <summary>
        /// Mirrors allelePCRTabButton_Click. It acts only when leaving mode 1, restores the saved
        /// dilution list and the six-column table, and hides the allele-only controls.
        /// </summary>
        private void controlPCRTabButton_Click(object sender, EventArgs e)
        {
            if (Program.pcrType==1) {
                // Set before the refreshes below, which read it to choose the Control folder and
                // table.
                Program.pcrType = 0;
                allelePCRTabButton.BackgroundImage = Properties.Resources.button_AC_no;
                controlPCRTabButton.BackgroundImage = Properties.Resources.button_K_yes;
                controlPCRTabButton.BringToFront();
                setOptionsLBtoControlPCR();
                updateLayoutsComboBox();
                formatResultsTableForControl();
                collapseTableButtonSq.Hide();
                tableSettingsButtonSq.Hide();
                printResultsButton.Hide();
                createPDFButton.Hide();
                resultsKbutton.Hide();
                resultsCbutton.Hide();
                resultsSbutton.Hide();
                resultsRbutton.Hide();
                resultsVbutton.Hide();
                resultsDbutton.Hide();
                resultsAbutton.Hide();
                results13Dbutton.Hide();
                G12Label.Hide();
                G13Label.Hide();
            }
        }

        /// <summary>
        /// In control mode the options are the user's saved dilutions, which the add and remove
        /// buttons edit.
        /// </summary>
        private void setOptionsLBtoControlPCR()
        {
            updateSolutionsListBoxItems();
            addOptionButton.Show();
            removeOptionButton.Show();
        }

        /// <summary>
        /// Refills the options list from the SavedSolutions user setting in its stored order. The
        /// StringCollection is copied to an array because AddRange takes an object array. An empty
        /// setting leaves the list empty.
        /// </summary>
        private void updateSolutionsListBoxItems()
        {
            optionsListBox.Items.Clear();
            System.Collections.Specialized.StringCollection savedSolutions = Properties.Settings.Default.SavedSolutions;
            string[] solutions = new string[savedSolutions.Count];
            savedSolutions.CopyTo(solutions, 0);
            optionsListBox.Items.AddRange(solutions);
        }

        /// <summary>
        /// Processing needs a plate file path first, set by addPlateButton_Click or a file drop.
        /// The parameters dialog is modal, and Program.processPlates runs only when it closes with
        /// OK.
        /// </summary>
        private void processPlatesButton_Click(object sender, EventArgs e)
        {
            if (Program.platePath == "")
            {
                MessageBox.Show("Ошибка! Не выбран файл с результатами ПЦР");
            } 
            else
            {
                ParametersForm parametersForm = new ParametersForm();
                if (parametersForm.ShowDialog() == DialogResult.OK)
                {
                    Program.processPlates();
                }
            }
        }

        /// <summary>
        /// Opens the tutorial PDF from the Resources folder under the base directory by handing its
        /// path to Process.Start.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Process.Start(AppDomain.CurrentDomain.BaseDirectory + "\\Resources\\tutorial_KRAS.pdf");
        }

        /// <summary>
        /// Opens the same parameters dialog as processing does, but ignores how it closes and
        /// starts no processing.
        /// </summary>
        private void parametersButton_Click(object sender, System.EventArgs e)
        {
            ParametersForm parametersForm = new ParametersForm();
            parametersForm.ShowDialog();
        }

        /// <summary>
        /// Printing the layout is left entirely to Program.
        /// </summary>
        private void printLayoutButton_Click(object sender, EventArgs e)
        {
            Program.printPlatesLayout();
        }

        /// <summary>
        /// Each click of the dialog's extra button adds the typed name at once and clears the box,
        /// so several sources can be entered in one visit. OK then adds whatever text is left.
        /// addAnotherSource drops empty names and names already listed.
        /// </summary>
        private void addSourceButton_Click(object sender, EventArgs e)
        {
            AddSourceForm addSourceForm = new AddSourceForm("Добавление нового образца");
            addSourceForm.moreButton.Click += addSourceFormButton_Click;
            if (addSourceForm.ShowDialog() == DialogResult.OK)
            {
                addAnotherSource(addSourceForm.sourceNameTB.Text);
            }
        }


        /// <summary>
        /// Finds the dialog through the button's Parent, so the button must sit directly on the
        /// form. Inside any container, Parent is not an AddSourceForm, the cast yields null, and
        /// the next line throws.
        /// </summary>
        private void addSourceFormButton_Click(Object sender, EventArgs e)
        {
            var button = (Button)sender;
            var addSourceForm = button.Parent as AddSourceForm;
            addAnotherSource(addSourceForm.sourceNameTB.Text);
            // Clearing and refocusing readies the box for the next name.
            addSourceForm.sourceNameTB.Text = "";
            addSourceForm.sourceNameTB.Focus();
        }


        /// <summary>
        /// Ignores an empty name and one already listed. Items.Contains compares strings exactly
        /// and case-sensitively, so "Sample" and "sample" can both be added.
        /// </summary>
        private void addAnotherSource(string source) 
        {
            if (source != "" && !sourcesListBox.Items.Contains(source)) sourcesListBox.Items.Add(source);
        }

        /// <summary>
        /// Removes the selected source unless it is one of the two fixed sources.
        /// Program.renameSource is called with an empty new name while the item is still selected.
        /// The wells it returns are written back before the item is removed.
        /// </summary>
        private void removeSourceButton_Click(object sender, EventArgs e)
        {
            if (sourcesListBox.SelectedIndex >= 0) 
            {
                // The fixed sources are matched by exact text.
                if (sourcesListBox.SelectedItem.ToString() != "ПКО" && sourcesListBox.SelectedItem.ToString() != "ОКО")
                {
                    updateCellsData(Program.renameSource(sourcesListBox.SelectedItem.ToString(), ""));
                    sourcesListBox.Items.RemoveAt(sourcesListBox.SelectedIndex);
                }
            }
        }

        /// <summary>
        /// Applies the chosen source to every selected plate cell. Header cells in row 0 and column
        /// 0 are skipped. Each other cell becomes a key made of its row letter and a two-digit
        /// column: row 3, column 7 gives "C07", and row 3, column 11 gives "C11".
        /// Program.setSourceForCells gets the keys and returns the wells to redraw.
        /// </summary>
        private void sourcesListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing happens unless grid cells are selected and a source is chosen.
            if (plateLayoutDataGridView.SelectedCells.Count != 0 && sourcesListBox.SelectedIndex != -1)
            {
                List<string> selectedCells = new List<string>();
                foreach (DataGridViewCell cell in plateLayoutDataGridView.SelectedCells)
                {
                    // The single & evaluates both sides; with two plain comparisons that gives the
                    // same result as &&.
                    if (cell.ColumnIndex != 0 & cell.RowIndex != 0)
                    {
                        // Columns below 10 get a leading zero so the keys match the grid's labels
                        // "01" to "09".
                        if (cell.ColumnIndex<10) selectedCells.Add(rowsNames[cell.RowIndex] + "0" + cell.ColumnIndex.ToString());
                        else selectedCells.Add(rowsNames[cell.RowIndex] + cell.ColumnIndex.ToString());
                    }
                }
                // Only the wells Program returns have their text replaced.
                updateCellsData(Program.setSourceForCells(sourcesListBox.SelectedItem.ToString(), selectedCells));
            }
        }

        /// <summary>
        /// Renames the selected source unless it is a fixed one. The old name is read before the
        /// dialog opens. The dialog starts with that name filled in and its extra button hidden. On
        /// OK the list item is replaced before Program.renameSource rewrites the wells.
        /// </summary>
        private void renameSourceButton_Click(object sender, EventArgs e)
        {
            if (sourcesListBox.SelectedIndex >= 0)
            {
                if (sourcesListBox.SelectedItem.ToString() != "ПКО" && sourcesListBox.SelectedItem.ToString() != "ОКО")
                {
                    string oldName = sourcesListBox.SelectedItem.ToString();
                    AddSourceForm renameSourceForm = new AddSourceForm("Переименование образца");
                    renameSourceForm.sourceNameTB.Text = sourcesListBox.Items[sourcesListBox.SelectedIndex].ToString();
                    renameSourceForm.moreButton.Hide();
                    if (renameSourceForm.ShowDialog() == DialogResult.OK)
                    {
                        string newName = renameSourceForm.sourceNameTB.Text;
                        sourcesListBox.Items[sourcesListBox.SelectedIndex] = newName;
                        updateCellsData(Program.renameSource(oldName, newName));
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as sourcesListBox_SelectedIndexChanged, but it sends the chosen option to
        /// Program.setOptionForCells. In control mode that is a dilution; in allele mode it is one
        /// of the eight fixed names.
        /// </summary>
        private void optionsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (optionsListBox.SelectedIndex != -1)
            {
                // With no grid cells selected, choosing an option changes nothing.
                if (plateLayoutDataGridView.SelectedCells.Count != 0)
                {
                    List<string> selectedCells = new List<string>();
                    foreach (DataGridViewCell cell in plateLayoutDataGridView.SelectedCells)
                    {
                        if (cell.ColumnIndex != 0 & cell.RowIndex != 0)
                        {
                            if (cell.ColumnIndex < 10) selectedCells.Add(rowsNames[cell.RowIndex] + "0" + cell.ColumnIndex.ToString());
                            else selectedCells.Add(rowsNames[cell.RowIndex] + cell.ColumnIndex.ToString());
                        }
                    }
                    updateCellsData(Program.setOptionForCells(optionsListBox.SelectedItem.ToString(), selectedCells));
                }
            }
        }

        /// <summary>
        /// Same pattern as addSourceButton_Click, except that each entry goes through
        /// addAnotherSolution, which checks the format and saves it to user settings.
        /// </summary>
        private void addOptionButton_Click(object sender, EventArgs e)
        {
            AddSourceForm addSolutionForm = new AddSourceForm("Добавление нового разведения");
            addSolutionForm.moreButton.Click += addSolutionFormButton_Click;
            if (addSolutionForm.ShowDialog() == DialogResult.OK)
            {
                // The dialog is passed along so addAnotherSolution can act on it before showing an
                // error.
                addAnotherSolution(addSolutionForm.sourceNameTB.Text, addSolutionForm);
            }
        }

        /// <summary>
        /// Like addSourceFormButton_Click, this needs the button placed directly on the dialog. The
        /// box is cleared even when addAnotherSolution rejected the text and showed an error.
        /// </summary>
        private void addSolutionFormButton_Click(Object sender, EventArgs e)
        {
            var button = (Button)sender;
            var addSolutionForm = button.Parent as AddSourceForm;
            addAnotherSolution(addSolutionForm.sourceNameTB.Text, addSolutionForm);
            addSolutionForm.sourceNameTB.Text = "";
            addSolutionForm.sourceNameTB.Focus();
        }

        /// <summary>
        /// Accepts a dilution in one of three forms and stores the text as typed, not its value.
        /// "1/5" and "1:5" need two whole numbers with a non-zero second one. Any other text must
        /// parse as a decimal, with a comma read as a point. So "1/5", "1:5" and "0,2" are all
        /// valid and saved as three separate entries, though each equals 0.2.
        /// </summary>
        private void addAnotherSolution(string solution, AddSourceForm addSolutionForm) 
        {
            System.Collections.Specialized.StringCollection savedSolutions = Properties.Settings.Default.SavedSolutions;


            int num, denom;
            float solutionFloat;
            bool isSolution = false;
            // '/' is tried before ':', so "1:2/3" splits on '/' into "1:2" and "3", and fails
            // because "1:2" is not a whole number.
            if (solution.Contains('/')) 
            {
                string[] parts = solution.Split('/');
                // Exactly two parts are required, so "1/2/3", which splits into three, is
                // rejected.
                if (parts.Count() == 2)
                {
                    // Int32.TryParse with default settings also allows surrounding spaces and a
                    // leading sign, so " 1 / 5 " is accepted.
                    if (Int32.TryParse(parts[0], out num) && Int32.TryParse(parts[1], out denom))
                    {
                        // A zero denominator is rejected, so "1/0" gets the format error rather
                        // than an infinite ratio.
                        if (denom != 0)
                        {
                            isSolution = true;
                            // The ratio only decides validity. For "1/5" it is 0.2, and that
                            // number is not stored.
                            solutionFloat = (float)num / (float)denom;
                        }
                    }
                }
            }
            else if (solution.Contains(':')) 
            {
                string[] parts = solution.Split(':');
                if (parts.Count() == 2)
                {
                    if (Int32.TryParse(parts[0], out num) && Int32.TryParse(parts[1], out denom))
                    {
                        if (denom != 0)
                        {
                            isSolution = true;
                            solutionFloat = (float)num / (float)denom;
                        }
                    }
                }
            } 
            else 
            {
                // Commas become points, so "0,2" and "0.2" both parse under invariant rules to
                // 0.2. An empty string fails here and gets the format error.
                if (float.TryParse(solution.Replace(',','.'), NumberStyles.Number, NumberFormatInfo.InvariantInfo, out solutionFloat) ) isSolution = true;
            }

            if (isSolution) 
            {
                // Only text not already saved, compared exactly, is added.
                if (solution != "" && !savedSolutions.Contains(solution))
                {
                    savedSolutions.Add(solution);
                    // The collection is assigned back and saved so the new entry survives
                    // restarts. The list is then rebuilt from the setting, which puts the new
                    // entry last.
                    Properties.Settings.Default.SavedSolutions = savedSolutions;
                    Properties.Settings.Default.Save();
                    updateSolutionsListBoxItems();
                }
            }
            else
            {
                // setMsgBoxShowing is called on the dialog before the error box appears.
                // addOptionButton_Click and addSolutionFormButton_Click both pass a non-null
                // dialog, which this line needs.
                addSolutionForm.setMsgBoxShowing();
                outputError("Неверный формат! Введите разведение в формате 1/5, 1:5 или десятичную дробь 0,2");
            }
        }


        /// <summary>
        /// Removes the selected text from SavedSolutions if it is there, then saves and rebuilds
        /// the list either way. In allele mode the button is hidden, and the eight fixed names are
        /// never in the setting.
        /// </summary>
        private void removeOptionButton_Click(object sender, EventArgs e)
        {
            if (optionsListBox.SelectedIndex >= 0)
            {
                System.Collections.Specialized.StringCollection savedSolutions = Properties.Settings.Default.SavedSolutions;
                if (savedSolutions.Contains(optionsListBox.SelectedItem.ToString()))
                {
                    savedSolutions.Remove(optionsListBox.SelectedItem.ToString());
                }
                Properties.Settings.Default.SavedSolutions = savedSolutions;
                Properties.Settings.Default.Save();
                updateSolutionsListBoxItems();
            }
        }
        /// <summary>
        /// Delete or Backspace blanks every selected well through Program.setBlankCells, building
        /// keys the same way as the source handler. It checks only that grid cells are selected,
        /// not which control has focus. So the grid's selection is blanked whichever control has
        /// focus when the key goes up.
        /// </summary>
        private void form1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                if (plateLayoutDataGridView.SelectedCells.Count != 0)
                {
                    List<string> selectedCells = new List<string>();
                    foreach (DataGridViewCell cell in plateLayoutDataGridView.SelectedCells)
                    {
                        if (cell.ColumnIndex != 0 & cell.RowIndex != 0)
                        {
                            if (cell.ColumnIndex < 10) selectedCells.Add(rowsNames[cell.RowIndex] + "0" + cell.ColumnIndex.ToString());
                            else selectedCells.Add(rowsNames[cell.RowIndex] + cell.ColumnIndex.ToString());
                        }
                    }
                    updateCellsData(Program.setBlankCells(selectedCells));
                }
            }
        }

        /// <summary>
        /// Starts in the mode's layout folder with a .pll filter. After saving, the combo box is
        /// refilled from that folder and shows the saved name without extension.
        /// </summary>
        private void saveLayoutButton_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            string type = "Allele";
            if (Program.pcrType == 0) type = "Control";
            // BaseDirectory normally ends with a separator, so the folder name is appended
            // directly.
            saveFileDialog.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + "SavedPlateLayouts" + type + "\\";
            saveFileDialog.Filter = "Раскладки плашек, .pll |*.pll";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                Program.savePlateLayoutToPath(saveFileDialog.FileName);
                updateLayoutsComboBox();
                // The name shown matches an entry updateLayoutsComboBox just listed when the file
                // was saved into the mode folder.
                layoutsComboBox.Text = Path.GetFileNameWithoutExtension(saveFileDialog.FileName);
            }
        }


        /// <summary>
        /// Loads the chosen layout into Program, then redraws from Program.plateLayout.
        /// updateCellsData touches only keys in that dictionary, so wells the file leaves out keep
        /// the text they showed before.
        /// </summary>
        private void loadLayoutButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            string type = "Allele";
            if (Program.pcrType == 0) type = "Control";
            openFileDialog.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + "SavedPlateLayouts" + type + "\\";
            openFileDialog.Filter = "Раскладки плашек, .pll|*.pll";
            openFileDialog.Multiselect = false;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // With Multiselect off, FileNames holds the one chosen file.
                Program.loadPlatesLayout(openFileDialog.FileNames.FirstOrDefault());
                updateCellsData(Program.plateLayout);
            }
        }

        /// <summary>
        /// Builds the path from the mode folder and the selected name. For example, "Run1" in
        /// allele mode gives BaseDirectory + "SavedPlateLayoutsAllele\Run1.pll". The load and
        /// redraw then follow loadLayoutButton_Click.
        /// </summary>
        private void layoutsComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            string type = "Allele";
            if (Program.pcrType == 0) type = "Control";
            string filename = AppDomain.CurrentDomain.BaseDirectory + "SavedPlateLayouts" + type + "\\" + layoutsComboBox.SelectedItem.ToString() + ".pll";
            Program.loadPlatesLayout(filename);
            updateCellsData(Program.plateLayout);
        }

        /// <summary>
        /// Picks one CSV or XML plate file, starting in the folder last used if it still exists.
        /// The drop panel is hidden once a file is chosen, and the file's folder is saved for next
        /// time.
        /// </summary>
        private void addPlateButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            if (Directory.Exists(Properties.Settings.Default.CSVLastPath)) openFileDialog.InitialDirectory = Properties.Settings.Default.CSVLastPath;
            openFileDialog.Filter = "CSV and XML Files|*.csv; *.xml";
            openFileDialog.Multiselect = false;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The drop panel is hidden before the path is set, as in dropPanel_DragDrop.
                dropPanel.Hide();
                foreach (String file in openFileDialog.FileNames)
                {
                    setPlatePath(file);
                }
                // The chosen file's folder becomes the remembered folder and is written to user
                // settings right away.
                Properties.Settings.Default.CSVLastPath = Path.GetDirectoryName(openFileDialog.FileNames.FirstOrDefault());
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Shows just the file name on the label and passes the full path to Program. When several
        /// files are given in turn, the label ends up showing the last one.
        /// </summary>
        private void setPlatePath(string filePath)
        {
            string fileName = Path.GetFileName(filePath);
            choosePlatesLabel.Text = fileName;
            Program.setPlatePath(filePath);
        }

        /// <summary>
        /// Builds the 9 × 13 layout grid, with row 0 holding the column labels and column 0 the row
        /// letters. Cell (r, c) starts with the text rowsNames[r] + columnLabels[c]. Row 1 reads
        /// "A", "A01" … "A12", so well cells show their own key until updateCellsData adds a source
        /// and an option.
        /// </summary>
        private void createPlatesLayoutDataGridView()
        {
            // 13 columns: the row-letter column plus 12 well columns.
            plateLayoutDataGridView.ColumnCount = 13;
            plateLayoutDataGridView.ColumnHeadersVisible = false;
            plateLayoutDataGridView.RowHeadersVisible = false;
            plateLayoutDataGridView.AllowUserToAddRows = false;
            plateLayoutDataGridView.AllowUserToDeleteRows = false;
            // Fill mode spreads the 13 columns over the width. Rows keep the fixed heights set
            // below because row auto-sizing is off.
            plateLayoutDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            plateLayoutDataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            // Wrapping lets a cell show the three lines that updateCellsData writes.
            plateLayoutDataGridView.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            plateLayoutDataGridView.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // The handler attached here refits the font, widths and heights whenever the grid is
            // resized.
            plateLayoutDataGridView.SizeChanged += dgv_sizeChanged;
           
            // This is the grid's live default style, not a copy, so the colours below apply to
            // every cell. Selected cells turn pale yellow.
            DataGridViewCellStyle style = plateLayoutDataGridView.DefaultCellStyle;
            style.BackColor = Color.FromArgb(219, 238, 255);
            style.ForeColor = Color.FromArgb(33, 35, 38);
            style.SelectionForeColor = Color.FromArgb(33, 35, 38);
            style.SelectionBackColor = Color.FromArgb(255, 244, 191);
            // The two-digit labels match the column part of the well keys, so "A" + "07" gives
            // "A07".
            string[] columnLabels = { "", "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "12" };
            // The first added row is the label row. Its first value is empty, which leaves the
            // top-left corner blank.
            plateLayoutDataGridView.Rows.Add(columnLabels);
            // Starts at 1 because rowsNames[0] is the empty label-row entry; rows A to H follow.
            for (int i = 1; i < rowsNames.Count(); i++) 
            {
                List<string> rowCellsValues = new List<string> { };
                foreach (string wellNum in columnLabels) 
                {
                    // The empty first label yields the bare row letter in column 0, so the row
                    // header is built the same way as the wells.
                    rowCellsValues.Add(rowsNames[i]+ wellNum);
                }
                plateLayoutDataGridView.Rows.Add(rowCellsValues.ToArray());
            }

            // A copy of the default style with a darker blue is shared by row 0 and column 0; the
            // corner cell gets it from both.
            DataGridViewCellStyle labelStyle = new DataGridViewCellStyle(style);
            labelStyle.BackColor = Color.FromArgb(208, 225, 242);
            plateLayoutDataGridView.Rows[0].DefaultCellStyle = labelStyle;
            plateLayoutDataGridView.Columns[0].DefaultCellStyle = labelStyle;

            // Each of the 9 rows gets a ninth of the grid height, so a 450-px grid gives rows of
            // 50 px.
            foreach (DataGridViewRow row in plateLayoutDataGridView.Rows) row.Height = plateLayoutDataGridView.Height / 9;
            // Runs last because it sets fonts on row 0 and column 0, which must exist by now.
            setPlateDataGridViewFont();
        }

        /// <summary>
        /// Finds the largest font, in 0.5-pt steps from 2.5 pt, at which a sample label fits one
        /// cell's width and three of its lines fit the cell's height. Each pass measures the next
        /// size up. When that size fails, the loop stops and keeps the last size that passed. For a
        /// 650 × 450 grid without Mono's 4-px deduction, cells are 50 × 50, so growth stops once
        /// the text reaches 50 px wide or one line reaches 17 px high.
        /// </summary>
        private void setPlateDataGridViewFont()
        {
            // The sample text sets the width one line must fit.
            string testText = "DRB1*1303";
            int cellWidth = plateLayoutDataGridView.Size.Width / 13;
            // Mono draws a cell's text in whole lines only, within the cell less its bottom border
            // and a 3 px margin.
            int cellHeight = plateLayoutDataGridView.Size.Height / 9 - (Type.GetType("Mono.Runtime") == null ? 0 : 4);
            // 2.5 pt is the floor. It is kept even if the first size tried, 3 pt, already fails to
            // fit.
            float fontSize = 2.5F;

            Size sz = TextRenderer.MeasureText(testText, new Font(semiboldFont.Families[0], fontSize+0.5F));

            while (sz.Width < cellWidth & sz.Height*3 < cellHeight)
            {
                fontSize += 0.5F;
                sz = TextRenderer.MeasureText(testText, new Font(semiboldFont.Families[0], fontSize + 0.5F));
            }

            // Well cells get the fitted size. The label row and column get twice that, since each
            // of their cells holds one short label.
            plateLayoutDataGridView.DefaultCellStyle.Font = new Font(semiboldFont.Families[0], fontSize);
            plateLayoutDataGridView.Columns[0].DefaultCellStyle.Font = new Font(semiboldFont.Families[0], fontSize*2);
            plateLayoutDataGridView.Rows[0].DefaultCellStyle.Font = new Font(semiboldFont.Families[0], fontSize*2);
        }

        /// <summary>
        /// Refits the font, then sets every column to a thirteenth of the width and every row to a
        /// ninth of the height. Integer division drops the remainder, so a 660-px grid gets 50-px
        /// columns and 10 px to spare.
        /// </summary>
        private void dgv_sizeChanged(object sender, EventArgs e)
        {
            setPlateDataGridViewFont();
            // 13 and 9 are the column and row counts of the grid built in
            // createPlatesLayoutDataGridView.
            foreach (DataGridViewColumn column in plateLayoutDataGridView.Columns) column.Width = plateLayoutDataGridView.Width / 13;
            foreach (DataGridViewRow row in plateLayoutDataGridView.Rows) row.Height = plateLayoutDataGridView.Height / 9;
        }

        /// <summary>
        /// Clicking a label cell copies its new selected state to its whole row (for column 0) or
        /// its whole column (for row 0). The corner cell is deselected and selects nothing. The
        /// deferred call passes a null sender, so on Mono the handler body then runs once instead
        /// of deferring again.
        /// </summary>
        private void plateLayoutDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Mono raises CellClick on mouse down, before the grid moves the selection; the label's
            // new state is read once that mouse down is handled.
            if (sender != null && Type.GetType("Mono.Runtime") != null)
            {
                BeginInvoke((MethodInvoker)(() => plateLayoutDataGridView_CellClick(null, e)));
                return;
            }
            DataGridViewCell cell = plateLayoutDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
            // The corner cell has no row or column to select, so it is simply deselected.
            if (e.ColumnIndex==0 && e.RowIndex == 0) {
                cell.Selected = false;
            } 
            else 
            {
                if (e.ColumnIndex == 0)
                {
                    // If the row label ended up selected, every cell in its row, including the
                    // label itself, is selected; otherwise the whole row is cleared.
                    if (plateLayoutDataGridView.SelectedCells.Contains(cell))
                    {
                        foreach (DataGridViewCell cellsInRow in plateLayoutDataGridView.Rows[e.RowIndex].Cells) cellsInRow.Selected = true;
                    }
                    else
                    {
                        foreach (DataGridViewCell cellsInRow in plateLayoutDataGridView.Rows[e.RowIndex].Cells) cellsInRow.Selected = false;
                    }
                }
                if (e.RowIndex == 0)
                {
                    if (plateLayoutDataGridView.SelectedCells.Contains(cell))
                    {
                        // The same rule for a column: every row's cell at this index follows the
                        // column label.
                        foreach (DataGridViewRow rowsInCol in plateLayoutDataGridView.Rows) rowsInCol.Cells[e.ColumnIndex].Selected = true;
                    }
                    else
                    {
                        foreach (DataGridViewRow rowsInCol in plateLayoutDataGridView.Rows) rowsInCol.Cells[e.ColumnIndex].Selected = false;
                    }
                }
            }
        }

        /// <summary>
        /// Writes Program's well data back into the grid. Each key's first letter finds the row
        /// through rowsNames, and the rest is parsed as the column, so "C07" lands at row 3, column
        /// 7. The cell shows the key, the source and the option on three lines, so every list needs
        /// at least two entries. An unknown letter gives row −1 and an exception.
        /// </summary>
        public void updateCellsData(Dictionary<string, List<string>> cellsDict) 
        {
            foreach (string key in cellsDict.Keys) 
            {
                int rowIndex = Array.IndexOf(rowsNames, key.Substring(0, 1));
                // Substring(1) takes the rest of the key, so both "12" and the padded "07" parse.
                int cellIndex = Int32.Parse(key.Substring(1));
                DataGridViewCell cell = plateLayoutDataGridView.Rows[rowIndex].Cells[cellIndex];
                // Newlines split the text into the three lines that the wrap mode and the font fit
                // allow for.
                string cellValue = key + Environment.NewLine + cellsDict[key][0]+ Environment.NewLine + cellsDict[key][1];
                cell.Value = cellValue;
                // Any non-empty source not yet listed is added, so a loaded layout brings its
                // sources into the list.
                if (!sourcesListBox.Items.Contains(cellsDict[key][0]) && cellsDict[key][0]!="") sourcesListBox.Items.Add(cellsDict[key][0]);
            }
        }

        /// <summary>
        /// Lets code outside the form read the validity text last shown.
        /// </summary>
        public string returnResultsValidityLabelText()
        {
            return resultsValidityLabel.Text;
        }

        /// <summary>
        /// Sets the styles and attaches the results grid's event handlers. It runs once, and the
        /// format methods replace the column count set here.
        /// </summary>
        private void createResultsTable()
        {
            resultsDataGridView.ColumnCount = 9;
            resultsDataGridView.RowHeadersVisible = false;
            resultsDataGridView.AllowUserToAddRows = false;
            resultsDataGridView.AllowUserToDeleteRows = false;
            resultsDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            // The header colours set below only take effect with visual styles for headers turned
            // off.
            resultsDataGridView.EnableHeadersVisualStyles = false;
            // CellValueChanged drives the row highlight for the print checkbox. Because
            // CellMouseUp ends the edit, it fires as soon as the box is clicked.
            resultsDataGridView.CellValueChanged += checkBox_CheckedChanged;
            resultsDataGridView.CellMouseUp += resultsDGV_MouseUp;
            resultsDataGridView.CellFormatting += resultsDGV_CellFormatting;
            resultsDataGridView.CellPainting += resultsDGV_CellPainting;
            // Scrolling repaints the whole grid so the group captions drawn in resultsDGV_Paint
            // move with the columns.
            resultsDataGridView.Scroll += resultsDataGridView_Scroll;

            DataGridViewCellStyle resultsDGVStyle = resultsDataGridView.DefaultCellStyle;
            resultsDGVStyle.BackColor = Color.FromArgb(219, 238, 255);
            resultsDGVStyle.ForeColor = Color.FromArgb(33, 35, 38);
            resultsDGVStyle.SelectionForeColor = Color.FromArgb(33, 35, 38);
            resultsDGVStyle.SelectionBackColor = Color.FromArgb(255, 244, 191);
            resultsDGVStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            resultsDGVStyle.Font = new Font(normalFont.Families[0], 10);

            DataGridViewCellStyle headerStyle = resultsDataGridView.ColumnHeadersDefaultCellStyle;
            headerStyle.BackColor = Color.FromArgb(208, 225, 242);
            headerStyle.ForeColor = Color.FromArgb(33, 35, 38);
            headerStyle.Font = new Font(semiboldFont.Families[0], 10);
            // Column names sit at the bottom of the header, which leaves the top half free for the
            // allele group captions.
            headerStyle.Alignment = DataGridViewContentAlignment.BottomCenter;
        }

        /// <summary>
        /// Builds the six read-only columns of the control table. calculateSolutionButton_Click
        /// tells the two tables apart by this count of 6.
        /// </summary>
        private void formatResultsTableForControl()
        {
            resultsDataGridView.Columns.Clear();
            resultsDataGridView.ColumnCount = 6;
            resultsDataGridView.Columns[0].Name = "Образец";
            resultsDataGridView.Columns[1].Name = "Разведение";
            resultsDataGridView.Columns[2].Name = "Ctc";
            resultsDataGridView.Columns[3].Name = "Средний Ctc";
            resultsDataGridView.Columns[4].Name = "Ctc-Ct(ПКО)";
            resultsDataGridView.Columns[5].Name = "Результат";

            foreach (DataGridViewColumn column in resultsDataGridView.Columns)
            {
                column.ReadOnly = true;
            }
            // The height is set while resizing is enabled and then locked at 23 px so the user
            // can't drag it.
            resultsDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            resultsDataGridView.ColumnHeadersHeight = 23;
            resultsDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            // Widths come from these sample strings, not from the column names. Each of the first
            // five columns is as wide as its string at 10 pt semibold plus 25 px.
            string[] headerTexts = { "ДНКДНКДНК", "Разведение", "88,88; 88,88;", "Средний Ctc", "Ctc-Ct(ПКО)" };

            // Count − 1 stops before the last column, matching the five sample strings.
            for (int i = 0; i < resultsDataGridView.Columns.Count-1; i++)
            {
                int columnWidth = TextRenderer.MeasureText(headerTexts[i], new Font(semiboldFont.Families[0], 10)).Width + 25;
                resultsDataGridView.Columns[i].Width = columnWidth;
                resultsDataGridView.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomCenter;
            }
            // Fill makes Результат take the width left after the five measured columns.
            resultsDataGridView.Columns[resultsDataGridView.Columns.Count-1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Builds the allele table with 35 columns. Column 0 is the sample. Columns 1–5 are the
        /// control group (Ctc, mean Ctc, delta, result, comment). Then come seven groups of four
        /// (Ct, delta, result, comment) starting at 6, 10, 14, 18, 22, 26 and 30 for G12C, G12S,
        /// G12R, G12V, G12D, G12A and G13D. Result columns are thus 4, 8, …, 32 and comment columns
        /// 5, 9, …, 33. Column 34, "Печать", is the checkbox ticking samples for the conclusion.
        /// The following all hard-code these indices: fillResultsTable, loadResults,
        /// the paint handler, the collapse code, the group buttons and printSummary_Click.
        /// </summary>
        private void formatResultsTableForAllele()
        {
            // Clearing the columns first lets the method rebuild from either table.
            resultsDataGridView.Columns.Clear();
            // 34 text columns here; the checkbox added after the ReadOnly loop makes 35.
            resultsDataGridView.ColumnCount = 34;
            resultsDataGridView.Columns[0].Name = "Образец";
            resultsDataGridView.Columns[1].Name = "Ctc";
            resultsDataGridView.Columns[2].Name = "Средний Ctc";
            resultsDataGridView.Columns[3].Name = "Дельта";
            resultsDataGridView.Columns[4].Name = "Результат";
            resultsDataGridView.Columns[5].Name = "Комментарий";
            resultsDataGridView.Columns[6].Name = "Ct";
            resultsDataGridView.Columns[7].Name = "Дельта";
            resultsDataGridView.Columns[8].Name = "Результат";
            resultsDataGridView.Columns[9].Name = "Комментарий";
            resultsDataGridView.Columns[10].Name = "Ct";
            resultsDataGridView.Columns[11].Name = "Дельта";
            resultsDataGridView.Columns[12].Name = "Результат";
            resultsDataGridView.Columns[13].Name = "Комментарий";
            resultsDataGridView.Columns[14].Name = "Ct";
            resultsDataGridView.Columns[15].Name = "Дельта";
            resultsDataGridView.Columns[16].Name = "Результат";
            resultsDataGridView.Columns[17].Name = "Комментарий";
            resultsDataGridView.Columns[18].Name = "Ct";
            resultsDataGridView.Columns[19].Name = "Дельта";
            resultsDataGridView.Columns[20].Name = "Результат";
            resultsDataGridView.Columns[21].Name = "Комментарий";
            resultsDataGridView.Columns[22].Name = "Ct";
            resultsDataGridView.Columns[23].Name = "Дельта";
            resultsDataGridView.Columns[24].Name = "Результат";
            resultsDataGridView.Columns[25].Name = "Комментарий";
            resultsDataGridView.Columns[26].Name = "Ct";
            resultsDataGridView.Columns[27].Name = "Дельта";
            resultsDataGridView.Columns[28].Name = "Результат";
            resultsDataGridView.Columns[29].Name = "Комментарий";
            resultsDataGridView.Columns[30].Name = "Ct";
            resultsDataGridView.Columns[31].Name = "Дельта";
            resultsDataGridView.Columns[32].Name = "Результат";
            resultsDataGridView.Columns[33].Name = "Комментарий";

            foreach (DataGridViewColumn column in resultsDataGridView.Columns)
            {
                column.ReadOnly = true;
            }
            // The last column ticks samples for the conclusion; it stays editable.
            resultsDataGridView.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Печать" });
            // The eight comment columns start hidden. They feed the result tooltips through
            // resultsDGV_CellFormatting.
            resultsDataGridView.Columns[5].Visible = false;
            resultsDataGridView.Columns[9].Visible = false;
            resultsDataGridView.Columns[13].Visible = false;
            resultsDataGridView.Columns[17].Visible = false;
            resultsDataGridView.Columns[21].Visible = false;
            resultsDataGridView.Columns[25].Visible = false;
            resultsDataGridView.Columns[29].Visible = false;
            resultsDataGridView.Columns[33].Visible = false;

            resultsDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            // This is twice the control table's height. resultsDGV_Paint covers the top 23 px with
            // group captions, and the bottom-aligned column names use the lower half.
            resultsDataGridView.ColumnHeadersHeight = 46;
            resultsDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            // One sample string per column, 35 in all including Печать. Each width is the string's
            // width at 10 pt semibold plus 25 px. Hidden columns are sized too, so they show at
            // that width once made visible.
            string[] headerTexts = { "ДНКДНК", "88,88; 88,88;", "Средний Ctc", "Дельта (K)", "Концентрация ДНК не достаточна", "Комментарий", "88,88; 88,88;", "88,88; 88,88;", "Отрицательный", "Комментарий", "88,88; 88,88;", "88,88; 88,88;", "Отрицательный", "Комментарий", "88,88; 88,88;", "88,88; 88,88;", "Отрицательный", "Комментарий", "88,88; 88,88;", "88,88; 88,88;", "Отрицательный", "Комментарий", "88,88; 88,88;", "88,88; 88,88;", "Отрицательный", "Комментарий", "88,88; 88,88;", "88,88; 88,88;", "Отрицательный", "Комментарий", "88,88; 88,88;", "88,88; 88,88;", "Отрицательный", "Комментарий", "Печать" };

            for (int i = 0; i < resultsDataGridView.Columns.Count; i++)
            {
                int columnWidth = TextRenderer.MeasureText(headerTexts[i], new Font(semiboldFont.Families[0], 10)).Width + 25;
                resultsDataGridView.Columns[i].Width = columnWidth;
                resultsDataGridView.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomCenter;
            }
            // tableShort is forced false so collapseResultsTable takes its collapse branch. That
            // method acts only while pcrType is not 0, so the caller has to set pcrType first.
            tableShort = false;
            collapseResultsTable();
        }

        /// <summary>
        /// Shows the validity text and, when results is non-empty, replaces all rows with the given
        /// ones, each a semicolon-separated line. An empty list updates the label but leaves the
        /// old rows in place. Control rows need at least 6 fields and allele rows at least 33,
        /// since field 5, or fields 4 to 32, are read.
        /// </summary>
        public void fillResultsTable(string resultsValidity, List<string> results)
        {
            foreach(string result in results) 
            {
                // Each incoming row is also written to the console.
                Console.WriteLine(result);
            }
            resultsValidityLabel.Text = resultsValidity;
            if (results.Count() > 0)
            {
                resultsDataGridView.Rows.Clear();
                // One style object per outcome is shared by every cell given it: green for
                // success, purple for failure.
                DataGridViewCellStyle successCellStyle = new DataGridViewCellStyle();
                successCellStyle.ForeColor = Color.FromArgb(67, 153, 37);
                DataGridViewCellStyle failureCellStyle = new DataGridViewCellStyle();
                failureCellStyle.ForeColor = Color.FromArgb(148, 50, 135);
                // i tracks the row just added. This holds because the rows were cleared first.
                int i = 0;
                foreach (string result in results)
                {
                    // Splitting on ';' makes each field one cell, in column order.
                    string[] resultRow = result.Split(';');
                    resultsDataGridView.Rows.Add(resultRow);
                    if (Program.pcrType == 0)
                    {
                        // A control-mode row is highlighted yellow when three things hold: the run
                        // is valid, field 5 reads exactly one of the two concentration texts, and
                        // the sample isn't one of the fixed sources.
                        if (resultsValidity.Contains("Данные пригодны.") & (resultRow[5] == "Концентрация ДНК достаточна" || resultRow[5] == "Концентрация ДНК оптимальна") && (resultRow[0] != "ПКО" && resultRow[0] != "ОКО")) resultsDataGridView.Rows[i].DefaultCellStyle.BackColor = Color.FromArgb(255, 244, 191);

                        // For the fixed sources, any "не " or "Не " in the result marks failure
                        // and anything else success. For other samples, "оптимальна" is success,
                        // "не достаточна" is failure, and other text keeps the default colour. So
                        // "Концентрация ДНК достаточна" is highlighted but not coloured.
                        if (resultRow[0] == "ПКО" || resultRow[0] == "ОКО")
                        {
                            if (resultRow[5].Contains("не ") || resultRow[5].Contains("Не ")) resultsDataGridView.Rows[i].Cells[5].Style = failureCellStyle;
                            else resultsDataGridView.Rows[i].Cells[5].Style = successCellStyle;
                        }
                        else
                        {
                            if (resultRow[5].Contains("оптимальна")) resultsDataGridView.Rows[i].Cells[5].Style = successCellStyle;
                            else if (resultRow[5].Contains("не достаточна")) resultsDataGridView.Rows[i].Cells[5].Style = failureCellStyle;
                        }
                    }
                    else {
                        // Allele rows use field 4, the control group's result, for the highlight,
                        // and it must match the text exactly.
                        if (resultsValidity.Contains("Данные пригодны.") & (resultRow[4] == "Концентрация ДНК достаточна") && (resultRow[0] != "ПКО" && resultRow[0] != "ОКО")) resultsDataGridView.Rows[i].DefaultCellStyle.BackColor = Color.FromArgb(255, 244, 191);

                        // Fixed-source rows colour all eight result fields, 4, 8, … 32, by the
                        // same "не " rule.
                        if (resultRow[0] == "ПКО" || resultRow[0] == "ОКО")
                        {
                            if (resultRow[4].Contains("не ") || resultRow[4].Contains("Не ")) resultsDataGridView.Rows[i].Cells[4].Style = failureCellStyle;
                            else resultsDataGridView.Rows[i].Cells[4].Style = successCellStyle;

                            if (resultRow[8].Contains("не ") || resultRow[8].Contains("Не ")) resultsDataGridView.Rows[i].Cells[8].Style = failureCellStyle;
                            else resultsDataGridView.Rows[i].Cells[8].Style = successCellStyle;
                            if (resultRow[12].Contains("не ") || resultRow[12].Contains("Не ")) resultsDataGridView.Rows[i].Cells[12].Style = failureCellStyle;
                            else resultsDataGridView.Rows[i].Cells[12].Style = successCellStyle;
                            if (resultRow[16].Contains("не ") || resultRow[16].Contains("Не ")) resultsDataGridView.Rows[i].Cells[16].Style = failureCellStyle;
                            else resultsDataGridView.Rows[i].Cells[16].Style = successCellStyle;
                            if (resultRow[20].Contains("не ") || resultRow[20].Contains("Не ")) resultsDataGridView.Rows[i].Cells[20].Style = failureCellStyle;
                            else resultsDataGridView.Rows[i].Cells[20].Style = successCellStyle;
                            if (resultRow[24].Contains("не ") || resultRow[24].Contains("Не ")) resultsDataGridView.Rows[i].Cells[24].Style = failureCellStyle;
                            else resultsDataGridView.Rows[i].Cells[24].Style = successCellStyle;
                            if (resultRow[28].Contains("не ") || resultRow[28].Contains("Не ")) resultsDataGridView.Rows[i].Cells[28].Style = failureCellStyle;
                            else resultsDataGridView.Rows[i].Cells[28].Style = successCellStyle;
                            if (resultRow[32].Contains("не ") || resultRow[32].Contains("Не ")) resultsDataGridView.Rows[i].Cells[32].Style = failureCellStyle;
                            else resultsDataGridView.Rows[i].Cells[32].Style = successCellStyle;
                        }
                        else
                        {
                            // For samples, field 4 fails on any "не " or on "Необходимо", and
                            // otherwise succeeds on "ДНК достаточна". The seven group results turn
                            // green for "Положительный" and purple for "Отрицательный".
                            if (resultRow[4].Contains("не ") || resultRow[4].Contains("Необходимо")) resultsDataGridView.Rows[i].Cells[4].Style = failureCellStyle;
                            else if (resultRow[4].Contains("ДНК достаточна")) resultsDataGridView.Rows[i].Cells[4].Style = successCellStyle;
                            if (resultRow[8].Contains("Положительный")) resultsDataGridView.Rows[i].Cells[8].Style = successCellStyle;
                            else if (resultRow[8].Contains("Отрицательный")) resultsDataGridView.Rows[i].Cells[8].Style = failureCellStyle;
                            if (resultRow[12].Contains("Положительный")) resultsDataGridView.Rows[i].Cells[12].Style = successCellStyle;
                            else if (resultRow[12].Contains("Отрицательный")) resultsDataGridView.Rows[i].Cells[12].Style = failureCellStyle;
                            if (resultRow[16].Contains("Положительный")) resultsDataGridView.Rows[i].Cells[16].Style = successCellStyle;
                            else if (resultRow[16].Contains("Отрицательный")) resultsDataGridView.Rows[i].Cells[16].Style = failureCellStyle;
                            if (resultRow[20].Contains("Положительный")) resultsDataGridView.Rows[i].Cells[20].Style = successCellStyle;
                            else if (resultRow[20].Contains("Отрицательный")) resultsDataGridView.Rows[i].Cells[20].Style = failureCellStyle;
                            if (resultRow[24].Contains("Положительный")) resultsDataGridView.Rows[i].Cells[24].Style = successCellStyle;
                            else if (resultRow[24].Contains("Отрицательный")) resultsDataGridView.Rows[i].Cells[24].Style = failureCellStyle;
                            if (resultRow[28].Contains("Положительный")) resultsDataGridView.Rows[i].Cells[28].Style = successCellStyle;
                            else if (resultRow[28].Contains("Отрицательный")) resultsDataGridView.Rows[i].Cells[28].Style = failureCellStyle;
                            if (resultRow[32].Contains("Положительный")) resultsDataGridView.Rows[i].Cells[32].Style = successCellStyle;
                            else if (resultRow[32].Contains("Отрицательный")) resultsDataGridView.Rows[i].Cells[32].Style = failureCellStyle;
                        }
                    }
                    i++;
                }
            }
        }

        /// <summary>
        /// In the allele table, each Результат cell's tooltip is the text of the column right after
        /// it, its hidden comment: column 4 shows 5, column 8 shows 9, and so on. That next cell
        /// must hold a value, as ToString is called on it directly.
        /// </summary>
        private void resultsDGV_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (Program.pcrType !=0)
            {
                if (resultsDataGridView.Columns[e.ColumnIndex].Name.Contains("Результат"))
                {
                    DataGridViewCell cell = resultsDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    cell.ToolTipText = resultsDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex+1].Value.ToString();
                }
            }
        }

        /// <summary>
        /// Highlights a row yellow when its Печать box is ticked and restores the grid's default
        /// back colour when it is unticked. Unticking also removes a yellow highlight set by
        /// fillResultsTable or loadResults. A box never set holds null and is left alone.
        /// </summary>
        private void checkBox_CheckedChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks (row −1) and control mode are excluded, and the column is picked by
            // name.
            if (resultsDataGridView.Columns[e.ColumnIndex].Name.Contains("Печать") && e.RowIndex>-1 && Program.pcrType != 0)
            {
                // Печать is the last column, so Count − 1 finds it.
                DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)resultsDataGridView.Rows[e.RowIndex].Cells[resultsDataGridView.Columns.Count - 1];
                if (cell.Value != null)
                {
                    if (Convert.ToBoolean(cell.Value)) resultsDataGridView.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(255, 244, 191);
                    else resultsDataGridView.Rows[e.RowIndex].DefaultCellStyle.BackColor = resultsDataGridView.DefaultCellStyle.BackColor;
                }
            }
        }

        /// <summary>
        /// A checkbox change in a grid stays uncommitted until the edit ends, so EndEdit here makes
        /// CellValueChanged fire right after the click. The clicked cell is also deselected.
        /// </summary>
        private void resultsDGV_MouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (resultsDataGridView.Columns[e.ColumnIndex].Name.Contains("Печать") && e.RowIndex > -1 && Program.pcrType != 0)
            {
                resultsDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = false;
                resultsDataGridView.EndEdit();
            }
        }

  

        /// <summary>
        /// Captions are drawn from the current column positions, so the whole grid is invalidated
        /// to redraw them after a scroll.
        /// </summary>
        private void resultsDataGridView_Scroll(object sender, ScrollEventArgs e)
        {
            resultsDataGridView.Invalidate();
        }

        private void resultsDGV_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
        }

        /// <summary>
        /// After the grid's own sort, the rows are sorted again with MyComparer on the same column
        /// and a flag. A new column gets 0, and repeats on it alternate 1, 0, 1 through
        /// dataGridViewSorted. The check skips the case where no sorted column index is found.
        /// </summary>
        private void resultsDataGridView_Sorted(object sender, EventArgs e)
        {
            if (resultsDataGridView.Columns.IndexOf(resultsDataGridView.SortedColumn)>=0)
            {
                if (resultsDataGridView.Columns.IndexOf(resultsDataGridView.SortedColumn) != columnLastSorted)
                {
                    columnLastSorted = resultsDataGridView.Columns.IndexOf(resultsDataGridView.SortedColumn);
                    resultsDataGridView.Sort(new MyComparer(columnLastSorted, 0));
                    dataGridViewSorted = 1;
                }
                else {
                    resultsDataGridView.Sort(new MyComparer(columnLastSorted, dataGridViewSorted));
                    dataGridViewSorted = (dataGridViewSorted + 1) % 2;
                }
            }
        }

        /// <summary>
        /// In allele mode, paints a coloured caption over each column group in the top 23 px of the
        /// header. A group's left edge is the X of its first column with a non-zero display X, and
        /// its right edge is the largest right edge among its columns. Hidden or scrolled-off
        /// columns give empty rectangles and add nothing. Subtracting 1 from each width leaves a
        /// 1-px gap between neighbouring captions.
        /// </summary>
        private void resultsDGV_Paint(object sender, PaintEventArgs e)
        {
            if (Program.pcrType!=0)
            {
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;

                int left = 0;
                int right = 0;
                // Columns 1–5 are the control group.
                for (int i = 1; i < 6; i++)
                {
                    Rectangle rect = resultsDataGridView.GetCellDisplayRectangle(i, -1, true);
                    {
                        if (left == 0)
                        {
                            if (rect.X != 0) left = rect.X;
                        }
                        if (rect.X + rect.Width > right)
                            right = rect.X + rect.Width;
                    }

                }
                int width = right - left - 1;
                int columnTextWidth= TextRenderer.MeasureText("Контроль", new Font(semiboldFont.Families[0], 10)).Width;
                // Only the control caption has a minimum width. If its columns are narrower than
                // the word, the caption grows leftward from the right edge: columns spanning 40 px
                // with a 60-px word give width 60 and left = right − 61.
                if (width < columnTextWidth) 
                {
                    width = columnTextWidth;
                    left = right - columnTextWidth - 1;
                }
                    
                // Captions start at y 1 and are 23 px high, the top half of the 46-px allele
                // header.
                Rectangle columnHeaderGroup = new Rectangle(left, 1, width, 23);
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(242, 232, 184)), columnHeaderGroup);
                e.Graphics.DrawString("Контроль", resultsDataGridView.ColumnHeadersDefaultCellStyle.Font,
                    new SolidBrush(resultsDataGridView.ColumnHeadersDefaultCellStyle.ForeColor),
                    columnHeaderGroup, format);

                int left1 = 0;
                int right1 = 0;
                // Columns 6–9 are the G12C group. Each group below repeats this scan over its own
                // four columns with its own colour.
                for (int i = 6; i < 10; i++)
                {
                    Rectangle rect = resultsDataGridView.GetCellDisplayRectangle(i, -1, true);
                    {
                        if (left1 == 0)
                        {
                            if (rect.X != 0) left1 = rect.X;
                        }
                        if (rect.X + rect.Width > right1)
                            right1 = rect.X + rect.Width;
                    }

                }
                // If all four columns are hidden, left and right stay 0 and the rectangle gets a
                // width of −1 at X 0.
                Rectangle columnHeaderGroup1 = new Rectangle(left1, 1, right1 - left1-1, 23);
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(242, 205, 184)), columnHeaderGroup1);
                e.Graphics.DrawString("G12С", resultsDataGridView.ColumnHeadersDefaultCellStyle.Font,
                    new SolidBrush(resultsDataGridView.ColumnHeadersDefaultCellStyle.ForeColor),
                    columnHeaderGroup1, format);


                int left2 = 0;
                int right2 = 0;
                // Columns 10–13, the G12S group.
                for (int i = 10; i < 14; i++)
                {
                    Rectangle rect = resultsDataGridView.GetCellDisplayRectangle(i, -1, true);
                    {
                        if (left2 == 0)
                        {
                            if (rect.X != 0) left2 = rect.X;
                        }
                        if (rect.X + rect.Width > right2)
                            right2 = rect.X + rect.Width;
                    }

                }
                Rectangle columnHeaderGroup2 = new Rectangle(left2, 1, right2 - left2 - 1, 23);
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(197, 196, 242)), columnHeaderGroup2);
                e.Graphics.DrawString("G12S", resultsDataGridView.ColumnHeadersDefaultCellStyle.Font,
                    new SolidBrush(resultsDataGridView.ColumnHeadersDefaultCellStyle.ForeColor),
                    columnHeaderGroup2, format);



                int left3 = 0;
                int right3 = 0;
                // Columns 14–17, the G12R group.
                for (int i = 14; i < 18; i++)
                {
                    Rectangle rect = resultsDataGridView.GetCellDisplayRectangle(i, -1, true);
                    {
                        if (left3 == 0)
                        {
                            if (rect.X != 0) left3 = rect.X;
                        }
                        if (rect.X + rect.Width > right3)
                            right3 = rect.X + rect.Width;
                    }

                }
                Rectangle columnHeaderGroup3 = new Rectangle(left3, 1, right3 - left3 - 1, 23);
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(191, 255, 191)), columnHeaderGroup3);
                e.Graphics.DrawString("G12R", resultsDataGridView.ColumnHeadersDefaultCellStyle.Font,
                    new SolidBrush(resultsDataGridView.ColumnHeadersDefaultCellStyle.ForeColor),
                    columnHeaderGroup3, format);



                int left4 = 0;
                int right4 = 0;
                // Columns 18–21, the G12V group.
                for (int i = 18; i < 22; i++)
                {
                    Rectangle rect = resultsDataGridView.GetCellDisplayRectangle(i, -1, true);
                    {
                        if (left4 == 0)
                        {
                            if (rect.X != 0) left4 = rect.X;
                        }
                        if (rect.X + rect.Width > right4)
                            right4 = rect.X + rect.Width;
                    }

                }
                Rectangle columnHeaderGroup4 = new Rectangle(left4, 1, right4 - left4 - 1, 23);
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(191, 191, 191)), columnHeaderGroup4);
                e.Graphics.DrawString("G12V", resultsDataGridView.ColumnHeadersDefaultCellStyle.Font,
                    new SolidBrush(resultsDataGridView.ColumnHeadersDefaultCellStyle.ForeColor),
                    columnHeaderGroup4, format);



                int left5 = 0;
                int right5 = 0;
                // Columns 22–25, the G12D group.
                for (int i = 22; i < 26; i++)
                {
                    Rectangle rect = resultsDataGridView.GetCellDisplayRectangle(i, -1, true);
                    {
                        if (left5 == 0)
                        {
                            if (rect.X != 0) left5 = rect.X;
                        }
                        if (rect.X + rect.Width > right5)
                            right5 = rect.X + rect.Width;
                    }

                }
                Rectangle columnHeaderGroup5 = new Rectangle(left5, 1, right5 - left5 - 1, 23);
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(255, 191, 255)), columnHeaderGroup5);
                e.Graphics.DrawString("G12D", resultsDataGridView.ColumnHeadersDefaultCellStyle.Font,
                    new SolidBrush(resultsDataGridView.ColumnHeadersDefaultCellStyle.ForeColor),
                    columnHeaderGroup5, format);



                int left6 = 0;
                int right6 = 0;
                // Columns 26–29, the G12A group.
                for (int i = 26; i < 30; i++)
                {
                    Rectangle rect = resultsDataGridView.GetCellDisplayRectangle(i, -1, true);
                    {
                        if (left6 == 0)
                        {
                            if (rect.X != 0) left6 = rect.X;
                        }
                        if (rect.X + rect.Width > right6)
                            right6 = rect.X + rect.Width;
                    }

                }
                Rectangle columnHeaderGroup6 = new Rectangle(left6, 1, right6 - left6 - 1, 23);
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(191, 191, 225)), columnHeaderGroup6);
                e.Graphics.DrawString("G12A", resultsDataGridView.ColumnHeadersDefaultCellStyle.Font,
                    new SolidBrush(resultsDataGridView.ColumnHeadersDefaultCellStyle.ForeColor),
                    columnHeaderGroup6, format);



                int left7 = 0;
                int right7 = 0;
                // Columns 30–33, the G13D group.
                for (int i = 30; i < 34; i++)
                {
                    Rectangle rect = resultsDataGridView.GetCellDisplayRectangle(i, -1, true);
                    {
                        if (left7 == 0)
                        {
                            if (rect.X != 0) left7 = rect.X;
                        }
                        if (rect.X + rect.Width > right7)
                            right7 = rect.X + rect.Width;
                    }

                }
                Rectangle columnHeaderGroup7 = new Rectangle(left7, 1, right7 - left7 - 1, 23);
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(255, 191, 191)), columnHeaderGroup7);
                e.Graphics.DrawString("G13D", resultsDataGridView.ColumnHeadersDefaultCellStyle.Font,
                    new SolidBrush(resultsDataGridView.ColumnHeadersDefaultCellStyle.ForeColor),
                    columnHeaderGroup7, format);
            }
        }

        /// <summary>
        /// Toggles between the collapsed and full allele views.
        /// </summary>
        private void collapseTableButton_Click(object sender, EventArgs e)
        {
            collapseResultsTable();
        }

            /// <summary>
            /// Expands the collapsed table or collapses the full one, in allele mode only.
            /// Expanding shows each group's non-comment columns when the group's flag is set, and
            /// leaves comment columns as they are. Collapsing sets each of columns 1–33 to its mask
            /// entry AND its group flag. Column 0 and Печать are never touched, and the button
            /// images switch to offer the opposite action.
            /// </summary>
            private void collapseResultsTable() 
        {
            if (Program.pcrType!= 0){
                if (tableShort)
                {
                    // Index 5 is the control group's comment column; 9, 13 … 33 are those of the
                    // other groups.
                    for (int i = 1; i < 6; i++)
                    {
                        if(i!=5) 
                        {
                            resultsDataGridView.Columns[i].Visible = resultsVisibleK;
                        }
                    }
                    for (int i = 6; i < 10; i++)
                    {
                        if (i != 9)
                        {
                            resultsDataGridView.Columns[i].Visible = resultsVisible12C;
                        }
                    }
                    for (int i = 10; i < 14; i++)
                    {
                        if (i != 13)
                        {
                            resultsDataGridView.Columns[i].Visible = resultsVisible12S;
                        }
                    }
                    for (int i = 14; i < 18; i++)
                    {
                        if (i != 17)
                        {
                            resultsDataGridView.Columns[i].Visible = resultsVisible12R;
                        }
                    }
                    for (int i = 18; i < 22; i++)
                    {
                        if (i != 21)
                        {
                            resultsDataGridView.Columns[i].Visible = resultsVisible12V;
                        }
                    }
                    for (int i = 22; i < 26; i++)
                    {
                        if (i != 25)
                        {
                            resultsDataGridView.Columns[i].Visible = resultsVisible12D;
                        }
                    }
                    for (int i = 26; i < 30; i++)
                    {
                        if (i != 29)
                        {
                            resultsDataGridView.Columns[i].Visible = resultsVisible12A;
                        }
                    }
                    for (int i = 30; i < 34; i++)
                    {
                        if (i != 33)
                        {
                            resultsDataGridView.Columns[i].Visible = resultsVisible13D;
                        }
                    }
                    tableShort = false;
                    collapseTableButton.BackgroundImage = Properties.Resources.button_min_table;
                    collapseTableButtonSq.BackgroundImage = Properties.Resources.button_min_table_square;
                }
                else
                {
                    // The mask is read by column index 1–33, so the setting needs at least 34
                    // entries, each convertible to bool.
                    var collapseSettings = Properties.Settings.Default.resultsTableSettingsKRAS;
                    for (int i = 1; i < 6; i++)
                    {
                        // The & with the group flag keeps a group hidden by its button hidden when
                        // the table collapses.
                        resultsDataGridView.Columns[i].Visible = Convert.ToBoolean(collapseSettings[i]) & resultsVisibleK;
                    }
                    for (int i = 6; i < 10; i++)
                    {
                        resultsDataGridView.Columns[i].Visible = Convert.ToBoolean(collapseSettings[i]) & resultsVisible12C;
                    }
                    for (int i = 10; i < 14; i++)
                    {
                        resultsDataGridView.Columns[i].Visible = Convert.ToBoolean(collapseSettings[i]) & resultsVisible12S;
                    }
                    for (int i = 14; i < 18; i++)
                    {
                        resultsDataGridView.Columns[i].Visible = Convert.ToBoolean(collapseSettings[i]) & resultsVisible12R;
                    }
                    for (int i = 18; i < 22; i++)
                    {
                        resultsDataGridView.Columns[i].Visible = Convert.ToBoolean(collapseSettings[i]) & resultsVisible12V;
                    }
                    for (int i = 22; i < 26; i++)
                    {
                        resultsDataGridView.Columns[i].Visible = Convert.ToBoolean(collapseSettings[i]) & resultsVisible12D;
                    }
                    for (int i = 26; i < 30; i++)
                    {
                        resultsDataGridView.Columns[i].Visible = Convert.ToBoolean(collapseSettings[i]) & resultsVisible12A;
                    }
                    for (int i = 30; i < 34; i++)
                    {
                        resultsDataGridView.Columns[i].Visible = Convert.ToBoolean(collapseSettings[i]) & resultsVisible13D;
                    }
                    tableShort = true;
                    collapseTableButton.BackgroundImage = Properties.Resources.button_max_table;
                    collapseTableButtonSq.BackgroundImage = Properties.Resources.button_max_table_square;
                }
            }
        }

        /// <summary>
        /// After the settings dialog closes with OK, a collapsed table is collapsed again so the
        /// new mask applies at once. A full table picks up the mask on its next collapse.
        /// </summary>
        private void tableSettingsButton_Click(object sender, EventArgs e)
        {
            resultsTableSettingsForm resultsTableSettingsForm = new resultsTableSettingsForm();
            if (resultsTableSettingsForm.ShowDialog() == DialogResult.OK)
            {
                // Setting tableShort false makes collapseResultsTable take its collapse branch
                // rather than expanding.
                if (tableShort) 
                {
                    tableShort = false;
                    collapseResultsTable();
                }
            }
        }

        /// <summary>
        /// Hides or shows the control group, columns 1–5. Hiding covers all of them, comment
        /// included. Showing follows the settings mask alone in the collapsed view; in the full
        /// view it shows every column but the comment at 5. The flag and the button image record
        /// the new state for collapseResultsTable.
        /// </summary>
        private void resultsKbutton_Click(object sender, EventArgs e)
        {
            if (resultsVisibleK)
            {
                for (int i = 1; i < 6; i++)
                {
                    resultsDataGridView.Columns[i].Visible = false;
                }
                resultsVisibleK = false;
                resultsKbutton.BackgroundImage = Properties.Resources.button_square_K_no;
            }
            else
            {
                // While collapsed, the group returns with only the columns its mask entries allow.
                if (tableShort)
                {
                    var collapseSettings = Properties.Settings.Default.resultsTableSettingsKRAS;
                    for (int i = 1; i < 6; i++)
                    {
                        resultsDataGridView.Columns[i].Visible = Convert.ToBoolean(collapseSettings[i]);
                    }
                }
                else
                {
                    for (int i = 1; i < 6; i++)
                    {
                        if (i != 5)
                        {
                            resultsDataGridView.Columns[i].Visible = true;
                        }
                    }
                }
                resultsVisibleK = true;
                resultsKbutton.BackgroundImage = Properties.Resources.button_square_K_yes;
            }
        }

        /// <summary>
        /// Same toggle for the G12C group, columns 6–9, with its comment at 9.
        /// </summary>
        private void resultsCbutton_Click(object sender, EventArgs e)
        {
            if (resultsVisible12C)
            {
                for (int i = 6; i < 10; i++)
                {
                    resultsDataGridView.Columns[i].Visible = false;
                }
                resultsVisible12C = false;
                resultsCbutton.BackgroundImage = Properties.Resources.button_square_C_no;
            }
            else
            {
                if (tableShort)
                {
                    var collapseSettings = Properties.Settings.Default.resultsTableSettingsKRAS;
                    for (int i = 6; i < 10; i++)
                    {
                        resultsDataGridView.Columns[i].Visible = Convert.ToBoolean(collapseSettings[i]);
                    }
                }
                else
                {
                    for (int i = 6; i < 10; i++)
                    {
                        if (i != 9)
                        {
                            resultsDataGridView.Columns[i].Visible = true;
                        }
                    }
                }
                resultsVisible12C = true;
                resultsCbutton.BackgroundImage = Properties.Resources.button_square_C_yes;
            }
        }

        /// <summary>
        /// Same toggle for the G12S group, columns 10–13, with its comment at 13.
        /// </summary>
        private void resultsSbutton_Click(object sender, EventArgs e)
        {
            if (resultsVisible12S)
            {
                for (int i = 10; i < 14; i++)
                {
                    resultsDataGridView.Columns[i].Visible = false;
                }
                resultsVisible12S = false;
                resultsSbutton.BackgroundImage = Properties.Resources.button_square_S_no;
            }
            else
            {
                if (tableShort)
                {
                    var collapseSettings = Properties.Settings.Default.resultsTableSettingsKRAS;
                    for (int i = 10; i < 14; i++)
                    {
                        resultsDataGridView.Columns[i].Visible = Convert.ToBoolean(collapseSettings[i]);
                    }
                }
                else
                {
                    for (int i = 10; i < 14; i++)
                    {
                        if (i != 13)
                        {
                            resultsDataGridView.Columns[i].Visible = true;
                        }
                    }
                }
                resultsVisible12S = true;
                resultsSbutton.BackgroundImage = Properties.Resources.button_square_S_yes;
            }
        }

        /// <summary>
        /// Same toggle for the G12R group, columns 14–17, with its comment at 17.
        /// </summary>
        private void resultsRButton_Click(object sender, EventArgs e)
        {
            if (resultsVisible12R)
            {
                for (int i = 14; i < 18; i++)
                {
                    resultsDataGridView.Columns[i].Visible = false;
                }
                resultsVisible12R = false;
                resultsRbutton.BackgroundImage = Properties.Resources.button_square_R_no;
            }
            else
            {
                if (tableShort)
                {
                    var collapseSettings = Properties.Settings.Default.resultsTableSettingsKRAS;
                    for (int i = 14; i < 18; i++)
                    {
                        resultsDataGridView.Columns[i].Visible = Convert.ToBoolean(collapseSettings[i]);
                    }
                }
                else
                {
                    for (int i = 14; i < 18; i++)
                    {
                        if (i != 17)
                        {
                            resultsDataGridView.Columns[i].Visible = true;
                        }
                    }
                }
                resultsVisible12R = true;
                resultsRbutton.BackgroundImage = Properties.Resources.button_square_R_yes;
            }
        }

        /// <summary>
        /// Same toggle for the G12V group, columns 18–21, with its comment at 21.
        /// </summary>
        private void resultsVButton_Click(object sender, EventArgs e)
        {
            if (resultsVisible12V)
            {
                for (int i = 18; i < 22; i++)
                {
                    resultsDataGridView.Columns[i].Visible = false;
                }
                resultsVisible12V = false;
                resultsVbutton.BackgroundImage = Properties.Resources.button_square_V_no;
            }
            else
            {
                if (tableShort)
                {
                    var collapseSettings = Properties.Settings.Default.resultsTableSettingsKRAS;
                    for (int i = 18; i < 22; i++)
                    {
                        resultsDataGridView.Columns[i].Visible = Convert.ToBoolean(collapseSettings[i]);
                    }
                }
                else
                {
                    for (int i = 18; i < 22; i++)
                    {
                        if (i != 21)
                        {
                            resultsDataGridView.Columns[i].Visible = true;
                        }
                    }
                }
                resultsVisible12V = true;
                resultsVbutton.BackgroundImage = Properties.Resources.button_square_V_yes;
            }
        }

        /// <summary>
        /// Same toggle for the G12D group, columns 22–25, with its comment at 25.
        /// </summary>
        private void resultsDButton_Click(object sender, EventArgs e)
        {
            if (resultsVisible12D)
            {
                for (int i = 22; i < 26; i++)
                {
                    resultsDataGridView.Columns[i].Visible = false;
                }
                resultsVisible12D = false;
                resultsDbutton.BackgroundImage = Properties.Resources.button_square_D_no;
            }
            else
            {
                if (tableShort)
                {
                    var collapseSettings = Properties.Settings.Default.resultsTableSettingsKRAS;
                    for (int i = 22; i < 26; i++)
                    {
                        resultsDataGridView.Columns[i].Visible = Convert.ToBoolean(collapseSettings[i]);
                    }
                }
                else
                {
                    for (int i = 22; i < 26; i++)
                    {
                        if (i != 25)
                        {
                            resultsDataGridView.Columns[i].Visible = true;
                        }
                    }
                }
                resultsVisible12D = true;
                resultsDbutton.BackgroundImage = Properties.Resources.button_square_D_yes;
            }
        }

        /// <summary>
        /// Same toggle for the G12A group, columns 26–29, with its comment at 29.
        /// </summary>
        private void resultsAButton_Click(object sender, EventArgs e)
        {
            if (resultsVisible12A)
            {
                for (int i = 26; i < 30; i++)
                {
                    resultsDataGridView.Columns[i].Visible = false;
                }
                resultsVisible12A = false;
                resultsAbutton.BackgroundImage = Properties.Resources.button_square_A_no;
            }
            else
            {
                if (tableShort)
                {
                    var collapseSettings = Properties.Settings.Default.resultsTableSettingsKRAS;
                    for (int i = 26; i < 30; i++)
                    {
                        resultsDataGridView.Columns[i].Visible = Convert.ToBoolean(collapseSettings[i]);
                    }
                }
                else
                {
                    for (int i = 26; i < 30; i++)
                    {
                        if (i != 29)
                        {
                            resultsDataGridView.Columns[i].Visible = true;
                        }
                    }
                }
                resultsVisible12A = true;
                resultsAbutton.BackgroundImage = Properties.Resources.button_square_A_yes;
            }
        }

        /// <summary>
        /// Same toggle for the G13D group, columns 30–33, with its comment at 33.
        /// </summary>
        private void results13DButton_Click(object sender, EventArgs e)
        {
            if (resultsVisible13D)
            {
                for (int i = 30; i < 34; i++)
                {
                    resultsDataGridView.Columns[i].Visible = false;
                }
                resultsVisible13D = false;
                results13Dbutton.BackgroundImage = Properties.Resources.button_square_D_no;
            }
            else
            {
                if (tableShort)
                {
                    var collapseSettings = Properties.Settings.Default.resultsTableSettingsKRAS;
                    for (int i = 30; i < 34; i++)
                    {
                        resultsDataGridView.Columns[i].Visible = Convert.ToBoolean(collapseSettings[i]);
                    }
                }
                else
                {
                    for (int i = 30; i < 34; i++)
                    {
                        if (i != 33)
                        {
                            resultsDataGridView.Columns[i].Visible = true;
                        }
                    }
                }
                resultsVisible13D = true;
                results13Dbutton.BackgroundImage = Properties.Resources.button_square_D_yes;
            }
        }

        /// <summary>
        /// Opening the conclusion form is left to Program.
        /// </summary>
        private void createPDFButton_Click(object sender, EventArgs e)
        {
            Program.openConclusionForm();
        }

        /// <summary>
        /// Runs only on the control table, which has six columns. Rows whose result is exactly
        /// "Необходимо развести образец" and whose column 4 parses as an invariant number are
        /// passed to the calculator dialog as [sample, dilution, delta]. The dialog opens even when
        /// no row qualified. Every row's column 5 must hold a value, since Equals is called on it.
        /// </summary>
        private void calculateSolutionButton_Click(object sender, EventArgs e)
        {
            if (resultsDataGridView.Columns.Count == 6)
            {
                List<List<string>> solutionsData = new List<List<string>>();
                foreach (DataGridViewRow row in resultsDataGridView.Rows)
                {
                    if (row.Cells[5].Value.Equals("Необходимо развести образец"))
                    {
                        float testSolutionRatio;
                        // The parsed value is only a check; the text itself is passed on.
                        if (float.TryParse(row.Cells[4].Value.ToString(), NumberStyles.Number, NumberFormatInfo.InvariantInfo, out testSolutionRatio))
                        {
                            List<string> sources = new List<string> { row.Cells[0].Value.ToString(), row.Cells[1].Value.ToString(), row.Cells[4].Value.ToString() };
                            solutionsData.Add(sources);
                        }
                    }
                }
                SolutionCalcForm solutionCalcForm = new SolutionCalcForm(solutionsData);
                solutionCalcForm.ShowDialog();
            }
        }

        /// <summary>
        /// Writes the validity text on the first line, then one line per row with each cell's value
        /// followed by ';'. A six-cell control row therefore ends with ';' and splits back into 7
        /// fields. An allele row's checkbox is written in field 34 as "True" or "False", or left
        /// empty if never set.
        /// </summary>
        private void saveResultsButton_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // Control results use .rsc in SavedResultsControl and allele results use .rsa in
            // SavedResultsAllele, the same pairs the load dialogs use.
            if (Program.pcrType == 0)
            {
                saveFileDialog.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + "SavedResultsControl\\";
                saveFileDialog.Filter = "Результаты исследования, .rsc |*.rsc";
            }
            else 
            {
                saveFileDialog.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + "SavedResultsAllele\\";
                saveFileDialog.Filter = "Результаты исследования, .rsa |*.rsa";
            }

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string path = saveFileDialog.FileName;
                // The using block closes the file even if writing a row throws.
                using (StreamWriter outputFile = new StreamWriter(path))
                {
                    outputFile.WriteLine(resultsValidityLabel.Text);
                    foreach (DataGridViewRow row in resultsDataGridView.Rows)
                    {
                        string line = "";
                        // Convert.ToString turns a null value into an empty string, so empty cells
                        // still keep their field.
                        for (int i = 0; i < row.Cells.Count; i++) line += Convert.ToString(row.Cells[i].Value) + ";";
                        outputFile.WriteLine(line);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the table with a saved file.
        /// </summary>
        private void loadResultsButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            if (Program.pcrType == 0)
            {
                openFileDialog.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + "SavedResultsControl\\";
                openFileDialog.Filter = "Результаты исследования, .rsc |*.rsc";
            }
            else 
            {
                openFileDialog.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + "SavedResultsAllele\\";
                openFileDialog.Filter = "Результаты исследования, .rsa |*.rsa";
            }

            openFileDialog.Multiselect = false;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Clearing first makes loadResults start at row 0.
                resultsDataGridView.Rows.Clear();
                loadResults(openFileDialog.FileNames.FirstOrDefault());
            }
        }

        /// <summary>
        /// Appends a saved file's rows to those already shown. The validity label still takes the
        /// new file's first line.
        /// </summary>
        private void addResultsButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            if (Program.pcrType == 0)
            {
                openFileDialog.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + "SavedResultsControl\\";
                openFileDialog.Filter = "Результаты исследования, .rsc |*.rsc";
            }
            else 
            {
                openFileDialog.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + "SavedResultsAllele\\";
                openFileDialog.Filter = "Результаты исследования, .rsa |*.rsa";
            }

            openFileDialog.Multiselect = false;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                loadResults(openFileDialog.FileNames.FirstOrDefault());
            }
        }

        /// <summary>
        /// Reads a saved results file into the table after any rows already there. The first line
        /// replaces the validity text. Each later line is split on ';', added, and coloured by the
        /// same rules as fillResultsTable. Reading stops at the end of the file or at an "End of
        /// results" line.
        /// </summary>
        public void loadResults(string filePath)
        {
            using (StreamReader sr = new StreamReader(filePath)) 
            {
                // New rows start after the existing ones, and rowIndex follows each added row.
                int rowIndex = resultsDataGridView.Rows.Count;
                DataGridViewCellStyle successCellStyle = new DataGridViewCellStyle();
                successCellStyle.ForeColor = Color.FromArgb(67, 153, 37);
                DataGridViewCellStyle failureCellStyle = new DataGridViewCellStyle();
                failureCellStyle.ForeColor = Color.FromArgb(148, 50, 135);
                // The first line is taken as the validity text, whatever it holds.
                resultsValidityLabel.Text = sr.ReadLine();
                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine();
                    // A .ccl file goes on after its rows; loadConclusion reads the rest.
                    if (line == "End of results") break;
                    // Field indices match the table columns, as in fillResultsTable.
                    string[] resultRow = line.Split(';');
                    // The allele tick is not taken as text: it is set from field 34, which reads
                    // "True" or "true" when ticked.
                    resultsDataGridView.Rows.Add(resultRow.Take(34).ToArray());
                    // A ticked box is set after its row is added. Setting the value raises
                    // CellValueChanged, which highlights the row.
                    if (Program.pcrType != 0 && resultRow.Length > 34 && resultRow[34].ToLower() == "true") resultsDataGridView.Rows[rowIndex].Cells["Печать"].Value = true;
                    if (Program.pcrType == 0)
                    {
                        // Same highlight rule as in fillResultsTable, checked against the label
                        // text just read.
                        if (resultsValidityLabel.Text.Contains("Данные пригодны.") & (resultRow[5] == "Концентрация ДНК достаточна" || resultRow[5] == "Концентрация ДНК оптимальна") && (resultRow[0] != "ПКО" && resultRow[0] != "ОКО")) resultsDataGridView.Rows[rowIndex].DefaultCellStyle.BackColor = Color.FromArgb(255, 244, 191);
                        if (resultRow[0] == "ПКО" || resultRow[0] == "ОКО")
                        {
                            if (resultRow[5].Contains("не ") || resultRow[5].Contains("Не ")) resultsDataGridView.Rows[rowIndex].Cells[5].Style = failureCellStyle;
                            else resultsDataGridView.Rows[rowIndex].Cells[5].Style = successCellStyle;
                        }
                        else
                        {
                            if (resultRow[5].Contains("оптимальна")) resultsDataGridView.Rows[rowIndex].Cells[5].Style = successCellStyle;
                            else if (resultRow[5].Contains("не достаточна")) resultsDataGridView.Rows[rowIndex].Cells[5].Style = failureCellStyle;
                        }
                    }
                    else 
                    {
                        if (resultsValidityLabel.Text.Contains("Данные пригодны.") & (resultRow[4] == "Концентрация ДНК достаточна") && (resultRow[0] != "ПКО" && resultRow[0] != "ОКО")) resultsDataGridView.Rows[rowIndex].DefaultCellStyle.BackColor = Color.FromArgb(255, 244, 191);
                        if (resultRow[0] == "ПКО" || resultRow[0] == "ОКО")
                        {
                            if (resultRow[4].Contains("не ") || resultRow[4].Contains("Не ")) resultsDataGridView.Rows[rowIndex].Cells[4].Style = failureCellStyle;
                            else resultsDataGridView.Rows[rowIndex].Cells[4].Style = successCellStyle;
                            if (resultRow[8].Contains("не ") || resultRow[8].Contains("Не ")) resultsDataGridView.Rows[rowIndex].Cells[8].Style = failureCellStyle;
                            else resultsDataGridView.Rows[rowIndex].Cells[8].Style = successCellStyle;
                            if (resultRow[12].Contains("не ") || resultRow[12].Contains("Не ")) resultsDataGridView.Rows[rowIndex].Cells[12].Style = failureCellStyle;
                            else resultsDataGridView.Rows[rowIndex].Cells[12].Style = successCellStyle;
                            if (resultRow[16].Contains("не ") || resultRow[16].Contains("Не ")) resultsDataGridView.Rows[rowIndex].Cells[16].Style = failureCellStyle;
                            else resultsDataGridView.Rows[rowIndex].Cells[16].Style = successCellStyle;
                            if (resultRow[20].Contains("не ") || resultRow[20].Contains("Не ")) resultsDataGridView.Rows[rowIndex].Cells[20].Style = failureCellStyle;
                            else resultsDataGridView.Rows[rowIndex].Cells[20].Style = successCellStyle;
                            if (resultRow[24].Contains("не ") || resultRow[24].Contains("Не ")) resultsDataGridView.Rows[rowIndex].Cells[24].Style = failureCellStyle;
                            else resultsDataGridView.Rows[rowIndex].Cells[24].Style = successCellStyle;
                            if (resultRow[28].Contains("не ") || resultRow[28].Contains("Не ")) resultsDataGridView.Rows[rowIndex].Cells[28].Style = failureCellStyle;
                            else resultsDataGridView.Rows[rowIndex].Cells[28].Style = successCellStyle;
                            if (resultRow[32].Contains("не ") || resultRow[32].Contains("Не ")) resultsDataGridView.Rows[rowIndex].Cells[32].Style = failureCellStyle;
                            else resultsDataGridView.Rows[rowIndex].Cells[32].Style = successCellStyle;
                        }
                        else
                        {
                            // Here field 4 fails on "не достаточна" or "Необходимо" and succeeds
                            // on "ДНК достаточна". Group results follow the Положительный /
                            // Отрицательный rule.
                            if (resultRow[4].Contains("не достаточна") || resultRow[4].Contains("Необходимо")) resultsDataGridView.Rows[rowIndex].Cells[4].Style = failureCellStyle;
                            else if (resultRow[4].Contains("ДНК достаточна")) resultsDataGridView.Rows[rowIndex].Cells[4].Style = successCellStyle;
                            if (resultRow[8].Contains("Положительный")) resultsDataGridView.Rows[rowIndex].Cells[8].Style = successCellStyle;
                            else if (resultRow[8].Contains("Отрицательный")) resultsDataGridView.Rows[rowIndex].Cells[8].Style = failureCellStyle;
                            if (resultRow[12].Contains("Положительный")) resultsDataGridView.Rows[rowIndex].Cells[12].Style = successCellStyle;
                            else if (resultRow[12].Contains("Отрицательный")) resultsDataGridView.Rows[rowIndex].Cells[12].Style = failureCellStyle;
                            if (resultRow[16].Contains("Положительный")) resultsDataGridView.Rows[rowIndex].Cells[16].Style = successCellStyle;
                            else if (resultRow[16].Contains("Отрицательный")) resultsDataGridView.Rows[rowIndex].Cells[16].Style = failureCellStyle;
                            if (resultRow[20].Contains("Положительный")) resultsDataGridView.Rows[rowIndex].Cells[20].Style = successCellStyle;
                            else if (resultRow[20].Contains("Отрицательный")) resultsDataGridView.Rows[rowIndex].Cells[20].Style = failureCellStyle;
                            if (resultRow[24].Contains("Положительный")) resultsDataGridView.Rows[rowIndex].Cells[24].Style = successCellStyle;
                            else if (resultRow[24].Contains("Отрицательный")) resultsDataGridView.Rows[rowIndex].Cells[24].Style = failureCellStyle;
                            if (resultRow[28].Contains("Положительный")) resultsDataGridView.Rows[rowIndex].Cells[28].Style = successCellStyle;
                            else if (resultRow[28].Contains("Отрицательный")) resultsDataGridView.Rows[rowIndex].Cells[28].Style = failureCellStyle;
                            if (resultRow[32].Contains("Положительный")) resultsDataGridView.Rows[rowIndex].Cells[32].Style = successCellStyle;
                            else if (resultRow[32].Contains("Отрицательный")) resultsDataGridView.Rows[rowIndex].Cells[32].Style = failureCellStyle;
                        }
                    }
                    rowIndex++;
                }
            }
        }

        /// <summary>
        /// Toggles panel3 between a 202-px strip at the bottom and a panel filling the form from y
        /// 45 down to 40 px above the bottom edge. For an 800-px form, the full panel is 715 px
        /// high at y 45, and the strip sits at y 800 − 202 − 40 = 558. Only an exact height of 202
        /// counts as the strip.
        /// </summary>
        private void minimizeButton_Click(object sender, EventArgs e)
        {
            if (panel3.Size.Height == 202)
            {
                minimizeButton.BackgroundImage = Properties.Resources.button_down;
                panel3.Location = new Point(0, 45);
                panel3.Size = new Size(panel3.Size.Width, this.Size.Height-45-40);
                // Anchoring to all four sides makes the full panel stretch with the form. The
                // strip is anchored to the bottom only, so it keeps its height.
                panel3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            }
            else 
            {
                minimizeButton.BackgroundImage = Properties.Resources.button_up;
                panel3.Location = new Point(0, this.Size.Height-202-40);
                panel3.Size = new Size(panel3.Size.Width, 202);
                panel3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            }
        }

        /// <summary>
        /// Exports a PDF summary of every sample row except the fixed sources: the sample name and
        /// the seven group results from columns 8, 12 … 32. Those columns exist only in the allele
        /// table, and each must hold a value.
        /// </summary>
        private void printSummary_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Документы PDF |*.pdf";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                SummaryPrinter summaryPrinter = new SummaryPrinter();
                List<List<string>> results = new List<List<string>>();
                foreach (DataGridViewRow row in resultsDataGridView.Rows)
                {
                    // Fixed sources are left out of the summary.
                    if (row.Cells[0].Value.ToString() != "ПКО" && row.Cells[0].Value.ToString() != "ОКО")
                    {
                        List<string> result = new List<string>
                        {
                            row.Cells[0].Value.ToString(),
                            row.Cells[8].Value.ToString(),
                            row.Cells[12].Value.ToString(),
                            row.Cells[16].Value.ToString(),
                            row.Cells[20].Value.ToString(),
                            row.Cells[24].Value.ToString(),
                            row.Cells[28].Value.ToString(),
                            row.Cells[32].Value.ToString()
                        };
                        results.Add(result);
                    }
                }
                // Writing the PDF is done by SummaryPrinter.
                summaryPrinter.printSummary(results, saveFileDialog.FileName);
            }
        }

            /// <summary>
            /// Accepts dropped files only if every one ends in ".csv" or ".xml"; a single other
            /// file rejects them all. The comparison is case-sensitive, so "RUN.CSV" is refused.
            /// Each accepted file goes to setPlatePath in turn.
            /// </summary>
            private void plateLayoutDataGridView_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            foreach (string file in files)
            {
                // Path.GetExtension includes the dot, hence ".csv" and ".xml".
                if (Path.GetExtension(file) != ".csv" && Path.GetExtension(file) != ".xml")
                {
                    outputError("Файлы должны быть в формате .csv (для BioRad) или .xml (lля ДНК-Технологии)");
                    return;
                }
            }
            foreach (string file in files)
            {
                // Unlike dropPanel_DragDrop, a drop on the grid leaves the drop panel as it is.
                setPlatePath(file);
            }
        }


        /// <summary>
        /// Allows a copy drop only for file lists. Other data keeps the default None effect and
        /// can't be dropped.
        /// </summary>
        private void plateLayoutDataGridView_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        private void plateLayoutDataGridView_DragLeave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// First resets the look set in dropPanel_DragEnter, so the panel returns to normal even
        /// when the files are refused. The files are checked as on the grid, and the panel is
        /// hidden only once they pass.
        /// </summary>
        private void dropPanel_DragDrop(object sender, DragEventArgs e)
        {
            dropHereLabel.Text = "Перетащите файлы сюда";
            dropPanel.BackColor = Color.White;
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            foreach (string file in files)
            {
                if (Path.GetExtension(file) != ".csv" && Path.GetExtension(file) != ".xml")
                {
                    outputError("Файлы должны быть в формате .csv (для BioRad) или .xml (lля ДНК-Технологии)");
                    return;
                }
            }
            dropPanel.Hide();
            foreach (string file in files)
            {
                setPlatePath(file);
            }
        }


        /// <summary>
        /// Turns the panel grey and changes the hint while files are dragged over it.
        /// dropPanel_DragLeave and dropPanel_DragDrop put both back.
        /// </summary>
        private void dropPanel_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
                dropHereLabel.Text = "Отпустите кнопку мыши";
                dropPanel.BackColor = Color.Gray;
            }
        }

        /// <summary>
        /// Restores the hint text and white background when the drag leaves without a drop.
        /// </summary>
        private void dropPanel_DragLeave(object sender, EventArgs e)
        {
            dropHereLabel.Text = "Перетащите файлы сюда";
            dropPanel.BackColor = Color.White;
        }
    }
}
