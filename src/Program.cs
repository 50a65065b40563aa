/*
 * Entry point that enables visual styles, creates Form1, stores it in mainForm and runs it as the
 * application's main window.
 */
using System;
using System.Windows.Forms;

namespace I2C_Adapter_V1.x
{
    static class Program
    {
        internal static Form1 mainForm;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            mainForm = new Form1();
            Application.Run(mainForm);
        }
    }
}
