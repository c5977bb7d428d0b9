/*
 * Shows the login dialog and runs the hwMain window only when it returns OK; any other result ends
 * the program.
 */
using System;
using System.Windows.Forms;

namespace OBMEVIK
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            login l = new login();
            if (l.ShowDialog() == DialogResult.OK)
            {
                Application.Run(new hwMain());
            }
        }
    }
}
