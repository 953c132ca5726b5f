using System.Windows.Forms;

namespace MyControls
{
    /// <summary>
    /// The dialogs' button.
    /// </summary>
    public class MyButton : Button
    {
    }
}
