/*
 * Looks up the typed user number and password in sys_user joined to sys_org, copies the matching
 * user's and organisation's fields into the shared Var state, and loads that user's sys_role rows
 * into Var.role. Only then is FrmFrame built, so it can read the filled Var. The new frame becomes
 * the application context's main form before this form closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using customs_bll;
using GlobaVariable;

namespace customs
{
    /// <summary>
    /// 登录: a right user number and password fill Var with the user, the organisation and the
    /// user's rights, and open the main window in this window's place.
    /// </summary>
    public class FrmLogin : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label Lbl_UserNo;
        private Label Lbl_Pwd;
        private TextBox Txt_UserNo;
        private TextBox Txt_Pwd;
        private MyControls.MyButton Btn_Login;
        private MyControls.MyButton Btn_Exit;

        public FrmLogin()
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
            this.Lbl_UserNo = new System.Windows.Forms.Label();
            this.Lbl_Pwd = new System.Windows.Forms.Label();
            this.Txt_UserNo = new System.Windows.Forms.TextBox();
            this.Txt_Pwd = new System.Windows.Forms.TextBox();
            this.Btn_Login = new MyControls.MyButton();
            this.Btn_Exit = new MyControls.MyButton();
            this.SuspendLayout();
            // 
            // Lbl_UserNo
            // 
            this.Lbl_UserNo.AutoSize = true;
            this.Lbl_UserNo.Location = new System.Drawing.Point(30, 33);
            this.Lbl_UserNo.Name = "Lbl_UserNo";
            this.Lbl_UserNo.TabIndex = 0;
            this.Lbl_UserNo.Text = "用户编号";
            // 
            // Lbl_Pwd
            // 
            this.Lbl_Pwd.AutoSize = true;
            this.Lbl_Pwd.Location = new System.Drawing.Point(30, 68);
            this.Lbl_Pwd.Name = "Lbl_Pwd";
            this.Lbl_Pwd.TabIndex = 2;
            this.Lbl_Pwd.Text = "密    码";
            // 
            // Txt_UserNo
            // 
            this.Txt_UserNo.Location = new System.Drawing.Point(100, 30);
            this.Txt_UserNo.Name = "Txt_UserNo";
            this.Txt_UserNo.Size = new System.Drawing.Size(160, 21);
            this.Txt_UserNo.TabIndex = 1;
            // 
            // Txt_Pwd
            // 
            this.Txt_Pwd.Location = new System.Drawing.Point(100, 65);
            this.Txt_Pwd.Name = "Txt_Pwd";
            this.Txt_Pwd.PasswordChar = '*';
            this.Txt_Pwd.Size = new System.Drawing.Size(160, 21);
            this.Txt_Pwd.TabIndex = 3;
            // 
            // Btn_Login
            // 
            this.Btn_Login.Location = new System.Drawing.Point(100, 105);
            this.Btn_Login.Name = "Btn_Login";
            this.Btn_Login.Size = new System.Drawing.Size(75, 25);
            this.Btn_Login.TabIndex = 4;
            this.Btn_Login.Text = "登录";
            this.Btn_Login.UseVisualStyleBackColor = true;
            this.Btn_Login.Click += new System.EventHandler(this.Btn_Login_Click);
            // 
            // Btn_Exit
            // 
            this.Btn_Exit.Location = new System.Drawing.Point(185, 105);
            this.Btn_Exit.Name = "Btn_Exit";
            this.Btn_Exit.Size = new System.Drawing.Size(75, 25);
            this.Btn_Exit.TabIndex = 5;
            this.Btn_Exit.Text = "退出";
            this.Btn_Exit.UseVisualStyleBackColor = true;
            this.Btn_Exit.Click += new System.EventHandler(this.Btn_Exit_Click);
            // 
            // FrmLogin
            // 
            this.AcceptButton = this.Btn_Login;
            this.ClientSize = new System.Drawing.Size(300, 150);
            this.Controls.Add(this.Lbl_UserNo);
            this.Controls.Add(this.Txt_UserNo);
            this.Controls.Add(this.Lbl_Pwd);
            this.Controls.Add(this.Txt_Pwd);
            this.Controls.Add(this.Btn_Login);
            this.Controls.Add(this.Btn_Exit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "用户登录";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void Btn_Login_Click(object sender, EventArgs e)
        {
            // The user number is trimmed, but the password is sent exactly as typed, spaces
            // included.
            if (Txt_UserNo.Text.Trim() == "" || Txt_Pwd.Text == "")
            {
                BaseOp.Msg("请输入用户编号和密码!");
                return;
            }
            CallService op = new CallService();
            DataTable user = op.ReturnDataSet(@"select u.id, u.userno, u.username, u.password, u.orgid, o.name orgname, o.fullname
from sys_user u join sys_org o on o.id = u.orgid where u.userno = @userno and u.password = @password",
                new Dictionary<string, object> { { "@userno", Txt_UserNo.Text.Trim() }, { "@password", Txt_Pwd.Text } }).Tables[0];
            // No row means either field is wrong; one message covers both cases.
            if (user.Rows.Count == 0)
            {
                BaseOp.Msg("用户编号或密码错误!");
                return;
            }
            // If several rows matched, only the first is used.
            DataRow row = user.Rows[0];
            Var.Userid = Convert.ToInt64(row["id"]);
            Var.Userno = row["userno"].ToString();
            Var.Username = row["username"].ToString();
            Var.userpwd = row["password"].ToString();
            Var.Orgid = Convert.ToInt32(row["orgid"]);
            Var.OrgName = row["orgname"].ToString();
            Var.fullname = row["fullname"].ToString();
            // Rights are the TriggerPath and Description pairs stored for this user id; an empty
            // table means the user has no rights rows.
            Var.role = op.ReturnDataSet("select TriggerPath, Description from sys_role where userid = @userid",
                new Dictionary<string, object> { { "@userid", Var.Userid } }).Tables[0];

            FrmFrame frame = new FrmFrame();
            // Closing the context's main form ends Application.Run, so FrmFrame must become
            // MainForm before this form closes.
            Program.context.MainForm = frame;
            frame.Show();
            this.Close();
        }

        private void Btn_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
