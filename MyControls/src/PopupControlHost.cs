using System;
using System.Drawing;
using System.Reflection;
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
                // Mono's drop-down takes the keyboard when it is shown (ToolStrip.KeyboardActive),
                // so the control's keys would go to the drop-down: it lets go of it here.
                if (Type.GetType("Mono.Runtime") != null)
                {
                    typeof(ToolStrip).GetProperty("KeyboardActive", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(this, false, null);
                }
                control.Focus();
            }
        }
    }
}
