/*
 * Starts the Windows Forms application with visual styles and GDI text rendering, then runs Form1
 * until it closes.
 */
using System;
using System.Windows.Forms;

namespace DataFlowAnalyse
{
    /// <summary>
    /// 应用程序的主入口点
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
