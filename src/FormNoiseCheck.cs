/*
 * Runs a repeated noise test on a device that reports its levels over MIDI. Start resets the
 * counters, can start recording audio into a ring buffer, and picks a check from the list. timer1
 * then drives each test cycle: the check changes parameters, the form requests level reports, and
 * RxSysEx keeps the peak input level and the peak output level for each step. ResultCheck compares
 * the largest output level with a threshold, counts ignored and NG tests, logs them, and queues a
 * WAV save for each NG. After every 4096 tests it finishes the current check, mails and saves the
 * log, and rotates to the next check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace PelbeBex
{
    public class FormNoiseCheck : Form
    {
        private System.ComponentModel.IContainer components;
        private GroupBox InGroup;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private GroupBox OutGroup;
        private RadioButton radioButton23;
        private RadioButton radioButton18;
        private RadioButton radioButton19;
        private RadioButton radioButton20;
        private RadioButton radioButton21;
        private RadioButton radioButton22;
        private GroupBox groupBox3;
        private Label ThresholdLabel;
        private RadioButton ThreSwRelative;
        private RadioButton ThreSwAbsolute;
        private TrackBar ThresholdSlider;
        private Timer timer1;
        private Label MinimumLabel;
        private TrackBar MinimumSlider;
        private Label label2;
        private Label label1;
        private Button StartButton;
        private Button StopButton;
        private Label TestCountLabel;
        private Label NGCountLabel;
        private Label label5;
        private Label label9;
        private Label label7;
        private Label PeakLabel;
        private TextBox LogBox;
        private Label IgnoreCountLabel;
        private Label label6;
        private ComboBox AudioDevCombo;
        private CheckBox RecEnableButton;
        private GroupBox CheckBoxGroup;
        private Button AllOffButton;
        private Button AllOnButton;
        private Button button1;
        private CheckBox MailSendCheckBox;

        /// <summary>
        /// When the low 12 bits of mTestCount are all set (at tests 4095, 8191 and so on),
        /// ResultCheck ends the current check and calls NextCheck.
        /// </summary>
        private const int GO_NEXT_MASK = 0x0FFF;

        /// <summary>
        /// These are indices into mOutLevel for the three level reads in each cycle. The timer
        /// moves mLevelCheckStep from 0 to 1 at tick 2, and from 1 to 2 at tick mCheckPeriod-1.
        /// </summary>
        private const int LEVEL_CHK_AT_PRM_CHG = 0;
        private const int LEVEL_CHK_AT_STABLE = 1;
        private const int LEVEL_CHK_AT_PRM_CLR = 2;

        /// <summary>
        /// Created lazily by Instance. IsChecking reads it without creating it.
        /// </summary>
        private static FormNoiseCheck mInstance = null;

        public static FormNoiseCheck Instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new FormNoiseCheck();
                }
                return mInstance;
            }
        }

        private bool mfChecking;

        /// <summary>
        /// Level addresses, used by RxSysEx as offsets into level replies. They come from the
        /// current check, or from the radio Tags when the check returns a negative address.
        /// </summary>
        private int mInAdrs;
        private int mOutAdrs;
        private int mInLevel;
        /// <summary>
        /// Peak output level for each step. The value -1 means no reply has arrived yet for that
        /// step, and the timer stalls until it changes.
        /// </summary>
        private int[] mOutLevel = new int[3];
        private int mLevelCheckStep;
        private StringBuilder mLog = new StringBuilder();

        /// <summary>
        /// Holds a raw level in absolute mode and a dB value in relative mode. The value -100 means
        /// no peak yet.
        /// </summary>
        private double mPeakLevel;
        /// <summary>
        /// Returned by the check's Set. A positive value makes relative mode measure against the
        /// stable-step output level instead of the input level.
        /// </summary>
        private double mGain;

        private int mTestCount;
        private int mIgnoreCount;
        private int mNGCount;

        /// <summary>
        /// Counts ticks within the current cycle. A tick that finds it at 0 or at mCheckPeriod or
        /// above runs ResultCheck.
        /// </summary>
        private int mTimerCount;

        private int mCheckPeriod;

        private int mMinLevel;  // 被周波チェックの最小レベル

        private WaveIn mWaveIn = null;
        /// <summary>
        /// A ring of 256 audio buffers. mWrPtr is a byte, so it wraps from 255 to 0 and always
        /// indexes a valid slot.
        /// </summary>
        private byte[][] mWavBuf = new byte[256][];
        private byte mWrPtr;
        /// <summary>
        /// Name of a pending NG recording. It is written at the next ResultCheck or at Stop, so the
        /// saved audio includes the cycle that follows the NG.
        /// </summary>
        private string mSaveFileName = "";

        private List<NoiseCheck> mChkList = new List<NoiseCheck>();
        /// <summary>
        /// Used when no check box is ticked.
        /// </summary>
        private NoiseCheck mNoneCheck = new NoiseCheck();
        private NoiseCheck mpCurCheck;
        /// <summary>
        /// Marks which checks have not run yet in the current round. mRestCount is the number of
        /// true entries.
        /// </summary>
        private bool[] mChkFlags;
        private int mRestCount;

        private Random mRND = new Random();

        /// <summary>
        /// Parallel to mChkList by index. ResetCheckList reads the check box at index i to set the
        /// flag for check i.
        /// </summary>
        private List<CheckBox> mChkChkBox = new List<CheckBox>();

        public FormNoiseCheck()
        {
            InitializeComponent();

            // Every ring slot is allocated up front, so WndProc can copy into any slot without
            // allocating.
            for (int i = 0; i < 256; i++)
            {
                mWavBuf[i] = new byte[WaveIn.SIZEOF_BUFFER];
            }

            for (int i = 0; i < WaveIn.GetNumDevs(); i++)
            {
                AudioDevCombo.Items.Add(WaveIn.GetDevName(i));
            }
            // With no capture device, nothing is selected and SelectedIndex stays -1.
            if (AudioDevCombo.Items.Count > 0) AudioDevCombo.SelectedIndex = 0;

            mChkList.Add(new NoiseCheck_AF_Dyna());

            // Must be sized after every check has been added to mChkList.
            mChkFlags = new bool[mChkList.Count];

            // checkbox生成
            int y = 20;
            // Creates one ticked check box per check, stacked 20 pixels apart inside
            // CheckBoxGroup.
            for (int i = 0; i < mChkList.Count; i++)
            {
                CheckBox chkbox = new CheckBox();
                this.CheckBoxGroup.Controls.Add(chkbox);
                chkbox.SetBounds(10, y, 150, 20);
                chkbox.Text = mChkList[i].GetTitle();
                chkbox.Checked = true;
                mChkChkBox.Add(chkbox);
                y += 20;
            }
        }

        private void FormNoiseCheck_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A user's close only hides the form so the singleton instance and its state stay alive;
        /// the application's or Windows' close goes through.
        /// </summary>
        private void FormNoiseCheck_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            this.Hide();
        }

        /// <summary>
        /// Returns false if the form has never been created.
        /// </summary>
        public static bool IsChecking()
        {
            bool ret = false;
            if (mInstance != null)
            {
                ret = mInstance.mfChecking;
            }
            return ret;
        }

        /// <summary>
        /// Keeps running maxima of the input and output level bytes from a level reply. Each byte
        /// index is the address distance from INPUT_LEVEL added to topIdx. Because unanswered steps
        /// hold -1, any reply byte (0 to 255) replaces that value and releases the waiting timer.
        /// </summary>
        public void RxSysEx(int adrs, int topIdx, byte[] msg)
        {
            if (adrs == MidiAdrs.INPUT_LEVEL)
            {
                int offset = mInAdrs - MidiAdrs.INPUT_LEVEL + topIdx;
                int data = msg[offset];
                if (data > mInLevel)
                {
                    mInLevel = data;
                }
                offset = mOutAdrs - MidiAdrs.INPUT_LEVEL + topIdx;
                data = msg[offset];
                if (data > mOutLevel[mLevelCheckStep])
                {
                    mOutLevel[mLevelCheckStep] = data;
                }
            }
        }

        /// <summary>
        /// Parses the checked radio button's Tag as hex, so "7010" gives 0x7010. Returns 0 if no
        /// button is checked.
        /// </summary>
        private int CheckInLevAdrs()
        {
            int ret = 0;
            foreach (Control ctrl in this.InGroup.Controls)
            {
                if (ctrl is RadioButton)
                {
                    RadioButton radio = (RadioButton)ctrl;
                    if (radio.Checked)
                    {
                        ret = Convert.ToInt16((string)radio.Tag, 16);
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Same parsing as CheckInLevAdrs, for the output group.
        /// </summary>
        private int CheckOutLevAdrs()
        {
            int ret = 0;
            foreach (Control ctrl in this.OutGroup.Controls)
            {
                if (ctrl is RadioButton)
                {
                    RadioButton radio = (RadioButton)ctrl;
                    if (radio.Checked)
                    {
                        ret = Convert.ToInt16((string)radio.Tag, 16);
                        break;
                    }
                }
            }
            return ret;
        }

        private void StartButton_Click(object sender, EventArgs e)
        {
            StartButton.Enabled = false;

            mInAdrs = CheckInLevAdrs();
            mOutAdrs = CheckOutLevAdrs();

            mInLevel = 0;
            for (int i = 0; i < 3; i++ ) {
                mOutLevel[i] = 0;
            }

            mLevelCheckStep = 0;
            mPeakLevel = -100;
            PeakLabel.Text = "---";

            mTestCount = 0;
            TestCountLabel.Text = "0";
            mIgnoreCount = 0;
            IgnoreCountLabel.Text = "0";
            mNGCount = 0;
            NGCountLabel.Text = "0";

            // Converts dB to a raw level, with 0x40 as 0 dB. For example, -30 dB gives 10^-1.5 ×
            // 64 ≈ 2.02, which truncates to 2.
            mMinLevel = (int)(Math.Pow(10, MinimumSlider.Value / 20.0) * 0x40);

            mLog.Clear();
            LogBox.Text = "";

            // Closes any recorder left over from an earlier run before a new one may be opened on
            // the selected device.
            if (mWaveIn != null)
            {
                mWaveIn.Close();
                mWaveIn = null;
            }
            mSaveFileName = "";
            if (RecEnableButton.Checked)
            {
                mWaveIn = new WaveIn(AudioDevCombo.SelectedIndex, this.Handle);
                mWaveIn.PrepareRecording();
                mWaveIn.StartRecording();
            }
            // Recording cannot be switched on or off while a test is running.
            RecEnableButton.Enabled = false;

            // NextCheck overrides the addresses read just above, unless the chosen check returns
            // negative ones.
            ResetCheckList();
            NextCheck();

            mfChecking = true;
            // Starting at 0 makes the first tick run ResultCheck. On that call mLevelCheckStep is
            // 0, so it only arms the first cycle through Set.
            mTimerCount = 0;
            timer1.Enabled = true;
        }

        private void StopButton_Click(object sender, EventArgs e)
        {
            timer1.Enabled = false;

            if (mWaveIn != null)
            {
                if (mWaveIn.IsRecording())
                {
                    mWaveIn.StopRecording();
                }
            }
            // An NG found just before the stop still gets its WAV.
            if (mSaveFileName != "")
            {
                WavFileSave(mSaveFileName);
                mSaveFileName = "";
            }
            RecEnableButton.Enabled = true;

            if (mpCurCheck != null)
            {
                mpCurCheck.Finish();
            }

            mfChecking = false;

            // Writes the log to a file and clears it.
            LogFileSave();

            StartButton.Enabled = true;
        }

        /// <summary>
        /// Evaluates the cycle that just ended, resets the level state, and either applies new
        /// random parameters or rotates to the next check. It returns false only when it has
        /// stopped the test.
        /// </summary>
        private bool ResultCheck()
        {
            if (mSaveFileName != "")
            {
                WavFileSave(mSaveFileName);
                mSaveFileName = "";
            }

            // Only a cycle that reached the third level read is judged. The arming call after
            // Start and after each rotation skips this block.
            if (mLevelCheckStep >= LEVEL_CHK_AT_PRM_CLR)
            {
                // Starting at 0 means steps still at -1 never raise the maximum.
                int level = 0;
                for (int i = 0; i < 3; i++)
                {
                    if (level < mOutLevel[i])
                    {
                        level = mOutLevel[i];
                    }
                }

                double thre = ThresholdSlider.Value;
                if (ThreSwAbsolute.Checked)
                {
                    // Absolute mode. A slider value of 0 gives 64, and +6 gives about 127.7.
                    thre = Math.Pow(10, thre / 20.0) * 0x40;

                    if (level > mPeakLevel)
                    {
                        mPeakLevel = level;
                        double db = 20 * Math.Log10(mPeakLevel / 0x40);
                        PeakLabel.Text = db.ToString("F2") + "dB";
                    }
                }
                else
                {
                    double db = 0;
                    if (mGain > 0)
                    {
                        // Relative mode: the threshold is the slider dB applied to the reference
                        // level. For example, slider 0 with mInLevel 0x100 gives a threshold of
                        // 256. A level of 0x200 then gives db = 20·log10(2) ≈ 6.02.
                        thre = Math.Pow(10, thre / 20.0) * (double)mOutLevel[LEVEL_CHK_AT_STABLE];

                        if (level > mMinLevel)
                        {
                            if ((mOutLevel[LEVEL_CHK_AT_STABLE] > 0))
                            {
                                db = ((double)level / (double)mOutLevel[LEVEL_CHK_AT_STABLE]);
                                db = 20 * Math.Log10(db);
                            }
                        }
                    }
                    else
                    {
                        thre = Math.Pow(10, thre / 20.0) * (double)mInLevel;

                        if (level > mMinLevel)
                        {
                            if (mInLevel > 0)
                            {
                                db = ((double)level / (double)mInLevel);
                                db = 20 * Math.Log10(db);
                            }
                        }
                    }

                    // db stays 0 when the level is at or below mMinLevel or the reference is 0.
                    if (db > mPeakLevel)
                    {
                        mPeakLevel = db;
                        PeakLabel.Text = db.ToString("F2") + "dB";
                    }
                }

                mTestCount++;
                TestCountLabel.Text = mTestCount.ToString();

                // A test is ignored, not judged, when the output is below the minimum or the input
                // or output level is zero.
                if (level < mMinLevel || mInLevel == 0 || level == 0)
                {
                    mIgnoreCount++;
                    IgnoreCountLabel.Text = mIgnoreCount.ToString();
                    string log = "(I)" + mTestCount.ToString() + " : " + mInLevel.ToString("X4") + " >> " + level.ToString("X4");
                    PutLog(log);
                }
                else if (level > (int)thre)
                {
                    mNGCount++;
                    NGCountLabel.Text = mNGCount.ToString();
                    string wavFileName = "";
                    if (RecEnableButton.Checked)
                    {
                        DateTime now = DateTime.Now;
                        // NG files are named by NG number and local time, and saved in the working
                        // directory.
                        wavFileName = "NG" + mNGCount.ToString("D4") + "_" + now.ToString("yyyyMMddHHmmss") + ".wav";
                        DelayedWavFileSave(wavFileName);
                    }

                    string log = mTestCount.ToString() + " : " + mInLevel.ToString("X4") + " >> " + level.ToString("X4") + " [" + wavFileName + "]";
                    log += System.Environment.NewLine + "Thre=" + thre.ToString() + "  Lvl1=" + mOutLevel[LEVEL_CHK_AT_STABLE].ToString("X4");
                    log += System.Environment.NewLine + mpCurCheck.GetMIDILog();
                    PutLog(log);
                }
            }

            // Resetting outputs to -1 makes the next cycle's timer wait for fresh replies.
            mInLevel = 0;
            for (int i = 0; i < 3; i++)
            {
                mOutLevel[i] = -1;
            }
            mLevelCheckStep = 0;

            // The test stops itself after more than 1000 NG results or more than 1000 ignored
            // ones.
            if (mNGCount > 1000 || mIgnoreCount > 1000)
            {
                StopButton_Click(this.StopButton, EventArgs.Empty);
                return false;
            }

            if ((mTestCount & GO_NEXT_MASK) == GO_NEXT_MASK)
            {
                mpCurCheck.Finish();
                PutLog("Peak Level : " + this.PeakLabel.Text);
                SendMail();
                LogFileSave();
                NextCheck();
            }
            else
            {
                // Set draws new random parameters for the next cycle and returns its gain.
                mGain = mpCurCheck.Set(mRND);
            }

            mTimerCount = 0;

            return true;
        }

        private const int TIMEOUT_COUNT = 50;
        private static volatile int mTimeOutCount = 0;
        /// <summary>
        /// Set while a tick is being handled. A tick that overlaps one in progress only counts
        /// toward the timeout.
        /// </summary>
        private static volatile bool fWorking;
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (fWorking)
            {
                mTimeOutCount++;
                if (mTimeOutCount > TIMEOUT_COUNT)
                {
                    PutLog("Timeout occur");
                    timer1.Enabled = false;
                }
                return;
            }
            fWorking = true;

            // The cycle ends at mCheckPeriod. Tick 1 takes the first level read, after the
            // parameter change.
            if (mTimerCount == 0 || mTimerCount >= mCheckPeriod)
            {
                mTimeOutCount = 0;
                ResultCheck();
            }
            else if (mTimerCount == 1)
            {
                mLevelCheckStep = LEVEL_CHK_AT_PRM_CHG;
                MIDIOut.SendRQ1(MidiAdrs.INPUT_LEVEL, 0x0E);
            }
            else
            {
                // Stalls without advancing mTimerCount until RxSysEx fills the current step.
                // mTimeOutCount resets only when ResultCheck runs, so more than 50 stalls within
                // one cycle stop the timer.
                if (mOutLevel[mLevelCheckStep] < 0)
                {
                    fWorking = false;
                    mTimeOutCount++;
                    if (mTimeOutCount > TIMEOUT_COUNT)
                    {
                        PutLog("Timeout occur");
                        timer1.Enabled = false;
                    }
                    return;
                }

                // Two ticks before the end, the check clears its parameters. Otherwise it applies
                // sub-changes, and ticks 2 and mCheckPeriod-1 start the next level read.
                if (mTimerCount == mCheckPeriod - 2)
                {
                    mpCurCheck.Clear();
                }
                else
                {
                    mpCurCheck.SetSub(mRND);
                    if (mTimerCount == 2 || mTimerCount == mCheckPeriod - 1)
                    {
                        mLevelCheckStep++;
                        MIDIOut.SendRQ1(MidiAdrs.INPUT_LEVEL, 0x0E);
                    }
                }
            }
            mTimerCount++;

            fWorking = false;
        }

        /// <summary>
        /// Updates the label only. ResultCheck reads the slider on every call, so a change applies
        /// from the next judged cycle.
        /// </summary>
        private void ThresholdSlider_Scroll(object sender, EventArgs e)
        {
            int thre = ThresholdSlider.Value;
            if (thre > 0)
            {
                ThresholdLabel.Text = "+" + thre.ToString() + "dB";
            }
            else
            {
                ThresholdLabel.Text = thre.ToString() + "dB";
            }
        }

        private void MinimumSlider_Scroll(object sender, EventArgs e)
        {
            MinimumLabel.Text = MinimumSlider.Value.ToString() + "dB";

            // Takes effect immediately, even in the middle of a test.
            mMinLevel = (int)(Math.Pow(10, MinimumSlider.Value / 20.0) * 0x40);
        }

        /// <summary>
        /// Handles wave-in messages sent to the form's handle, which Start passes to WaveIn. Open
        /// and close messages are consumed without reaching the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == MessageUtil.MM_WIM_OPEN)
            {
            }
            else if (m.Msg == MessageUtil.MM_WIM_DATA)
            {
                if (mWaveIn != null)
                {
                    IntPtr pBuf = mWaveIn.ChangeBuf(m.LParam);
                    if (pBuf != IntPtr.Zero)
                    {
                        // Copies one buffer into the current ring slot, then advances the byte
                        // pointer, which wraps from 255 to 0.
                        Marshal.Copy(pBuf, mWavBuf[mWrPtr], 0, WaveIn.SIZEOF_BUFFER);
                        mWrPtr++;
                    }
                }
            }
            else if (m.Msg == MessageUtil.MM_WIM_CLOSE)
            {
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        private void WavFileSave(string name)
        {
            WAVFile wavfile = new WAVFile(name);
            // Writes the 128 most recent buffers, oldest first. With mWrPtr 10, i runs from 138 to
            // 255 and then from 0 to 9. Before 128 buffers have been recorded, the earlier slots
            // still hold zeros or data from a previous run.
            for (byte i = (byte)(mWrPtr + 128); i != mWrPtr; i++)
            {
                wavfile.AddData(mWavBuf[i], 0);
            }
            wavfile.Close();
        }

        private void DelayedWavFileSave(string name)
        {
            mSaveFileName = name;
        }

        private void PutLog(string msg)
        {
            // Rewrites the whole text box on each call and scrolls it to the end.
            mLog.AppendLine(msg);

            LogBox.Text = mLog.ToString();
            LogBox.SelectionStart = LogBox.Text.Length;
            LogBox.ScrollToCaret();
        }

        /// <summary>
        /// After saving, the log is cleared. The next PutLog then shows only lines added since the
        /// save.
        /// </summary>
        private void LogFileSave()
        {
            DateTime now = DateTime.Now;
            string name = "LOG_" + now.ToString("yyyyMMdd_HHmmss") + ".txt";

            System.IO.StreamWriter writer = new System.IO.StreamWriter(name);
            writer.Write(mLog);
            writer.Close();

            mLog.Clear();
        }

        /// <summary>
        /// Refills the flags from the check boxes. Returns true if at least one check is ticked.
        /// </summary>
        private bool ResetCheckList()
        {
            mRestCount = 0;
            for (int i = 0; i < mChkFlags.Length; i++)
            {
                if (mChkChkBox[i].Checked)
                {
                    mChkFlags[i] = true;
                    mRestCount++;
                }
                else
                {
                    mChkFlags[i] = false;
                }
            }
            return (mRestCount > 0);
        }

        private void NextCheck()
        {
            bool fEnable = true;
            if (mRestCount == 0)
            {
                fEnable = ResetCheckList();
            }
            if (fEnable)
            {
                // Picks the idx-th check still unrun. With flags [T,F,T] and mRestCount 2, idx 1
                // steps to 0 at index 0 and to -1 at index 2, so index 2 is chosen.
                int idx = mRND.Next(mRestCount);
                for (int i = 0; i < mChkList.Count; i++)
                {
                    if (mChkFlags[i])
                    {
                        idx--;
                        if (idx < 0)
                        {
                            mChkFlags[i] = false;
                            mpCurCheck = mChkList[i];
                            mRestCount--;
                            break;
                        }
                    }
                }
                // If the flags run out before idx turns negative, mRestCount is zeroed so the
                // recursive call rebuilds the flags from the check boxes.
                if (idx >= 0)
                {
                    mRestCount = 0;
                    NextCheck();
                    return;
                }
            }
            else
            {
                mpCurCheck = mNoneCheck;
            }

            // Marks all steps unanswered and resets the peak and gain for the new check.
            mInLevel = 0;
            for (int i = 0; i < 3; i++)
            {
                mOutLevel[i] = -1;
            }
            mLevelCheckStep = 0;
            mPeakLevel = -100;
            PeakLabel.Text = "---";

            mGain = 0;

            PutLog("===== " + mpCurCheck.GetTitle() + " =====");

            mInAdrs = mpCurCheck.GetInLevAdrs();
            if (mInAdrs < 0)
            {
                mInAdrs = CheckInLevAdrs();
            }

            mOutAdrs = mpCurCheck.GetOutLevAdrs();
            if (mOutAdrs < 0)
            {
                mOutAdrs = CheckOutLevAdrs();
            }

            // The check is started before its period is read.
            mpCurCheck.Start();

            mCheckPeriod = mpCurCheck.GetCheckPeriod();
        }

        private void AllOnButton_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < mChkChkBox.Count; i++)
            {
                mChkChkBox[i].Checked = true;
            }
        }

        private void AllOffButton_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < mChkChkBox.Count; i++)
            {
                mChkChkBox[i].Checked = false;
            }
        }

        /// <summary>
        /// Mails the current log, using the user name to build both sender and recipient. Any
        /// failure unticks the box, so later rotations do not try again.
        /// </summary>
        private void SendMail()
        {
            if (MailSendCheckBox.Checked)
            {
                string mailFrom = Environment.UserName + "@mail.example";
                string mailTitle = "[VELTALIA] Test:" + mTestCount.ToString() + " NG:" + mNGCount.ToString();
                string text = mLog.ToString();

                try
                {
                    System.Net.Mail.SmtpClient smtpClient = new System.Net.Mail.SmtpClient();
                    smtpClient.Host = "smtp.mail.example";
                    smtpClient.Port = 25;
                    smtpClient.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
                    smtpClient.Send(mailFrom, mailFrom, mailTitle, text);
                }
                catch
                {
                    MailSendCheckBox.Checked = false;
                }
            }
        }

        /// <summary>
        /// Sends only while MailSendCheckBox is ticked.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            SendMail();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Closes the recorder whether or not disposing is true.
            if (mWaveIn != null)
            {
                mWaveIn.Close();
                mWaveIn = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Each input and output radio Tag holds a hex level address read by
        /// CheckInLevAdrs or CheckOutLevAdrs. The threshold slider spans -30 to +12 dB, and the
        /// minimum slider spans -60 to -6 dB with a default of -30. timer1 keeps the default
        /// interval.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.InGroup = new System.Windows.Forms.GroupBox();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.OutGroup = new System.Windows.Forms.GroupBox();
            this.radioButton23 = new System.Windows.Forms.RadioButton();
            this.radioButton18 = new System.Windows.Forms.RadioButton();
            this.radioButton19 = new System.Windows.Forms.RadioButton();
            this.radioButton20 = new System.Windows.Forms.RadioButton();
            this.radioButton21 = new System.Windows.Forms.RadioButton();
            this.radioButton22 = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.MinimumLabel = new System.Windows.Forms.Label();
            this.ThresholdLabel = new System.Windows.Forms.Label();
            this.ThreSwRelative = new System.Windows.Forms.RadioButton();
            this.ThreSwAbsolute = new System.Windows.Forms.RadioButton();
            this.MinimumSlider = new System.Windows.Forms.TrackBar();
            this.label2 = new System.Windows.Forms.Label();
            this.ThresholdSlider = new System.Windows.Forms.TrackBar();
            this.label1 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.StartButton = new System.Windows.Forms.Button();
            this.StopButton = new System.Windows.Forms.Button();
            this.TestCountLabel = new System.Windows.Forms.Label();
            this.NGCountLabel = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.PeakLabel = new System.Windows.Forms.Label();
            this.LogBox = new System.Windows.Forms.TextBox();
            this.IgnoreCountLabel = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.AudioDevCombo = new System.Windows.Forms.ComboBox();
            this.RecEnableButton = new System.Windows.Forms.CheckBox();
            this.CheckBoxGroup = new System.Windows.Forms.GroupBox();
            this.AllOffButton = new System.Windows.Forms.Button();
            this.AllOnButton = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.MailSendCheckBox = new System.Windows.Forms.CheckBox();
            this.InGroup.SuspendLayout();
            this.OutGroup.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MinimumSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ThresholdSlider)).BeginInit();
            this.CheckBoxGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // InGroup
            // 
            this.InGroup.Controls.Add(this.radioButton2);
            this.InGroup.Controls.Add(this.radioButton1);
            this.InGroup.Location = new System.Drawing.Point(10, 10);
            this.InGroup.Name = "InGroup";
            this.InGroup.Size = new System.Drawing.Size(150, 485);
            this.InGroup.TabIndex = 1;
            this.InGroup.TabStop = false;
            this.InGroup.Text = "入力";
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(6, 40);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(90, 16);
            this.radioButton2.TabIndex = 0;
            this.radioButton2.Tag = "7011";
            this.radioButton2.Text = "MIC3/4 Input";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(6, 18);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(90, 16);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Tag = "7010";
            this.radioButton1.Text = "MIC1/2 Input";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // OutGroup
            // 
            this.OutGroup.Controls.Add(this.radioButton23);
            this.OutGroup.Controls.Add(this.radioButton18);
            this.OutGroup.Controls.Add(this.radioButton19);
            this.OutGroup.Controls.Add(this.radioButton20);
            this.OutGroup.Controls.Add(this.radioButton21);
            this.OutGroup.Controls.Add(this.radioButton22);
            this.OutGroup.Location = new System.Drawing.Point(180, 10);
            this.OutGroup.Name = "OutGroup";
            this.OutGroup.Size = new System.Drawing.Size(150, 485);
            this.OutGroup.TabIndex = 2;
            this.OutGroup.TabStop = false;
            this.OutGroup.Text = "出力";
            // 
            // radioButton23
            // 
            this.radioButton23.AutoSize = true;
            this.radioButton23.Location = new System.Drawing.Point(6, 128);
            this.radioButton23.Name = "radioButton23";
            this.radioButton23.Size = new System.Drawing.Size(98, 16);
            this.radioButton23.TabIndex = 0;
            this.radioButton23.Tag = "701D";
            this.radioButton23.Text = "Subwoofer Out";
            this.radioButton23.UseVisualStyleBackColor = true;
            // 
            // radioButton18
            // 
            this.radioButton18.AutoSize = true;
            this.radioButton18.Checked = true;
            this.radioButton18.Location = new System.Drawing.Point(6, 18);
            this.radioButton18.Name = "radioButton18";
            this.radioButton18.Size = new System.Drawing.Size(82, 16);
            this.radioButton18.TabIndex = 0;
            this.radioButton18.TabStop = true;
            this.radioButton18.Tag = "7018";
            this.radioButton18.Text = "Front L Out";
            this.radioButton18.UseVisualStyleBackColor = true;
            // 
            // radioButton19
            // 
            this.radioButton19.AutoSize = true;
            this.radioButton19.Location = new System.Drawing.Point(6, 40);
            this.radioButton19.Name = "radioButton19";
            this.radioButton19.Size = new System.Drawing.Size(84, 16);
            this.radioButton19.TabIndex = 0;
            this.radioButton19.Tag = "7019";
            this.radioButton19.Text = "Front R Out";
            this.radioButton19.UseVisualStyleBackColor = true;
            // 
            // radioButton20
            // 
            this.radioButton20.AutoSize = true;
            this.radioButton20.Location = new System.Drawing.Point(6, 62);
            this.radioButton20.Name = "radioButton20";
            this.radioButton20.Size = new System.Drawing.Size(100, 16);
            this.radioButton20.TabIndex = 0;
            this.radioButton20.Tag = "701A";
            this.radioButton20.Text = "Surround L Out";
            this.radioButton20.UseVisualStyleBackColor = true;
            // 
            // radioButton21
            // 
            this.radioButton21.AutoSize = true;
            this.radioButton21.Location = new System.Drawing.Point(6, 84);
            this.radioButton21.Name = "radioButton21";
            this.radioButton21.Size = new System.Drawing.Size(102, 16);
            this.radioButton21.TabIndex = 0;
            this.radioButton21.Tag = "701B";
            this.radioButton21.Text = "Surround R Out";
            this.radioButton21.UseVisualStyleBackColor = true;
            // 
            // radioButton22
            // 
            this.radioButton22.AutoSize = true;
            this.radioButton22.Location = new System.Drawing.Point(6, 106);
            this.radioButton22.Name = "radioButton22";
            this.radioButton22.Size = new System.Drawing.Size(79, 16);
            this.radioButton22.TabIndex = 0;
            this.radioButton22.Tag = "701C";
            this.radioButton22.Text = "Center Out";
            this.radioButton22.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.MinimumLabel);
            this.groupBox3.Controls.Add(this.ThresholdLabel);
            this.groupBox3.Controls.Add(this.ThreSwRelative);
            this.groupBox3.Controls.Add(this.ThreSwAbsolute);
            this.groupBox3.Controls.Add(this.MinimumSlider);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.ThresholdSlider);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Location = new System.Drawing.Point(350, 10);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(160, 233);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "判定条件";
            // 
            // MinimumLabel
            // 
            this.MinimumLabel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.MinimumLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.MinimumLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MinimumLabel.Location = new System.Drawing.Point(75, 196);
            this.MinimumLabel.Name = "MinimumLabel";
            this.MinimumLabel.Size = new System.Drawing.Size(60, 20);
            this.MinimumLabel.TabIndex = 1;
            this.MinimumLabel.Text = "-30dB";
            this.MinimumLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ThresholdLabel
            // 
            this.ThresholdLabel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ThresholdLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ThresholdLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ThresholdLabel.Location = new System.Drawing.Point(75, 77);
            this.ThresholdLabel.Name = "ThresholdLabel";
            this.ThresholdLabel.Size = new System.Drawing.Size(60, 20);
            this.ThresholdLabel.TabIndex = 1;
            this.ThresholdLabel.Text = "0dB";
            this.ThresholdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ThreSwRelative
            // 
            this.ThreSwRelative.AutoSize = true;
            this.ThreSwRelative.Checked = true;
            this.ThreSwRelative.Location = new System.Drawing.Point(80, 100);
            this.ThreSwRelative.Name = "ThreSwRelative";
            this.ThreSwRelative.Size = new System.Drawing.Size(77, 16);
            this.ThreSwRelative.TabIndex = 0;
            this.ThreSwRelative.TabStop = true;
            this.ThreSwRelative.Text = "入力との差";
            this.ThreSwRelative.UseVisualStyleBackColor = true;
            // 
            // ThreSwAbsolute
            // 
            this.ThreSwAbsolute.AutoSize = true;
            this.ThreSwAbsolute.Location = new System.Drawing.Point(15, 100);
            this.ThreSwAbsolute.Name = "ThreSwAbsolute";
            this.ThreSwAbsolute.Size = new System.Drawing.Size(59, 16);
            this.ThreSwAbsolute.TabIndex = 0;
            this.ThreSwAbsolute.Text = "絶対値";
            this.ThreSwAbsolute.UseVisualStyleBackColor = true;
            // 
            // MinimumSlider
            // 
            this.MinimumSlider.AutoSize = false;
            this.MinimumSlider.BackColor = System.Drawing.Color.WhiteSmoke;
            this.MinimumSlider.LargeChange = 3;
            this.MinimumSlider.Location = new System.Drawing.Point(15, 163);
            this.MinimumSlider.Maximum = -6;
            this.MinimumSlider.Minimum = -60;
            this.MinimumSlider.Name = "MinimumSlider";
            this.MinimumSlider.Size = new System.Drawing.Size(120, 30);
            this.MinimumSlider.TabIndex = 0;
            this.MinimumSlider.TickFrequency = 6;
            this.MinimumSlider.Value = -30;
            this.MinimumSlider.Scroll += new System.EventHandler(this.MinimumSlider_Scroll);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 141);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "Minimum Level";
            // 
            // ThresholdSlider
            // 
            this.ThresholdSlider.AutoSize = false;
            this.ThresholdSlider.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ThresholdSlider.LargeChange = 3;
            this.ThresholdSlider.Location = new System.Drawing.Point(15, 44);
            this.ThresholdSlider.Maximum = 12;
            this.ThresholdSlider.Minimum = -30;
            this.ThresholdSlider.Name = "ThresholdSlider";
            this.ThresholdSlider.Size = new System.Drawing.Size(120, 30);
            this.ThresholdSlider.TabIndex = 0;
            this.ThresholdSlider.TickFrequency = 6;
            this.ThresholdSlider.Scroll += new System.EventHandler(this.ThresholdSlider_Scroll);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "Threshold Level";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // StartButton
            // 
            this.StartButton.Location = new System.Drawing.Point(368, 280);
            this.StartButton.Name = "StartButton";
            this.StartButton.Size = new System.Drawing.Size(60, 25);
            this.StartButton.TabIndex = 4;
            this.StartButton.Text = "START";
            this.StartButton.UseVisualStyleBackColor = true;
            this.StartButton.Click += new System.EventHandler(this.StartButton_Click);
            // 
            // StopButton
            // 
            this.StopButton.Location = new System.Drawing.Point(434, 280);
            this.StopButton.Name = "StopButton";
            this.StopButton.Size = new System.Drawing.Size(60, 25);
            this.StopButton.TabIndex = 4;
            this.StopButton.Text = "STOP";
            this.StopButton.UseVisualStyleBackColor = true;
            this.StopButton.Click += new System.EventHandler(this.StopButton_Click);
            // 
            // TestCountLabel
            // 
            this.TestCountLabel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.TestCountLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TestCountLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TestCountLabel.Location = new System.Drawing.Point(385, 319);
            this.TestCountLabel.Name = "TestCountLabel";
            this.TestCountLabel.Size = new System.Drawing.Size(120, 20);
            this.TestCountLabel.TabIndex = 1;
            this.TestCountLabel.Text = "0";
            this.TestCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NGCountLabel
            // 
            this.NGCountLabel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.NGCountLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.NGCountLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.NGCountLabel.Location = new System.Drawing.Point(385, 345);
            this.NGCountLabel.Name = "NGCountLabel";
            this.NGCountLabel.Size = new System.Drawing.Size(120, 20);
            this.NGCountLabel.TabIndex = 1;
            this.NGCountLabel.Text = "0";
            this.NGCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(352, 326);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(31, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "Total";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(358, 406);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(61, 12);
            this.label9.TabIndex = 5;
            this.label9.Text = "Peak Level";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(358, 351);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(21, 12);
            this.label7.TabIndex = 5;
            this.label7.Text = "NG";
            // 
            // PeakLabel
            // 
            this.PeakLabel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.PeakLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PeakLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.PeakLabel.Location = new System.Drawing.Point(425, 400);
            this.PeakLabel.Name = "PeakLabel";
            this.PeakLabel.Size = new System.Drawing.Size(80, 20);
            this.PeakLabel.TabIndex = 1;
            this.PeakLabel.Text = "---";
            this.PeakLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LogBox
            // 
            this.LogBox.Location = new System.Drawing.Point(710, 12);
            this.LogBox.Multiline = true;
            this.LogBox.Name = "LogBox";
            this.LogBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.LogBox.Size = new System.Drawing.Size(300, 480);
            this.LogBox.TabIndex = 6;
            // 
            // IgnoreCountLabel
            // 
            this.IgnoreCountLabel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.IgnoreCountLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.IgnoreCountLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.IgnoreCountLabel.Location = new System.Drawing.Point(385, 371);
            this.IgnoreCountLabel.Name = "IgnoreCountLabel";
            this.IgnoreCountLabel.Size = new System.Drawing.Size(120, 20);
            this.IgnoreCountLabel.TabIndex = 1;
            this.IgnoreCountLabel.Text = "0";
            this.IgnoreCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(345, 377);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(36, 12);
            this.label6.TabIndex = 5;
            this.label6.Text = "Ignore";
            // 
            // AudioDevCombo
            // 
            this.AudioDevCombo.FormattingEnabled = true;
            this.AudioDevCombo.Location = new System.Drawing.Point(335, 472);
            this.AudioDevCombo.Name = "AudioDevCombo";
            this.AudioDevCombo.Size = new System.Drawing.Size(185, 20);
            this.AudioDevCombo.TabIndex = 7;
            // 
            // RecEnableButton
            // 
            this.RecEnableButton.AutoSize = true;
            this.RecEnableButton.Checked = true;
            this.RecEnableButton.CheckState = System.Windows.Forms.CheckState.Checked;
            this.RecEnableButton.Location = new System.Drawing.Point(339, 453);
            this.RecEnableButton.Name = "RecEnableButton";
            this.RecEnableButton.Size = new System.Drawing.Size(67, 16);
            this.RecEnableButton.TabIndex = 8;
            this.RecEnableButton.Text = "録音する";
            this.RecEnableButton.UseVisualStyleBackColor = true;
            // 
            // CheckBoxGroup
            // 
            this.CheckBoxGroup.Controls.Add(this.AllOffButton);
            this.CheckBoxGroup.Controls.Add(this.AllOnButton);
            this.CheckBoxGroup.Location = new System.Drawing.Point(527, 10);
            this.CheckBoxGroup.Name = "CheckBoxGroup";
            this.CheckBoxGroup.Size = new System.Drawing.Size(170, 485);
            this.CheckBoxGroup.TabIndex = 9;
            this.CheckBoxGroup.TabStop = false;
            this.CheckBoxGroup.Text = "測定項目";
            // 
            // AllOffButton
            // 
            this.AllOffButton.Location = new System.Drawing.Point(91, 459);
            this.AllOffButton.Name = "AllOffButton";
            this.AllOffButton.Size = new System.Drawing.Size(55, 20);
            this.AllOffButton.TabIndex = 0;
            this.AllOffButton.Text = "全解除";
            this.AllOffButton.UseVisualStyleBackColor = true;
            this.AllOffButton.Click += new System.EventHandler(this.AllOffButton_Click);
            // 
            // AllOnButton
            // 
            this.AllOnButton.Location = new System.Drawing.Point(30, 459);
            this.AllOnButton.Name = "AllOnButton";
            this.AllOnButton.Size = new System.Drawing.Size(55, 20);
            this.AllOnButton.TabIndex = 0;
            this.AllOnButton.Text = "全選択";
            this.AllOnButton.UseVisualStyleBackColor = true;
            this.AllOnButton.Click += new System.EventHandler(this.AllOnButton_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(437, 424);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(76, 23);
            this.button1.TabIndex = 10;
            this.button1.Text = "Send Mail";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // MailSendCheckBox
            // 
            this.MailSendCheckBox.AutoSize = true;
            this.MailSendCheckBox.Location = new System.Drawing.Point(438, 451);
            this.MailSendCheckBox.Name = "MailSendCheckBox";
            this.MailSendCheckBox.Size = new System.Drawing.Size(76, 16);
            this.MailSendCheckBox.TabIndex = 8;
            this.MailSendCheckBox.Text = "メール通知";
            this.MailSendCheckBox.UseVisualStyleBackColor = true;
            // 
            // FormNoiseCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(1018, 502);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.CheckBoxGroup);
            this.Controls.Add(this.MailSendCheckBox);
            this.Controls.Add(this.RecEnableButton);
            this.Controls.Add(this.AudioDevCombo);
            this.Controls.Add(this.LogBox);
            this.Controls.Add(this.PeakLabel);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.NGCountLabel);
            this.Controls.Add(this.IgnoreCountLabel);
            this.Controls.Add(this.TestCountLabel);
            this.Controls.Add(this.StopButton);
            this.Controls.Add(this.StartButton);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.OutGroup);
            this.Controls.Add(this.InGroup);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNoiseCheck";
            this.Text = "FormNoiseCheck";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormNoiseCheck_FormClosing);
            this.Load += new System.EventHandler(this.FormNoiseCheck_Load);
            this.InGroup.ResumeLayout(false);
            this.InGroup.PerformLayout();
            this.OutGroup.ResumeLayout(false);
            this.OutGroup.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MinimumSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ThresholdSlider)).EndInit();
            this.CheckBoxGroup.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
