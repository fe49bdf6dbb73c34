using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace VelveMex
{
    /// <summary>
    /// The results grid. Form1 paints the group captions over its header itself, so the grid only
    /// needs double buffering to repaint them without flicker.
    /// </summary>
    public class CustomDataGridView : DataGridView
    {
        public CustomDataGridView()
        {
            DoubleBuffered = true;
        }

        /// <summary>
        /// Mono keeps the first shown column of a table scrolled sideways when its columns are
        /// cleared, so the new table is shown from there and its OnPaint reads past the last of
        /// fewer columns. The first new column scrolls it back, as .NET does.
        /// </summary>
        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            if (ColumnCount == 1) scrollToFirstColumn();
            base.OnColumnAdded(e);
        }

        /// <summary>
        /// Mono also keeps it when the rows are cleared, and the first new row then scrolls back
        /// to its first cell before the row has its values, painting it empty on the way. Clearing
        /// the rows scrolls back first.
        /// </summary>
        protected override void OnRowsRemoved(DataGridViewRowsRemovedEventArgs e)
        {
            if (RowCount == 0) scrollToFirstColumn();
            base.OnRowsRemoved(e);
        }

        private void scrollToFirstColumn()
        {
            FieldInfo firstShownColumn = typeof(DataGridView).GetField("first_col_index", BindingFlags.NonPublic | BindingFlags.Instance);
            if (firstShownColumn != null)
            {
                firstShownColumn.SetValue(this, 0);
                HorizontalScrollBar.Value = 0;
                HorizontalScrollingOffset = 0;
            }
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
