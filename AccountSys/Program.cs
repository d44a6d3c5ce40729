using System;
using System.Windows.Forms;

namespace AccountSys
{
    static class Program
    {
        /// <summary>
        /// The login form is the application's main form; after a login it hides itself behind
        /// frmMain, whose closing ends the program.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmLogin());
        }
    }
}
