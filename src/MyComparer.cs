using System;
using System.Collections;
using System.Windows.Forms;

namespace VelveMex
{
    /// <summary>
    /// Orders result rows by one column: order 0 ascending, 1 descending. Two cells that both read
    /// as numbers compare as numbers, otherwise as text.
    /// </summary>
    class MyComparer : IComparer
    {
        private int column;
        private int order;

        public MyComparer(int column, int order)
        {
            this.column = column;
            this.order = order;
        }

        public int Compare(object x, object y)
        {
            string first = Convert.ToString(((DataGridViewRow)x).Cells[column].Value);
            string second = Convert.ToString(((DataGridViewRow)y).Cells[column].Value);
            double firstNumber, secondNumber;
            int result;
            if (double.TryParse(first, out firstNumber) && double.TryParse(second, out secondNumber))
                result = firstNumber.CompareTo(secondNumber);
            else
                result = string.Compare(first, second, StringComparison.CurrentCulture);
            if (order == 1) result = -result;
            return result;
        }
    }
}
