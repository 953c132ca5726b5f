using System.Drawing;
using System.Windows.Forms;

namespace MyControls
{
    /// <summary>
    /// Drop-down that hosts a control, MyComTextBox's LookupContext, just below the control it is
    /// shown for. With OpenFocused false that control keeps the focus while the drop-down is open.
    /// </summary>
    public class PopupControlHost : ToolStripDropDown
    {
        private ToolStripControlHost host;
        private bool openFocused = true;

        public PopupControlHost(Control content)
        {
            host = new ToolStripControlHost(content);
            host.AutoSize = false;
            host.Margin = Padding.Empty;
            host.Padding = Padding.Empty;
            Padding = Padding.Empty;
            Items.Add(host);
        }

        public bool OpenFocused
        {
            get { return openFocused; }
            set { openFocused = value; }
        }

        public void Show(Control control)
        {
            host.Size = host.Control.Size;
            Show(control, new Point(0, control.Height));
            if (!openFocused)
            {
                control.Focus();
            }
        }
    }
}
