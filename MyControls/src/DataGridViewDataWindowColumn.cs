using System;
using System.Data;
using System.Windows.Forms;

namespace MyControls
{
    /// <summary>
    /// Grid column whose cells edit with a DataWindow set up from the column's DisplayField, Dt,
    /// IsExists, SetColName and SetFilterCol.
    /// </summary>
    public class DataGridViewDataWindowColumn : DataGridViewColumn
    {
        private string displayField = "";
        private DataTable dt;
        private bool isExists = true;
        private string setColName = "";
        private string setFilterCol = "";

        public DataGridViewDataWindowColumn()
            : base(new DataGridViewDataWindowCell())
        {
        }

        public string DisplayField
        {
            get { return displayField; }
            set { displayField = value; }
        }

        public DataTable Dt
        {
            get { return dt; }
            set { dt = value; }
        }

        public bool IsExists
        {
            get { return isExists; }
            set { isExists = value; }
        }

        public string SetColName
        {
            get { return setColName; }
            set { setColName = value; }
        }

        public string SetFilterCol
        {
            get { return setFilterCol; }
            set { setFilterCol = value; }
        }
    }

    public class DataGridViewDataWindowCell : DataGridViewTextBoxCell
    {
        public override Type EditType
        {
            get { return typeof(DataWindow); }
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // The text box cell's own set-up would put a plain text box in the DataWindow's place
            // (under Mono), so the DataWindow is set up here alone.
            DataWindow window = (DataWindow)DataGridView.EditingControl;
            DataGridViewDataWindowColumn column = (DataGridViewDataWindowColumn)OwningColumn;
            window.IsExists = column.IsExists;
            window.SetColName = column.SetColName;
            window.SetFilterCol = column.SetFilterCol;
            // MyComTextBox builds its lookup columns from DisplayField when Dt is set.
            window.DisplayField = column.DisplayField;
            window.Dt = column.Dt;
            window.Text = Convert.ToString(initialFormattedValue);
        }
    }
}
