/*
 * Starts the Windows Forms application and opens the main window only after the activation check
 * passes or the activation dialog closes with OK.
 */
using System;
using System.Windows.Forms;

namespace Bitmap2Gcode
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            ActivationF f = new ActivationF();
            // The activation dialog is shown only when the check fails; any result other than OK
            // ends the program without opening the main window.
            if (!f.IsActivationValid())
            {
                f.ShowDialog();
                if (f.DialogResult == DialogResult.OK)
                {
                    Application.Run(new MainForm());
                }
                else
                {
                    Application.Exit();
                }
            }
            else
            {
                Application.Run(new MainForm());
            }
        }
    }
}
