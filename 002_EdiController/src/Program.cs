/*
 * Starts the Windows Forms application with visual styles on and runs MainForm until it closes.
 */
using System;
using System.Windows.Forms;
using EdiController.UI;

namespace EdiController
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
