/*
 * Lets the user build a list of filter conditions for another DataGridView and turns them into one
 * expression. The conditions live in a DataTable bound to the form's own grid. It is read from an
 * XML file kept per target grid at Load, and written back on OK. Inidw builds a field list from
 * the target grid's visible columns and a list of operators. While the user edits, AfterSelector
 * and CellEnter fill in and narrow those pick lists. On OK, each complete row of a known type
 * becomes relation, brackets, column, operator and value; the result is either set as the
 * RowFilter of the target's DataTable or wrapped in a SELECT and left in strWhere for the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace MyControls
{
    /// <summary>
    /// Keeps the target grid in MyView and reads its columns and, in filter mode, its bound
    /// DataTable.
    /// </summary>
    public class FrmSetFilter : Form
    {
        private System.ComponentModel.IContainer components;
        public MyDataGridView MainList;
        private DataGridViewComboBoxColumn Relate;
        private DataGridViewComboBoxColumn LeftKh;
        private DataGridViewDataWindowColumn ColText;
        private DataGridViewDataWindowColumn OperateText;
        private DataGridViewDataWindowColumn Value;
        private DataGridViewComboBoxColumn RightKh;
        private DataGridViewTextBoxColumn ColName;
        private DataGridViewTextBoxColumn OperateName;
        private DataGridViewTextBoxColumn ColType;
        private MyButton Btn_Close;
        private MyButton Btn_Ok;
        private MyButton Btn_Add;
        private MyButton Btn_Clear;
        private MyColorPanel ColorPanel;
        private DataGridView MyView;
        /// <summary>
        /// Operator choices, each with the symbol shown, the text used in the expression and the
        /// field type it applies to; built in Inidw.
        /// </summary>
        private DataTable Operatetable;
        /// <summary>
        /// Fields of MyView offered in the field picker; rebuilt in Inidw on each Load.
        /// </summary>
        private DataTable Coltable;
        /// <summary>
        /// Conditions table bound to MainList and saved to FileName; its name Filter is the element
        /// name WriteXml gives each row.
        /// </summary>
        private DataTable Mytable = new DataTable("Filter");
        /// <summary>
        /// When true the result is applied to MyView as a row filter; when false a SELECT text is
        /// built instead.
        /// </summary>
        private bool isFilter;
        /// <summary>
        /// Folder under the application's start directory; Btn_Ok_Click creates it on the first
        /// save.
        /// </summary>
        private string FilePath = Application.StartupPath + "\\Filter";
        private string FileName = "";
        /// <summary>
        /// Result read by the caller. It is a bare condition in filter mode, a full SELECT
        /// otherwise, and stays empty when no row produced a condition.
        /// </summary>
        public string strWhere = "";

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            this.ColorPanel = new MyColorPanel();
            this.MainList = new MyDataGridView();
            this.Relate = new DataGridViewComboBoxColumn();
            this.LeftKh = new DataGridViewComboBoxColumn();
            this.ColText = new DataGridViewDataWindowColumn();
            this.OperateText = new DataGridViewDataWindowColumn();
            this.Value = new DataGridViewDataWindowColumn();
            this.RightKh = new DataGridViewComboBoxColumn();
            this.ColName = new DataGridViewTextBoxColumn();
            this.OperateName = new DataGridViewTextBoxColumn();
            this.ColType = new DataGridViewTextBoxColumn();
            this.Btn_Close = new MyButton();
            this.Btn_Ok = new MyButton();
            this.Btn_Add = new MyButton();
            this.Btn_Clear = new MyButton();
            this.ColorPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainList)).BeginInit();
            this.SuspendLayout();
            // 
            // ColorPanel
            // 
            this.ColorPanel.Controls.Add(this.MainList);
            this.ColorPanel.Location = new System.Drawing.Point(12, 12);
            this.ColorPanel.Name = "ColorPanel";
            this.ColorPanel.Padding = new System.Windows.Forms.Padding(1);
            this.ColorPanel.Pathcolor = System.Drawing.Color.Transparent;
            this.ColorPanel.Pencolor = System.Drawing.Color.Silver;
            this.ColorPanel.Radius = 2;
            this.ColorPanel.Size = new System.Drawing.Size(525, 235);
            this.ColorPanel.TabIndex = 341;
            // 
            // MainList
            // 
            this.MainList.AllowUserToAddRows = false;
            this.MainList.AllowUserToOrderColumns = true;
            this.MainList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.MainList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.MainList.BackgroundColor = System.Drawing.Color.White;
            this.MainList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MainList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(183)))), ((int)(((byte)(214)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.MainList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.MainList.ColumnHeadersHeight = 22;
            this.MainList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.MainList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Relate,
            this.LeftKh,
            this.ColText,
            this.OperateText,
            this.Value,
            this.RightKh,
            this.ColName,
            this.OperateName,
            this.ColType});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.MainList.DefaultCellStyle = dataGridViewCellStyle2;
            this.MainList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.MainList.GridColor = System.Drawing.Color.Silver;
            this.MainList.HighlightSelectedColumnHeaders = false;
            this.MainList.Location = new System.Drawing.Point(1, 1);
            this.MainList.MultiSelect = false;
            this.MainList.Name = "MainList";
            this.MainList.Numno = false;
            this.MainList.PaintEnhancedSelection = false;
            this.MainList.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.MainList.Size = new System.Drawing.Size(523, 233);
            this.MainList.TabIndex = 336;
            this.MainList.TabStop = false;
            this.MainList.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.MainList_RowPostPaint);
            this.MainList.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.MainList_EditingControlShowing);
            this.MainList.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.MainList_CellEnter);
            // 
            // Relate
            // 
            this.Relate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Relate.DataPropertyName = "Relate";
            this.Relate.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.Relate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Relate.HeaderText = "关系";
            this.Relate.Items.AddRange(new object[] {
            "AND",
            "OR"});
            this.Relate.Name = "Relate";
            this.Relate.Width = 58;
            // 
            // LeftKh
            // 
            this.LeftKh.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.LeftKh.DataPropertyName = "LeftKh";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.LeftKh.DefaultCellStyle = dataGridViewCellStyle5;
            this.LeftKh.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.LeftKh.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.LeftKh.HeaderText = "左括号";
            this.LeftKh.Items.AddRange(new object[] {
            "",
            "("});
            this.LeftKh.Name = "LeftKh";
            this.LeftKh.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.LeftKh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.LeftKh.Width = 48;
            // 
            // ColText
            // 
            this.ColText.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColText.DataPropertyName = "ColText";
            this.ColText.DisplayField = "";
            this.ColText.Dt = null;
            this.ColText.HeaderText = "字段";
            this.ColText.IsExists = true;
            this.ColText.Name = "ColText";
            this.ColText.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColText.SetColName = "";
            this.ColText.SetFilterCol = "";
            this.ColText.Width = 120;
            // 
            // OperateText
            // 
            this.OperateText.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.OperateText.DataPropertyName = "OperateText";
            this.OperateText.DisplayField = "";
            this.OperateText.Dt = null;
            this.OperateText.FillWeight = 40F;
            this.OperateText.HeaderText = "运算符";
            this.OperateText.IsExists = true;
            this.OperateText.Name = "OperateText";
            this.OperateText.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.OperateText.SetColName = "";
            this.OperateText.SetFilterCol = "";
            this.OperateText.Width = 78;
            // 
            // Value
            // 
            this.Value.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Value.DataPropertyName = "Value";
            this.Value.DisplayField = "";
            this.Value.Dt = null;
            this.Value.FillWeight = 50F;
            this.Value.HeaderText = "值";
            this.Value.IsExists = true;
            this.Value.Name = "Value";
            this.Value.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Value.SetColName = "";
            this.Value.SetFilterCol = "";
            // 
            // RightKh
            // 
            this.RightKh.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.RightKh.DataPropertyName = "RightKh";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.RightKh.DefaultCellStyle = dataGridViewCellStyle6;
            this.RightKh.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.RightKh.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.RightKh.HeaderText = "右括号";
            this.RightKh.Items.AddRange(new object[] {
            "",
            ")"});
            this.RightKh.Name = "RightKh";
            this.RightKh.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.RightKh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.RightKh.Width = 48;
            // 
            // ColName
            // 
            this.ColName.DataPropertyName = "ColName";
            this.ColName.HeaderText = "ColName";
            this.ColName.Name = "ColName";
            this.ColName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColName.Visible = false;
            // 
            // OperateName
            // 
            this.OperateName.DataPropertyName = "OperateName";
            this.OperateName.HeaderText = "OperateName";
            this.OperateName.Name = "OperateName";
            this.OperateName.Visible = false;
            // 
            // ColType
            // 
            this.ColType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColType.DataPropertyName = "ColType";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle7.NullValue = null;
            this.ColType.DefaultCellStyle = dataGridViewCellStyle7;
            this.ColType.FillWeight = 30F;
            this.ColType.HeaderText = "ColType";
            this.ColType.Name = "ColType";
            this.ColType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColType.Visible = false;
            this.ColType.Width = 37;
            // 
            // Btn_Close
            // 
            this.Btn_Close.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Close.ForeColor = System.Drawing.Color.Black;
            this.Btn_Close.Location = new System.Drawing.Point(478, 254);
            this.Btn_Close.Name = "Btn_Close";
            this.Btn_Close.Size = new System.Drawing.Size(58, 24);
            this.Btn_Close.TabIndex = 339;
            this.Btn_Close.TabStop = false;
            this.Btn_Close.Text = "关闭";
            this.Btn_Close.UseVisualStyleBackColor = true;
            this.Btn_Close.Click += new System.EventHandler(this.Btn_Close_Click);
            // 
            // Btn_Ok
            // 
            this.Btn_Ok.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Ok.ForeColor = System.Drawing.Color.Black;
            this.Btn_Ok.Location = new System.Drawing.Point(416, 254);
            this.Btn_Ok.Name = "Btn_Ok";
            this.Btn_Ok.Size = new System.Drawing.Size(58, 24);
            this.Btn_Ok.TabIndex = 340;
            this.Btn_Ok.Text = "确定";
            this.Btn_Ok.UseVisualStyleBackColor = true;
            this.Btn_Ok.Click += new System.EventHandler(this.Btn_Ok_Click);
            // 
            // Btn_Add
            // 
            this.Btn_Add.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Add.ForeColor = System.Drawing.Color.Black;
            this.Btn_Add.Location = new System.Drawing.Point(266, 254);
            this.Btn_Add.Name = "Btn_Add";
            this.Btn_Add.Size = new System.Drawing.Size(71, 24);
            this.Btn_Add.TabIndex = 337;
            this.Btn_Add.TabStop = false;
            this.Btn_Add.Text = "添加条件";
            this.Btn_Add.UseVisualStyleBackColor = true;
            this.Btn_Add.Click += new System.EventHandler(this.Btn_Add_Click);
            // 
            // Btn_Clear
            // 
            this.Btn_Clear.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Clear.ForeColor = System.Drawing.Color.Black;
            this.Btn_Clear.Location = new System.Drawing.Point(341, 254);
            this.Btn_Clear.Name = "Btn_Clear";
            this.Btn_Clear.Size = new System.Drawing.Size(71, 24);
            this.Btn_Clear.TabIndex = 338;
            this.Btn_Clear.TabStop = false;
            this.Btn_Clear.Text = "删除条件";
            this.Btn_Clear.UseVisualStyleBackColor = true;
            this.Btn_Clear.Click += new System.EventHandler(this.Btn_Clear_Click);
            // 
            // FrmSetFilter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(217)))), ((int)(((byte)(227)))));
            this.ClientSize = new System.Drawing.Size(549, 287);
            this.Controls.Add(this.ColorPanel);
            this.Controls.Add(this.Btn_Close);
            this.Controls.Add(this.Btn_Ok);
            this.Controls.Add(this.Btn_Add);
            this.Controls.Add(this.Btn_Clear);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSetFilter";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "条件设置";
            this.Load += new System.EventHandler(this.FrmSetFilter_Load);
            this.ColorPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// arg_filter picks between filtering argView directly and producing SELECT text; the title
        /// changes only in the second case.
        /// </summary>
        public FrmSetFilter(DataGridView argView, bool arg_filter)
        {
            InitializeComponent();
            this.MyView = argView;
            // There is one saved file per grid, keyed by owning form name plus grid name. The grid
            // must already be on a form, because FindForm() is dereferenced here.
            FileName = FilePath + "\\" + argView.FindForm().Name + argView.Name + ".xml";
            this.isFilter = arg_filter;
            if (!arg_filter)
            {
                this.Text = "条件";
            }
        }
        
        /// <summary>
        /// A saved file brings back the last conditions, so reopening the dialog for the same grid
        /// shows them again.
        /// </summary>
        private void FrmSetFilter_Load(object sender, EventArgs e)
        {
            if (System.IO.File.Exists(FileName))
            {
                Mytable.ReadXml(FileName);
                // Files saved without the bracket columns get them added here. The form's grid
                // columns bind to LeftKh and RightKh by name, and OK reads them.
                if (!Mytable.Columns.Contains("LeftKh"))
                {
                    Mytable.Columns.Add("LeftKh", Type.GetType("System.String"));
                    Mytable.Columns.Add("RightKh", Type.GetType("System.String"));
                }
            }
            else
            {
                CreateTable(Mytable);
            }
            this.MainList.AutoGenerateColumns = false;
            this.MainList.DataSource = Mytable;
            // This must run after binding, because it also needs MyView's columns and replaces the
            // pick lists used by the editors.
            Inidw();  
        }

        /// <summary>
        /// Gives a fresh table the nine string columns the grid binds to by DataPropertyName; these
        /// names must match the grid columns and the cell lookups in Btn_Ok_Click.
        /// </summary>
        private void CreateTable(System.Data.DataTable arg_table)
        {
            arg_table.Columns.Add("ColText", Type.GetType("System.String"));
            arg_table.Columns.Add("ColName", Type.GetType("System.String"));
            arg_table.Columns.Add("ColType", Type.GetType("System.String"));
            arg_table.Columns.Add("OperateText", Type.GetType("System.String"));
            arg_table.Columns.Add("OperateName", Type.GetType("System.String"));
            arg_table.Columns.Add("Value", Type.GetType("System.String"));
            arg_table.Columns.Add("Relate", Type.GetType("System.String"));
            arg_table.Columns.Add("LeftKh", Type.GetType("System.String"));
            arg_table.Columns.Add("RightKh", Type.GetType("System.String"));
        }

        /// <summary>
        /// Builds the expression row by row in sb, checks typed values, applies or wraps the
        /// result, then saves the table and closes with OK. For example, rows (Name, like, ab) and
        /// (OR, Age, &gt;=, 5) give Name like '%ab%' or Age&gt;=5.
        /// </summary>
        private void Btn_Ok_Click(object sender, EventArgs e)
        {
            string colname = "";
            string operatename = "";
            string value = "";
            string relate = "";
            string LeftKh = "";
            string RightKh = "";
            string ColType = "";
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < this.MainList.Rows.Count; i++)
            {
                if (i == 0)
                {
                    // The first condition has nothing before it to link to, so its relation is
                    // forced to empty before it is read. Without this, a saved "AND" on row 0
                    // would start the expression with a dangling operator.
                    this.MainList["Relate", i].Value = "";
                }
                // Cells of a bound row that were never set hold DBNull, whose ToString is empty,
                // so an unset field reads as an empty string here.
                colname = MainList["ColName", i].Value.ToString();
                operatename = MainList["OperateName", i].Value.ToString();
                // Single quotes are doubled so the value stays a single literal once wrapped in
                // quotes below, in both RowFilter syntax and SQL. For example, O'Brien becomes
                // 'O''Brien'.
                value = MainList["Value", i].Value.ToString().Replace("'", "''");
                // Relate holds "AND" or "OR" with no spaces around it, so it is padded here to
                // " and " or " or ". The first condition kept has nothing before it to link to.
                relate = sb.Length == 0 ? "" : MainList["Relate", i].Value.ToString().Replace("AND", " and ").Replace("OR", " or ");
                ColType = MainList["ColType", i].Value.ToString().ToLower();
                // ToLower leaves the bracket characters unchanged; an empty bracket cell adds
                // nothing to the text.
                LeftKh = MainList["LeftKh", i].Value.ToString().ToLower();
                RightKh = MainList["RightKh", i].Value.ToString().ToLower();
                // A row with no recorded type is treated as text, so its value is quoted.
                if (ColType == "")
                {
                    ColType = "string";
                }
                // Rows missing a field, an operator or a value are skipped silently rather than
                // rejected. The relation is only appended along with a kept row, so a skipped row
                // also drops its link, and a row after a skipped first row starts the expression.
                if (colname != "" && operatename != "" && value != "")
                {
                    // The like operators carry their own spaces, and the value is wrapped as
                    // %value%, so "abc" matches anywhere in the text. This runs before quoting, so
                    // the % signs end up inside the quotes. A *, % or [ in the value is put in
                    // brackets, so it matches itself.
                    if (operatename == " like " || operatename == " not like ")
                    {
                        value = "%" + Regex.Replace(value, @"[*%\[]", "[$0]") + "%";
                    }
                    // ColType is the lower-cased .NET type name taken from the grid column, such
                    // as "string", "datetime", "int32" or "decimal". A type that matches no case
                    // adds nothing, so that row is dropped.
                    switch (ColType)
                    {
                        case "string":
                        case "boolean":
                            sb.Append(relate + LeftKh + colname + operatename + "'" + value + "'" + RightKh);
                            break;
                        // Dates stay quoted text. Any failed check returns before the XML is
                        // written and before DialogResult is set, so the user can correct the row
                        // and press OK again.
                        case "datetime":
                            if (isDatetime(value))
                            {
                                sb.Append(relate + LeftKh + colname + operatename + "'" + value + "'" + RightKh);
                            }
                            else
                            {
                                MessageBox.Show("值不是日期型!", "字段类型检验不符", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            break;
                        // Numbers are appended without quotes. The value must therefore parse as a
                        // double, or the whole dialog aborts without saving.
                        case "int32":
                        case "decimal":
                        case "int16":
                        case "int64":
                        case "double":
                        case "single":
                            
                            if (isNum(value))
                            {
                                sb.Append(relate + LeftKh + colname + operatename + value + RightKh);
                                
                            }
                            else
                            {
                                MessageBox.Show("值不是数字型!", "字段类型检验不符", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            break;
                    }
                }
            }
            strWhere = sb.ToString();

            // When no row produced a condition, strWhere stays empty. In that case the grid filter
            // is left as it was, and no SELECT is built.
            if (strWhere != "")
            {
                // In filter mode the expression is applied straight to the grid's DataTable view,
                // and strWhere stays a bare condition. Otherwise strWhere becomes a full SELECT
                // over Total for the caller to run. An expression the view refuses, such as a left
                // bracket with no right one, returns like a failed check above.
                if (isFilter)
                {
                    // The target grid's DataSource is read as a DataTable, and the filter goes on
                    // its DefaultView, which is the view a grid bound to that table shows.
                    DataTable dt = MyView.DataSource as DataTable;
                    try
                    {
                        dt.DefaultView.RowFilter = strWhere;
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("条件表达式有误!", "条件设置", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    
                }
                else
                {
                    strWhere = "select * from Total where " + strWhere + "";
                }
            }

            // WriteXml does not create folders, so the folder is made here on the first save.
            DirectoryInfo mydir = new DirectoryInfo(FilePath);
            if (!mydir.Exists)
            {
                mydir.Create();
            }
            // The conditions are saved even when every row was skipped. The schema is written with
            // them so that ReadXml in Load gets the string columns back.
            Mytable.WriteXml(FileName,XmlWriteMode.WriteSchema);
            // Setting DialogResult tells the caller that strWhere is ready; the Close button and
            // the failed checks above leave it unset.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Draws the 1-based row number in the row header, 10 pixels in from the left and 6 down,
        /// using the row's font or the grid's font when the row has none.
        /// </summary>
        private void MainList_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black))
            {
                e.Graphics.DrawString((e.RowIndex + 1).ToString(),
                     e.InheritedRowStyle.Font ?? MainList.Font, brush,
                     e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 6);
            }
        }

        /// <summary>
        /// Leaves without saving and without setting DialogResult, so edits made since Load are
        /// lost and strWhere keeps its previous value.
        /// </summary>
        private void Btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Btn_Add_Click(object sender, EventArgs e)
        {
            // Rows cannot be added in the grid itself because AllowUserToAddRows is off, so in an
            // unsorted grid count is the index the appended row takes.
            int count = this.MainList.Rows.Count;
            DataRow row = Mytable.NewRow();
            row["OperateText"] = "＝";
            row["OperateName"] = "=";
            if (count == 0)
            {
                // Only the first row starts with no relation. CellEnter then locks that cell, so
                // the first condition can never gain a link.
                row["Relate"] = "";
            }
            else
            {
                row["Relate"] = "AND";
            }
            // The row goes into the bound table, and the binding adds the matching grid row.
            Mytable.Rows.Add(row);
            this.MainList.Focus();
            // The caret lands on the field picker of the new row.
            this.MainList.CurrentCell = MainList["ColText", count];
            // A new row copies the field and operator of the row before it, so only the value has
            // to be typed. The first row keeps the default "=" operator.
            if (this.MainList.Rows.Count > 1)
            {
                // count - 1 is the row that was last before this one; the values are written into
                // the DataRow after it has been added to the table.
                row["ColText"] = MainList["ColText", count - 1].Value;
                row["ColName"] = MainList["ColName", count - 1].Value;
                row["ColType"] = MainList["ColType", count - 1].Value;
                row["OperateText"] = MainList["OperateText", count - 1].Value;
                row["OperateName"] = MainList["OperateName", count - 1].Value;
            }
        }

        /// <summary>
        /// Removes the row holding the current cell; the change reaches Mytable through the binding
        /// and is saved only when OK is pressed.
        /// </summary>
        private void Btn_Clear_Click(object sender, EventArgs e)
        {
            if (this.MainList.Rows.Count > 0)
            {
                this.MainList.Rows.RemoveAt(this.MainList.CurrentRow.Index);
            }
        }

        /// <summary>
        /// Rebuilds both pick tables on each Load. Coltable gets one row per usable column of
        /// MyView, and Operatetable gets the fixed operator list.
        /// </summary>
        private void Inidw()
        {
            Coltable = new DataTable();
            Coltable.Columns.Add("ColText", Type.GetType("System.String"));
            Coltable.Columns.Add("ColName", Type.GetType("System.String"));
            Coltable.Columns.Add("ColType", Type.GetType("System.String"));
            DataRow row;
            string valtype;
            foreach (DataGridViewColumn col in MyView.Columns)
            {
                // Only visible, titled columns can be picked. ColName takes DataPropertyName,
                // which is the name the filter expression uses.
                if (col.Visible && col.HeaderText != "")
                {
                    // An exception while reading a column leaves that column out of the list, with
                    // no message.
                    try
                    {
                        valtype = "string";
                        if (col.ValueType != null)
                        {
                            // ValueType.Name lower-cased, for example Int32 becomes "int32", has
                            // to equal the case labels in Btn_Ok_Click.
                            valtype = col.ValueType.Name.ToLower();
                        }
                        row = Coltable.NewRow();
                        row["ColText"] = col.HeaderText;
                        row["ColName"] = col.DataPropertyName;
                        row["ColType"] = valtype;
                        Coltable.Rows.Add(row);
                    }
                    catch (Exception)
                    {

                    }
                }
            }

            // Every picker setting of the field column names the ColText column; AfterSelector
            // then copies the chosen row's text, name and type into the condition row.
            ColText.DisplayField = "ColText";
            ColText.SetColName = "ColText";
            ColText.SetFilterCol = "ColText";
            ColText.IsExists = false;
            ColText.Dt = Coltable;

            // OperateText is the symbol shown and OperateName is the text put into the expression,
            // so a pick of ≥ writes >=; ColType decides which field types are offered the
            // operator.
            Operatetable = new DataTable();
            Operatetable.Columns.Add("OperateText", Type.GetType("System.String"));
            Operatetable.Columns.Add("OperateName", Type.GetType("System.String"));
            Operatetable.Columns.Add("ColType",Type.GetType("System.String"));

            DataRow row2 = null;
            row2 = Operatetable.NewRow();
            Operatetable.Rows.Add(row2);
            row2["OperateText"] = "＝";
            row2["OperateName"] = "=";
            // "All" marks operators offered for every type. The like pair is tagged "string", so
            // it appears only for text fields.
            row2["ColType"] = "All";

            row2 = Operatetable.NewRow();
            Operatetable.Rows.Add(row2);
            row2["OperateText"] = "≥";
            row2["OperateName"] = ">=";
            row2["ColType"] = "All";

            row2 = Operatetable.NewRow();
            Operatetable.Rows.Add(row2);
            row2["OperateText"] = "≤";
            row2["OperateName"] = "<=";
            row2["ColType"] = "All";

            row2 = Operatetable.NewRow();
            Operatetable.Rows.Add(row2);
            row2["OperateText"] = "<>";
            row2["OperateName"] = "<>";
            row2["ColType"] = "All";

            row2 = Operatetable.NewRow();
            Operatetable.Rows.Add(row2);
            row2["OperateText"] = ">";
            row2["OperateName"] = ">";
            row2["ColType"] = "All";

            row2 = Operatetable.NewRow();
            Operatetable.Rows.Add(row2);
            row2["OperateText"] = "<";
            row2["OperateName"] = "<";
            row2["ColType"] = "All";

            row2 = Operatetable.NewRow();
            Operatetable.Rows.Add(row2);
            row2["OperateText"] = "包含";
            row2["OperateName"] = " like ";
            row2["ColType"] = "string";

            row2 = Operatetable.NewRow();
            Operatetable.Rows.Add(row2);
            row2["OperateText"] = "不包含";
            row2["OperateName"] = " not like ";
            row2["ColType"] = "string";


            OperateText.DisplayField = "OperateText";
            OperateText.SetColName = "OperateText";
            OperateText.SetFilterCol = "OperateText";
            OperateText.IsExists = false;
            // This full list stays in use until a field is picked, when AfterSelector swaps in a
            // filtered copy.
            OperateText.Dt = Operatetable;
            
        }

        /// <summary>
        /// The grid reuses its editing controls, so the handler is removed before it is added; this
        /// keeps exactly one subscription however often the editor is shown.
        /// </summary>
        private void MainList_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataWindow)
            {
                (e.Control as DataWindow).AfterSelector -= new DataWindow.AfterSelectorEventHandler(AfterSelector);
                (e.Control as DataWindow).AfterSelector += new DataWindow.AfterSelectorEventHandler(AfterSelector);
            }
        }

        /// <summary>
        /// Handles a pick in a DataWindow editor. e.Row is the picked row of the picker's table,
        /// and which values are copied depends on the grid column being edited.
        /// </summary>
        private void AfterSelector(object sender, DataWindow.AfterSelectorEventArgs e)
        {
            // Picking a field resets the operator to "=" and narrows the operator list to
            // operators valid for the new type. This prevents a like from being left on a numeric
            // field.
            string columnName = MainList.Columns[MainList.CurrentCell.ColumnIndex].Name.ToLower();
            if (columnName == "coltext")
            {
                DataRowView dr = e.Row;
                int row = MainList.CurrentRow.Index;
                string vaType = dr["ColType"].ToString();
                MainList["ColText", row].Value = dr["ColText"];
                MainList["ColName", row].Value = dr["ColName"];
                MainList["ColType", row].Value = vaType;
                MainList["OperateText", row].Value = "＝";
                MainList["OperateName", row].Value = "=";
                // A new DataView is made on each pick, so Operatetable itself is never filtered;
                // ToTable copies only the matching rows.
                DataView dv = new DataView(Operatetable);
                // vaType comes from Coltable's own type names, so the quoted filter literal does
                // not need escaping.
                dv.RowFilter = "ColType='All' or ColType='" + vaType + "'";
                DataTable dtable = dv.ToTable();
                OperateText.DisplayField = "OperateText";
                OperateText.SetColName = "OperateText";
                OperateText.SetFilterCol = "OperateText";
                OperateText.IsExists = false;
                OperateText.Dt = dtable;
            }
            // An operator pick copies both the symbol shown and the expression text, which
            // Btn_Ok_Click reads from OperateName.
            if (columnName == "operatetext")
            {
                DataRowView dr = e.Row;
                int rowindex = MainList.CurrentRow.Index;
                MainList["OperateText", rowindex].Value = dr["OperateText"];
                MainList["OperateName", rowindex].Value = dr["OperateName"];
            }


        }

        private bool isNum(string arg_data)
        {
            double dou = 0;
            // Any text that double.TryParse accepts as a plain number (no thousands separator,
            // '.' for decimals) counts as numeric, since the text goes unquoted into the
            // expression.
            bool result = double.TryParse(arg_data, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out dou);
            return result;
        }

        /// <summary>
        /// DateTime.TryParse uses the current culture, so which texts pass depends on the machine's
        /// settings; the text still goes into the expression as typed, not reformatted.
        /// </summary>
        private bool isDatetime(string arg_data)
        {
            DateTime date;
            bool result = DateTime.TryParse(arg_data, out date);
            return result;
        }

        /// <summary>
        /// Runs on every cell entry. It refreshes the value picker for the row's field and the lock
        /// on the relation cell.
        /// </summary>
        private void MainList_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (isFilter && MainList.Columns[e.ColumnIndex].Name == "Value")
            {
                // ColName holds the target's DataPropertyName, which must name a column of its
                // DataTable for ToTable below to succeed.
                string coltext = MainList["ColName", e.RowIndex].Value.ToString();
                if (coltext != "")
                {
                    DataTable dtable = MyView.DataSource as DataTable;
                    // The distinct values of the chosen column in the current view become the
                    // value pick list. This is only done in filter mode, when MyView is bound to a
                    // DataTable.
                    DataTable dotable = dtable.DefaultView.ToTable(true, new string[] { coltext });
                    Value.DisplayField = coltext;
                    Value.SetFilterCol = coltext;
                    Value.SetColName = coltext;
                    Value.Dt = dotable;
                }
            }

            // The lock is worked out again on each entry from the cell's current value, so only a
            // relation that is empty at that moment is locked; any row with AND or OR stays
            // editable.
            if (MainList.Columns[e.ColumnIndex].Name =="Relate")
            {
                if (MainList["Relate", e.RowIndex].Value.ToString() == "")
                {
                    MainList["Relate", e.RowIndex].ReadOnly = true;
                }
                else
                {
                    MainList["Relate", e.RowIndex].ReadOnly = false;
                }
            }
        }
         
    }
}
