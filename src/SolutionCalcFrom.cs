using System.Collections.Generic;
using System.Windows.Forms;

namespace VelveMex
{
    public partial class SolutionCalcFrom : Form
    {
        public SolutionCalcFrom(List<List<string>> solutionsData)
        {
        }
    }
}
