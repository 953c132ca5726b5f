using System.Windows.Forms;

namespace MyControls
{
    /// <summary>
    /// The label of the program's status bar.
    /// </summary>
    public class MyLabel : Label
    {
    }
}
