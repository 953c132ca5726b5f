/*
 * Lets the user choose which columns of a given DataGridView are shown, and in what order, and
 * stores that choice as an XML file. The constructor takes the grid and builds the file path from
 * its form and name. Load either reads the saved table or builds a new one from the grid's
 * columns, then binds it to MainList sorted by Order. The Up and Down buttons swap Order values
 * between the selected row and its neighbour. OK saves the table and closes, and the restore
 * button deletes the file instead.
 */
#region 欄位顯示設定類別

using System;
using System.Drawing;
using System.Data ;
using System.Windows.Forms;
using System.ComponentModel ;
using System.Collections.Generic;
using System.IO ;

///<summary>
///欄位顯示設定表單
///</summary>
namespace MyControls
{
  public class FrmSetCol : Form
  {
    public MyDataGridView MainList;       //自訂義DataGridView
    /// <summary>
    /// One row per listed grid column, with Text, Colname, Visible and Order. It is both MainList's
    /// data source and what gets saved to or read from the file.
    /// </summary>
    private DataTable Mytable = new System.Data.DataTable("tb_Cols");
    /// <summary>
    /// Relative to the application's startup folder. Btn_Ok_Click creates this folder if it is
    /// missing.
    /// </summary>
    private string FilePath = Application.StartupPath + "\\ColSetting";
    private string FileName = "";   //檔案與路徑

    #region 自動產生的Code

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private IContainer components;

    /// <summary>
    /// 設計工具支援所必須的方法 - 不要使用程式碼編輯器修改這個方法的內容。
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
      this.MainList = new MyControls.MyDataGridView();
      this.ColText = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ColVisible = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.ColName = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Order = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.MyGrid = new System.Windows.Forms.GroupBox();
      this.Btn_Up = new MyControls.MyButton();
      this.Btn_Down = new MyControls.MyButton();
      this.Btn_Ok = new MyControls.MyButton();
      this.Btn_Retstore = new MyControls.MyButton();
      this.Btn_Close = new MyControls.MyButton();
      ((System.ComponentModel.ISupportInitialize)(this.MainList)).BeginInit();
      this.MyGrid.SuspendLayout();
      this.SuspendLayout();
      // 
      // MainList
      // 
      this.MainList.AllowUserToAddRows = false;
      this.MainList.AllowUserToOrderColumns = true;
      this.MainList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.MainList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.MainList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
      this.MainList.BackgroundColor = System.Drawing.Color.White;
      this.MainList.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.MainList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ButtonFace;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.MainList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      this.MainList.ColumnHeadersHeight = 22;
      this.MainList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      this.MainList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColText,
            this.ColVisible,
            this.ColName,
            this.Order,
            this.Column});
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle2.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.MainList.DefaultCellStyle = dataGridViewCellStyle2;
      this.MainList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
      this.MainList.GridColor = System.Drawing.Color.Silver;
      this.MainList.Location = new System.Drawing.Point(3, 8);
      this.MainList.MultiSelect = false;
      this.MainList.Name = "MainList";
      this.MainList.Numno = false;
      this.MainList.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
      dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
      dataGridViewCellStyle3.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(213)))), ((int)(((byte)(141)))));
      dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
      dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.MainList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
      this.MainList.RowHeadersWidth = 40;
      dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
      dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(213)))), ((int)(((byte)(141)))));
      dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
      this.MainList.RowsDefaultCellStyle = dataGridViewCellStyle4;
      this.MainList.RowTemplate.Height = 21;
      this.MainList.SelectColName = "";
      this.MainList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.MainList.Size = new System.Drawing.Size(629, 307);
      this.MainList.TabIndex = 333;
      this.MainList.TabStop = false;
      this.MainList.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.MainList_RowPostPaint);
      // 
      // ColText
      // 
      this.ColText.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.ColText.DataPropertyName = "Text";
      this.ColText.FillWeight = 50F;
      this.ColText.HeaderText = "欄位名稱";
      this.ColText.Name = "Text";
      this.ColText.ReadOnly = true;
      this.ColText.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.ColText.Width = 168;
      // 
      // ColVisible
      // 
      this.ColVisible.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.ColVisible.DataPropertyName = "Visible";
      this.ColVisible.FalseValue = "false";
      this.ColVisible.FillWeight = 40F;
      this.ColVisible.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.ColVisible.HeaderText = "顯示";
      this.ColVisible.Name = "Visible";
      this.ColVisible.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.ColVisible.TrueValue = "true";
      this.ColVisible.Width = 50;
      // 
      // ColName
      // 
      this.ColName.DataPropertyName = "Colname";
      this.ColName.HeaderText = "Colname";
      this.ColName.Name = "Colname";
      this.ColName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.ColName.Visible = false;
      // 
      // Order
      // 
      this.Order.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.Order.DataPropertyName = "Order";
      dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Blue;
      dataGridViewCellStyle5.NullValue = null;
      this.Order.DefaultCellStyle = dataGridViewCellStyle5;
      this.Order.FillWeight = 30F;
      this.Order.HeaderText = "Order";
      this.Order.Name = "Order";
      this.Order.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.Order.Visible = false;
      this.Order.Width = 37;
      // 
      // Column
      // 
      this.Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.Column.HeaderText = "";
      this.Column.Name = "Column";
      this.Column.ReadOnly = true;
      // 
      // MyGrid
      // 
      this.MyGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.MyGrid.Controls.Add(this.MainList);
      this.MyGrid.Location = new System.Drawing.Point(10, 2);
      this.MyGrid.Name = "MyGrid";
      this.MyGrid.Size = new System.Drawing.Size(635, 318);
      this.MyGrid.TabIndex = 334;
      this.MyGrid.TabStop = false;
      // 
      // Btn_Up
      // 
      this.Btn_Up.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.Btn_Up.BackColor = System.Drawing.Color.Transparent;
      this.Btn_Up.Location = new System.Drawing.Point(341, 329);
      this.Btn_Up.Name = "Btn_Up";
      this.Btn_Up.Size = new System.Drawing.Size(58, 25);
      this.Btn_Up.TabIndex = 335;
      this.Btn_Up.TabStop = false;
      this.Btn_Up.Text = "上移一格";
      this.Btn_Up.UseVisualStyleBackColor = true;
      this.Btn_Up.Click += new System.EventHandler(this.Btn_Up_Click);
      // 
      // Btn_Down
      // 
      this.Btn_Down.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.Btn_Down.BackColor = System.Drawing.Color.Transparent;
      this.Btn_Down.Location = new System.Drawing.Point(402, 329);
      this.Btn_Down.Name = "Btn_Down";
      this.Btn_Down.Size = new System.Drawing.Size(58, 25);
      this.Btn_Down.TabIndex = 335;
      this.Btn_Down.TabStop = false;
      this.Btn_Down.Text = "下移一格";
      this.Btn_Down.UseVisualStyleBackColor = true;
      this.Btn_Down.Click += new System.EventHandler(this.Btn_Down_Click);
      // 
      // Btn_Ok
      // 
      this.Btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.Btn_Ok.BackColor = System.Drawing.Color.Transparent;
      this.Btn_Ok.Location = new System.Drawing.Point(463, 329);
      this.Btn_Ok.Name = "Btn_Ok";
      this.Btn_Ok.Size = new System.Drawing.Size(58, 25);
      this.Btn_Ok.TabIndex = 335;
      this.Btn_Ok.Text = "確定";
      this.Btn_Ok.UseVisualStyleBackColor = true;
      this.Btn_Ok.Click += new System.EventHandler(this.Btn_Ok_Click);
      // 
      // Btn_Retstore
      // 
      this.Btn_Retstore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.Btn_Retstore.BackColor = System.Drawing.Color.Transparent;
      this.Btn_Retstore.Location = new System.Drawing.Point(524, 329);
      this.Btn_Retstore.Name = "Btn_Retstore";
      this.Btn_Retstore.Size = new System.Drawing.Size(58, 25);
      this.Btn_Retstore.TabIndex = 335;
      this.Btn_Retstore.TabStop = false;
      this.Btn_Retstore.Text = "預設值";
      this.Btn_Retstore.UseVisualStyleBackColor = true;
      this.Btn_Retstore.Click += new System.EventHandler(this.Btn_Retstore_Click);
      // 
      // Btn_Close
      // 
      this.Btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.Btn_Close.BackColor = System.Drawing.Color.Transparent;
      this.Btn_Close.Location = new System.Drawing.Point(585, 329);
      this.Btn_Close.Name = "Btn_Close";
      this.Btn_Close.Size = new System.Drawing.Size(58, 25);
      this.Btn_Close.TabIndex = 335;
      this.Btn_Close.TabStop = false;
      this.Btn_Close.Text = "離開";
      this.Btn_Close.UseVisualStyleBackColor = true;
      this.Btn_Close.Click += new System.EventHandler(this.Btn_Close_Click);
      // 
      // FrmSetCol
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.WhiteSmoke;
      this.ClientSize = new System.Drawing.Size(655, 365);
      this.Controls.Add(this.Btn_Close);
      this.Controls.Add(this.Btn_Retstore);
      this.Controls.Add(this.Btn_Ok);
      this.Controls.Add(this.Btn_Down);
      this.Controls.Add(this.Btn_Up);
      this.Controls.Add(this.MyGrid);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.HelpButton = true;
      this.Name = "FrmSetCol";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "欄位顯示設定";
      this.Load += new System.EventHandler(this.FrmSetCol_Load);
      ((System.ComponentModel.ISupportInitialize)(this.MainList)).EndInit();
      this.MyGrid.ResumeLayout(false);
      this.ResumeLayout(false);

		}
		#endregion

    private GroupBox MyGrid;
    private MyButton Btn_Up;
    private MyButton Btn_Down;
    private MyButton Btn_Ok;
    private MyButton Btn_Retstore;
    private MyButton Btn_Close;
    private DataGridViewTextBoxColumn ColText;
    private DataGridViewCheckBoxColumn ColVisible;
    private DataGridViewTextBoxColumn ColName;
    private DataGridViewTextBoxColumn Order;
    private DataGridViewTextBoxColumn Column;
    /// <summary>
    /// The grid being configured. Its columns are read only by CreateTable, and only when no saved
    /// file exists.
    /// </summary>
    private DataGridView MyView;

    #region publicSub

    /// <summary>
    /// 設定控制項
    /// </summary>
    public FrmSetCol(DataGridView argView) {
      
      InitializeComponent();
      MyView = argView;
      // The file name joins the owning form's name and the grid's name, e.g. form "FrmMain" with
      // grid "dgv1" gives ColSetting\FrmMaindgv1.XML. The grid must already sit on a form when
      // this runs.
      FileName = FilePath + "\\" + argView.FindForm().Name + argView.Name + ".XML";
    }

    /// <summary>
    /// 初始化事件
    /// </summary>
    private void FrmSetCol_Load(object sender, EventArgs e) {
      // ReadXml fills Mytable while it still has no columns. A saved file therefore decides the
      // full list, and any columns added to the grid later do not appear until the file is
      // deleted.
      if (File.Exists(FileName)) {
        // ReadXml creates the table's columns from the saved schema, so CreateTable is skipped.
        Mytable.ReadXml(FileName);
      }
      else {
        this.CreateTable(Mytable);
      }

      // With auto-generation off, only the five designer columns appear, bound through their
      // DataPropertyName values. Column has no binding, so it stays an empty read-only filler that
      // takes the leftover width.
      this.MainList.AutoGenerateColumns = false;
      this.MainList.DataSource = Mytable;
      // The list shows rows in Order. A move only swaps Order values, and this sort is what then
      // moves the row on screen.
      Mytable.DefaultView.Sort = "Order";
    }

    /// <summary>
    /// 建立一個新表格結構
    /// </summary>
    /// <param name="arg_table">DataTable陣列</param>
    private void CreateTable(DataTable arg_table) {
      string str1 = "";
      string str2 = "";
      int inorder = 0;

      arg_table.Columns.Add("Text", System.Type.GetType("System.String"));
      arg_table.Columns.Add("Colname", System.Type.GetType("System.String"));
      // A Boolean column, as in FrmSetSort, since the check box cell reads true and false.
      arg_table.Columns.Add("Visible", System.Type.GetType("System.Boolean"));
      arg_table.Columns.Add("Order", System.Type.GetType("System.Decimal"));

      // Columns are visited in collection order, not screen order. The sort on Order then puts the
      // rows into screen order. For example, a column added first but dragged to DisplayIndex 3
      // gets Order 3 and appears after the lower values.
      foreach (DataGridViewColumn Col in MyView.Columns) {
        str1 = Col.HeaderText;
        str2 = Col.Name;
        inorder = Col.DisplayIndex;

        // Only visible columns with a header get a row. Columns left out here are never written to
        // the file.
        if (Col.Visible && str1 != "") {
          DataRow dr;
          dr = arg_table.NewRow();
          dr["Text"] = str1;
          dr["Colname"] = str2;
          dr["Visible"] = true;
          // DisplayIndex counts hidden columns too, so Order may have gaps, e.g. 0, 2, 5.
          dr["Order"] = inorder;
          arg_table.Rows.Add(dr);
        }
      }
    }

    /// <summary>
    /// 存檔按鈕
    /// </summary>
    /// <param name="sender">設定值傳進程序的來源</param>
    /// <param name="e">事件的參數</param>
    private void Btn_Ok_Click(object sender, EventArgs e) {
      try {
        //將存顯示欄位設定儲存XML檔
        DirectoryInfo myDirectory = new System.IO.DirectoryInfo(FilePath);
        // Creating the folder only when it is absent means an existing folder and its other files
        // are left alone.
        if (!myDirectory.Exists) { myDirectory.Create(); }
        // The schema is written with the data so that ReadXml at load rebuilds the Decimal
        // columns. Without it, Order would come back as text and sort as "10" before "2".
        Mytable.WriteXml(FileName, System.Data.XmlWriteMode.WriteSchema);
        // This form only writes the file. It never changes the grid it was opened for.
        MessageBox.Show("欄位顯示設定完成~重新載入項目後即可生效", "系統訊息",
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

        this.Close();

      }
      catch (Exception ex) {
        // On failure the dialog stays open with its edits, so the user can try again.
        MessageBox.Show("很抱歉~欄位設定失敗!!(" + ex.Message, "系統訊息",
              MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      }
    }

    /// <summary>
    /// 每列的行號
    /// </summary>
    private void MainList_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e) {
      // The brush is disposed after every row paint, so none are left behind when rows are painted
      // repeatedly.
      using (SolidBrush b = new SolidBrush(Color.Black)) {
        // The number is 1-based and drawn in the row header.
        e.Graphics.DrawString((e.RowIndex + 1).ToString(),
              e.InheritedRowStyle.Font ?? MainList.Font,
              b,
              e.RowBounds.Location.X + 10,
              e.RowBounds.Location.Y + 6);
      }
    }

    /// <summary>
    /// 回復預設值
    /// </summary>
    private void Btn_Retstore_Click(object sender, EventArgs e) {
      // Any answer other than Yes leaves both the file and the dialog unchanged.
      if (MessageBox.Show("確定要回復預設值嗎?", "系統訊息",
      MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) {

        if (File.Exists(FileName)) {
          // Once the file is gone, the next time the dialog opens it rebuilds the list from the
          // grid's current columns.
          File.Delete(FileName);
          MessageBox.Show("刪檔成功!現已回復預設值", "系統訊息",
                  MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
          // Closing discards the in-memory table, which still holds the settings that were on
          // screen.
          this.Close();
        }
        else {
          MessageBox.Show("很抱歉..檔案不存在也", "系統訊息",
          MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

        }
      }
    }

    /// <summary>
    /// 關閉視窗
    /// </summary>
    /// <param name="sender">設定值傳進程序的來源</param>
    /// <param name="e">事件的參數</param>
    private void Btn_Close_Click(object sender, EventArgs e) {
      this.Close();
    }

    /// <summary>
    /// 上下移動鈕
    /// </summary>
    /// <param name="sender">設定值傳進程序的來源</param>
    /// <param name="e">事件的參數</param>
    private void Btn_Up_Click(object sender, EventArgs e) {
      MoveUp();
    }

    private void Btn_Down_Click(object sender, EventArgs e) {
      MoveDown();
    }
    private void SetOrder() {
      for (int i = 0; i < this.MainList.RowCount; i++) {
        this.MainList["Order", i].Value = i;
      }
    }

    /// <summary>
    /// 上移
    /// </summary>
    private void MoveUp() {
      // Index is the row's position in the Order-sorted view, so the neighbours used below are the
      // rows just above and below on screen.
      int gridindex = this.MainList.CurrentRow.Index;
      DataRow curDr = ((DataRowView)MainList.Rows[gridindex].DataBoundItem).Row;
      string tmpOrderVal1 = curDr["Order"].ToString();

      int UpIndex = gridindex - 1;

      // Row 0 has nothing above it and is left as is. Example: Orders 0, 2, 5 with index 2
      // selected swap with index 1, giving 0, 5, 2. The sort then shows the selected row at index
      // 1.
      if (UpIndex > -1) {
        DataRow upDr = ((DataRowView)MainList.Rows[UpIndex].DataBoundItem).Row;
        string tmpOrderVal2 = upDr["Order"].ToString();
        // Only the Order values are swapped, so any gaps left by DisplayIndex stay as they are.
        // The text is converted back into the Decimal column.
        upDr["Order"] = tmpOrderVal1;
        curDr["Order"] = tmpOrderVal2;
        curDr.EndEdit();
        upDr.EndEdit();
      }
    }

    /// <summary>
    /// 下移
    /// </summary>
    private void MoveDown() {
      int gridindex = this.MainList.CurrentRow.Index;
      DataRow curDr = ((DataRowView)MainList.Rows[gridindex].DataBoundItem).Row;
      string tmpOrderVal1 = curDr["Order"].ToString();

      int DownIndex = gridindex + 1;

      // The last row has nothing below it. AllowUserToAddRows is false, so Rows.Count has no
      // placeholder row and this check stops at the last real row.
      if (DownIndex < this.MainList.Rows.Count) {
        // Despite its name, upDr here is the row below the current one, and it receives the
        // current row's Order.
        DataRow upDr = ((DataRowView)MainList.Rows[DownIndex].DataBoundItem).Row;
        string tmpOrderVal2 = upDr["Order"].ToString();
        upDr["Order"] = tmpOrderVal1;
        curDr["Order"] = tmpOrderVal2;
        curDr.EndEdit();
        upDr.EndEdit();
      }
    }

    #endregion
  }
}
#endregion
