/*
 * Starts the application and blocks a second running instance. It switches the UI culture to zh-CN
 * when a china.sim file exists in the working directory. Then it shows the splash, creates the
 * shared config, initializes the parameter database and runs the main form.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace PelbeBex
{
    internal static class Program
    {
        public static bool mfSelectOnMouse = false;
        /// <summary>
        /// Stays null until Main assigns it, after the splash is shown.
        /// </summary>
        public static AppConfig appconfig;

        [STAThread]
        private static void Main()
        {
            // 既存プロセスがあれば終了
            string processName = Process.GetCurrentProcess().ProcessName;
            // The lookup includes the current process, so a count above one means another process
            // with the same name is already running.
            if (Process.GetProcessesByName(processName).Length > 1)
            {
                MessageBox.Show(Properties.Resources.StrOpenTwice, "KSP-100", 
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // 文化設定（中国語対応）
            if (File.Exists("china.sim"))
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CN");
            }

            // UI初期化
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // スプラッシュ表示
            SplashForm.ShowSplash();
            
            // 設定生成
            appconfig = new AppConfig();

            // パラメータデータベース初期化
            PrmDataBass.Init();

            // メインフォーム起動
            Application.Run(new Form1());
        }
    }
}
