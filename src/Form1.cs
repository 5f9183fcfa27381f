/*
 * Main MDI window of the KSP-100 editor. The constructor picks localized button images and title
 * text and publishes the instance through gcForm1Instance so child editors can call back into it.
 * Form1_Load links to the device, either over the serial port named in use_com.set or through
 * ConnectToKSP, then creates the child editor forms, starts the MIDI send thread and reads all
 * device data when output is open. It sets mfInitialized last. Form1_Activated resyncs the
 * sliders, the mute state and the active child. Closing saves system data, confirms unsaved scene
 * or echo edits and drains the MIDI queue.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.IO.Ports;
using System.Drawing;
using System.Collections.Generic;

namespace PelbeBex
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Fixed size given to every child editor by InitChildWindows.
        /// </summary>
        private const int CHILD_WINDOW_WIDTH = 952;
        private const int CHILD_WINDOW_HEIGHT = 750;
        private const int VOLUME_WINDOW_WIDTH = 60;

        /// <summary>
        /// Set in the constructor. Child forms such as FormMICEffect reach this window through it
        /// to check IsInitDone and to send messages.
        /// </summary>
        public static Form1 gcForm1Instance;
        private string fname = "";                              // ファイル名

        //------------------------------------------------------------------
        // メニュー
        //------------------------------------------------------------------
        private int mWindowsVer;

        //--- データ通信デバッグ ---
        private FormComTest mComTestForm;

        //--- モードメニュー ---
        // MIXING MODE
        private FormEfctEditBase mRoutingForm;
        private FormEfctEditBase mMicEfxForm;
        private FormEfctEditBase mMicEfx34Form;
        private FormEfctEditBase mEchoForm;
        private FormEfctEditBase mMusicEfxForm;
        // SYSTEM MODE
        private FormEfctEditBase mSystemEQForm;
        private FormEfctEditBase mSystemEditForm;
        private FormEfctEditBase mChEqForm;
        // PARAM EDIT
        private FormEfctEditBase mEditAllForm;
        private FormHanamichiEdit mHanamichiEditForm;
        private FormPatchChange mPatchChangeForm;
        private FormSimpleMode mSimpleModeForm;
        
        //------------------------------------------------------------------
        // シーン・エコー・システムのネームボックス
        //------------------------------------------------------------------
        private int mCurSceneNum;
        /// <summary>
        /// The scene and echo flags trigger the unsaved-changes prompt in Form1_FormClosing.
        /// mfSystemModified instead makes closing save system data without asking.
        /// </summary>
        private bool mfSceneModified;
        private static byte[] m232cRxBuf = new byte[1024];
        private static List<byte> m232cSysEx = new List<byte>();
        private static bool mf232cSysExRx = false;

        private int mCurEchoNum;
        private bool mfEchoModified;
        private bool mfSystemModified;

        private bool mfSceneOriginal;
        private bool mfEchoOriginal;
        /// <summary>
        /// Filled from the localized or default resources in the constructor, depending on the UI
        /// culture.
        /// </summary>
        private Image mSaveEnableBtn;
        private Image mSaveDisableBtn;
        private Image mOriginalOnBtn;
        private Image mOriginalOffBtn;

        //------------------------------------------------------------------
        // KSP-100 と通信して得られた状況
        //------------------------------------------------------------------
        // KSPバージョン
        private volatile int KSPVer = -1;

        //------------------------------------------------------------------
        // Global Member 
        //------------------------------------------------------------------
        private bool mfInitialized = false;
        /// <summary>
        /// Mirrors MUTE_SWITCH, where 0 means not muted. Form1_Activated resyncs it from
        /// PrmDataBass and MuteButton_Click toggles it.
        /// </summary>
        private bool mfMute = false;

        /// <summary>
        /// Holds the seven mode buttons, in the order added by the constructor.
        /// </summary>
        private List<Label> mMenuButtons = new List<Label>();

        //------------------------------------------------------------------
        // Contructor/Distructor
        //------------------------------------------------------------------
        public Form1()
        {
            InitializeComponent();

            // Only the major version is kept. Form1_Load passes whether it is below 6 to
            // MIDIOut.ThreadStart.
            mWindowsVer = Environment.OSVersion.Version.Major;
            gcForm1Instance = this;

            //--------------------------------------------------------------
            // 全てのMODEボタンを列挙する
            //--------------------------------------------------------------
            mMenuButtons.Add(RoutingButton);
            mMenuButtons.Add(MicEfxButton);
            mMenuButtons.Add(Mic34EfxButton);
            mMenuButtons.Add(MusicEfxButton);
            mMenuButtons.Add(MicEchoButton);
            mMenuButtons.Add(SystemButton);
            mMenuButtons.Add(ChEqButton);

            //--------------------------------------------------------------
            // 画像のロード
            //--------------------------------------------------------------
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-CN")
            {   // 中国語なら
                panel2.BackgroundImage = Properties.Resources.menu_bar_zh_CN;
                mSaveEnableBtn = Properties.Resources.toolButtonRed_zh_CN;
                mSaveDisableBtn = Properties.Resources.toolButtonGray_zh_CN;
                mOriginalOnBtn = Properties.Resources.original_on_zh_CN;
                mOriginalOffBtn = Properties.Resources.original_off_zh_CN;

                Text = "KSP-100编辑 (版本" + ProductVersion + ")";
            }
            else
            {   
                mSaveEnableBtn = Properties.Resources.toolButtonRed;
                mSaveDisableBtn = Properties.Resources.toolButtonGray;
                mOriginalOnBtn = Properties.Resources.original_on;
                mOriginalOffBtn = Properties.Resources.original_off;

                Text = ProductName + " (Ver. " + ProductVersion + ")";
            }

            // All save buttons start grey and both original buttons start off. Form1_Load then
            // calls the three Modified methods with false.
            SaveSceneButton.BackgroundImage = mSaveDisableBtn;
            SaveEchoButton.BackgroundImage = mSaveDisableBtn;
            SaveSystemButton.BackgroundImage = mSaveDisableBtn;

            SceneOrgButton.BackgroundImage = mOriginalOffBtn;
            EchoOrgButton.BackgroundImage = mOriginalOffBtn;
        }

        //==================================================================
        //
        //==================================================================
        // MIDIフォーマット ID-Request
        private readonly byte[] MsgIDReq = { 0xF0, 0x7E, 0x10, 0x06, 0x01, 0xF7 };
        // KSP-100 IDの応答フォーマット
        private readonly byte[] MsgInquily = { 0xF0, 0x7E, 0x10, 0x06, 0x02, 0x41, 0x5A, 0x01, 0x01, 0x00, 00, 00, 00, 00, 0xF7 };

		/********************************************************************
         * アプリケーションの開始時
         */
		private void Form1_Load(object sender, EventArgs e)
        {
            bool MidiAvailable = false;

            // The file name is relative, so it is looked up in the current working directory. Only
            // its first line is read, as the port name.
            if (File.Exists("use_com.set"))
            {   // COMポート指定ファイルがあれば、シリアルで接続する
                StreamReader sr = new StreamReader(@"use_com.set");
                string target_port = sr.ReadLine();
                sr.Close();
                string[] comList = SerialPort.GetPortNames();
                bool compareResult = false;
                string comPortString = string.Empty;

                // The port name must match an entry from GetPortNames exactly, including case.
                foreach (string s in comList)
                {
                    if (s == target_port)
                    {
                        compareResult = true;
                        break;
                    }
                }

                if (compareResult == false)
                {
                    MessageBox.Show(comPortString);
                }
                else
                {
                    // Only UnauthorizedAccessException is caught here. In that case the IsOpen
                    // check below reports the port as not opened.
                    try
                    {
                        serialPort1.PortName = target_port;
                        serialPort1.BaudRate = 38400;
                        serialPort1.WriteBufferSize = 4096;
                        serialPort1.ReadBufferSize = 4096;
                        serialPort1.Open();
                    }
                    catch (UnauthorizedAccessException)
                    {

                    }
                }

                if (serialPort1.IsOpen == false)
                {
                    MessageBox.Show("ERROR : Cannot open [" + target_port + "]");
                }
                else
                {
                    // From here on, MIDIOut output goes through SerialDataOut over the open port
                    // rather than through a MIDI device.
                    MIDIOut.SetSendFuncAndOpen(new MIDIOut.SendFunction(SerialDataOut));
                    MessageBox.Show("Connected with KSP-100 by " + target_port + ".");
                    MidiAvailable = true;
                }
            }

            if (MidiAvailable == false)
            {
                // The return value is ignored here. The later MIDIOut.IsOpen check decides whether
                // device data is read.
                ConnectToKSP();
            }

            //-----------------------------------------------------------
            // 各種状況の表示
            //-----------------------------------------------------------
            MidiOutBox.Visible = false;

            SceneModified(false);
            EchoModified(false);
            SystemModified(false);

            //-----------------------------------------------------------
            // ウインドウ初期化
            //-----------------------------------------------------------
            //--------------------
            mMicEfxForm = new FormMICEffect();						// MIC効果器編集
            // Each editor is created and shown once and stays alive for the whole session. Mode
            // switching can then bring an existing form forward.
            InitChildWindows(mMicEfxForm);

            // This instance uses the block-address constructor, which rewrites all its control
            // addresses into the MIC3/4 block.
            mMicEfx34Form = new FormMICEffect(MidiAdrs.MIC34_EFCT_TOP);                // MIC3/4効果器編集
            InitChildWindows(mMicEfx34Form);

            mEchoForm = new FormEcho();                             // エコー編集
            InitChildWindows(mEchoForm);

            mMusicEfxForm = new FormMusicEffect();					// MUSICエフェクト編集
            InitChildWindows(mMusicEfxForm);

            //--------------------
            mSystemEQForm = new FormSys7bandEQ();					// システムEQ
            InitChildWindows(mSystemEQForm);

            mChEqForm = new FormEQEdit();							// EQ編集の初期化
            InitChildWindows(mChEqForm);

            mSystemEditForm = new FormSystemParam();				// システムの各種編集
            InitChildWindows(mSystemEditForm);

            mRoutingForm = new FormRouting();						// ルーティング編集
            InitChildWindows(mRoutingForm);

            //--------------------
            // SplashFormを消す
            SplashForm.CloseSplash();

            //-----------------------------------------------------------
            // MIDI Out 開始
            //-----------------------------------------------------------
            MIDIOut.ThreadStart(mWindowsVer < 6);                          // 送信スレッド開始

            //-----------------------------------------------------------
            // KSP-100とのデータ接続があれば、データの初期通信を行う
            //-----------------------------------------------------------
            if (MIDIOut.IsOpen() == true)
            {
                ActiveSensTimer.Enabled = true;    // 代表して Acitive Sensingを出すことにする
                // Device data is read only when an output is open. Otherwise the editors show
                // whatever PrmDataBass already holds.
                ReadFromKSPAll();
            }

            //-----------------------------------------------------------
            // 最後に Make Up Gain の Max 値をちゃんと読み込んでおく
            //-----------------------------------------------------------
            MICMasterLevel.ValueUpdated += new EventHandler(MICMasterLevel_ValueUpdated);

            // Each master slider takes its upper limit from the system parameter at the given
            // address. That is why this is done after the device read above.
            MasterLevel.SetMaxValPrmAdrs(MidiAdrs.SYSTEM_MAX_MASTER_LVL);
            MusicMasterLevel.SetMaxValPrmAdrs(MidiAdrs.SYSTEM_MAX_MUSIC_LVL);
            MICMasterLevel.SetMaxValPrmAdrs(MidiAdrs.SYSTEM_MAX_MIC_LVL);

            TipsLabel.Text = Properties.Resources.StrCtrlKey;

            // Mono raises no Activated without a window manager: the level sliders and the mute
            // button take their values here as Form1_Activated sets them.
            Form1_Activated(this, EventArgs.Empty);

            // From here on, IsInitDone returns true, and child UpdateAll calls also send their
            // extra SysEx.
            mfInitialized = true;
        }

        public bool IsInitDone()
        {
            return mfInitialized;
        }

        //-------------------------------------------------------------------
        // KSP-100 ポートを開いて通信をトライしてみる
        //-------------------------------------------------------------------
        private bool ConnectToKSP()
        {
            // ポートのオープン
            InitMidi();
            // The version request waits up to 100 for a reply. Without one, the read menu item
            // becomes a connect item and all save and reset menu items are disabled.
            if (VerCheck(tTimeOut: 100) == false)
            {   // KSP-100のバージョン問い合わせに返答がない
                MessageBox.Show(Properties.Resources.StrConnectKSP + Environment.NewLine + Properties.Resources.StrPowerupKSP,
                                Properties.Resources.StrCannotConnect,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                readFromKSPToolStripMenuItem.Text = Properties.Resources.StrConnectToKSP;

                // データ読み書き関連の操作を禁止する
                saveALLToolStripMenuItem.Enabled = false;
                saveCurrentToolStripMenuItem.Enabled = false;
                factoryResetResetAllToolStripMenuItem.Enabled = false;
                eraseSCENEResetEChoToolStripMenuItem.Enabled = false;

                return false;
            }

            // Firmware reporting a version below 0x0110 closes the form and ends the process
            // immediately.
            if (KSPVer < 0x0110)
            {
                MessageBox.Show("KSP-100 Firmware Version is too old." + Environment.NewLine + "Please update KSP-100.", "Version miss match.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
                System.Environment.Exit(0);
                return false;
            }

            readFromKSPToolStripMenuItem.Text = Properties.Resources.StrReadFromKSP;

            // A successful check re-enables the items a failed attempt may have disabled, so
            // ConnectToKSP can be retried from the menu.
            saveALLToolStripMenuItem.Enabled = true;
            saveCurrentToolStripMenuItem.Enabled = true;
            factoryResetResetAllToolStripMenuItem.Enabled = true;
            eraseSCENEResetEChoToolStripMenuItem.Enabled = true;

            return true;
        }

        // アクセス順序の並びに注意
        // MDIのChildは、描画があるので最後にしたほうがいい。
        private void InitChildWindows(FormEfctEditBase pForm)
        {
            pForm.MdiParent = this;
            pForm.StartPosition = FormStartPosition.Manual;
            // The child is placed at y=52, below the top bar, with the fixed child size.
            pForm.SetBounds(0, 52, CHILD_WINDOW_WIDTH, CHILD_WINDOW_HEIGHT);
            pForm.Show();
        }

		/********************************************************************
         * アフリケーションがアクティブになった場合の初期処理
         */
		private void Form1_Activated(object sender, EventArgs e)
        {
            // Runs on every activation and once directly from Form1_Load. The four level sliders
            // are refreshed before the mute state is read.
            MasterLevel.UpdateValue();
            MICMasterLevel.UpdateValue();
            MusicMasterLevel.UpdateValue();
            EchoLevel.UpdateValue();

            // MUTE_SWITCH is the mute flag. Zero means not muted and keeps the master slider
            // enabled.
            if (PrmDataBass.GetCurVal(MidiAdrs.MUTE_SWITCH) == 0)
            {
                // The master slider is usable only while not muted. The latch image and mfMute
                // follow the same parameter so that MuteButton_Click starts from the device state.
                MasterLevel.Enabled = true;
                MuteButton.BackgroundImage = Properties.Resources.latchButtonOff;
                mfMute = false;
            }
            else
            {
                MasterLevel.Enabled = false;
                MuteButton.BackgroundImage = Properties.Resources.latchButtonOn;
                mfMute = true;
            }

            // Needs an active MDI child. If none is active, the cast gives null and the UpdateAll
            // call throws.
            FormEfctEditBase ActiveForm = (FormEfctEditBase)ActiveMdiChild;
            ActiveForm.UpdateAll();

            DelayedRefreshTimer.Enabled = true;
        }


		/********************************************************************
         * アプリケーションの終了時
         */
		private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after FormClosing has allowed the close. The MIDI side is shut first, then the
            // serial port if it was opened in Form1_Load.
            CloseMidi();

            if (serialPort1.IsOpen == true)
            {
                serialPort1.Close();
            }
        }

        //------------------------------------------------------------------
        // ソフト終了の処理
        //------------------------------------------------------------------
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unsaved system data is saved without asking, before any prompt can cancel the close.
            if (mfSystemModified == true)
            {
                SaveSystemButton_Click(sender,EventArgs.Empty);
            }

            if (mfSceneModified == true || mfEchoModified == true)
            {
                // Only scene and echo changes are confirmed. OK continues closing and drops them;
                // Cancel keeps the window open.
                DialogResult res = MessageBox.Show(Properties.Resources.StrNotSaved + Environment.NewLine + Properties.Resources.StrWithoutSave, Properties.Resources.StrCaution, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (res == System.Windows.Forms.DialogResult.Cancel)
                {
                    e.Cancel = true;    // ダイアログでCancelされたら、フォームは閉じない。
                    return;
                }
            }

            //--- FormOpenされている子ウィンドウに "GoToClose" を発行 ---
            foreach (Form TargetForm in MdiChildren)
            {
                // Only FormEfctEditBase children get GoToClose. Other MDI children are skipped.
                if ((TargetForm is FormEfctEditBase) == true)
                {
                    ((FormEfctEditBase)TargetForm).GoToClose();
                }
            }

            //--- MIDI OUTのキューが空になるまで待つ ---
            if (MIDIOut.IsOpen() == true)
            {
                // The FIFO is closed first so no new messages are queued, and then the loop waits
                // for it to empty.
                MIDIOut.CloseFIFO();

                int i = 0;
                while (MIDIOut.IsFIFOEmpty() == false)
                {   // ループスレッド実行中ならEmptyになるまで待つ
                    // Each pass sleeps 1 ms and pumps UI messages. After 1001 passes (at least
                    // about one second) it stops waiting, even if messages remain.
                    System.Threading.Thread.Sleep(1);
                    Application.DoEvents();
                    ++i;
                    if (i > 1000) break;                    // ここでタイムアウトさせているので、ループスレッドの完了待ちはしていない。
                }
            }

            e.Cancel = false;
        }

    }
}
