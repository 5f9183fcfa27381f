/*
 * Runs a dialog that starts an automatic anti-feedback setup on the device over MIDI, then shows
 * its progress and the 12 filter frequency and level pairs that result. Load registers the form
 * with Form1 so that replies reach RxSysEx, and closing unregisters it. Clicking start sends the
 * start command and enables StatusCheckTimer, whose ticks request the status and the filter table
 * in turn. A status reply of 1 stops the timer, restores the button and sends a write command.
 * Closing stops a running setup first, and always sends 0 to switch the pilot tone off.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PelbeBex
{
	public class FormAntiFeedback : FormEfctEditBase
	{
        /// <summary>
        /// Static, so the alternation between the two requests is shared by all instances and
        /// carries over when the dialog is reopened.
        /// </summary>
        static bool mfReqestStat = true;
        string mWorkingBtnText = "";
        /// <summary>
        /// One label per filter, indexed by the filter's position in the STATIC_AF_FILTER_TOP
        /// reply.
        /// </summary>
        Label[] mFreqLabel = new Label[12];
        Label[] mLevelLabel = new Label[12];

        /// <summary>
        /// Indexed directly by the status byte of an AF_AUTO_STATUS reply, so 0 shows StrNone, 1
        /// StrDone and 2 StrWorking.
        /// </summary>
        readonly String[] mStatusText = new String[]
        {
            Properties.Resources.StrNone,
            Properties.Resources.StrDone,
            Properties.Resources.StrWorking
        };

        private System.Windows.Forms.Label StatusBox;
		private System.Windows.Forms.Button NormalStartButton;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label20;
		private VSliderClass PilotToneSlider;
		private VSliderClass FilterNumSlider;
        private System.Windows.Forms.Button ExitButton;
        private System.Windows.Forms.Timer StatusCheckTimer;
		private System.Windows.Forms.Label levelLabel;
		private System.Windows.Forms.Label freqLabel;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FormAntiFeedback()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			// Lays the labels out left to right from x = 60 in 43-pixel steps (40 wide plus a
			// 3-pixel gap), so label 11 starts at 60 + 11 × 43 = 533. Frequencies sit at y = 20
			// and levels just below at y = 42.
			int xx = 60;
			for (int i = 0; i < 12; i++)
			{
				Label obj = new Label();
				this.Controls.Add(obj);
				//コントロールの座標とサイズを指定する
				obj.SetBounds(xx, 20, 40, 20);
				//背景色
				obj.BackColor = Color.MidnightBlue;
				//ForeColor
				obj.ForeColor = Color.White;
				obj.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				//境界線
				obj.BorderStyle = BorderStyle.Fixed3D;
				mFreqLabel[i] = obj;

				 obj = new Label();
				this.Controls.Add(obj);
				//コントロールの座標とサイズを指定する
				obj.SetBounds(xx, 42, 40, 20);
				//背景色
				obj.BackColor = Color.MidnightBlue;
				//ForeColor
				obj.ForeColor = Color.White;
				obj.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				//境界線
				obj.BorderStyle = BorderStyle.Fixed3D;
				mLevelLabel[i] = obj;
				xx += 43;
			}
		}

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAntiFeedback));
			this.StatusCheckTimer = new System.Windows.Forms.Timer(this.components);
			this.StatusBox = new System.Windows.Forms.Label();
			this.NormalStartButton = new System.Windows.Forms.Button();
			this.label22 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.PilotToneSlider = new PelbeBex.VSliderClass();
			this.FilterNumSlider = new PelbeBex.VSliderClass();
			this.levelLabel = new System.Windows.Forms.Label();
			this.freqLabel = new System.Windows.Forms.Label();
			this.ExitButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// StatusCheckTimer
			// 
			this.StatusCheckTimer.Tick += new System.EventHandler(this.StatusCheckTimer_Tick);
			// 
			// StatusBox
			// 
			this.StatusBox.BackColor = System.Drawing.Color.MidnightBlue;
			this.StatusBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.StatusBox.ForeColor = System.Drawing.Color.White;
			resources.ApplyResources(this.StatusBox, "StatusBox");
			this.StatusBox.Name = "StatusBox";
			// 
			// NormalStartButton
			// 
			this.NormalStartButton.BackgroundImage = global::PelbeBex.Properties.Resources.latchButtonOff;
			resources.ApplyResources(this.NormalStartButton, "NormalStartButton");
			this.NormalStartButton.Name = "NormalStartButton";
			this.NormalStartButton.Tag = "6300";
			this.NormalStartButton.UseVisualStyleBackColor = true;
			this.NormalStartButton.Click += new System.EventHandler(this.StartButton_Click);
			// 
			// label22
			// 
			this.label22.BackColor = System.Drawing.Color.Transparent;
			this.label22.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.label22, "label22");
			this.label22.Name = "label22";
			// 
			// label20
			// 
			this.label20.BackColor = System.Drawing.Color.Transparent;
			this.label20.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.label20, "label20");
			this.label20.Name = "label20";
			// 
			// PilotToneSlider
			// 
			this.PilotToneSlider.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.PilotToneSlider, "PilotToneSlider");
			this.PilotToneSlider.Name = "PilotToneSlider";
			this.PilotToneSlider.Tag = "7102";
			// 
			// FilterNumSlider
			// 
			this.FilterNumSlider.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.FilterNumSlider, "FilterNumSlider");
			this.FilterNumSlider.Name = "FilterNumSlider";
			this.FilterNumSlider.Tag = "6200";
			// 
			// levelLabel
			// 
			this.levelLabel.BackColor = System.Drawing.Color.Transparent;
			this.levelLabel.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.levelLabel, "levelLabel");
			this.levelLabel.Name = "levelLabel";
			// 
			// freqLabel
			// 
			this.freqLabel.BackColor = System.Drawing.Color.Transparent;
			this.freqLabel.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.freqLabel, "freqLabel");
			this.freqLabel.Name = "freqLabel";
			// 
			// ExitButton
			// 
			this.ExitButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.ExitButton, "ExitButton");
			this.ExitButton.Name = "ExitButton";
			this.ExitButton.UseVisualStyleBackColor = true;
			// 
			// FormAntiFeedback
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.ExitButton);
			this.Controls.Add(this.levelLabel);
			this.Controls.Add(this.freqLabel);
			this.Controls.Add(this.StatusBox);
			this.Controls.Add(this.NormalStartButton);
			this.Controls.Add(this.label22);
			this.Controls.Add(this.label20);
			this.Controls.Add(this.PilotToneSlider);
			this.Controls.Add(this.FilterNumSlider);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAntiFeedback";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAntiFeedback_FormClosing);
			this.Load += new System.EventHandler(this.FormAntiFeedback_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void FormAntiFeedback_Load(object sender, EventArgs e)
        {
            ResetButtons();
			FilterNumSlider.SetMIDIOutDisable();
			FilterNumSlider.UpdateValue(false);
			// Sets the pilot tone value to 1 in the parameter store before its slider refreshes;
			// the closing handler sends 0 for the same address.
			PrmDataBass.SetCurVal(MidiAdrs.AF_PILOT_TONE, 1);
			PilotToneSlider.UpdateValue(true);
			// From here on RxSysEx receives replies until the closing handler removes the form.
			Form1.gcForm1Instance.AddMIDIRxForm(this);
        }

        private void FormAntiFeedback_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A running timer means a setup may still be in progress, so the stop command goes out
            // before polling ends.
            if (StatusCheckTimer.Enabled)
            {
                Form1.gcForm1Instance.PutMidiOutMsg(MIDIOut.SendSysEx(MidiAdrs.AF_AUTO_START, (byte)0));
                StatusCheckTimer.Enabled = false;
                Application.DoEvents();
            }
			Form1.gcForm1Instance.RemoveMIDIRxForm(this);
			Form1.gcForm1Instance.PutMidiOutMsg(MIDIOut.SendSysEx(MidiAdrs.AF_PILOT_TONE, (byte)0));
        }

        private void ResetButtons()
        {
            NormalStartButton.Text = Properties.Resources.StrAutoSetStart;
            NormalStartButton.Enabled = true;
        }

        private void StartButton_Click(object sender, EventArgs e)
        {
            Button obj = (Button)sender;
            // The timer doubles as the running flag: while it is disabled the form is idle, so
            // this branch starts a run.
            if (!StatusCheckTimer.Enabled)
            {
                mWorkingBtnText = obj.Text;
                obj.Text = Properties.Resources.StrStop;

                // Resends the current value of STATIC_AF_FILTER_NUM before the start command so the device works
                // with the setting shown on screen.
                byte val = (byte)PrmDataBass.GetCurVal(MidiAdrs.STATIC_AF_FILTER_NUM);
                MIDIOut.SendSysEx(MidiAdrs.STATIC_AF_FILTER_NUM, val);
                val = (byte)1;
                Form1.gcForm1Instance.PutMidiOutMsg(MIDIOut.SendSysEx(MidiAdrs.AF_AUTO_START, val));
                PrmDataBass.SetCurVal(MidiAdrs.STATIC_AF_FILTER_SW, 1);
                UpdateAll(false);
                // Enabling the timer starts the alternating status and filter-table requests.
                StatusCheckTimer.Enabled = true;
            }
            else
            {
                // With an open output the stop command is sent, and the timer keeps polling until
                // RxSysEx sees status 1. With no output no reply can arrive, so the run is ended
                // here.
                if (MIDIOut.IsOpen())
                {
                    Form1.gcForm1Instance.PutMidiOutMsg(MIDIOut.SendSysEx(MidiAdrs.AF_AUTO_START, (byte)0));
                }
                else
                {
                    StatusCheckTimer.Enabled = false;
                    ResetButtons();
                }
            }
        }

        /// <summary>
        /// The payload starts at byte 10 of dat; for STATIC_AF_FILTER_TOP it holds 12 pairs of frequency index and
        /// level.
        /// </summary>
        public override void RxSysEx(int adrs, byte[] dat)
        {
            String[] TextTbl = PrmDataBass.GetValueTextTable(MidiAdrs.STATIC_AF_FILTER_TOP);
            int index;
			if(adrs == MidiAdrs.STATIC_AF_FILTER_TOP)
            {
                index = 10;
				// The first byte of each pair indexes the text table, so the pair at bytes 12 and
				// 13 fills label 1.
				for (int i = 0; i < 12; i++)
				{
					mFreqLabel[i].Text = TextTbl[dat[index]];
					// A level byte of 127 shows as off; other levels are shown one-based, so a
					// byte of 0 appears as "1".
					if (dat[index + 1] == 127)
					{
						mLevelLabel[i].Text = Properties.Resources.StrOff;
					}
					else
					{
						mLevelLabel[i].Text = (dat[index + 1]+1).ToString();
					}
					index += 2;
                }
            }
            else if(adrs == MidiAdrs.AF_AUTO_STATUS)
            {
                StatusBox.Text = mStatusText[dat[10]];
                // Status 1 ends the run: polling stops, the button gets its start text back and
                // WRITE_SYSTEM_CMD is sent with 0.
                if (dat[10] == 1)
                {
                    StatusCheckTimer.Enabled = false;
                    ResetButtons();
                    Form1.gcForm1Instance.PutMidiOutMsg(MIDIOut.SendSysEx(MidiAdrs.WRITE_SYSTEM_CMD, (byte)0));
                }
            }
        }

        private void StatusCheckTimer_Tick(object sender, EventArgs e)
        {
            bool res;
            // Alternates between a 1-byte status request and a 24-byte request for the 12
            // frequency and level pairs.
            if (mfReqestStat)
            {
                res = MIDIOut.SendRQ1(MidiAdrs.AF_AUTO_STATUS, 1);
            }
            else
            {
                res = MIDIOut.SendRQ1(MidiAdrs.STATIC_AF_FILTER_TOP, 24);
            }
            // The flag flips only when SendRQ1 reports success, so a failed request is retried on
            // the next tick.
            if (res)
            {
                mfReqestStat = !mfReqestStat;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // A gradient brush cannot be built over an empty rectangle, so a zero-size client area
            // is left unpainted.
            if (this.ClientRectangle.Height == 0 || this.ClientRectangle.Width == 0) return;
            // 10 is the gradient angle in degrees, so the fade from light gray to gray runs
            // slightly downward across the form.
            Brush b = new System.Drawing.Drawing2D.LinearGradientBrush(this.ClientRectangle, Color.LightGray, Color.Gray, 10);
            e.Graphics.FillRectangle(b, this.ClientRectangle);
            b.Dispose();
        }
    }
}
