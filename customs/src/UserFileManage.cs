/*
 * The 文件管理 page: a white surface whose one flow panel lines up the module's buttons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace customs
{
    /// <summary>
    /// The 文件管理 module: its buttons go in MyFlowButtons, each handing its click to the main
    /// window through BaseOp.ButtonItem_Click.
    /// </summary>
    public class UserFileManage : UserControl
    {
        private IContainer components;

        private FlowLayoutPanel MyFlowButtons;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Anchored on all four sides, the panel stretches with the page and keeps its 34,66
        /// offset.
        /// </summary>
        private void InitializeComponent()
        {
            this.MyFlowButtons = new FlowLayoutPanel();
            this.SuspendLayout();
            this.MyFlowButtons.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.MyFlowButtons.Location = new Point(34, 66);
            this.MyFlowButtons.Name = "MyFlowButtons";
            this.MyFlowButtons.Size = new Size(928, 533);
            this.MyFlowButtons.TabIndex = 3;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.Controls.Add(this.MyFlowButtons);
            base.Name = "UserFileManage";
            base.Size = new Size(1233, 615);
            this.ResumeLayout(false);
        }

        public UserFileManage()
        {
            this.InitializeComponent();
        }

        private void ButtonItem_Click(object sender, EventArgs e)
        {
            // Sender and args pass through unchanged; Invoke throws if the shared delegate is
            // still null when a button is clicked.
            BaseOp.ButtonItem_Click.Invoke(sender, e);
        }
    }
}
