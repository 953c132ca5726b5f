/*
 * Replaces the signed-in user's password in sys_user and lets the database check the old one. The
 * update matches on both id and old password, so a row count of zero means the old password was
 * wrong. On success Var.userpwd is updated too, which is the value FrmLock compares against.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using customs_bll;
using GlobaVariable;

namespace customs
{
    /// <summary>
    /// 修改密码: the new password, typed twice, replaces the signed-in user's when the old one is
    /// right.
    /// </summary>
    public class FrmModifyPassWord : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label Lbl_Old;
        private Label Lbl_New;
        private Label Lbl_Again;
        private TextBox Txt_Old;
        private TextBox Txt_New;
        private TextBox Txt_Again;
        private MyControls.MyButton Btn_Ok;
        private MyControls.MyButton Btn_Cancel;

        public FrmModifyPassWord()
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
            this.Lbl_Old = new System.Windows.Forms.Label();
            this.Lbl_New = new System.Windows.Forms.Label();
            this.Lbl_Again = new System.Windows.Forms.Label();
            this.Txt_Old = new System.Windows.Forms.TextBox();
            this.Txt_New = new System.Windows.Forms.TextBox();
            this.Txt_Again = new System.Windows.Forms.TextBox();
            this.Btn_Ok = new MyControls.MyButton();
            this.Btn_Cancel = new MyControls.MyButton();
            this.SuspendLayout();
            // 
            // Lbl_Old
            // 
            this.Lbl_Old.AutoSize = true;
            this.Lbl_Old.Location = new System.Drawing.Point(24, 27);
            this.Lbl_Old.Name = "Lbl_Old";
            this.Lbl_Old.TabIndex = 0;
            this.Lbl_Old.Text = "原密码";
            // 
            // Txt_Old
            // 
            this.Txt_Old.Location = new System.Drawing.Point(100, 24);
            this.Txt_Old.Name = "Txt_Old";
            this.Txt_Old.PasswordChar = '*';
            this.Txt_Old.Size = new System.Drawing.Size(160, 21);
            this.Txt_Old.TabIndex = 1;
            // 
            // Lbl_New
            // 
            this.Lbl_New.AutoSize = true;
            this.Lbl_New.Location = new System.Drawing.Point(24, 60);
            this.Lbl_New.Name = "Lbl_New";
            this.Lbl_New.TabIndex = 2;
            this.Lbl_New.Text = "新密码";
            // 
            // Txt_New
            // 
            this.Txt_New.Location = new System.Drawing.Point(100, 57);
            this.Txt_New.Name = "Txt_New";
            this.Txt_New.PasswordChar = '*';
            this.Txt_New.Size = new System.Drawing.Size(160, 21);
            this.Txt_New.TabIndex = 3;
            // 
            // Lbl_Again
            // 
            this.Lbl_Again.AutoSize = true;
            this.Lbl_Again.Location = new System.Drawing.Point(24, 93);
            this.Lbl_Again.Name = "Lbl_Again";
            this.Lbl_Again.TabIndex = 4;
            this.Lbl_Again.Text = "确认新密码";
            // 
            // Txt_Again
            // 
            this.Txt_Again.Location = new System.Drawing.Point(100, 90);
            this.Txt_Again.Name = "Txt_Again";
            this.Txt_Again.PasswordChar = '*';
            this.Txt_Again.Size = new System.Drawing.Size(160, 21);
            this.Txt_Again.TabIndex = 5;
            // 
            // Btn_Ok
            // 
            this.Btn_Ok.Location = new System.Drawing.Point(100, 128);
            this.Btn_Ok.Name = "Btn_Ok";
            this.Btn_Ok.Size = new System.Drawing.Size(75, 25);
            this.Btn_Ok.TabIndex = 6;
            this.Btn_Ok.Text = "确定";
            this.Btn_Ok.UseVisualStyleBackColor = true;
            this.Btn_Ok.Click += new System.EventHandler(this.Btn_Ok_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Cancel.Location = new System.Drawing.Point(185, 128);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(75, 25);
            this.Btn_Cancel.TabIndex = 7;
            this.Btn_Cancel.Text = "取消";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // FrmModifyPassWord
            // 
            this.AcceptButton = this.Btn_Ok;
            this.CancelButton = this.Btn_Cancel;
            this.ClientSize = new System.Drawing.Size(290, 175);
            this.Controls.Add(this.Lbl_Old);
            this.Controls.Add(this.Txt_Old);
            this.Controls.Add(this.Lbl_New);
            this.Controls.Add(this.Txt_New);
            this.Controls.Add(this.Lbl_Again);
            this.Controls.Add(this.Txt_Again);
            this.Controls.Add(this.Btn_Ok);
            this.Controls.Add(this.Btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmModifyPassWord";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "修改密码";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void Btn_Ok_Click(object sender, EventArgs e)
        {
            // Only the new password must be non-empty; an empty old password still reaches the
            // update.
            if (Txt_New.Text == "")
            {
                BaseOp.Msg("新密码不能为空!");
                return;
            }
            // The comparison is exact, so a trailing space in one box counts as a mismatch.
            if (Txt_New.Text != Txt_Again.Text)
            {
                BaseOp.Msg("两次输入的新密码不一致!");
                return;
            }
            int changed = new CallService().ExcStr("update sys_user set password = @new where id = @id and password = @old",
                new Dictionary<string, object> { { "@new", Txt_New.Text }, { "@id", Var.Userid }, { "@old", Txt_Old.Text } });
            // Zero also results if no row has this user id, and that case shows the same message.
            if (changed == 0)
            {
                BaseOp.Msg("原密码错误!");
                return;
            }
            Var.userpwd = Txt_New.Text;
            BaseOp.Msg("密码修改成功!");
            this.Close();
        }
    }
}
