/*
 * Takes free text from the user and inserts it as one sys_feedback row tagged with the signed-in
 * user's id and name and the local time, then thanks the user and closes. Blank or whitespace-only
 * text is refused before anything is sent, and 取消 closes through its Cancel dialog result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using customs_bll;
using GlobaVariable;

namespace customs
{
    /// <summary>
    /// 信息反馈: the user's text is stored with the user and the time.
    /// </summary>
    public class FrmFeedback : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label Lbl_Content;
        private TextBox Txt_Content;
        private MyControls.MyButton Btn_Send;
        private MyControls.MyButton Btn_Cancel;

        public FrmFeedback()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Lbl_Content = new System.Windows.Forms.Label();
            this.Txt_Content = new System.Windows.Forms.TextBox();
            this.Btn_Send = new MyControls.MyButton();
            this.Btn_Cancel = new MyControls.MyButton();
            this.SuspendLayout();
            // 
            // Lbl_Content
            // 
            this.Lbl_Content.AutoSize = true;
            this.Lbl_Content.Location = new System.Drawing.Point(12, 12);
            this.Lbl_Content.Name = "Lbl_Content";
            this.Lbl_Content.TabIndex = 0;
            this.Lbl_Content.Text = "请输入您的意见或建议:";
            // 
            // Txt_Content
            // 
            this.Txt_Content.Location = new System.Drawing.Point(12, 34);
            this.Txt_Content.Multiline = true;
            this.Txt_Content.Name = "Txt_Content";
            this.Txt_Content.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Txt_Content.Size = new System.Drawing.Size(360, 160);
            this.Txt_Content.TabIndex = 1;
            // 
            // Btn_Send
            // 
            this.Btn_Send.Location = new System.Drawing.Point(216, 206);
            this.Btn_Send.Name = "Btn_Send";
            this.Btn_Send.Size = new System.Drawing.Size(75, 25);
            this.Btn_Send.TabIndex = 2;
            this.Btn_Send.Text = "提交";
            this.Btn_Send.UseVisualStyleBackColor = true;
            this.Btn_Send.Click += new System.EventHandler(this.Btn_Send_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Cancel.Location = new System.Drawing.Point(297, 206);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(75, 25);
            this.Btn_Cancel.TabIndex = 3;
            this.Btn_Cancel.Text = "取消";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // FrmFeedback
            // 
            this.CancelButton = this.Btn_Cancel;
            this.ClientSize = new System.Drawing.Size(384, 243);
            this.Controls.Add(this.Lbl_Content);
            this.Controls.Add(this.Txt_Content);
            this.Controls.Add(this.Btn_Send);
            this.Controls.Add(this.Btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFeedback";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "信息反馈";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void Btn_Send_Click(object sender, EventArgs e)
        {
            // Trim is used only for this check; the stored content keeps the user's spacing and
            // line breaks as typed.
            if (Txt_Content.Text.Trim() == "")
            {
                BaseOp.Msg("请输入反馈内容!");
                return;
            }
            // The user id and name come from what FrmLogin put in Var, and the count ExcStr
            // returns is not checked here.
            new CallService().ExcStr("insert into sys_feedback (userid, username, content, createtime) values (@userid, @username, @content, @createtime)",
                new Dictionary<string, object> { { "@userid", Var.Userid }, { "@username", Var.Username }, { "@content", Txt_Content.Text }, { "@createtime", DateTime.Now } });
            BaseOp.Msg("感谢您的反馈!");
            this.Close();
        }
    }
}
