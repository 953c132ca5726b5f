/*
 * Fee function menu control whose button clicks are all forwarded, sender unchanged, to shared
 * delegates on BaseOp.
 */
using System;
using System.Windows.Forms;

namespace customs
{
    public partial class UserFee: UserControl
    {
        public UserFee()
        {
            InitializeComponent();
        }
        private void UserFee_Load(object sender, EventArgs e)
        {
 
        }
        private void ButtonItem_Click(object sender, EventArgs e)
        {
            // Throws NullReferenceException if BaseOp.ButtonItem_Click has not been assigned.
            customs.BaseOp.ButtonItem_Click.Invoke(sender, e);
        }

        private void Btn_YC_Click(object sender, EventArgs e)
        {
            // Only Btn_YC is wired here, so it goes to the open delegate instead.
            customs.BaseOp.ButtonItem_Open.Invoke(sender, e);
        }
    }
}
