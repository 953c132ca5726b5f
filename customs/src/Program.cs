using System;
using System.Windows.Forms;

namespace customs
{
    public static class Program
    {
        /// <summary>
        /// The program runs while this context's main form is open: FrmLogin at the start, FrmFrame
        /// after sign-in, and FrmLogin again after 注销.
        /// </summary>
        public static ApplicationContext context;

        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            context = new ApplicationContext(new FrmLogin());
            Application.Run(context);
        }
    }
}
