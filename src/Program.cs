/*
 * Starts the Windows Forms application with visual styles and GDI text rendering for controls,
 * running Form1 as the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace VGMA_v._0._2
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
