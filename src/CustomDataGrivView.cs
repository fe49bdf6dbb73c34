using System.Linq;
using System.Windows.Forms;

namespace VelveMex
{
    /// <summary>
    /// The results grid. Form1 paints the group captions over its header itself, so the grid only
    /// needs double buffering to repaint them without flicker.
    /// </summary>
    public class CustomDataGrivView : DataGridView
    {
        public CustomDataGrivView()
        {
            DoubleBuffered = true;
        }

        protected override DataGridViewRowCollection CreateRowsInstance()
        {
            return new RowCollection(this);
        }

        /// <summary>
        /// Result rows may carry more fields than the table has columns. The .NET grid drops the
        /// values past the last column, while Mono's adds a cell for each; this drops them here too.
        /// </summary>
        private class RowCollection : DataGridViewRowCollection
        {
            public RowCollection(DataGridView grid) : base(grid)
            {
            }

            public override int Add(params object[] values)
            {
                return base.Add(values.Take(DataGridView.ColumnCount).ToArray());
            }
        }
    }
}
