using System;
using System.Windows.Forms;

namespace MyControls
{
    /// <summary>
    /// 列粘贴: OK writes each line of the text into the grid's current column, from the current row
    /// down, one line a row, as far as the grid has rows.
    /// </summary>
    public class InputBox : Form
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox TxtValue;
        private MyButton Btn_Ok;
        private MyButton Btn_Close;
        private DataGridView MyView;

        public InputBox(DataGridView argView)
        {
            InitializeComponent();
            MyView = argView;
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
            this.TxtValue = new System.Windows.Forms.TextBox();
            this.Btn_Ok = new MyControls.MyButton();
            this.Btn_Close = new MyControls.MyButton();
            this.SuspendLayout();
            // 
            // TxtValue
            // 
            this.TxtValue.Location = new System.Drawing.Point(12, 12);
            this.TxtValue.Multiline = true;
            this.TxtValue.Name = "TxtValue";
            this.TxtValue.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TxtValue.Size = new System.Drawing.Size(260, 200);
            this.TxtValue.TabIndex = 0;
            // 
            // Btn_Ok
            // 
            this.Btn_Ok.Location = new System.Drawing.Point(152, 222);
            this.Btn_Ok.Name = "Btn_Ok";
            this.Btn_Ok.Size = new System.Drawing.Size(58, 24);
            this.Btn_Ok.TabIndex = 1;
            this.Btn_Ok.Text = "确定";
            this.Btn_Ok.UseVisualStyleBackColor = true;
            this.Btn_Ok.Click += new System.EventHandler(this.Btn_Ok_Click);
            // 
            // Btn_Close
            // 
            this.Btn_Close.Location = new System.Drawing.Point(214, 222);
            this.Btn_Close.Name = "Btn_Close";
            this.Btn_Close.Size = new System.Drawing.Size(58, 24);
            this.Btn_Close.TabIndex = 2;
            this.Btn_Close.Text = "关闭";
            this.Btn_Close.UseVisualStyleBackColor = true;
            this.Btn_Close.Click += new System.EventHandler(this.Btn_Close_Click);
            // 
            // InputBox
            // 
            this.ClientSize = new System.Drawing.Size(284, 257);
            this.Controls.Add(this.TxtValue);
            this.Controls.Add(this.Btn_Ok);
            this.Controls.Add(this.Btn_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "InputBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "列粘贴";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void Btn_Ok_Click(object sender, EventArgs e)
        {
            if (MyView.CurrentCell != null)
            {
                int col = MyView.CurrentCell.ColumnIndex;
                int row = MyView.CurrentCell.RowIndex;
                foreach (string line in TxtValue.Lines)
                {
                    if (row >= MyView.Rows.Count || MyView.Rows[row].IsNewRow)
                    {
                        break;
                    }
                    MyView[col, row].Value = line;
                    row++;
                }
            }
            this.Close();
        }

        private void Btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
