/*
 * Holds the program behind a dialog that cannot be closed until the typed text equals Var.userpwd,
 * the password last stored by FrmLogin or FrmModifyPassWord.
 */
using System;
using System.Windows.Forms;
using GlobaVariable;

namespace customs
{
    /// <summary>
    /// 锁定: holds the program until the signed-in user's password is typed.
    /// </summary>
    public class FrmLock : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label Lbl_User;
        private Label Lbl_Pwd;
        private TextBox Txt_Pwd;
        private MyControls.MyButton Btn_Unlock;
        /// <summary>
        /// Set only by a matching password; FrmLock_FormClosing reads it to refuse every other
        /// close.
        /// </summary>
        private bool unlocked;

        public FrmLock()
        {
            InitializeComponent();
            Lbl_User.Text = "系统已锁定，用户: " + Var.Username;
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
            this.Lbl_User = new System.Windows.Forms.Label();
            this.Lbl_Pwd = new System.Windows.Forms.Label();
            this.Txt_Pwd = new System.Windows.Forms.TextBox();
            this.Btn_Unlock = new MyControls.MyButton();
            this.SuspendLayout();
            // 
            // Lbl_User
            // 
            this.Lbl_User.AutoSize = true;
            this.Lbl_User.Location = new System.Drawing.Point(24, 24);
            this.Lbl_User.Name = "Lbl_User";
            this.Lbl_User.TabIndex = 0;
            // 
            // Lbl_Pwd
            // 
            this.Lbl_Pwd.AutoSize = true;
            this.Lbl_Pwd.Location = new System.Drawing.Point(24, 60);
            this.Lbl_Pwd.Name = "Lbl_Pwd";
            this.Lbl_Pwd.TabIndex = 1;
            this.Lbl_Pwd.Text = "密码";
            // 
            // Txt_Pwd
            // 
            this.Txt_Pwd.Location = new System.Drawing.Point(70, 57);
            this.Txt_Pwd.Name = "Txt_Pwd";
            this.Txt_Pwd.PasswordChar = '*';
            this.Txt_Pwd.Size = new System.Drawing.Size(150, 21);
            this.Txt_Pwd.TabIndex = 2;
            // 
            // Btn_Unlock
            // 
            this.Btn_Unlock.Location = new System.Drawing.Point(145, 92);
            this.Btn_Unlock.Name = "Btn_Unlock";
            this.Btn_Unlock.Size = new System.Drawing.Size(75, 25);
            this.Btn_Unlock.TabIndex = 3;
            this.Btn_Unlock.Text = "解锁";
            this.Btn_Unlock.UseVisualStyleBackColor = true;
            this.Btn_Unlock.Click += new System.EventHandler(this.Btn_Unlock_Click);
            // 
            // FrmLock
            // 
            this.AcceptButton = this.Btn_Unlock;
            this.ClientSize = new System.Drawing.Size(250, 135);
            this.ControlBox = false;
            this.Controls.Add(this.Lbl_User);
            this.Controls.Add(this.Lbl_Pwd);
            this.Controls.Add(this.Txt_Pwd);
            this.Controls.Add(this.Btn_Unlock);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmLock";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系统锁定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmLock_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void Btn_Unlock_Click(object sender, EventArgs e)
        {
            if (Txt_Pwd.Text != Var.userpwd)
            {
                BaseOp.Msg("密码错误!");
                // Empties the box after a miss so the next try starts blank.
                Txt_Pwd.Text = "";
                return;
            }
            unlocked = true;
            this.Close();
        }

        private void FrmLock_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While unlocked is false, any close request that raises FormClosing is cancelled;
            // with ControlBox off there is no close button either.
            e.Cancel = !unlocked;
        }
    }
}
