/*
 * Drives a routing screen of level sliders, channel meters, latch buttons and flow-line pictures,
 * and keeps it in step with the parameter store and MIDI traffic. The constructor gathers the
 * DummyLine markers into mLine and hides them, then fills fixed arrays whose index order is the
 * parameter value each meter or button stands for. On Load the form registers itself with Form1
 * for incoming MIDI, and UpdateAll reads PrmDataBass to set latch images, line visibility and
 * which channel controls are enabled. Button handlers update the screen, write PrmDataBass and
 * send a SysEx message. While the form is active, RequestTimer polls for level data, which comes
 * back through RxSysEx.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Threading;

namespace PelbeBex
{
    public partial class FormRouting : FormEfctEditBase
    {

        private List<FormEfctEditBase.LINE_DEF> mpNotBypassLine = new List<FormEfctEditBase.LINE_DEF>();
        private List<FormEfctEditBase.LINE_DEF> mpBypassLine = new List<FormEfctEditBase.LINE_DEF>();
        /// <summary>
        /// Index 0 to 3 holds the 2ch to 5ch buttons, and that index is the HANAMICHI_MODE value
        /// the buttons read and write.
        /// </summary>
        private System.Windows.Forms.Button[] mOutChButton = new System.Windows.Forms.Button[4];

        public FormRouting()
        {
            InitializeComponent();
            LINE_DEF lndef;
            // Only the form's direct children are scanned; every DummyLine is added straight to
            // the form in the designer, so all of them are collected.
            foreach (Control control in this.Controls)
            {
                //セパレータクラスのコントロールをパスを通す中継点としてリストに格納する
                if(control is DummyLine){
                    lndef = new LINE_DEF((DummyLine)control);
                    mLine.Add(lndef);
                    control.Visible = false;
                }
            }
            //レベルメータを配列に格納
            mLevelMeters[0] = levelMeter0;
            // Slot j is the meter that RxSysEx fills from byte 10 + j of a level reply.
            mLevelMeters[1] = levelMeter1;
            mLevelMeters[2] = levelMeter2;
            mLevelMeters[3] = levelMeter3;
            mLevelMeters[4] = levelMeter4;
            mLevelMeters[5] = levelMeter5;
            mLevelMeters[6] = levelMeter6;
            mLevelMeters[7] = levelMeter7;
            mLevelMeters[8] = levelMeter8;
            mLevelMeters[9] = levelMeter9;
            mLevelMeters[10] = levelMeter10;
            mLevelMeters[11] = levelMeter11;
            mLevelMeters[12] = levelMeter12;
            mLevelMeters[13] = levelMeter13;
            // The array position is the INPUT_SELECT value, so ButtonAuto is 0 and ButtonAUX2 is
            // 3.
            mInputSelButton[0] = ButtonAuto;
            mInputSelButton[1] = ButtonKaraoke;
            mInputSelButton[2] = ButtonAUX1;
            mInputSelButton[3] = ButtonAUX2;
            mOutChButton[0] = Button2ch;
            mOutChButton[1] = Button3ch;
            mOutChButton[2] = Button4ch;
            mOutChButton[3] = Button5ch;
        }

        private void FormRouting_Load(object sender, EventArgs e)
        {
            GetMyCtrlList(this);
            //ちらつき軽減策
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            // Registers this form with Form1 for incoming MIDI; level replies then arrive through
            // RxSysEx.
            Form1.gcForm1Instance.AddMIDIRxForm(this);
            HanamichiSwitch.ValueUpdated += new EventHandler( HanamichiSwitch_ValueUpdated);
            // A click on the empty area of these containers calls UnselectAll.
            MicLevelBox.MouseClick += UnselectAll;
            EchoLevelBox.MouseClick += UnselectAll;
            MusicLevelBox.MouseClick += UnselectAll;
            HanaLevelBox.MouseClick += UnselectAll;
            groupBox1.MouseClick += UnselectAll;
            panel1.MouseClick += UnselectAll;
            
        }

        public override void UpdateAll(bool fMidiOut = true)
        {
            //これから表示するウィンドウのすべてのエレメントの値を取得してグラフィカル表示を更新
            foreach (UserControlBase control in mCtrl)
            {
                // Controls that report not ready are skipped, and their display keeps its previous
                // value.
                if (control.IsReady())
                {
                    control.UpdateValue(fMidiOut);
                }
            }

            //main function reflection
            {
                int value;
                value = PrmDataBass.GetCurVal(MidiAdrs.INPUT_SELECT);
                for (int i = 0; i < 4; i++)
                {
                    // A stored value outside 0 to 3 matches no button, so all four show the off
                    // image.
                    if (i == value)
                    {
                        mInputSelButton[i].BackgroundImage = Properties.Resources.latchButtonOn;
                    }
                    else
                    {
                        mInputSelButton[i].BackgroundImage = Properties.Resources.latchButtonOff;
                    }
                }

                value = PrmDataBass.GetCurVal(MidiAdrs.SYSTEM_MIC34_BYPASS);
                // A value of 0 shows the single mix line; any nonzero value shows both bypass
                // lines instead.
                if (value == 0)
                {
                    MICMixLine.Visible = true;
                    MICBypassLine1.Visible = false;
                    MICBypassLine2.Visible = false;
                }
                else
                {
                    MICMixLine.Visible = false;
                    MICBypassLine1.Visible = true;
                    MICBypassLine2.Visible = true;
                }
                value = PrmDataBass.GetCurVal(MidiAdrs.SYSTEM_AUX1_TYPE);
                // Only type 2 draws AUX1 into the MIC path; every other type draws it into the
                // music path.
                if (value == 2)
                {
                    Aux1MICLine.Visible = true;
                    Aux1MusicLine.Visible = false;
                }
                else
                {
                    Aux1MICLine.Visible = false;
                    Aux1MusicLine.Visible = true;
                }
                value = PrmDataBass.GetCurVal(MidiAdrs.SYSTEM_AUX2_TYPE);
                if (value == 2)
                {
                    Aux2MICLine.Visible = true;
                    Aux2MusicLine.Visible = false;
                }
                else
                {
                    Aux2MICLine.Visible = false;
                    Aux2MusicLine.Visible = true;
                }



                value = PrmDataBass.GetCurVal(MidiAdrs.HANAMICHI_MODE);
                for (int i = 0; i < 4; i++)
                {
                    if (i == value)
                    {
                        mOutChButton[i].BackgroundImage = Properties.Resources.latchButtonOn;
                    }
                    else
                    {
                        mOutChButton[i].BackgroundImage = Properties.Resources.latchButtonOff;
                    }
                }
                // This also enables or disables the surround and center controls, so the screen
                // matches the loaded mode and not only the button images.
                OutputChannelChange(value);

            }


        }

        private void HanamichiSwitch_ValueUpdated(object sender, System.EventArgs e)
        {
            // A value of 0 enables only the music levels, 1 enables only the hanamichi levels, and
            // any other value disables both boxes while showing all three lines.
            int Value = PrmDataBass.GetCurVal(MidiAdrs.HANAMICHI_SW);
            if (Value == 0)
            {
                MusicLevelBox.Enabled = true;
                HanaLevelBox.Enabled = false;
                MusicOutLine.Visible = true;
                MusicHanaLine.Visible = false; 
                HanaOutLine.Visible = false;
                HanaWidthSlider.Enabled = false;
                HanaDepthSlider.Enabled = false;
            }
            else if(Value == 1)
            {
                MusicLevelBox.Enabled = false;
                HanaLevelBox.Enabled = true;
                MusicOutLine.Visible = false;
                MusicHanaLine.Visible = true;
                HanaOutLine.Visible = true;
                HanaWidthSlider.Enabled = true;
                HanaDepthSlider.Enabled = true;
            }
            else
            {
                MusicLevelBox.Enabled = false;
                HanaLevelBox.Enabled = false;
                MusicOutLine.Visible = true;
                MusicHanaLine.Visible = true;
                HanaOutLine.Visible = true;
                HanaWidthSlider.Enabled = true;
                HanaDepthSlider.Enabled = true;
            }
        }

        public override void GoToClose()
        {
            // The timer is stopped first so that no new level request is sent while the form
            // closes.
            RequestTimer.Enabled = false;
            System.Threading.Thread.Sleep(10);
        }


        /// <summary>
        /// Re-enabling always sets the off image, so a button that was latched shows as off after
        /// it is enabled again.
        /// </summary>
        private void ButtonEnable(System.Windows.Forms.Button obj, bool flag)
        {
            obj.Enabled = flag;
            if (flag)
            {
                obj.BackgroundImage = global::PelbeBex.Properties.Resources.latchButtonOff;
            }
            else
            {
                obj.BackgroundImage = global::PelbeBex.Properties.Resources.latchButtonDisable;
            }
        }
        /// <summary>
        /// Switches every SL and SR control together, in the four level boxes, the EQ buttons, the
        /// output sliders and both label rows.
        /// </summary>
        private void SurroundEnable(bool flag)
        {
            MICDirectSL.Enabled = flag;
            MICDirectSR.Enabled = flag;
            MICEchoSL.Enabled = flag;
            MICEchoSR.Enabled = flag;
            MusicSL.Enabled = flag;
            MusicSR.Enabled = flag;
            HanamichiSL.Enabled = flag;
            HanamichiSR.Enabled = flag;
            ButtonEnable(ButtonEQSL, flag);
            ButtonEnable(ButtonEQSR, flag);
            OutputSL.Enabled = flag;
            OutputSR.Enabled = flag;
            LabelSL1.Enabled = flag;
            LabelSL2.Enabled = flag;
            LabelSR1.Enabled = flag;
            LabelSR2.Enabled = flag;
        }
        private void CenterEnable(bool flag)
        {
            MICDirectCT.Enabled = flag;
            MICEchoCT.Enabled = flag;
            MusicCT.Enabled = flag;
            HanamichiCT.Enabled = flag;
            ButtonEnable(ButtonEQCT, flag);
            OutputCT.Enabled = flag;
            LabelCT1.Enabled = flag;
            LabelCT2.Enabled = flag;
        }

        /// <summary>
        /// Level polling runs only while this form is the active window.
        /// </summary>
        private void FormRouting_Activated(object sender, EventArgs e)
        {
            RequestTimer.Enabled = true;
        }

        private void FormRouting_Deactivate(object sender, EventArgs e)
        {
            RequestTimer.Enabled = false;
        }
        /// <summary>
        /// Meter j takes dat[10 + j]. Only indexes below Length - 2 are read, so the last two bytes
        /// are never used as levels. For a 26-byte reply, bytes 10 to 23 fill all 14 meters. For a
        /// 20-byte reply only meters 0 to 7 change, and the rest keep their old level.
        /// </summary>
        public override void RxSysEx(int adrs, Byte[] dat)
        {
            if (MidiAdrs.INPUT_LEVEL == adrs)
            {
                int j = 0;
                int i = 10;
                for (j = 0; j < 14; j++)
                {
                    if (i < dat.Length - 2)
                    {
                        mLevelMeters[j].SetLevel(dat[i]);
                    }
                    i++;
                }
            }
        }

        private void RequestTimer_Tick(object sender, EventArgs e)
        {
            if(LevelCheckSw.Checked)
            {
                // 0x000E asks for 14 bytes, one per meter. After a successful send the next poll
                // comes in 500 ms; after a failed send it retries in 10 ms.
                if (MIDIOut.SendRQ1(MidiAdrs.INPUT_LEVEL, 0x000E))
                {
                    RequestTimer.Interval = 500;
                }
                else
                {
                    RequestTimer.Interval = 10;
                }
            }            
        }

        private void InputButton_Click(object sender, EventArgs e)
        {
            // If the sender is not one of the four buttons, all four show off and 0 is stored.
            int InputSelVal = 0;
            for (int i = 0; i < 4; i++)
            {
                if (sender.Equals(mInputSelButton[i]))
                {
                    mInputSelButton[i].BackgroundImage = Properties.Resources.latchButtonOn;
                    InputSelVal = i;
                }
                else
                {
                    mInputSelButton[i].BackgroundImage = Properties.Resources.latchButtonOff;
                }
            }
            // The value is stored before it is sent, so a later UpdateAll shows the same
            // selection.
            PrmDataBass.SetCurVal(MidiAdrs.INPUT_SELECT, InputSelVal);
            Form1.gcForm1Instance.PutMidiOutMsg(MIDIOut.SendSysEx(MidiAdrs.INPUT_SELECT, (byte)InputSelVal));
        }

        private void ButtonMicEfct_Click(object sender, EventArgs e)
        {
            // ButtonMic12Efct passes false; any other sender, here ButtonMic34Efct, passes true.
            if(sender.Equals(ButtonMic12Efct))
            {
                Form1.gcForm1Instance.MicEfxSelect(false);
            }
            else
            {
                Form1.gcForm1Instance.MicEfxSelect(true);
            }
        }
        private void ButtonEcho_Click(object sender, EventArgs e)
        {
            Form1.gcForm1Instance.MicEchoSelect();
        }
        private void ButtonMusicEfct_Click(object sender, EventArgs e)
        {
            Form1.gcForm1Instance.MusicEfxSelect();
        }

        private void ButtonChEq_Click(Object sender, EventArgs e)
        {
            Int16 ch;
            System.Windows.Forms.Button obj = (System.Windows.Forms.Button)sender;
            // The Tag holds the channel number: FL 0, FR 1, SL 2, SR 3, CT 4.
            ch = Convert.ToInt16(obj.Tag);
            Form1.gcForm1Instance.ChEqSelect(ch);
        }

        private void LevelCheckSw_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking clears all meters to 0. Checking needs nothing here, because each timer
            // tick tests the box before it sends a request.
            if (LevelCheckSw.Checked == false)
            {
                for (int i = 0; i < 14; i++)
                {
                    mLevelMeters[i].SetLevel(0);
                }
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            //カラオケユニットの白い両矢線の描画
            int X_POS = 525;  //両矢印の始点座標X
            // With a step of 65, the six arrows stand at x = 525, 590, 655, 720, 785 and 850. Each
            // runs from y = 100 down to y = 575, with the arrowhead at the lower end.
            const int Y_POS = 100;  //両矢印の始点座標Y
            const int X_STEP = 65;  //列間隔長
            const int LENGHT = 475; //線分長
            Pen pen;
            pen = new Pen(Color.LightGray, 5);
            pen.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            for (int i = 0; i < 6; i++)
            {
                e.Graphics.DrawLine(pen, X_POS, Y_POS, X_POS, Y_POS + LENGHT);
                X_POS += X_STEP;
            }
            pen.Dispose();
        }

        private void OutputChannelChange(int val)
        {
            // 0 disables surround and center, 1 enables center only, 2 enables surround only, and
            // 3 or any other value enables both. With the button order this maps 2ch, 3ch, 4ch and
            // 5ch.
            switch (val)
            {
                case 0:
                    this.SurroundEnable(false);
                    this.CenterEnable(false);
                    break;
                case 1:
                    this.SurroundEnable(false);
                    this.CenterEnable(true);
                    break;
                case 2:
                    this.SurroundEnable(true);
                    this.CenterEnable(false);
                    break;
                default:
                    this.SurroundEnable(true);
                    this.CenterEnable(true);
                    break;
            }

        }
        private void ChButton_Click(object sender, EventArgs e)
        {
            int ChSel = 0;
            for (int i = 0; i < 4; i++)
            {
                if (sender.Equals(mOutChButton[i]))
                {
                    mOutChButton[i].BackgroundImage = Properties.Resources.latchButtonOn;
                    ChSel = i;
                }
                else
                {
                    mOutChButton[i].BackgroundImage = Properties.Resources.latchButtonOff;
                }
            }
            // The controls are enabled or disabled before the value is stored and sent.
            OutputChannelChange(ChSel);
            PrmDataBass.SetCurVal(MidiAdrs.HANAMICHI_MODE, ChSel);
            Form1.gcForm1Instance.PutMidiOutMsg(MIDIOut.SendSysEx(MidiAdrs.HANAMICHI_MODE, (byte)ChSel)); 
        }

        private void KeyConButton_Click(object sender, EventArgs e)
        {
            Button ob = (Button)sender;
            // The Tag is read as a hexadecimal digit, so "A" gives 10 and "E" gives 14, and that
            // value is sent to address 0x7020.
            int keyCon = Convert.ToInt32((String)ob.Tag, 16);
            MIDIOut.SendSysEx(0x7020, (byte)keyCon);
            // Keyboard focus moves to button16, which has no click handler.
            button16.Focus();
        }

    }

}
