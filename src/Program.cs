/*
 * Entry point: configures log4net from the application config, enables visual styles and GDI+ text
 * rendering, then runs the message loop with ToolApplicationForm as the main form until it closes.
 */
using System;
using System.Windows.Forms;
using log4net.Config;

namespace Cloud.DaldeLor.Tool
{
    /// <summary>
    /// DaldeLor3 Tool の起動
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Windows Forms and its common dialogs need a single-threaded apartment.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // ログの設定はプログラムの設定ファイル（DaldeLorTool.exe.config）から読み込む
            XmlConfigurator.Configure();

            Application.EnableVisualStyles();
            // This must run before any control is created, or it throws InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ToolApplicationForm());
        }
    }
}
