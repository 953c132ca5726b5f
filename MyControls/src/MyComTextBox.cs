/*
 * A TextBox that offers a drop-down grid of rows from a DataTable, filters it as the user types,
 * and writes the chosen row's value back into its text. Assigning Dt builds the grid and its popup
 * host. Key-up filters the table's DefaultView and shows the popup. Down and Up move the grid's
 * current cell, and Enter or a grid click copies the SetColName cell into Text and raises
 * AfterSelector. IsOpen and DataChanged are shared across the handlers to decide whether a
 * selection applies and whether leaving must check the text against the table.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace MyControls
{
    public class MyComTextBox : TextBox
    {
        PopupControlHost _PopupControlHost = null;
        LookupContext _LookupContext = null;
        /// <summary>
        /// Set on every text change, and cleared after a selection or on leave. OnLeave only checks
        /// the text against the table while it is true.
        /// </summary>
        bool DataChanged = false;
        /// <summary>
        /// Set by ShowPop and cleared by OnLeave, and by SetData when the grid has rows. It decides
        /// whether Down opens the popup or moves the current cell, and whether SetData copies a
        /// value.
        /// </summary>
        bool IsOpen = false;
        bool isExists = true;
        bool isEnter = true;
        /// <summary>
        /// Set only while IsExists is false and the key down was Ctrl+V. OnKeyPress copies it into
        /// Handled.
        /// </summary>
        bool IsPaste = false;
        string displayField = "";
        string setcolName = "";
        string setFilterCol = "";
        DataTable dt = null;
        bool popautosize = true;

        /// <summary>
        /// When false, OnLeave clears text that matches no row in the SetColName column. Ctrl+V key
        /// presses and the default context menu are also suppressed.
        /// </summary>
        [Browsable(true), Category("N8"), Description("是否允许不存在的数据")]
        public bool IsExists
        {

            get { return isExists; }

            set { this.isExists = value; }

        }


        /// <summary>
        /// Comma-separated column names, one grid column each. It is read only when Dt is assigned,
        /// so a later change shows only after Dt is set again.
        /// </summary>
        [Browsable(true), Category("N8"), Description("下拉表格显示列用逗号隔开")]
        public string DisplayField
        {
            get { return displayField; }
            set
            {
                displayField = value;
                if (string.IsNullOrEmpty(displayField))
                    displayField = "*";
            }
        }

        /// <summary>
        /// Column whose cell is copied into Text on selection. It is also matched against Text by
        /// SetCurrentRow and by the exact-match filter in OnLeave.
        /// </summary>
        [Browsable(true), Category("N8"), Description("设置取值列名")]
        public string SetColName
        {
            get { return setcolName; }
            set
            {
                setcolName = value;
                if (string.IsNullOrEmpty(setcolName))
                    setcolName = "";
            }
        }

        /// <summary>
        /// Names are put into the RowFilter expression as given, so a name needing brackets must
        /// carry them. Only the all-columns fallback brackets names itself.
        /// </summary>
        [Browsable(true), Category("N8"), Description("模糊查询关键字用逗号隔开")]
        public string SetFilterCol
        {
            get { return setFilterCol; }
            set
            {
                setFilterCol = value;
                if (string.IsNullOrEmpty(setFilterCol))
                    setFilterCol = "*";
            }
        }

        [Browsable(true), Category("N8"), Description("数据源")]
        public DataTable Dt
        {
            get { return dt; }
            set
            {
                // The grid columns are built here from DisplayField, so DisplayField must be set
                // before Dt. Each assignment of a non-null table creates a new popup and grid, and
                // disposes the ones before.
                dt = value;
                if (value != null)
                {
                    if (_PopupControlHost != null)
                    {
                        _PopupControlHost.Dispose();
                        _LookupContext.Dispose();
                    }
                    _LookupContext = new LookupContext();
                    if (popautosize)
                        _LookupContext.Size = new System.Drawing.Size(this.Size.Width, 136);
                    _LookupContext.Dgv.Columns.Clear();
                    _LookupContext.Dgv.AutoGenerateColumns = false;
                    string[] display = displayField.Split(new char[] { ',' });
                    int dw = 0;
                    foreach (string dis in display)
                    {
                        dw++;
                        DataGridViewTextBoxColumn dgv = new DataGridViewTextBoxColumn();
                        dgv.Name = dis;
                        dgv.DataPropertyName = dis;
                        _LookupContext.Dgv.Columns.Add(dgv);
                        // The first column gets fill weight 30, the second and third get 60, and
                        // any further column keeps the grid's default weight.
                        if (dw == 1 )
                            dgv.FillWeight = 30;
                        if (dw == 2)
                            dgv.FillWeight = 60;
                        if (dw == 3)
                            dgv.FillWeight = 60;
                    }
                    // Binding the table shows its DefaultView, so each RowFilter set on
                    // dt.DefaultView elsewhere changes Dgv.Rows directly.
                    _LookupContext.Dgv.DataSource = dt;
                    _LookupContext.Dgv.MouseClick += new MouseEventHandler(Dgv_MouseClick);
                    _PopupControlHost = new PopupControlHost(_LookupContext);
                    _PopupControlHost.OpenFocused = false;
                    _PopupControlHost.DropShadowEnabled = false;
                    // The popup is closed only by this control itself, in SetData and OnLeave.
                    _PopupControlHost.AutoClose = false;
                }
            }
        }

        /// <summary>
        /// When true, the popup width follows the text box width, both when Dt is assigned and on
        /// each resize. It must be set before Dt to affect the first popup.
        /// </summary>
        [Browsable(true), Category("N8"), Description("是否自动大小")]
        public bool PopAutosize
        {
            get { return popautosize; }
            set { popautosize = value; }
        }

       
        [Browsable(true), DefaultValue(true), Description("是否按回车键转移光标")]
        public bool IsEnter
        {
            get { return isEnter; }
            set { this.isEnter = value; }
        }

        /// <summary>
        /// Commits the grid's current row through SetData, as Enter does.
        /// </summary>
        void Dgv_MouseClick(object sender, MouseEventArgs e)
        {
            SetData();
        }


        public delegate void AfterSelectorEventHandler(object sender, AfterSelectorEventArgs e);
        /// <summary>
        /// Raised by SetData after Text is set. RowIndex and ColumnIndex are passed as -1, and Row
        /// is the DataRowView bound to the grid's current row.
        /// </summary>
        public event AfterSelectorEventHandler AfterSelector;

        public class AfterSelectorEventArgs : EventArgs
        {
            private int _rowIndex;
            private int _columnIndex;
            private DataRowView _row;
            public int RowIndex
            {
                get { return _rowIndex; }
                set { _rowIndex = value; }
            }
            public int ColumnIndex
            {
                get { return _columnIndex; }
                set { _columnIndex = value; }
            }
            public DataRowView Row
            {
                get { return _row; }
                set { _row = value; }
            }
            public AfterSelectorEventArgs(int rowIndex, int columnIndex, DataRowView currentrow)
            {
                _rowIndex = rowIndex;
                _columnIndex = columnIndex;
                _row = currentrow;
            }

        }
        /// <summary>
        /// Builds the RowFilter used while typing. It reads dt.Columns, so callers check dt for
        /// null first.
        /// </summary>
        string GetRowFilterString(string arg_text)
        {
            string strFilter = "";
            string[] strs = setFilterCol.Split(new char[] { ',' });
            // An empty SetFilterCol, kept as "*", filters on every column of Dt.
            if (setFilterCol == "*" || setFilterCol == "")
            {
                strs = new string[dt.Columns.Count];
                for (int i = 0; i < strs.Length; i++)
                    strs[i] = "[" + dt.Columns[i].ColumnName + "]";
            }
            // Single quotes are doubled so the typed text stays inside the RowFilter string
            // literal, and a *, % or [ is put in brackets, so it matches itself.
            arg_text = Regex.Replace(arg_text.Replace("'", "''"), @"[*%\[]", "[$0]");
            foreach (string str in strs)
            {
                strFilter += "Convert(" + str + ", 'System.String') like '%" + arg_text + "%' or ";
            }
            // Joins one LIKE clause per filter column with "or", each column taken as text so that
            // number and date columns filter too. For SetFilterCol "Code,Name" and text "ab" this
            // gives "Convert(Code, 'System.String') like '%ab%' or Convert(Name, ...) like
            // '%ab%'". The trailing " or " is removed by Trim followed by TrimEnd of the
            // characters 'o' and 'r'.
            strFilter = strFilter.Trim().TrimEnd("or".ToCharArray());

            return strFilter;
        }
        /// <summary>
        /// Exact-match filter used by OnLeave, with quotes doubled. For SetColName "Code" and text
        /// O'Neil it gives "Code = 'O''Neil'".
        /// </summary>
        string GetRowFilterString()
        {
            string filterstr = this.Text.Replace("'", "''");
            string strFilter = setcolName + " = '" + filterstr + "'";
            return strFilter;
        }
        /// <summary>
        /// A double click opens the popup, or steps down one row when it is already open, exactly
        /// as the Down key does.
        /// </summary>
        protected override void OnDoubleClick(EventArgs e)
        {
            MoveDown();
            base.OnDoubleClick(e);
        }

         bool number = false;
         [Description("只能输入数字")]
         public bool Number
         {
             get { return number; }
             set { number = value; }
         }
        /// <summary>
        /// Handled starts from IsPaste, so the Ctrl+V key press is swallowed while IsExists is
        /// false. InputNumber can only add further rejections.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {            
            e.Handled = IsPaste;
            if (number)
                InputNumber(e);
            base.OnKeyPress(e);
        }

        /// <summary>
        /// Accepts digits, backspace (8) and Enter (13). It accepts '-' only at caret position 0
        /// when the text has no '-' yet, and '.' only when the text has none. With text "12.5", '.'
        /// is rejected; with text "12" and the caret at 0, '-' is accepted.
        /// </summary>
        private void InputNumber(KeyPressEventArgs e)
        {
            if (this.ReadOnly)
                return;
            if ((e.KeyChar < 48 || e.KeyChar > 57))//0-9
            {
                if (e.KeyChar != 8 && e.KeyChar != 13 && e.KeyChar != 45 && e.KeyChar != 46)
                {
                    e.Handled = true;
                }
            }
            if (e.KeyChar == 45)
            {
                if (this.SelectionStart != 0 || this.Text.IndexOf("-") >= 0)
                    e.Handled = true;
            }
            if (e.KeyChar == 46 && this.Text.IndexOf(".") >= 0)
            {
                e.Handled = true;
            }
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // IsPaste is recomputed on every key down, so it stays true only until the next key.
            if (!isExists)
            {
                if (e.Control && e.KeyCode.ToString().ToUpper() == "V")
                    IsPaste = true;
                else
                    IsPaste = false;
            }
            switch (e.KeyCode)
            {
                case Keys.Down:
                    MoveDown();
                    break;
                case Keys.Enter:
                    SetData();
                    // After the selection, Enter moves focus on to the next control by sending
                    // TAB, when IsEnter is set.
                    if (isEnter)
                        SendKeys.Send("{TAB}");
                    break;
                case Keys.Up:
                    MoveUp();
                    break;
                case Keys.Right:
                    break;
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Fits the popup height to the filtered rows and keeps its width. Up to six rows it uses
        /// rows*21+6, so 4 rows give 90. Above six rows it is fixed at 136.
        /// </summary>
        private void ShowPop()
        {
            int height = 0;
            if (_LookupContext.Dgv.Rows.Count <= 6)
            {
                height = _LookupContext.Dgv.Rows.Count * 21 + 6;
            }
            else
            {
                height = 136;
            }
            _LookupContext.Size = new System.Drawing.Size(_LookupContext.Size.Width, height);
            _PopupControlHost.Show(this);
            IsOpen = true;
        }
        /// <summary>
        /// Up, Down, Return and Tab are swallowed and skip the base handler, so navigating or
        /// committing never refilters. Any other key, such as a letter, Backspace or Shift,
        /// refilters dt by the current text and shows the popup when rows remain. When no row
        /// matches, the popup is left as it was.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Up:
                    e.Handled = true;
                    break;
                case Keys.Down:
                    e.Handled = true;
                    break;
                case Keys.Return:
                    e.Handled = true;
                    break;
                case Keys.Tab:
                    e.Handled = true;
                    break;
                default:
                    base.OnKeyUp(e);
                    if (dt != null)
                    {
                        dt.DefaultView.RowFilter = GetRowFilterString(this.Text);
                        if (_LookupContext.Dgv.Rows.Count > 0)
                        {
                            ShowPop();
                        }
                       
                    }
                    break;
            }
        }
        /// <summary>
        /// Closes the popup. If the text changed since the last selection and IsExists is false, it
        /// filters to an exact SetColName match and clears the text when no row remains. That
        /// filter stays on the DefaultView until the next key-up or MoveDown replaces it.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            if (_PopupControlHost!=null)
            {
                _PopupControlHost.Close();
            }
            if (DataChanged && dt != null)
            {
                if (!isExists)
                {

                    dt.DefaultView.RowFilter = GetRowFilterString();
                    if (_LookupContext.Dgv.Rows.Count == 0)
                    {
                        this.Text = "";
                    }
                }
                // Cleared after the text is blanked, because blanking raises TextChanged and sets
                // DataChanged again.
                DataChanged = false;
            }
            IsOpen = false;
            base.OnLeave(e);
        }
        /// <summary>
        /// Fires for programmatic changes too, so SetData clears DataChanged right after it writes
        /// Text.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            DataChanged = true;
        }

        /// <summary>
        /// The height is reset to 136 here as well; ShowPop fits it to the rows again before the
        /// next display.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            if (popautosize)
                if (_LookupContext != null)
                {
                    _LookupContext.Size = new System.Drawing.Size(this.Size.Width, 136);
                }
            base.OnSizeChanged(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
        
            if (!isExists)
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    // An empty context menu replaces the default one, which removes its Paste
                    // command when IsExists is false. Once in place it is kept.
                    if (this.ContextMenu == null || this.ContextMenu.MenuItems.Count > 0)
                        this.ContextMenu = new System.Windows.Forms.ContextMenu();
                }
            }
            base.OnMouseDown(e);
        }
        /// <summary>
        /// Releases the popup host and grid created by the Dt setter. Nulling them makes a second
        /// call skip them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_PopupControlHost != null)
                {
                    _PopupControlHost.Dispose();
                    _PopupControlHost = null;
                }
                if (_LookupContext != null)
                {
                    _LookupContext.Dispose();
                    _LookupContext = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Scans the grid rows in order and makes column 0 of the first row whose SetColName text
        /// equals Text current. With no match, the current cell stays where it was.
        /// </summary>
        private void SetCurrentRow()
        {
            for (int i = 0; i < _LookupContext.Dgv.Rows.Count; i++)
            {
                if (this.Text == _LookupContext.Dgv[setcolName, i].Value.ToString())
                {
                    _LookupContext.Dgv.CurrentCell = _LookupContext.Dgv[0, i];
                    break;
                }
            }
        }
        /// <summary>
        /// Commits the current grid row. The popup is closed whenever dt is set, but a value is
        /// copied only while IsOpen is true and rows exist.
        /// </summary>
        protected void SetData()
        {
            if (dt == null)
            {
                return;
            }
            _PopupControlHost.Close();
            if (_LookupContext.Dgv.Rows.Count > 0)
            {
                if (IsOpen)
                {
                    this.Text = _LookupContext.Dgv[setcolName, _LookupContext.Dgv.CurrentRow.Index].Value.ToString();
                    // Cleared after the assignment, since setting Text has just raised
                    // TextChanged, so leaving does not recheck a value taken from the grid.
                    DataChanged = false;
                    AfterSelectorEventArgs arg = new AfterSelectorEventArgs(-1, -1, _LookupContext.Dgv.CurrentRow.DataBoundItem as DataRowView);
                    RaiseAfterSelector(this, arg);
                }
                IsOpen = false;
            }    
            
                
        }

        /// <summary>
        /// Moves the current cell up one row in the same column, only while the popup is open with
        /// rows. It stops at row 0.
        /// </summary>
        private void MoveUp()
        {
            if (dt != null)
            {
                if (IsOpen)//弹出窗口
                {
                    if (_LookupContext.Dgv.Rows.Count > 0)//有数据
                    {
                        if (_LookupContext.Dgv.CurrentCell.RowIndex > 0)//不是第一行数据
                        {
                            _LookupContext.Dgv.CurrentCell = _LookupContext.Dgv[_LookupContext.Dgv.CurrentCell.ColumnIndex, _LookupContext.Dgv.CurrentCell.RowIndex - 1];
                        }
                    }
                }
            }
        }
        /// <summary>
        /// When closed, it clears the filter so the whole table shows, opens the popup and
        /// positions the grid on the current text. When open, it moves down one row and stops at
        /// the last row.
        /// </summary>
        private void MoveDown()
        {
            if (dt == null)
            {
                return;
            }
            if (!IsOpen)
            {
                dt.DefaultView.RowFilter = "";
                if (_LookupContext.Dgv.Rows.Count > 0)
                {
                    ShowPop();
                    if (this.Text != "")
                    {
                        SetCurrentRow();
                    }
                    return;
                }
            }
            else if (IsOpen)
            {
                if (_LookupContext.Dgv.Rows.Count > 0)
                {
                    if (_LookupContext.Dgv.CurrentCell.RowIndex < _LookupContext.Dgv.RowCount - 1)
                    {

                        _LookupContext.Dgv.CurrentCell = _LookupContext.Dgv[_LookupContext.Dgv.CurrentCell.ColumnIndex, _LookupContext.Dgv.CurrentCell.RowIndex + 1];
                    }
                }
            }
            
        }

       
        protected void OnAfterSelector(object sender, AfterSelectorEventArgs e)
        {
            if (AfterSelector != null)
            {
                AfterSelector(sender, e);
            }
        }

        /// <summary>
        /// Virtual hook used by SetData. An override that does not call the base stops
        /// AfterSelector from being raised.
        /// </summary>
        protected virtual void RaiseAfterSelector(object sender, AfterSelectorEventArgs e)
        {
            OnAfterSelector(sender, e);
        }
    }
}
