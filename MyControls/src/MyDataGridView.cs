/*
 * Extends a DotNetBar grid with a right-click menu that copies a cell, hides a column and opens
 * dialogs for column paste, column layout, filtering and sorting. It also turns Enter into Tab,
 * can draw row numbers, and fills a chosen column by Shift-clicking. A right mouse-up stores the
 * pointer position in IntX and IntY, and the menu handlers later hit-test that point, so they act
 * on the cell under the last right-click. Column layout and sort settings are read from XML files
 * named after the host form and the grid, built from FindForm().Name.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace MyControls
{
    public class MyDataGridView : DevComponents.DotNetBar.Controls.DataGridViewX
    {
        /// <summary>
        /// Owns the context menu, so Dispose releases the menu along with the grid.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ContextMenuStrip MyContextMenuStrip;
        private ToolStripMenuItem ItemHide;
        private ToolStripMenuItem ItemCopy;
        private ToolStripMenuItem ItemPase;
        private ToolStripMenuItem ItemSetCol;
        /// <summary>
        /// Client coordinates in pixels of the last right mouse-up, read by ItemCopy_Click and
        /// ItemHide_Click.
        /// </summary>
        private int IntX;
        private int IntY;
        private ToolStripMenuItem ItemFilter;
        private int BgRow = -1;//Shift高亮开始行索引
        /// <summary>
        /// Set in OnKeyDown and cleared in OnKeyUp, this flag gates the Shift-click fill in
        /// OnCellClick.
        /// </summary>
        private bool KeyShift;
        private ToolStripMenuItem ItemSort;
        private bool isSort;
        private bool numno;
        /// <summary>
        /// Empty by default, which turns the Shift-click fill off.
        /// </summary>
        private string selectColName = "";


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
            this.components = new System.ComponentModel.Container();
            this.MyContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ItemPase = new System.Windows.Forms.ToolStripMenuItem();
            this.ItemHide = new System.Windows.Forms.ToolStripMenuItem();
            this.ItemFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.ItemSetCol = new System.Windows.Forms.ToolStripMenuItem();
            this.ItemSort = new System.Windows.Forms.ToolStripMenuItem();
            this.MyContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MyContextMenuStrip
            // 
            this.MyContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ItemCopy,
            this.ItemPase,
            this.ItemHide,
            this.ItemFilter,
            this.ItemSetCol,
            this.ItemSort});
            this.MyContextMenuStrip.Name = "MyContextMenuStrip";
            this.MyContextMenuStrip.Size = new System.Drawing.Size(101, 136);
            this.MyContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.MyContextMenuStrip_Opening);
            // 
            // ItemCopy
            // 
            this.ItemCopy.Name = "ItemCopy";
            this.ItemCopy.Size = new System.Drawing.Size(100, 22);
            this.ItemCopy.Text = "复制";
            this.ItemCopy.Click += new System.EventHandler(this.ItemCopy_Click);
            // 
            // ItemPase
            // 
            this.ItemPase.Name = "ItemPase";
            this.ItemPase.Size = new System.Drawing.Size(100, 22);
            this.ItemPase.Text = "列粘贴";
            this.ItemPase.Click += new System.EventHandler(this.ItemPase_Click);
            // 
            // ItemHide
            // 
            this.ItemHide.Name = "ItemHide";
            this.ItemHide.Size = new System.Drawing.Size(100, 22);
            this.ItemHide.Text = "隐藏此列";
            this.ItemHide.Click += new System.EventHandler(this.ItemHide_Click);
            // 
            // ItemFilter
            // 
            this.ItemFilter.Name = "ItemFilter";
            this.ItemFilter.Size = new System.Drawing.Size(100, 22);
            this.ItemFilter.Text = "构造查询";
            this.ItemFilter.Click += new System.EventHandler(this.ItemFilter_Click);
            // 
            // ItemSetCol
            // 
            this.ItemSetCol.Name = "ItemSetCol";
            this.ItemSetCol.Size = new System.Drawing.Size(100, 22);
            this.ItemSetCol.Text = "列表设置";
            this.ItemSetCol.Click += new System.EventHandler(this.ItemSetCol_Click);
            // 
            // ItemSort
            // 
            this.ItemSort.Name = "ItemSort";
            this.ItemSort.Size = new System.Drawing.Size(100, 22);
            this.ItemSort.Text = "排序索引";
            this.ItemSort.Click += new System.EventHandler(this.ItemSort_Click);
            this.RowTemplate.Height = 23;
            this.MyContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        public MyDataGridView()
        {
            InitializeComponent();
            // Columns are not created from the data source, so the grid shows only columns added
            // to it, and SetCol matches those by Name.
            this.AutoGenerateColumns = false;
            this.AllowUserToOrderColumns = true;
            // Every right-click in the grid opens this menu, and MyContextMenuStrip_Opening then
            // decides whether the sort item shows.
            this.ContextMenuStrip = MyContextMenuStrip;
            this.GridColor = Color.Silver;
            SetStyle(
            ControlStyles.OptimizedDoubleBuffer // 双缓冲
            | ControlStyles.AllPaintingInWmPaint // 不擦除背景
            | ControlStyles.UserPaint // 自行绘制
            | ControlStyles.ResizeRedraw // 调整大小时重绘
            | ControlStyles.ContainerControl, true);
            this.UpdateStyles();
        }

        #region 属性
        /// <summary>
        /// With this false, ColSort returns an empty string and the sort menu item stays hidden.
        /// </summary>
        [Description("是否显示排序菜单")]
        [DefaultValue(false), Browsable(true)]
        public bool IsSort
        {
            get { return isSort; }
            set { isSort = value; }
        }


        /// <summary>
        /// When true, OnRowPostPaint draws a number starting at 1 in each row.
        /// </summary>
        [Description("是否自动产生序号")]
        public bool Numno
        {
            get
            {
                return numno;
            }
            set
            {
                numno = value;
            }
        }

        /// <summary>
        /// Names the column that Shift-clicking fills with 1, matched against a column Name by the
        /// grid indexer.
        /// </summary>
        [Browsable(true), Description("选择字段名称")]
        public string SelectColName
        {
            get { return selectColName; }
            set { selectColName = value; }
        }
        #endregion


        /// <summary>
        /// Applies the layout that FrmSetCol saves in
        /// ColSetting\&lt;form name&gt;&lt;grid name&gt;.XML under the startup folder. A Visible of false
        /// hides a column, true shows it, and Order sets its display position. Columns
        /// with no row keep their state. A missing file does nothing, and
        /// an error stops the work, leaving columns already changed as they are.
        /// </summary>
        public void SetCol()
        {
            try
            {
                string path = Application.StartupPath
                + "\\ColSetting\\" + this.FindForm().Name + this.Name + ".XML";
                if (File.Exists(path) == false) { return; }
                System.Data.DataTable dt = new System.Data.DataTable("tb_Cols");
                dt.ReadXml(path);
                string colname = "";
                int ix = 0;
                int incol = 0;
                System.Data.DataRow[] tdr = null;
                foreach (DataGridViewColumn dg in this.Columns)
                {
                    colname = dg.Name;
                    tdr = dt.Select("Colname=" + "'" + colname + "'");
                    // Only the first matching row is used, so a duplicate Colname row is ignored.
                    if (tdr.Length > 0)
                    {
                        incol = Convert.ToInt32(tdr[0]["Visible"]);
                        // Convert.ToInt32 turns a bool false or a numeric 0 into 0, so only those
                        // hide the column and any nonzero value shows it.
                        if (incol == 0)
                        {
                            dg.Visible = false;
                        }
                        else
                        {
                            dg.Visible = true;
                        }
                        ix = int.Parse(tdr[0]["Order"].ToString());
                        // Setting DisplayIndex on one column renumbers the others to keep indexes
                        // distinct, so a later assignment can shift a column set earlier.
                        dg.DisplayIndex = ix;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Adds nothing to the base painting; row numbers are drawn in OnRowPostPaint instead.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Enter is replaced by a Tab keystroke, so it moves to the next cell instead of the
            // row below, and returning true keeps the base from handling Enter as well.
            if (keyData == Keys.Enter)
            {
                SendKeys.Send("{TAB}");
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Applies the same swap when Enter reaches KeyDown directly, and Handled keeps the
            // base from moving down a row.
            if (e.KeyData == Keys.Enter)
            {
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }
            if (e.KeyCode == Keys.ShiftKey)//shift
            {
                KeyShift = true;
                // The hand cursor shows that Shift-fill mode is active.
                this.Cursor = Cursors.Hand;
            }
            base.OnKeyDown(e);
        }
        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ShiftKey)//shift
            {
                KeyShift = false;
                this.Cursor = Cursors.Default;
                // Releasing Shift forgets the start row, so the next Shift-click begins a new
                // range.
                BgRow = -1;
            }
            base.OnKeyUp(e);
        }
        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            // The fill runs only with a named column, at least one row, and Shift held down.
            if (selectColName != "" && this.Rows.Count > 0 && KeyShift == true)
            {
                if (BgRow == -1)
                {
                    // The first Shift-click only records the start row.
                    BgRow = this.CurrentRow.Index;
                }
                else
                {
                    int EndRow = this.CurrentRow.Index;//结束行
                    // Fills from the start row up to but not including the clicked row: a start of
                    // 2 and a click on 5 set rows 2, 3 and 4 to 1. Clicking above the start fills
                    // nothing, yet the start still moves to the clicked row.
                    for (int i = BgRow; i < EndRow; i++)
                    {
                        this[selectColName, i].Value = 1;
                    }
                    // The clicked row becomes the next start, so successive Shift-clicks extend
                    // the run.
                    BgRow = EndRow;
                }
            }

            base.OnCellClick(e);
        }

        #region 右击菜单
        private void ItemCopy_Click(object sender, EventArgs e)
        {
            if (this.Rows.Count > 0)
            {
                try
                {
                    // A header or blank area gives an index of -1, the indexer then throws, and
                    // the catch turns the click into a no-op.
                    int r = this.HitTest(IntX, IntY).RowIndex;
                    int c = this.HitTest(IntX, IntY).ColumnIndex;
                    string content = this[c, r].FormattedValue.ToString();
                    // Passing true keeps the text on the clipboard after the application exits.
                    Clipboard.SetDataObject(content, true);
                }
                catch (Exception)
                {
                }
            }
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Only the right button updates the point, so the menu handlers see where the menu was
            // opened.
            if (e.Button == MouseButtons.Right)
            {
                IntX = e.X;
                IntY = e.Y;
            }
            base.OnMouseUp(e);
        }
        private void ItemHide_Click(object sender, EventArgs e)//隐藏此列
        {
            if (this.Rows.Count > 0)
            {
                try
                {
                    // A click outside any column gives -1, which throws on the indexer and is
                    // ignored by the catch.
                    int c = this.HitTest(IntX, IntY).ColumnIndex;
                    this.Columns[c].Visible = false;
                }
                catch (Exception)
                {
                }
            }
        }
        private void ItemSetCol_Click(object sender, EventArgs e)
        {
            using (FrmSetCol fc = new FrmSetCol(this))
            {
                fc.ShowDialog();
                // Runs once the dialog closes, whatever its result, and re-applies the saved
                // layout.
                this.SetCol();
            }
        }
        private void ItemPase_Click(object sender, EventArgs e)
        {
            InputBox ib = new InputBox(this);
            ib.Owner = this.FindForm();
            // Shown modeless and owned by the form, so it stays above that form while the grid
            // stays usable; it is not disposed here.
            ib.Show();
        }
        #endregion

        protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            if (numno)
            {
                using (SolidBrush b = new SolidBrush(Color.Black))
                {
                    // The number is RowIndex + 1, drawn 10 px right of and 6 px below the row's
                    // top-left corner, in the row style's font or the grid's Font when that is
                    // null.
                    e.Graphics.DrawString((e.RowIndex + 1).ToString(), e.InheritedRowStyle.Font ?? Font, b, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 6);
                }
            }
            base.OnRowPostPaint(e);
        }

        #region 数据过滤，可自定义构造where语句
        /// <summary>
        /// 返回Where语句
        /// </summary>
        /// <returns></returns>
        public string ReturnWhere()
        {
            string strWhere = "";
            using (FrmSetFilter fc = new FrmSetFilter(this, false))
            {
                // Any result other than OK leaves the empty string as the return value.
                if (fc.ShowDialog() == DialogResult.OK)
                {
                    strWhere = fc.strWhere;
                }
            }
            return strWhere;
        }

        private void ItemFilter_Click(object sender, EventArgs e)
        {
            using (FrmSetFilter fc = new FrmSetFilter(this, true))
            {
                // The dialog's result is not used here.
                fc.ShowDialog();
            }
        }
        #endregion

        #region 列排序
        private void ItemSort_Click(object sender, EventArgs e)
        {
            using (FrmSetSort fc = new FrmSetSort(this))
            {
                fc.ShowDialog();
            }
        }
        /// <summary>
        /// 排序语句
        /// </summary>
        /// <returns></returns>
        public string ColSort()
        {
            // Empty unless IsSort is set and Views\<form name><grid name>.xml, which FrmSetSort
            // saves, exists. The ticked rows follow Order. An Asc of true gives Asc, and any other
            // value gives Desc.
            string sortStr = "";
            if (isSort == true)//如果启用排序
            {
                string path = Application.StartupPath + "\\Views\\" + this.FindForm().Name + this.Name + ".xml";
                if (File.Exists(path) == false) { return sortStr; }
                System.Data.DataTable dt = new System.Data.DataTable("columns");//排序设置
                dt.ReadXml(path);
                // DefaultView.Sort has no effect on Select; the row order comes from the sort
                // argument of the Select call below.
                dt.DefaultView.Sort = "Order";
                string sql = "selec=true";
                // For example, ticked rows A (Order 1, Asc True) and B (Order 2, Asc False) give
                // "order by A Asc,B Desc".
                System.Data.DataRow[] dr = dt.Select(sql, "Order");
                if (dr.Length > 0)
                {
                    foreach (DataRow d in dr)
                    {
                        string SC = d["Asc"].ToString();
                        if (SC == "True")
                        {
                            SC = "Asc";
                        }
                        else
                        {
                            SC = "Desc";
                        }
                        if (sortStr == "")
                        {
                            sortStr = d["ColName"].ToString() + " " + SC;
                        }
                        else
                        {
                            sortStr += "," + d["ColName"].ToString() + " " + SC;
                        }
                    }
                }
                if (sortStr.Length > 0)
                {
                    // The prefix is added only when at least one row was ticked, so no ticked rows
                    // still returns an empty string.
                    sortStr = "order by " + sortStr;
                }
            }
            return sortStr;
        }
        #endregion

        private void MyContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Only the sort item is toggled; the other menu items always show.
            if (this.isSort == true)
            {
                this.ItemSort.Visible = true;
            }
            else
            {
                this.ItemSort.Visible = false;
            }
        }
    }
}
