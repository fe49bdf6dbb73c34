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
    }
}
