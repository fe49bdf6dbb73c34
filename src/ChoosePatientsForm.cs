/*
 * Shows one ticked checkbox per key of the given sample dictionary, stacked in the scrolling panel
 * in sorted key order, and closes with OK from its button; checkBoxList keeps the boxes in that
 * same order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VelveMex
{
    public partial class ChoosePatientsForm : Form
    {
        private static FormFontCollection normalFont = new FormFontCollection();
        /// <summary>
        /// One box per sample, its text the sample key, all ticked at first.
        /// </summary>
        public List<CheckBox> checkBoxList = new List<CheckBox>();

        public ChoosePatientsForm(SortedDictionary<string, List<string>> patients)
        {
            InitializeComponent();
            normalFont.AddFontFile(AppDomain.CurrentDomain.BaseDirectory + "\\Resources\\SourceSansPro-Regular.ttf");
            Font = new Font(normalFont.Families[0], 10);
            foreach (string patient in patients.Keys)
            {
                // Boxes sit 25 pixels apart, placed by how many came before: the third box goes at
                // y = 3 + 25 × 2 = 53.
                CheckBox checkBox = new CheckBox { Text = patient, Checked = true, AutoSize = true, Location = new Point(3, 3 + 25 * checkBoxList.Count) };
                checkBoxList.Add(checkBox);
                patientsPanel.Controls.Add(checkBox);
            }
            // Clicking OK then closes the dialog with DialogResult.OK.
            okButton.DialogResult = DialogResult.OK;
        }
    }
}
