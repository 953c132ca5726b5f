using System;
using System.Data;
using System.Windows.Forms;
using MyControls;

namespace MyControlsExample
{
    /// <summary>
    /// A goods list in a MyDataGridView (right-click for its menu; Shift-click marks rows in 选择)
    /// and a MyComTextBox that looks the goods up by code or name.
    /// </summary>
    public class FrmGoods : Form
    {
        private System.ComponentModel.IContainer components = null;
        public MyDataGridView Dgv_Goods;
        public MyComTextBox Txt_Goods;
        private Label Lbl_Goods;
        private Label Lbl_Picked;
        private DataGridViewTextBoxColumn Selected;
        private DataGridViewTextBoxColumn GoodsName;
        private DataGridViewTextBoxColumn Qty;
        private DataGridViewTextBoxColumn InDate;
        public DataTable Goods = new DataTable("Goods");

        public FrmGoods()
        {
            InitializeComponent();
            Goods.Columns.Add("Selected", typeof(int));
            Goods.Columns.Add("Name", typeof(string));
            Goods.Columns.Add("Qty", typeof(int));
            Goods.Columns.Add("InDate", typeof(DateTime));
            Goods.Rows.Add(0, "钢管", 30, new DateTime(2026, 3, 1));
            Goods.Rows.Add(0, "铝板", 12, new DateTime(2026, 1, 15));
            Goods.Rows.Add(0, "铜线", 30, new DateTime(2026, 2, 20));
            Goods.Rows.Add(0, "塑料粒", 5, new DateTime(2026, 4, 2));
            Dgv_Goods.DataSource = Goods;

            DataTable codes = new DataTable("Codes");
            codes.Columns.Add("Code", typeof(string));
            codes.Columns.Add("Name", typeof(string));
            codes.Rows.Add("7304", "钢管");
            codes.Rows.Add("7606", "铝板");
            codes.Rows.Add("7408", "铜线");
            codes.Rows.Add("3901", "塑料粒");
            Txt_Goods.DisplayField = "Code,Name";
            Txt_Goods.SetColName = "Code";
            Txt_Goods.SetFilterCol = "Code,Name";
            Txt_Goods.Dt = codes;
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
            this.Dgv_Goods = new MyControls.MyDataGridView();
            this.Selected = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GoodsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Txt_Goods = new MyControls.MyComTextBox();
            this.Lbl_Goods = new System.Windows.Forms.Label();
            this.Lbl_Picked = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.Dgv_Goods)).BeginInit();
            this.SuspendLayout();
            // 
            // Dgv_Goods
            // 
            this.Dgv_Goods.AllowUserToAddRows = false;
            this.Dgv_Goods.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Selected,
            this.GoodsName,
            this.Qty,
            this.InDate});
            this.Dgv_Goods.IsSort = true;
            this.Dgv_Goods.Location = new System.Drawing.Point(12, 44);
            this.Dgv_Goods.Name = "Dgv_Goods";
            this.Dgv_Goods.Numno = true;
            this.Dgv_Goods.RowHeadersWidth = 40;
            this.Dgv_Goods.SelectColName = "Selected";
            this.Dgv_Goods.Size = new System.Drawing.Size(460, 200);
            this.Dgv_Goods.TabIndex = 2;
            // 
            // Selected
            // 
            this.Selected.DataPropertyName = "Selected";
            this.Selected.HeaderText = "选择";
            this.Selected.Name = "Selected";
            this.Selected.Width = 50;
            // 
            // GoodsName
            // 
            this.GoodsName.DataPropertyName = "Name";
            this.GoodsName.HeaderText = "品名";
            this.GoodsName.Name = "GoodsName";
            // 
            // Qty
            // 
            this.Qty.DataPropertyName = "Qty";
            this.Qty.HeaderText = "数量";
            this.Qty.Name = "Qty";
            this.Qty.ValueType = typeof(int);
            // 
            // InDate
            // 
            this.InDate.DataPropertyName = "InDate";
            this.InDate.HeaderText = "入库日期";
            this.InDate.Name = "InDate";
            this.InDate.ValueType = typeof(System.DateTime);
            // 
            // Txt_Goods
            // 
            this.Txt_Goods.IsExists = false;
            this.Txt_Goods.Location = new System.Drawing.Point(72, 12);
            this.Txt_Goods.Name = "Txt_Goods";
            this.Txt_Goods.Size = new System.Drawing.Size(160, 21);
            this.Txt_Goods.TabIndex = 1;
            this.Txt_Goods.AfterSelector += new MyControls.MyComTextBox.AfterSelectorEventHandler(this.Txt_Goods_AfterSelector);
            // 
            // Lbl_Goods
            // 
            this.Lbl_Goods.AutoSize = true;
            this.Lbl_Goods.Location = new System.Drawing.Point(12, 16);
            this.Lbl_Goods.Name = "Lbl_Goods";
            this.Lbl_Goods.TabIndex = 0;
            this.Lbl_Goods.Text = "商品编码";
            // 
            // Lbl_Picked
            // 
            this.Lbl_Picked.AutoSize = true;
            this.Lbl_Picked.Location = new System.Drawing.Point(248, 16);
            this.Lbl_Picked.Name = "Lbl_Picked";
            this.Lbl_Picked.TabIndex = 3;
            // 
            // FrmGoods
            // 
            this.ClientSize = new System.Drawing.Size(484, 256);
            this.Controls.Add(this.Lbl_Goods);
            this.Controls.Add(this.Txt_Goods);
            this.Controls.Add(this.Lbl_Picked);
            this.Controls.Add(this.Dgv_Goods);
            this.Name = "FrmGoods";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MyControls 示例";
            ((System.ComponentModel.ISupportInitialize)(this.Dgv_Goods)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void Txt_Goods_AfterSelector(object sender, MyComTextBox.AfterSelectorEventArgs e)
        {
            Lbl_Picked.Text = e.Row["Name"].ToString();
        }
    }
}
