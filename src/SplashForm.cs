using System;
using System.Windows.Forms;

namespace PelbeBex
{
    /// <summary>
    /// 起動中に表示するスプラッシュ画面
    /// </summary>
    public partial class SplashForm : Form
    {
        /// <summary>
        /// Shown by Program.Main on the main thread and closed by Form1_Load, so no thread of its
        /// own is needed. Null while no splash is shown.
        /// </summary>
        private static SplashForm mSplash;

        public SplashForm()
        {
            InitializeComponent();

            // Form1 と同じく、中国語なら zh_CN の画像
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-CN")
            {
                BackgroundImage = Properties.Resources.KSP_100_zh_CN;
            }
            else
            {
                BackgroundImage = Properties.Resources.KSP_100;
            }
            ClientSize = BackgroundImage.Size;
        }

        /// <summary>
        /// スプラッシュ表示
        /// </summary>
        public static void ShowSplash()
        {
            mSplash = new SplashForm();
            mSplash.Show();
            // No message loop runs until Application.Run, so the picture is drawn now.
            mSplash.Refresh();
        }

        /// <summary>
        /// スプラッシュを消す。表示されていなければ何もしない
        /// </summary>
        public static void CloseSplash()
        {
            if (mSplash != null)
            {
                mSplash.Close();
                mSplash = null;
            }
        }
    }
}
