using System.Collections.Generic;
using System.Windows.Forms;

namespace VelveMex
{
    public partial class ChoosePatientsForm : Form
    {
        public List<CheckBox> checkBoxList = new List<CheckBox>();

        public ChoosePatientsForm(SortedDictionary<string, List<string>> patients)
        {
        }
    }
}
