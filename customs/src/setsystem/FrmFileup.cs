/*
 * Stores one local file the user picks as a new sys_file row through CallService.ExcStr. Browse
 * only fills the read-only path box. Upload reads the whole file and sends its name without
 * folders, its bytes, the local time and Var.Userid as named values, then confirms and closes.
 * Close cancels through CancelButton.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using customs_bll;
using GlobaVariable;

namespace customs.setsystem
{
    /// <summary>
    /// 程序上传: the file the user picks is stored through the service with its name, the time
    /// and the user.
    /// </summary>
    public class FrmFileup : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label Lbl_File;
        private TextBox Txt_File;
        private MyControls.MyButton Btn_Browse;
        private MyControls.MyButton Btn_Upload;
        private MyControls.MyButton Btn_Close;

        public FrmFileup()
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
            this.Lbl_File = new System.Windows.Forms.Label();
            this.Txt_File = new System.Windows.Forms.TextBox();
            this.Btn_Browse = new MyControls.MyButton();
            this.Btn_Upload = new MyControls.MyButton();
            this.Btn_Close = new MyControls.MyButton();
            this.SuspendLayout();
            // 
            // Lbl_File
            // 
            this.Lbl_File.AutoSize = true;
            this.Lbl_File.Location = new System.Drawing.Point(12, 24);
            this.Lbl_File.Name = "Lbl_File";
            this.Lbl_File.TabIndex = 0;
            this.Lbl_File.Text = "文件";
            // 
            // Txt_File
            // 
            this.Txt_File.Location = new System.Drawing.Point(50, 21);
            this.Txt_File.Name = "Txt_File";
            this.Txt_File.ReadOnly = true;
            this.Txt_File.Size = new System.Drawing.Size(260, 21);
            this.Txt_File.TabIndex = 1;
            // 
            // Btn_Browse
            // 
            this.Btn_Browse.Location = new System.Drawing.Point(316, 19);
            this.Btn_Browse.Name = "Btn_Browse";
            this.Btn_Browse.Size = new System.Drawing.Size(56, 25);
            this.Btn_Browse.TabIndex = 2;
            this.Btn_Browse.Text = "浏览";
            this.Btn_Browse.UseVisualStyleBackColor = true;
            this.Btn_Browse.Click += new System.EventHandler(this.Btn_Browse_Click);
            // 
            // Btn_Upload
            // 
            this.Btn_Upload.Location = new System.Drawing.Point(216, 60);
            this.Btn_Upload.Name = "Btn_Upload";
            this.Btn_Upload.Size = new System.Drawing.Size(75, 25);
            this.Btn_Upload.TabIndex = 3;
            this.Btn_Upload.Text = "上传";
            this.Btn_Upload.UseVisualStyleBackColor = true;
            this.Btn_Upload.Click += new System.EventHandler(this.Btn_Upload_Click);
            // 
            // Btn_Close
            // 
            this.Btn_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Close.Location = new System.Drawing.Point(297, 60);
            this.Btn_Close.Name = "Btn_Close";
            this.Btn_Close.Size = new System.Drawing.Size(75, 25);
            this.Btn_Close.TabIndex = 4;
            this.Btn_Close.Text = "关闭";
            this.Btn_Close.UseVisualStyleBackColor = true;
            // 
            // FrmFileup
            // 
            this.CancelButton = this.Btn_Close;
            this.ClientSize = new System.Drawing.Size(384, 100);
            this.Controls.Add(this.Lbl_File);
            this.Controls.Add(this.Txt_File);
            this.Controls.Add(this.Btn_Browse);
            this.Controls.Add(this.Btn_Upload);
            this.Controls.Add(this.Btn_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFileup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "程序上传";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void Btn_Browse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog _open = new OpenFileDialog())
            {
                if (_open.ShowDialog() == DialogResult.OK)
                {
                    Txt_File.Text = _open.FileName;
                }
            }
        }

        private void Btn_Upload_Click(object sender, EventArgs e)
        {
            // The box is read-only, so it stays empty until Browse picks a file; cancelling the
            // dialog keeps the earlier path.
            if (Txt_File.Text == "")
            {
                BaseOp.Msg("请选择要上传的文件!");
                return;
            }
            // The file is read at click time, so a file moved since Browse throws here. The bytes
            // go as a byte[] value, whose type CallService writes into the request schema.
            new CallService().ExcStr("insert into sys_file (filename, content, uploadtime, userid) values (@filename, @content, @uploadtime, @userid)",
                new Dictionary<string, object> { { "@filename", Path.GetFileName(Txt_File.Text) }, { "@content", File.ReadAllBytes(Txt_File.Text) }, { "@uploadtime", DateTime.Now }, { "@userid", Var.Userid } });
            // A statement the service refuses throws inside ExcStr, so this message and Close are
            // skipped.
            BaseOp.Msg("上传完成!");
            this.Close();
        }
    }
}
