// Stand-in for DevComponents DotNetBar's DataGridViewX, a commercial control suite that no
// registry serves: a plain DataGridView with the two properties that MyControls sets.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class DataGridViewX : DataGridView
    {
        public bool HighlightSelectedColumnHeaders { get; set; }

        public bool PaintEnhancedSelection { get; set; }
    }
}
