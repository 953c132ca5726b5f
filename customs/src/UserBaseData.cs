/*
 * Shows a panel of designer-built buttons and forwards every button's click to the shared handler
 * held in BaseOp.
 */
using System;
using System.Windows.Forms;
using MyControls;
namespace customs
{
    /// <summary>
    /// 系统设置的基础信息控件
    /// </summary>
    public partial class UserBaseData : UserControl
    {
        public UserBaseData()
        {
            InitializeComponent();
        }

        private void UserBaseData_Load(object sender, EventArgs e)
        {
        }
        
    
        private void ButtonItem_Click(object sender, EventArgs e)
        {
            // The clicked button goes on as sender, so the shared handler can tell the buttons
            // apart, for example by their Tag text.
            BaseOp.ButtonItem_Click.Invoke(sender, e);
        }     
    }
}
