using System.Windows.Forms;

namespace VelveMex
{
    public partial class AddSourceForm : Form
    {
        public TextBox sourceNameTB = new TextBox();
        public Button moreButton = new Button();

        public AddSourceForm(string title)
        {
        }

        public void setMsgBoxShowing()
        {
        }
    }
}
