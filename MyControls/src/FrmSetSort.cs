/*
 * Lets the user pick which visible columns of another grid sort its data, with priority and
 * direction. On load, a column table is read from a per-grid XML file if one exists, or else built
 * from the grid's visible, titled columns; it is bound to MainList and shown ordered by its Order
 * column. Up and Down swap Order values between adjacent rows. OK joins the checked rows, in
 * Order, into a sort expression, saves the table with its schema and applies the expression to the
 * owner grid's DataTable view. Restore deletes the saved file.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MyControls
{
    /// <summary>
    /// 調整顯示的欄位屬性窗體
    /// </summary>
    public partial class FrmSetSort : Form
    {
        /// <summary>
        /// Owner grid; its DataSource must be a DataTable for OK to apply the sort.
        /// </summary>
        private DataGridView MyView;        //原表格控件
        /// <summary>
        /// One row per listed column; filled from the file or from MyView, bound to MainList, and
        /// written back on OK.
        /// </summary>
        private DataTable Mytable;          //用于整理表格關系
        private string FilePath;            //調整文件存放路徑
        private string FileName;            //調整文件名

        public FrmSetSort(DataGridView argView)
        {
            InitializeComponent();
            this.MyView = argView;
            this.Mytable = new DataTable("columns");
            this.FilePath = Application.StartupPath + @"\Views\";
            // Form name plus grid name keys the file, so each grid on each form keeps its own
            // settings; form "FrmA" with grid "Grid1" gives FrmAGrid1.xml under Views.
            FileName = FilePath + @"\" + argView.FindForm().Name + argView.Name + ".xml";
        }

        /// <summary>
        /// A saved file takes precedence over the grid's current columns; CreateTable runs only
        /// when no file exists.
        /// </summary>
        private void FrmSetSort_Load(object sender, EventArgs e)
        {
            //讀取文件
            if (File.Exists(FileName))
            {
                //讀取文件內容
                Mytable.ReadXml(FileName); 
            }
            else
            {
                //創建表格
                CreateTable(Mytable);
            }
            //表格綁定數據源
            this.MainList.AutoGenerateColumns = false;
            // AutoGenerateColumns is turned off first, so only the designer columns bound by
            // DataPropertyName appear; ColSort has no grid column.
            this.MainList.DataSource = Mytable;
            //按順序顯示
            Mytable.DefaultView.Sort = "Order";
        }

        /// <summary>
        /// 創建表格結構
        /// </summary>
        private void CreateTable(DataTable arg_table)
        {
            string HeadName = "";   //標題
            string ColumnName = ""; //列明
            int Order = 0;          //顯示順序
            arg_table.Columns.Add("selec",Type.GetType("System.Boolean"));
            arg_table.Columns.Add("ColText", Type.GetType("System.String"));
            arg_table.Columns.Add("ColName", Type.GetType("System.String"));
            arg_table.Columns.Add("ColSort", Type.GetType("System.Boolean"));
            // Decimal type makes Order sort numerically, so 10 comes after 9.
            arg_table.Columns.Add("Order", Type.GetType("System.Decimal"));
            arg_table.Columns.Add("Asc", Type.GetType("System.Boolean"));
            //讀取原表列相關數據
            foreach (DataGridViewColumn dgc in MyView.Columns)
            {
                HeadName = dgc.HeaderText;
                ColumnName = dgc.DataPropertyName;
                Order = dgc.DisplayIndex;
                // Hidden columns and columns with an empty header are skipped, so Order keeps the
                // DisplayIndex values with gaps, such as 0, 2, 3.
                if (dgc.Visible && HeadName != "")
                {
                    DataRow myrow = arg_table.NewRow();
                    myrow["selec"] = 0;
                    myrow["ColText"] = HeadName;
                    myrow["ColName"] = ColumnName;
                    myrow["Asc"] = 0;
                    myrow["Order"] = Order; 
                    // Mytable is the table passed in from FrmSetSort_Load, so this is the same
                    // table as arg_table.
                    Mytable.Rows.Add(myrow);
                }
            }
        }


        private void Btn_Ok_Click(object sender, EventArgs e)
        {
            string str = "";
            try
            {
                // Only checked rows, sorted by Order; the first becomes the primary sort key.
                DataRow[] drs = Mytable.Select("selec=true", "Order");
                if (drs.Length == 0)
                {
                    MessageBox.Show("請選擇至少一個列！", "錯誤提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                foreach (DataRow dr in drs)
                {
                    string value = dr["Asc"].ToString();
                    // A Boolean column gives "True" or "False", hence the case-insensitive
                    // compare; checked Name (ascending) then Date (unticked) yields "Name,Date
                    // desc".
                    if (string.Equals(value, "true", StringComparison.OrdinalIgnoreCase))
                    {
                        //升序
                        value = "";                 //排序字眼;
                    }
                    else
                    {
                        //降序
                        value = " desc";            //排序字眼;
                    }
                    if (str == "")
                    {
                        str = dr["ColName"].ToString() + value;
                    }
                    else
                    {
                        str = str + "," + dr["ColName"].ToString() + value;
                    }
                }
                //創建目錄
                DirectoryInfo thisFilePath = new DirectoryInfo(FilePath);
                // The folder is created first, since WriteXml cannot write into a missing
                // directory.
                if (!thisFilePath.Exists)
                {
                    thisFilePath.Create();
                }
                //保存結構
                Mytable.WriteXml(FileName, XmlWriteMode.WriteSchema);
                // If the owner grid is not bound to a DataTable, mydt is null, the next line
                // throws, the catch below reports it, and the form stays open.
                DataTable mydt = this.MyView.DataSource as DataTable;
                mydt.DefaultView.Sort = str;
                this.Close();
            }
            catch (Exception ae)
            {
                MessageBox.Show("發生異常：" + ae.Message, "錯誤提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }



        private void MainList_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            using (SolidBrush b = new SolidBrush(Color.Black))
            {
                // Draws the 1-based row number in the row header, offset 10 px right and 6 px
                // down.
                e.Graphics.DrawString((e.RowIndex + 1).ToString(),
                    e.InheritedRowStyle.Font ?? MainList.Font,
                    b,
                    e.RowBounds.Location.X + 10,
                    e.RowBounds.Location.Y + 6);
            }
        }

        /// <summary>
        /// Only removes the saved file; the next opening rebuilds the list from the grid, and the
        /// grid's current sort is left as it is.
        /// </summary>
        private void Btn_Retstore_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("確定還原嗎？", "錯誤提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (File.Exists(FileName))
                {
                    File.Delete(FileName);
                    MessageBox.Show("表格已還原！", "錯誤提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.Close();
                }
                else
                {
                    MessageBox.Show("該窗口表格并未更改列！", "錯誤提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void Btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Btn_Up_Click(object sender, EventArgs e)
        {
            MoveUp();
        }

        private void Btn_Down_Click(object sender, EventArgs e)
        {
            MoveDown();
        }

        /// <summary>
        /// 重新設置存儲順序
        /// </summary>
        private void SetOrder()
        {
            // Renumbers Order as 0..n-1 in the displayed row order.
            for (int i = 0; i < MainList.RowCount; i++)
            {
                MainList["Order", i].Value = i;
            }
        }

        /// <summary>
        /// 上移
        /// </summary>
        private void MoveUp()
        {
            // Needs a current row; the underlying DataRows are edited because display order comes
            // from the DefaultView sort on Order.
            int rowindex = MainList.CurrentRow.Index;
            DataRow dr = ((DataRowView)MainList.Rows[rowindex].DataBoundItem).Row;
            string firstvalue = dr["Order"].ToString();
            //上移
            int newindex = rowindex - 1;
            if (newindex >-1)
            {
                DataRow dr2 = ((DataRowView)MainList.Rows[newindex].DataBoundItem).Row;
                string lastvalue = dr2["Order"].ToString();
                // Exchanging Order values makes the view re-sort; Order 2 and 5 become 5 and 2, so
                // the rows trade places.
                dr2["Order"] = firstvalue;
                dr["Order"] = lastvalue;
                dr.EndEdit();
                dr2.EndEdit();
            }
         }

        /// <summary>
        /// 下移
        /// </summary>
        private void MoveDown()
        {
            int rowindex = MainList.CurrentRow.Index;
            DataRow dr = ((DataRowView)MainList.Rows[rowindex].DataBoundItem).Row;
            string firstvalue = dr["Order"].ToString();
            //下移
            int newindex = rowindex + 1;
            // Stops at the last row, so moving down there does nothing.
            if (newindex < MainList.Rows.Count)
            {
                DataRow dr2 = ((DataRowView)MainList.Rows[newindex].DataBoundItem).Row;
                string lastvalue = dr2["Order"].ToString();
                dr2["Order"] = firstvalue;
                dr["Order"] = lastvalue;
                dr.EndEdit();
                dr2.EndEdit();

            }
        }

    }
}
