using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace VelveMex
{
    public partial class ConclusionForm : Form
    {
        private static FormFontCollection normalFont = new FormFontCollection();
        private static FormFontCollection semiboldFont = new FormFontCollection();
        /// <summary>
        /// Path of the .ccl file saveConclusion writes, set by the print button.
        /// </summary>
        public string cclPath = "";
        public string compLogoPath = "";
        /// <summary>
        /// The samples being edited, keyed by name; each value is the nine-field record of
        /// Program.openConclusionForm. sampleFields[i] edits field i of the selected sample.
        /// </summary>
        private SortedDictionary<string, List<string>> samples = new SortedDictionary<string, List<string>>();
        private Control[] sampleFields;

        /// <summary>
        /// Saved form fields, if any, are loaded first; then the samples, the first one selected.
        /// </summary>
        public ConclusionForm(SortedDictionary<string, List<string>> patients, List<string> conclusionSave)
        {
            InitializeComponent();
            normalFont.AddFontFile(AppDomain.CurrentDomain.BaseDirectory + "\\Resources\\SourceSansPro-Regular.ttf");
            semiboldFont.AddFontFile(AppDomain.CurrentDomain.BaseDirectory + "\\Resources\\SourceSansPro-SemiBold.ttf");
            // Child controls inherit the form's font; only the panel titles differ.
            Font = new Font(normalFont.Families[0], 9);
            compLabel.Font = new Font(semiboldFont.Families[0], 10);
            docLabel.Font = new Font(semiboldFont.Families[0], 10);
            patLabel.Font = new Font(semiboldFont.Families[0], 10);

            sampleFields = new Control[] { nameTB, birthDTP, sexTB, diagnosisTB, materialTB, materialDateTB, sampleKindTB, sampleNumberTB, resultTB };
            updateSavedPatients();
            if (conclusionSave.Count > 0) loadData(conclusionSave);
            loadSamples(patients);
        }

        public SortedDictionary<string, List<string>> returnSamplesDict()
        {
            return samples;
        }

        /// <summary>
        /// Lists the stored patient ids; item i belongs to PatientsData[i].
        /// </summary>
        public void updateSavedPatients()
        {
            savedPatientsCB.Items.Clear();
            foreach (string id in Properties.Settings.Default.PatientsIDs) savedPatientsCB.Items.Add(id);
        }

        /// <summary>
        /// Fills the form from the 21 positions of Program.saveConclusionForm. Position 6 is the
        /// logo's file name in the program's Resources folder, 7 the date as d.MM.yyyy.
        /// </summary>
        public void loadData(List<string> data)
        {
            TextBox[] boxes = { companyNameTB, companyAdressTB, companyTelTB, companyMailTB, companySiteTB, companyLicenceTB, null, null, LPUTB, equipmentTB, testSystemTB, doc1NameTB, doc1PosTB1, doc1PosTB2, doc2NameTB, doc2PosTB1, doc2PosTB2, doc3NameTB, doc3PosTB1, doc3PosTB2, disclaimerTB };
            for (int i = 0; i < boxes.Length; i++)
            {
                if (boxes[i] != null) boxes[i].Text = data[i];
            }
            compLogoPath = data[6] == "" ? "" : AppDomain.CurrentDomain.BaseDirectory + @"\Resources\" + data[6];
            logoLabel.Text = data[6];
            todayDTP.Value = DateTime.ParseExact(data[7], "d.MM.yyyy", CultureInfo.InvariantCulture);
        }

        public void loadSamples(SortedDictionary<string, List<string>> samplesDict)
        {
            samplesLB.Items.Clear();
            samples = new SortedDictionary<string, List<string>>(samplesDict);
            samplesLB.Items.AddRange(samples.Keys.ToArray());
            if (samplesLB.Items.Count > 0) samplesLB.SelectedIndex = 0;
        }

        private void samplesLB_SelectedIndexChanged(object sender, EventArgs e)
        {
            showSample();
        }

        /// <summary>
        /// Shows the selected sample's fields. The record then takes the date of birth the picker
        /// shows, so savePatients always finds its last four digits.
        /// </summary>
        private void showSample()
        {
            if (samplesLB.SelectedItem != null)
            {
                List<string> fields = samples[samplesLB.SelectedItem.ToString()];
                DateTime birth;
                if (DateTime.TryParseExact(fields[1], "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out birth)) birthDTP.Value = birth;
                fields[1] = birthDTP.Value.ToString("dd.MM.yyyy");
                for (int i = 0; i < sampleFields.Length; i++)
                {
                    if (i != 1) sampleFields[i].Text = fields[i];
                }
            }
        }

        /// <summary>
        /// Writes the changed field into the selected sample's record.
        /// </summary>
        private void sampleField_Changed(object sender, EventArgs e)
        {
            if (samplesLB.SelectedItem != null)
            {
                samples[samplesLB.SelectedItem.ToString()][Array.IndexOf(sampleFields, sender)] = sender == birthDTP ? birthDTP.Value.ToString("dd.MM.yyyy") : ((Control)sender).Text;
            }
        }

        /// <summary>
        /// Copies the chosen stored patient's own fields (name, date of birth, sex, diagnosis) into
        /// the selected sample; the sample's material and result stay.
        /// </summary>
        private void fillPatientButton_Click(object sender, EventArgs e)
        {
            if (samplesLB.SelectedItem != null && savedPatientsCB.SelectedIndex >= 0)
            {
                string[] data = Properties.Settings.Default.PatientsData[savedPatientsCB.SelectedIndex].Split('|');
                for (int i = 0; i < 4; i++) samples[samplesLB.SelectedItem.ToString()][i] = data[i];
                showSample();
            }
        }

        private void logoButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Изображения|*.png; *.jpg; *.jpeg";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                compLogoPath = openFileDialog.FileName;
                logoLabel.Text = Path.GetFileName(compLogoPath);
            }
        }

        /// <summary>
        /// The .ccl, when asked for, is written beside the PDF under the same name.
        /// </summary>
        private void printButton_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Документы PDF |*.pdf";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (saveCclCB.Checked) cclPath = Path.ChangeExtension(saveFileDialog.FileName, ".ccl");
                Program.printPDF(saveFileDialog.FileName);
            }
        }

        private void loadButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Заключения, .ccl |*.ccl";
            openFileDialog.Multiselect = false;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                Program.loadConclusion(openFileDialog.FileName);
            }
        }
    }
}
