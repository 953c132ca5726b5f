/*
 * Shows the product name and version read from the running assembly's file version resource, and
 * the organisation full name that sign-in stored in Var.fullname.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using GlobaVariable;

namespace customs
{
    /// <summary>
    /// 关于: the program's name and version, and the signed-in company.
    /// </summary>
    public class FrmAbout : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label Lbl_Name;
        private Label Lbl_Version;
        private Label Lbl_Company;
        private MyControls.MyButton Btn_Close;

        public FrmAbout()
        {
            InitializeComponent();
            // Reads the version resource of the file this class was loaded from, so the labels
            // show whatever ProductName and ProductVersion that build stamped.
            FileVersionInfo version = FileVersionInfo.GetVersionInfo(typeof(FrmAbout).Assembly.Location);
            Lbl_Name.Text = version.ProductName;
            Lbl_Version.Text = "版本 " + version.ProductVersion;
            // Var.fullname is filled by FrmLogin from the fullname column of the user's sys_org
            // row.
            Lbl_Company.Text = Var.fullname;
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
            this.Lbl_Name = new System.Windows.Forms.Label();
            this.Lbl_Version = new System.Windows.Forms.Label();
            this.Lbl_Company = new System.Windows.Forms.Label();
            this.Btn_Close = new MyControls.MyButton();
            this.SuspendLayout();
            // 
            // Lbl_Name
            // 
            this.Lbl_Name.AutoSize = true;
            this.Lbl_Name.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.Lbl_Name.Location = new System.Drawing.Point(24, 20);
            this.Lbl_Name.Name = "Lbl_Name";
            this.Lbl_Name.TabIndex = 0;
            // 
            // Lbl_Version
            // 
            this.Lbl_Version.AutoSize = true;
            this.Lbl_Version.Location = new System.Drawing.Point(24, 52);
            this.Lbl_Version.Name = "Lbl_Version";
            this.Lbl_Version.TabIndex = 1;
            // 
            // Lbl_Company
            // 
            this.Lbl_Company.AutoSize = true;
            this.Lbl_Company.Location = new System.Drawing.Point(24, 78);
            this.Lbl_Company.Name = "Lbl_Company";
            this.Lbl_Company.TabIndex = 2;
            // 
            // Btn_Close
            // 
            this.Btn_Close.Location = new System.Drawing.Point(195, 110);
            this.Btn_Close.Name = "Btn_Close";
            this.Btn_Close.Size = new System.Drawing.Size(75, 25);
            this.Btn_Close.TabIndex = 3;
            this.Btn_Close.Text = "确定";
            this.Btn_Close.UseVisualStyleBackColor = true;
            this.Btn_Close.Click += new System.EventHandler(this.Btn_Close_Click);
            // 
            // FrmAbout
            // 
            this.AcceptButton = this.Btn_Close;
            this.ClientSize = new System.Drawing.Size(290, 150);
            this.Controls.Add(this.Lbl_Name);
            this.Controls.Add(this.Lbl_Version);
            this.Controls.Add(this.Lbl_Company);
            this.Controls.Add(this.Btn_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "关于";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void Btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
