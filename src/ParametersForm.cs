using System.Windows.Forms;

namespace VelveMex
{
    public partial class ParametersForm : Form
    {
        public ParametersForm()
        {
        }
    }
}
