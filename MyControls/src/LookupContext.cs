using System.Windows.Forms;

namespace MyControls
{
    /// <summary>
    /// The drop-down of MyComTextBox: the lookup grid Dgv, filling the control.
    /// </summary>
    public class LookupContext : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        public DataGridView Dgv;

        public LookupContext()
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
            this.Dgv = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.Dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // Dgv
            // 
            this.Dgv.AllowUserToAddRows = false;
            this.Dgv.AllowUserToDeleteRows = false;
            this.Dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.Dgv.BackgroundColor = System.Drawing.Color.White;
            this.Dgv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Dgv.ColumnHeadersVisible = false;
            this.Dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Dgv.MultiSelect = false;
            this.Dgv.Name = "Dgv";
            this.Dgv.ReadOnly = true;
            this.Dgv.RowHeadersVisible = false;
            this.Dgv.RowTemplate.Height = 21;
            this.Dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Dgv.TabStop = false;
            // 
            // LookupContext
            // 
            this.Controls.Add(this.Dgv);
            this.Name = "LookupContext";
            this.Size = new System.Drawing.Size(200, 136);
            ((System.ComponentModel.ISupportInitialize)(this.Dgv)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
