using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace VelveMex
{
    /// <summary>
    /// The quality-control limits that Program.processPlates reads: QCroxK, QCfamK and one QCfamAC
    /// limit per mutation. Only the save button stores them, and only when every box holds a
    /// number; closing the window stores nothing.
    /// </summary>
    public partial class ParametersForm : Form
    {
        private static FormFontCollection normalFont = new FormFontCollection();
        private static FormFontCollection semiboldFont = new FormFontCollection();
        private Dictionary<string, TextBox> mutationBoxes;

        public ParametersForm()
        {
            InitializeComponent();

            // Same codes and order as allMutations in Program.processPlates.
            mutationBoxes = new Dictionary<string, TextBox> { { "G12C", g12cTB }, { "G12S", g12sTB }, { "G12R", g12rTB }, { "G12V", g12vTB }, { "G12D", g12dTB }, { "G12A", g12aTB }, { "G13D", g13dTB } };
            roxKTB.Text = Program.QCroxK.ToString();
            famKTB.Text = Program.QCfamK.ToString();
            // A mutation without its own limit yet starts at the ПКО;К limit.
            foreach (var box in mutationBoxes)
                box.Value.Text = (Program.QCfamAC.ContainsKey(box.Key) ? Program.QCfamAC[box.Key] : Program.QCfamK).ToString();

            normalFont.AddFontFile(AppDomain.CurrentDomain.BaseDirectory + "\\Resources\\SourceSansPro-Regular.ttf");
            semiboldFont.AddFontFile(AppDomain.CurrentDomain.BaseDirectory + "\\Resources\\SourceSansPro-SemiBold.ttf");
            foreach (Control control in Controls) control.Font = new Font(normalFont.Families[0], 10f);
            label1.Font = new Font(semiboldFont.Families[0], 10f);
        }

        /// <summary>
        /// Reads all nine boxes first, so a box without a number leaves every limit as it was.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            float roxK, famK, limit;
            Dictionary<string, float> famAC = new Dictionary<string, float>();
            bool allNumbers = readLimit(roxKTB, out roxK) & readLimit(famKTB, out famK);
            foreach (var box in mutationBoxes)
            {
                allNumbers &= readLimit(box.Value, out limit);
                famAC[box.Key] = limit;
            }
            if (!allNumbers)
            {
                MessageBox.Show("Неверный формат! Введите в каждое поле число, например 20 или 20,5");
                return;
            }
            Program.QCroxK = roxK;
            Program.QCfamK = famK;
            Program.QCfamAC = famAC;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Accepts a decimal written with a dot or a comma.
        /// </summary>
        private static bool readLimit(TextBox box, out float limit)
        {
            return float.TryParse(box.Text.Replace(',', '.'), NumberStyles.Number, NumberFormatInfo.InvariantInfo, out limit);
        }
    }
}
