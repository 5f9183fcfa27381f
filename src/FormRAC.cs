/*
 * Builds a dialog that lays out 15 frequency-band meter sliders plus one input-level meter, lets
 * the user pick which speaker groups (front, surround, center) to analyze, and drives a
 * device-side adjustment over MIDI SysEx. Start sends the three group switches and a start flag,
 * then a timer polls the device by alternating two RQ1 requests; RxSysEx feeds the replies into
 * the meters and the status and step labels, and a reply whose step byte is 0 ends the run through
 * StopRAC. The analyze selections are static, so they carry over to the next time the form opens.
 * Load registers the form for MIDI receive; closing stops any run, unregisters, and runs a modal
 * read-back of the EQ data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PelbeBex
{
    public partial class FormRAC : FormEfctEditBase
    {
        /// <summary>
        /// Indices 0–14 are the band meters in mFreqTbl order and index 15 is the input meter;
        /// RxSysEx depends on this order.
        /// </summary>
        private List<RacMeterSlider> mBar = new List<RacMeterSlider>();
        /// <summary>
        /// One label per band, at the same index as its meter in mBar.
        /// </summary>
        private List<Label> mValueLabel = new List<Label>();

        readonly string[] mFreqTbl = { "40Hz", "63Hz", "100Hz", "160Hz", "250Hz", "400Hz", "630Hz", "1kHz", "1.6kHz", "2.5kHz", "4kHz", "6.3kHz", "10kHz", "16kHz", "20kHz" };

        /// <summary>
        /// Indexed by the step byte (dat[11]) of a status reply; entries exist only for steps 0 to
        /// 10, and step 0 means finished.
        /// </summary>
        readonly string[] mStepStr = {
            Properties.Resources.StrDone
            , Properties.Resources.StrFLCheck
            , Properties.Resources.StrFLAdjust
            , Properties.Resources.StrFRCheck
            , Properties.Resources.StrFRAdjust
            , Properties.Resources.StrSLCheck
            , Properties.Resources.StrSLAdjust
            , Properties.Resources.StrSRCheck
            , Properties.Resources.StrSRAdjust
            , Properties.Resources.StrCTCheck
            , Properties.Resources.StrCTAdjust
        };

        /// <summary>
        /// Indexed by the status byte (dat[10]); entries exist for 0 to 6, and RxSysEx treats 5 and
        /// above as measuring.
        /// </summary>
        readonly string[] mStatStr = {
            Properties.Resources.StrDone
            , Properties.Resources.StrAbort
            , Properties.Resources.StrError
            , Properties.Resources.StrTurnUp
            , Properties.Resources.StrTurnDown
            , Properties.Resources.StrLevelOK
            , Properties.Resources.StrAdjusting
        };

        /// <summary>
        /// True from Start until StopRAC; decides whether StartButton starts a run or asks the
        /// device to stop.
        /// </summary>
        bool mfNowAdjusting;
        /// <summary>
        /// Set on Load from the mode parameter and used by StopRAC to restore which checkboxes may
        /// be enabled.
        /// </summary>
        bool mfSurroundEnable;
        bool mfCenterEnable;

        /// <summary>
        /// Static, so the last chosen selection survives closing and reopening the form.
        /// </summary>
        static bool mfFrontAnalyze;
        static bool mfSurroundAnalyze;
        static bool mfCenterAnalyze;
        /// <summary>
        /// Shared toggle for the poll timer: true sends the level request next, false sends the
        /// status request.
        /// </summary>
        static bool reqPhase;

        /// <summary>
        /// Read as address/size pairs, the same argument order as SendRQ1: for each of five
        /// channels, the EQ switch with size 2 and the GEQ with size 0x000f (15, one per band).
        /// </summary>
        readonly int[] mTableForRQ1 = {
            MidiAdrs.FL_EQ_SWITCH, 0x0002, MidiAdrs.FL_GEQ, 0x000f
            ,MidiAdrs.FR_EQ_SWITCH, 0x0002, MidiAdrs.FR_GEQ, 0x000f
            ,MidiAdrs.SL_EQ_SWITCH, 0x0002, MidiAdrs.SL_GEQ, 0x000f
            ,MidiAdrs.SR_EQ_SWITCH, 0x0002, MidiAdrs.SR_GEQ, 0x000f
            ,MidiAdrs.CT_EQ_SWITCH, 0x0002, MidiAdrs.CT_GEQ, 0x000f
        };

        // コンストラクタ
        public FormRAC()
        {
            InitializeComponent();

            // Esc closes the form through ExitButton.
            CancelButton = ExitButton;

            // ちらつき防止
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }
        // ロード時
        private void FormRAC_Load(object sender, EventArgs e)
        {
            // Bands are placed 30 px apart from x = 100; even and odd bands stagger their captions
            // and value labels vertically so neighbouring 50 px labels don't overlap. Example:
            // band 0 at x 100 has its caption at y 115 and its value at y 333, band 1 at x 130 at
            // y 100 and y 350.
            int basey = 130;
            int x = 100;
            const int ADS = MidiAdrs.RAC_TARGET;

            for (int i = 0; i < 15; i++)
            {
                if ((i & 1) == 0)
                {
                    SetTitle(mFreqTbl[i], x - 10, basey - 15, 50, 15);
                    mValueLabel.Add(SetValueLabel(x - 10, basey + 203, 50, 15));
                }
                else
                {
                    SetTitle(mFreqTbl[i], x - 10, basey - 30, 50, 15);
                    mValueLabel.Add(SetValueLabel(x - 10, basey + 220, 50, 15));
                }
                var meter = new RacMeterSlider(x, basey, 30, 200);
                // Each meter is bound to parameter RAC_TARGET + i and starts with a zero level.
                meter.InitParam(PrmDataBass.SearchPrm(ADS + i), mValueLabel[i]);
                meter.RxLevelVal(0x00);
                this.Controls.Add(meter);
                mBar.Add(meter);
                x += 30;
            }

            // 入力レベルメーター
            x = 50;
            // Added after the 15 bands so it lands at mBar index 15.
            var inputMeter = new RacMeterSlider(x, basey, 30, 200);
            inputMeter.SetAsInputMeter(0x30);
            inputMeter.RxLevelVal(0x00);
            this.Controls.Add(inputMeter);
            mBar.Add(inputMeter);
            SetTitle("Input Level", x - 20, basey - 30, 70, 15);

            GetMyCtrlList(this);

            // Changing either limit selector re-applies the enable rules for the edge bands.
            hSelecterClass1.ValueUpdated += new EventHandler(LowLimitChange);
            hSelecterClass2.ValueUpdated += new EventHandler(HighLimitChange);

            // Mode 0 allows neither surround nor center, 1 allows center only, 2 allows surround
            // only, other values allow both; a disabled group also has its static analyze flag
            // cleared, so a stale choice is not restored.
            switch (PrmDataBass.GetCurVal(MidiAdrs.HANAMICHI_MODE))
            {
                case (0):
                    mfSurroundAnalyze = false;
                    mfSurroundEnable = false;
                    mfCenterAnalyze = false;
                    mfCenterEnable = false;
                    break;
                case (1):
                    mfSurroundAnalyze = false;
                    mfSurroundEnable = false;
                    mfCenterEnable = true;
                    break;
                case (2):
                    mfSurroundEnable = true;
                    mfCenterAnalyze = false;
                    mfCenterEnable = false;
                    break;
                default:
                    mfSurroundEnable = true;
                    mfCenterEnable = true;
                    break;
            }
            FrontSw.Checked = mfFrontAnalyze;
            SurroundSw.Enabled = mfSurroundEnable;
            SurroundSw.Checked = mfSurroundAnalyze;
            CenterSw.Enabled = mfCenterEnable;
            CenterSw.Checked = mfCenterAnalyze;

            // Start is usable only when at least one group is selected, the same rule as
            // AnalyzeSw_CheckedChanged.
            if (FrontSw.Checked || SurroundSw.Checked || CenterSw.Checked)
            {
                StartButton.Enabled = true;
            }
            else
            {
                StartButton.Enabled = false;
            }

            // Only the band meters are refreshed; the input meter is left at its zero level.
            for (int i = 0; i < 15; i++)
            {
                mBar[i].UpdateValue();
            }
            hSelecterClass1.UpdateValue();
            hSelecterClass2.UpdateValue();
            vSliderClass1.UpdateValue();
            vSliderClass2.UpdateValue();

            // Needed for RxSysEx to be called; undone in FormRAC_FormClosing.
            Form1.gcForm1Instance.AddMIDIRxForm(this);
        }


        private void SetTitle(string txt, int x, int y, int w, int h)
        {
            var lbl = new System.Windows.Forms.Label();

            lbl.TextAlign = ContentAlignment.MiddleCenter;
            lbl.AutoSize = false;
            lbl.BackColor = Color.Transparent;
            lbl.ForeColor = Color.Black;
            lbl.SetBounds(x, y, w, h);
            lbl.Text = txt;

            this.Controls.Add(lbl);
        }

        /// <summary>
        /// Returned so the meter in mBar can write its value into it.
        /// </summary>
        private Label SetValueLabel(int x, int y, int w, int h)
        {
            var lbl = new System.Windows.Forms.Label();

            lbl.TextAlign = ContentAlignment.MiddleCenter;
            lbl.AutoSize = false;
            lbl.BorderStyle = BorderStyle.Fixed3D;
            lbl.BackColor = Color.Navy;
            lbl.ForeColor = Color.White;
            lbl.SetBounds(x, y, w, h);
            lbl.Text = "";

            this.Controls.Add(lbl);

            return lbl;
        }

        private void FormRAC_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops polling first so no request goes out while the form closes.
            RequestTimer.Enabled = false;

            if (mfNowAdjusting)
            {
                // With mfNowAdjusting still true, this call sends the stop message; StopRAC then
                // resets the UI without waiting for the device reply.
                StartButton_Click(sender, e);
                StopRAC();
            }
            // Midi受信フォーム解除
            Form1.gcForm1Instance.RemoveMIDIRxForm(this);

            if (MIDIOut.IsOpen())  // Midi出力が開いてたら
            {
                // Runs modally and reads back the EQ switch and GEQ of every channel listed in
                // mTableForRQ1.
                var F = new FormRQ1Dialog(mTableForRQ1, true);
                F.ShowDialog();
                F.StopRequest();
                F.Dispose();
            }
        }

        //全パラメータ更新
        public override void UpdateAll(bool fMidiOut = true)
        {
            foreach (UserControlBase Ctrl in mCtrl)
            {
                // Controls that don't report IsReady are skipped; fMidiOut is passed through so
                // StopRAC can refresh without sending.
                if (Ctrl.IsReady()) Ctrl.UpdateValue(fMidiOut);
            }

            DispReflesh();
        }

        //表示更新
        public override void DispReflesh(byte[] dat = null)
        {
            // dat is ignored; only the band limit rules are re-applied.
            LowLimitChange(this, EventArgs.Empty);
            HighLimitChange(this, EventArgs.Empty);
        }

        private void LowLimitChange(object sender, EventArgs e)
        {
            // 0 keeps the 40Hz and 63Hz bands active, 1 disables 40Hz only, and any other value
            // disables both.
            int val = PrmDataBass.GetCurVal(MidiAdrs.RAC_LOW_LMT);

            switch (val)
            {
                case 0:
                    mBar[0].Enable();
                    mBar[1].Enable();
                    break;
                case 1:
                    mBar[0].Disable();
                    mBar[1].Enable();
                    break;
                default:
                    mBar[0].Disable();
                    mBar[1].Disable();
                    break;
            }
        }

        private void HighLimitChange(object sender, EventArgs e)
        {
            int val = PrmDataBass.GetCurVal(MidiAdrs.RAC_HIGH_LMT);

            // Only the value 13 disables the 20kHz band; every other value enables it.
            if (val == 13)
            {
                mBar[14].Disable();
            }
            else
            {
                mBar[14].Enable();
            }
        }

        private void StartButton_Click(object sender, EventArgs e)
        {
            int val;
            // First press locks the meters, stores and sends each group switch, disables the
            // checkboxes and starts polling; a second press only sends start = 0, and the UI stays
            // in the running state until a status reply with step 0 calls StopRAC.
            if (!mfNowAdjusting)
            {
                foreach (var meter in mBar)
                {
                    meter.Lock();
                }
                // Saving the static flag here is what makes the selection persist for the next
                // open.
                mfFrontAnalyze = FrontSw.Checked; val = (FrontSw.Checked) ? 1 : 0;
                Form1.gcForm1Instance.PutMidiOutMsg(MIDIOut.SendSysEx(MidiAdrs.RAC_FRONT_SW, (byte)val));
                FrontSw.Enabled = false;

                mfSurroundAnalyze = SurroundSw.Checked; val = (SurroundSw.Checked) ? 1 : 0;
                Form1.gcForm1Instance.PutMidiOutMsg(MIDIOut.SendSysEx(MidiAdrs.RAC_SUR_SW, (byte)val));
                SurroundSw.Enabled = false;

                mfCenterAnalyze = CenterSw.Checked; val = (CenterSw.Checked) ? 1 : 0;
                Form1.gcForm1Instance.PutMidiOutMsg(MIDIOut.SendSysEx(MidiAdrs.RAC_CENTER_SW, (byte)val));
                CenterSw.Enabled = false;

                StatusLabel.Text = "";
                StepLabel.Text = "";

                Form1.gcForm1Instance.PutMidiOutMsg(MIDIOut.SendSysEx(MidiAdrs.RAC_START, (byte)0x01));

                StartButton.Text = Properties.Resources.StrStop;
                RequestTimer.Enabled = true;
                mfNowAdjusting = true;
            }
            else
            {
                Form1.gcForm1Instance.PutMidiOutMsg(MIDIOut.SendSysEx(MidiAdrs.RAC_START, (byte)0x00));
            }
        }


        private void StopRAC()
        {
            // The flag makes a second call do nothing, as when closing and a final status reply
            // both stop the run.
            if (mfNowAdjusting)
            {
                mfNowAdjusting = false;
                RequestTimer.Enabled = false;
                StartButton.Text = Properties.Resources.StrStart;

                foreach (var meter in mBar)
                {
                    meter.Unlock();
                }
                FrontSw.Enabled = true;
                SurroundSw.Enabled = mfSurroundEnable;
                CenterSw.Enabled = mfCenterEnable;

                // Refreshes all controls from stored values without sending them back to the
                // device.
                UpdateAll(false);
            }
        }

        private void RequestTimer_Tick(object sender, EventArgs e)
        {
            bool fSent;

            if (reqPhase)
            {
                fSent = MIDIOut.SendRQ1(MidiAdrs.RAC_CURRENT, 0x10); // 送信レベル値
            }
            else
            {
                fSent = MIDIOut.SendRQ1(MidiAdrs.RAC_STATUS, 0x02);           // 画面表示用
            }
            // The phase flips only after a successful send, so a failed request is retried on the
            // next tick.
            if (fSent) reqPhase = !reqPhase;            // 交互に送信
        }

        public override void RxSysEx(int adrs, byte[] dat)
        {
            if (adrs == MidiAdrs.RAC_CURRENT)    // 送信レベル値
            {
                int i, j;

                // Level bytes start at data index 10 and map to mBar 0–15; a byte is used only if
                // its index is below dat.Length - 2, so the last two bytes are never read.
                // Example: a 28-byte reply gives j = 10..25 and feeds all 16 meters.
                for (i = 0, j = 10; i < 16; i++, j++)
                {
                    if (j < (dat.Length - 2)) mBar[i].RxLevelVal(dat[j]);
                    if (i == 15) break;
                }
            }
            else if (adrs == MidiAdrs.RAC_STATUS)   // 画面表示更新
            {
                // Status 0 with a nonzero step clears the label; 5 and above shows green and
                // disables the vertical sliders; 3 or 4 shows yellow, 1 or 2 red, and status 0
                // with step 0 shows the done text on white.
                if ((dat[10] == 0x00) && (dat[11] != 0x00))  // Done
                {
                    StatusLabel.Text = "";
                    StatusLabel.BackColor = Color.White;
                }
                else if (dat[10] >= 0x05)   // 測定中
                {
                    vSliderClass1.Enabled = false;
                    vSliderClass2.Enabled = false;

                    StatusLabel.Text = mStatStr[dat[10]];
                    StatusLabel.BackColor = Color.LightGreen;
                }
                else
                {
                    vSliderClass1.Enabled = true;
                    vSliderClass2.Enabled = true;

                    StatusLabel.Text = mStatStr[dat[10]];
                    if ((dat[10] == 0x03) || (dat[10] == 0x04))
                    {
                        StatusLabel.BackColor = Color.Yellow;
                    }
                    else if (dat[10] > 0x00)
                    {
                        StatusLabel.BackColor = Color.Red;
                    }
                    else
                    {
                        StatusLabel.BackColor = Color.White;
                    }
                }
                // The step byte also ends the run: 0 calls StopRAC.
                StepLabel.Text = mStepStr[dat[11]];

                if (dat[11] == 0x00) StopRAC(); // Done
            }
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = "";
            saveFileDialog1.Filter = "KSP-100 RAC Setting File(*.ksprac)|*.ksprac";

            // A cancelled dialog writes nothing.
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                PrmDataBass.SaveRacParam(saveFileDialog1.FileName);
            }
        }

        private void LoadButton_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "KSP-100 RAC Setting File(*.ksprac)|*.ksprac";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                PrmDataBass.LoadRacParam(openFileDialog1.FileName);

                // After loading, only the 15 band meters re-read their values.
                for (int i = 0; i < 15; i++)
                {
                    mBar[i].UpdateValue();
                }
            }
        }

        // 描画
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // A gradient brush cannot be built from an empty rectangle, as when the form is
            // minimized.
            if (ClientRectangle.Height == 0 || ClientRectangle.Width == 0) return;

            var Brush = new System.Drawing.Drawing2D.LinearGradientBrush(
                ClientRectangle, Color.LightGray, Color.Gray, 10.0f);
            e.Graphics.FillRectangle(Brush, ClientRectangle);
            Brush.Dispose();
        }

        /// <summary>
        /// Shared by all three group checkboxes.
        /// </summary>
        private void AnalyzeSw_CheckedChanged(object sender, EventArgs e)
        {
            if (FrontSw.Checked || SurroundSw.Checked || CenterSw.Checked)
            {
                StartButton.Enabled = true;
            }
            else
            {
                StartButton.Enabled = false;
            }
        }
    }
}
