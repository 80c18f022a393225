/*
 * Starts the Windows Forms app by setting visual styles and text rendering, then running MainForm
 * until it closes.
 */
using System;
using System.Windows.Forms;

internal static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
