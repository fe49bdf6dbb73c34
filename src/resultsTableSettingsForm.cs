/*
 * Lets the user choose which columns of a results table are shown, for a control group and seven
 * sample groups (12C, 12S, 12R, 12V, 12D, 12A, 13D), and stores the choice as a flat list of
 * boolean strings in the resultsTableSettingsKRAS user setting. The constructor reads that list
 * into the checkboxes, derives each group header from its children and applies fonts loaded from
 * files; the OK button writes the list back in the same positional layout. The click handlers keep
 * each group consistent: clicking a header copies its state to its children, and clicking a child
 * checks the header whenever any child in that group is checked. The read indices and the write
 * order must change together, since position is the only link between a stored value and its
 * checkbox.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

using PdfSharp;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;

namespace VelveMex
{
    public partial class resultsTableSettingsForm : Form
    {
        /// <summary>
        /// Static, so both collections are shared by every instance of this form, and each
        /// constructor call adds the font files to the same collections again.
        /// </summary>
        private static FormFontCollection normalFont = new FormFontCollection();
        private static FormFontCollection semiboldFont = new FormFontCollection();

        /// <summary>
        /// Order matters here: InitializeComponent must run first so the checkboxes exist, then
        /// stored values are loaded, and only then are the headers derived from them.
        /// </summary>
        public resultsTableSettingsForm()
        {
            InitializeComponent();

            // Positional layout shared with button1_Click: index 0 is a leading flag, 1–4 hold the
            // control group, 5 is a placeholder, and each sample group then takes three values
            // plus one placeholder, starting at 6, 10, 14, 18, 22, 26 and 30. Index 0 and the
            // placeholders are never read here. Convert.ToBoolean accepts "True"/"False" in any
            // case and throws on other text, and indexing throws if the stored list has fewer than
            // 33 entries.
            System.Collections.Specialized.StringCollection set = Properties.Settings.Default.resultsTableSettingsKRAS;

            ct_k_CB.Checked = Convert.ToBoolean(set[1]);
            mean_k_CB.Checked = Convert.ToBoolean(set[2]);
            delta_k_CB.Checked = Convert.ToBoolean(set[3]);
            res_k_CB.Checked = Convert.ToBoolean(set[4]);

            // Worked offsets: the control group uses 1–4 and its placeholder is 5, so 12C starts
            // at 6 with ct, delta and res at 6, 7 and 8; placeholder 9 then moves 12S to 10.
            ct_12c_CB.Checked = Convert.ToBoolean(set[6]);
            delta_12c_CB.Checked = Convert.ToBoolean(set[7]);
            res_12c_CB.Checked = Convert.ToBoolean(set[8]);

            ct_12s_CB.Checked = Convert.ToBoolean(set[10]);
            delta_12s_CB.Checked = Convert.ToBoolean(set[11]);
            res_12s_CB.Checked = Convert.ToBoolean(set[12]);

            ct_12r_CB.Checked = Convert.ToBoolean(set[14]);
            delta_12r_CB.Checked = Convert.ToBoolean(set[15]);
            res_12r_CB.Checked = Convert.ToBoolean(set[16]);

            ct_12v_CB.Checked = Convert.ToBoolean(set[18]);
            delta_12v_CB.Checked = Convert.ToBoolean(set[19]);
            res_12v_CB.Checked = Convert.ToBoolean(set[20]);

            ct_12d_CB.Checked = Convert.ToBoolean(set[22]);
            delta_12d_CB.Checked = Convert.ToBoolean(set[23]);
            res_12d_CB.Checked = Convert.ToBoolean(set[24]);

            ct_12a_CB.Checked = Convert.ToBoolean(set[26]);
            delta_12a_CB.Checked = Convert.ToBoolean(set[27]);
            res_12a_CB.Checked = Convert.ToBoolean(set[28]);

            ct_13d_CB.Checked = Convert.ToBoolean(set[30]);
            delta_13d_CB.Checked = Convert.ToBoolean(set[31]);
            res_13d_CB.Checked = Convert.ToBoolean(set[32]);

            // The TO checkboxes are hidden and are neither loaded nor saved, so their state never
            // reaches the stored list.
            to_12c_CB.Visible = false;
            to_12s_CB.Visible = false;
            to_12r_CB.Visible = false;
            to_12v_CB.Visible = false;
            to_12d_CB.Visible = false;
            to_12a_CB.Visible = false;
            to_13d_CB.Visible = false;

            // A header is checked when at least one of its children is checked; for example, ct
            // off, delta on and res off gives a checked header. The Some_*_Click handlers reapply
            // the same rule after each child click.
            if (ct_k_CB.Checked == false && mean_k_CB.Checked == false && delta_k_CB.Checked == false && res_k_CB.Checked == false) Control_CB.Checked = false; else Control_CB.Checked = true;
            if (ct_12c_CB.Checked == false && delta_12c_CB.Checked == false && res_12c_CB.Checked == false) G12C_CB.Checked = false; else G12C_CB.Checked = true;
            if (ct_12s_CB.Checked == false && delta_12s_CB.Checked == false && res_12s_CB.Checked == false) G12S_CB.Checked = false; else G12S_CB.Checked = true;
            if (ct_12r_CB.Checked == false && delta_12r_CB.Checked == false && res_12r_CB.Checked == false) G12R_CB.Checked = false; else G12R_CB.Checked = true;
            if (ct_12v_CB.Checked == false && delta_12v_CB.Checked == false && res_12v_CB.Checked == false) G12V_CB.Checked = false; else G12V_CB.Checked = true;
            if (ct_12d_CB.Checked == false && delta_12d_CB.Checked == false && res_12d_CB.Checked == false) G12D_CB.Checked = false; else G12D_CB.Checked = true;
            if (ct_12a_CB.Checked == false && delta_12a_CB.Checked == false && res_12a_CB.Checked == false) G12A_CB.Checked = false; else G12A_CB.Checked = true;
            if (ct_13d_CB.Checked == false && delta_13d_CB.Checked == false && res_13d_CB.Checked == false) G13D_CB.Checked = false; else G13D_CB.Checked = true;

            // With DialogResult set, clicking the button also closes the form with OK when it is
            // shown as a dialog; button1_Click still runs and saves before ShowDialog returns to
            // the caller.
            button1.DialogResult = System.Windows.Forms.DialogResult.OK;

            // Font files are resolved relative to the application base directory. The Families[0]
            // lookups below require each collection to hold at least one family after these calls.
            normalFont.AddFontFile(AppDomain.CurrentDomain.BaseDirectory + "\\Resources\\SourceSansPro-Regular.ttf");
            semiboldFont.AddFontFile(AppDomain.CurrentDomain.BaseDirectory + "\\Resources\\SourceSansPro-SemiBold.ttf");

            // Headers and the caption use the semibold face, and the child checkboxes use the
            // regular face; the sizes are in points.
            label1.Font = new System.Drawing.Font(semiboldFont.Families[0], 10f);
            Control_CB.Font = new System.Drawing.Font(semiboldFont.Families[0], 9f);
            G12C_CB.Font = new System.Drawing.Font(semiboldFont.Families[0], 9f);
            G12S_CB.Font = new System.Drawing.Font(semiboldFont.Families[0], 9f);
            G12R_CB.Font = new System.Drawing.Font(semiboldFont.Families[0], 9f);
            G12V_CB.Font = new System.Drawing.Font(semiboldFont.Families[0], 9f);
            G12D_CB.Font = new System.Drawing.Font(semiboldFont.Families[0], 9f);
            G12A_CB.Font = new System.Drawing.Font(semiboldFont.Families[0], 9f);
            G13D_CB.Font = new System.Drawing.Font(semiboldFont.Families[0], 9f);

            ct_k_CB.Font = new System.Drawing.Font(normalFont.Families[0], 9f);
            mean_k_CB.Font = new System.Drawing.Font(normalFont.Families[0], 9f);
            delta_k_CB.Font = new System.Drawing.Font(normalFont.Families[0], 9f);
            res_k_CB.Font = new System.Drawing.Font(normalFont.Families[0], 9f);

            ct_12c_CB.Font = new System.Drawing.Font(normalFont.Families[0], 9f);
            delta_12c_CB.Font = new System.Drawing.Font(normalFont.Families[0], 9f);
            res_12c_CB.Font = new System.Drawing.Font(normalFont.Families[0], 9f);

            ct_12s_CB.Font = new System.Drawing.Font(normalFont.Families[0], 9f);
            delta_12s_CB.Font = new System.Drawing.Font(normalFont.Families[0], 9f);
            res_12s_CB.Font = new System.Drawing.Font(normalFont.Families[0], 9f);

            ct_12r_CB.Font = new System.Drawing.Font(normalFont.Families[0], 9f);
            delta_12r_CB.Font = new System.Drawing.Font(normalFont.Families[0], 9f);
            res_12r_CB.Font = new System.Drawing.Font(normalFont.Families[0], 9f);

            ct_12v_CB.Font = new System.Drawing.Font(normalFont.Families[0], 9f);
            delta_12v_CB.Font = new System.Drawing.Font(normalFont.Families[0], 9f);
            res_12v_CB.Font = new System.Drawing.Font(normalFont.Families[0], 9f);

            ct_12d_CB.Font = new System.Drawing.Font(normalFont.Families[0], 9f);
            delta_12d_CB.Font = new System.Drawing.Font(normalFont.Families[0], 9f);
            res_12d_CB.Font = new System.Drawing.Font(normalFont.Families[0], 9f);

            ct_12a_CB.Font = new System.Drawing.Font(normalFont.Families[0], 9f);
            delta_12a_CB.Font = new System.Drawing.Font(normalFont.Families[0], 9f);
            res_12a_CB.Font = new System.Drawing.Font(normalFont.Families[0], 9f);

            ct_13d_CB.Font = new System.Drawing.Font(normalFont.Families[0], 9f);
            delta_13d_CB.Font = new System.Drawing.Font(normalFont.Families[0], 9f);
            res_13d_CB.Font = new System.Drawing.Font(normalFont.Families[0], 9f);
        }

        /// <summary>
        /// Rebuilds the whole list from scratch, in the same order the constructor reads it, so
        /// adding or reordering any Add call shifts every later index. bool.ToString writes
        /// "True"/"False", which Convert.ToBoolean reads back.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            System.Collections.Specialized.StringCollection set = new System.Collections.Specialized.StringCollection();
            // Index 0 is written as a constant, and this form never reads it back.
            set.Add("true");

            set.Add(ct_k_CB.Checked.ToString());
            set.Add(mean_k_CB.Checked.ToString());
            set.Add(delta_k_CB.Checked.ToString());
            set.Add(res_k_CB.Checked.ToString());
            // A placeholder slot follows each group, so every sample group is four entries wide;
            // the finished collection holds 34 entries.
            set.Add("false");

            set.Add(ct_12c_CB.Checked.ToString());
            set.Add(delta_12c_CB.Checked.ToString());
            set.Add(res_12c_CB.Checked.ToString());
            set.Add("false");

            set.Add(ct_12s_CB.Checked.ToString());
            set.Add(delta_12s_CB.Checked.ToString());
            set.Add(res_12s_CB.Checked.ToString());
            set.Add("false");

            set.Add(ct_12r_CB.Checked.ToString());
            set.Add(delta_12r_CB.Checked.ToString());
            set.Add(res_12r_CB.Checked.ToString());
            set.Add("false");

            set.Add(ct_12v_CB.Checked.ToString());
            set.Add(delta_12v_CB.Checked.ToString());
            set.Add(res_12v_CB.Checked.ToString());
            set.Add("false");

            set.Add(ct_12d_CB.Checked.ToString());
            set.Add(delta_12d_CB.Checked.ToString());
            set.Add(res_12d_CB.Checked.ToString());
            set.Add("false");

            set.Add(ct_12a_CB.Checked.ToString());
            set.Add(delta_12a_CB.Checked.ToString());
            set.Add(res_12a_CB.Checked.ToString());
            set.Add("false");

            set.Add(ct_13d_CB.Checked.ToString());
            set.Add(delta_13d_CB.Checked.ToString());
            set.Add(res_13d_CB.Checked.ToString());
            set.Add("false");

            // Assigning replaces the stored list as a whole, and Save persists the user settings,
            // so the next construction of this form loads these values.
            Properties.Settings.Default.resultsTableSettingsKRAS = set;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Header click: WinForms toggles Checked before raising Click, so the children receive the
        /// header's new state. Setting Checked from code does not raise Click, so these assignments
        /// do not re-enter Some_12c_CB_Click.
        /// </summary>
        private void G12C_CB_Click(object sender, EventArgs e)
        {
            ct_12c_CB.Checked = G12C_CB.Checked;
            delta_12c_CB.Checked = G12C_CB.Checked;
            res_12c_CB.Checked = G12C_CB.Checked;
        }

        /// <summary>
        /// Same pattern as G12C_CB_Click, applied to the 12S group; the handlers for 12R, 12V, 12D,
        /// 12A and 13D below repeat it for their own groups.
        /// </summary>
        private void G12S_CB_Click(object sender, EventArgs e)
        {
            ct_12s_CB.Checked = G12S_CB.Checked;
            delta_12s_CB.Checked = G12S_CB.Checked;
            res_12s_CB.Checked = G12S_CB.Checked;
        }

        private void G12R_CB_Click(object sender, EventArgs e)
        {
            ct_12r_CB.Checked = G12R_CB.Checked;
            delta_12r_CB.Checked = G12R_CB.Checked;
            res_12r_CB.Checked = G12R_CB.Checked;
        }

        private void G12V_CB_Click(object sender, EventArgs e)
        {
            ct_12v_CB.Checked = G12V_CB.Checked;
            delta_12v_CB.Checked = G12V_CB.Checked;
            res_12v_CB.Checked = G12V_CB.Checked;
        }

        private void G12D_CB_Click(object sender, EventArgs e)
        {
            ct_12d_CB.Checked = G12D_CB.Checked;
            delta_12d_CB.Checked = G12D_CB.Checked;
            res_12d_CB.Checked = G12D_CB.Checked;
        }

        private void G12A_CB_Click(object sender, EventArgs e)
        {
            ct_12a_CB.Checked = G12A_CB.Checked;
            delta_12a_CB.Checked = G12A_CB.Checked;
            res_12a_CB.Checked = G12A_CB.Checked;
        }

        private void G13D_CB_Click(object sender, EventArgs e)
        {
            ct_13d_CB.Checked = G13D_CB.Checked;
            delta_13d_CB.Checked = G13D_CB.Checked;
            res_13d_CB.Checked = G13D_CB.Checked;
        }

        /// <summary>
        /// Child click for the 12C group: the header is rechecked if any of ct, delta or res is
        /// checked, and cleared only when all three are off. The designer also wires to_12c_CB
        /// here, but that box is hidden and cannot be clicked.
        /// </summary>
        private void Some_12c_CB_Click(object sender, EventArgs e)
        {
            if (ct_12c_CB.Checked == false && delta_12c_CB.Checked == false && res_12c_CB.Checked == false) G12C_CB.Checked = false; else G12C_CB.Checked = true;
        }

        /// <summary>
        /// Applies the same rule to 12S; the 12R, 12V, 12D, 12A and 13D handlers below repeat it
        /// for their groups.
        /// </summary>
        private void Some_12s_CB_CLick(object sender, EventArgs e)
        {
            if (ct_12s_CB.Checked == false && delta_12s_CB.Checked == false && res_12s_CB.Checked == false) G12S_CB.Checked = false; else G12S_CB.Checked = true;
        }

        private void Some_12r_CB_CLick(object sender, EventArgs e)
        {
            if (ct_12r_CB.Checked == false && delta_12r_CB.Checked == false && res_12r_CB.Checked == false) G12R_CB.Checked = false; else G12R_CB.Checked = true;
        }

        private void Some_12v_CB_CLick(object sender, EventArgs e)
        {
            if (ct_12v_CB.Checked == false && delta_12v_CB.Checked == false && res_12v_CB.Checked == false) G12V_CB.Checked = false; else G12V_CB.Checked = true;
        }

        private void Some_12d_CB_CLick(object sender, EventArgs e)
        {
            if (ct_12d_CB.Checked == false && delta_12d_CB.Checked == false && res_12d_CB.Checked == false) G12D_CB.Checked = false; else G12D_CB.Checked = true;
        }

        private void Some_12a_CB_CLick(object sender, EventArgs e)
        {
            if (ct_12a_CB.Checked == false && delta_12a_CB.Checked == false && res_12a_CB.Checked == false) G12A_CB.Checked = false; else G12A_CB.Checked = true;
        }

        private void Some_13d_CB_CLick(object sender, EventArgs e)
        {
            if (ct_13d_CB.Checked == false && delta_13d_CB.Checked == false && res_13d_CB.Checked == false) G13D_CB.Checked = false; else G13D_CB.Checked = true;
        }

        /// <summary>
        /// Header for the control group, which unlike the sample groups has four children,
        /// including mean_k_CB. The console line only writes a trace and changes no state.
        /// </summary>
        private void Control_CB_Click(object sender, EventArgs e)
        {
            Console.WriteLine("Click");
            ct_k_CB.Checked = Control_CB.Checked;
            mean_k_CB.Checked = Control_CB.Checked;
            delta_k_CB.Checked = Control_CB.Checked;
            res_k_CB.Checked = Control_CB.Checked;
        }

        /// <summary>
        /// Shared Click handler for all four control-group children, as wired in the designer. It
        /// recomputes the header from all four children, whichever one was clicked.
        /// </summary>
        private void Some_control_CB_Click(object sender, EventArgs e)
        {
            if (ct_k_CB.Checked == false && mean_k_CB.Checked == false && delta_k_CB.Checked == false && res_k_CB.Checked == false) Control_CB.Checked = false; else Control_CB.Checked = true;
        }
    }
}
