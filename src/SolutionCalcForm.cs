using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace VelveMex
{
    public partial class SolutionCalcForm : Form
    {
        private static FormFontCollection normalFont = new FormFontCollection();
        private static FormFontCollection semiboldFont = new FormFontCollection();

        /// <summary>
        /// Each entry is [sample, current dilution, Ctc-Ct(ПКО)]. The sample's DNA is 2^(-ΔCt)
        /// times too concentrated, so the new dilution is the current one times 2^ΔCt, shown as
        /// 1/N: 1/5 with ΔCt -6.0 gives 1/320.
        /// </summary>
        public SolutionCalcForm(List<List<string>> solutionsData)
        {
            InitializeComponent();

            normalFont.AddFontFile(AppDomain.CurrentDomain.BaseDirectory + "\\Resources\\SourceSansPro-Regular.ttf");
            semiboldFont.AddFontFile(AppDomain.CurrentDomain.BaseDirectory + "\\Resources\\SourceSansPro-SemiBold.ttf");
            solutionsDataGridView.DefaultCellStyle.Font = new Font(normalFont.Families[0], 10);
            solutionsDataGridView.ColumnHeadersDefaultCellStyle.Font = new Font(semiboldFont.Families[0], 10);

            foreach (List<string> solution in solutionsData)
            {
                // The ΔCt is written in the current culture ("-6.0" or "-6,0"), so the comma is
                // read as the decimal point.
                double deltaCt = double.Parse(solution[2].Replace(',', '.'), NumberFormatInfo.InvariantInfo);
                double newDilution = parseDilution(solution[1]) * Math.Pow(2, deltaCt);
                solutionsDataGridView.Rows.Add(solution[0], solution[1], solution[2], "1/" + Math.Round(1 / newDilution).ToString());
            }
        }

        /// <summary>
        /// Reads the forms Form1.addAnotherSolution accepts: "1/5", "1:5" or a decimal "0,2".
        /// </summary>
        private static double parseDilution(string dilution)
        {
            string[] parts = dilution.Split('/', ':');
            if (parts.Length == 2) return double.Parse(parts[0], NumberFormatInfo.InvariantInfo) / double.Parse(parts[1], NumberFormatInfo.InvariantInfo);
            return double.Parse(dilution.Replace(',', '.'), NumberFormatInfo.InvariantInfo);
        }
    }
}
