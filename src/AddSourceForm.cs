using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelveMex
{
    /// <summary>
    /// One-line name dialog for adding samples, renaming one and adding dilutions. The caller
    /// attaches what moreButton does and hides it when renaming; Enter in the box is OK.
    /// </summary>
    public partial class AddSourceForm : Form
    {
        private static FormFontCollection normalFont = new FormFontCollection();
        /// <summary>
        /// Set while the caller shows a message over the dialog, so the key up of the Enter that
        /// closes that message is not taken as OK.
        /// </summary>
        private bool msgBoxShowing = false;

        public AddSourceForm(string title)
        {
            InitializeComponent();
            Text = title;

            normalFont.AddFontFile(AppDomain.CurrentDomain.BaseDirectory + "\\Resources\\SourceSansPro-Regular.ttf");
            sourceNameTB.Font = new Font(normalFont.Families[0], 12f);
        }

        public void setMsgBoxShowing()
        {
            msgBoxShowing = true;
        }

        private void sourceNameTB_KeyDown(object sender, KeyEventArgs e)
        {
            // An Enter pressed in the box itself, not in the message, so its key up counts.
            if (e.KeyCode == Keys.Enter) msgBoxShowing = false;
        }

        private void sourceNameTB_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            if (msgBoxShowing) msgBoxShowing = false;
            else DialogResult = DialogResult.OK;
        }
    }
}
