/*
 * Shows, in a read-only grid that fills the window, the documents that FeeAuditing.RetrieveRow
 * returns, loaded once when the form loads.
 */
using System;
using System.Windows.Forms;
using customs_bll;

namespace customs.setsystem
{
    /// <summary>
    /// 报表: the organisation's documents awaiting fee audit.
    /// </summary>
    public class FrmCreateReport : Form
    {
        private System.ComponentModel.IContainer components = null;
        private MyControls.MyDataGridView Dgv_Report;
        private DataGridViewTextBoxColumn xuanzedanju;
        private DataGridViewTextBoxColumn id;
        private DataGridViewTextBoxColumn shenqingdanweimingcheng;
        private DataGridViewTextBoxColumn baoguandanweimingcheng;
        private DataGridViewTextBoxColumn feestatus;

        public FrmCreateReport()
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
            this.Dgv_Report = new MyControls.MyDataGridView();
            this.xuanzedanju = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shenqingdanweimingcheng = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.baoguandanweimingcheng = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.feestatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.Dgv_Report)).BeginInit();
            this.SuspendLayout();
            // 
            // Dgv_Report
            // 
            this.Dgv_Report.AllowUserToAddRows = false;
            this.Dgv_Report.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.Dgv_Report.BackgroundColor = System.Drawing.Color.White;
            this.Dgv_Report.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.xuanzedanju,
            this.id,
            this.shenqingdanweimingcheng,
            this.baoguandanweimingcheng,
            this.feestatus});
            this.Dgv_Report.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Dgv_Report.Name = "Dgv_Report";
            this.Dgv_Report.Numno = true;
            this.Dgv_Report.ReadOnly = true;
            this.Dgv_Report.RowHeadersWidth = 40;
            this.Dgv_Report.TabIndex = 0;
            // 
            // xuanzedanju
            // 
            this.xuanzedanju.DataPropertyName = "xuanzedanju";
            this.xuanzedanju.HeaderText = "单据类型";
            this.xuanzedanju.Name = "xuanzedanju";
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "单据编号";
            this.id.Name = "id";
            // 
            // shenqingdanweimingcheng
            // 
            this.shenqingdanweimingcheng.DataPropertyName = "shenqingdanweimingcheng";
            this.shenqingdanweimingcheng.HeaderText = "申请单位";
            this.shenqingdanweimingcheng.Name = "shenqingdanweimingcheng";
            // 
            // baoguandanweimingcheng
            // 
            this.baoguandanweimingcheng.DataPropertyName = "baoguandanweimingcheng";
            this.baoguandanweimingcheng.HeaderText = "报关单位";
            this.baoguandanweimingcheng.Name = "baoguandanweimingcheng";
            // 
            // feestatus
            // 
            this.feestatus.DataPropertyName = "feestatus";
            this.feestatus.HeaderText = "费用状态";
            this.feestatus.Name = "feestatus";
            // 
            // FrmCreateReport
            // 
            this.ClientSize = new System.Drawing.Size(760, 420);
            this.Controls.Add(this.Dgv_Report);
            this.Name = "FrmCreateReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "费用待审报表";
            this.Load += new System.EventHandler(this.FrmCreateReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Dgv_Report)).EndInit();
            this.ResumeLayout(false);
        }

        private void FrmCreateReport_Load(object sender, EventArgs e)
        {
            // Only the first table of the returned set is shown. Each designer column takes its
            // value from the table column with the same DataPropertyName, so the table needs
            // columns with those five names.
            Dgv_Report.DataSource = new FeeAuditing().RetrieveRow().Tables[0];
        }
    }
}
