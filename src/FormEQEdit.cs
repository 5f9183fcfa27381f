/*
 * Hosts an EQ editor for six blocks, chosen with latch buttons. Blocks 0 to 4 share one
 * EqControlClass, which is rebound to each block's parameters. Block 5 has its own EqControlClass
 * and an extra panel of sliders. A button click reaches ChangeCurBlock, which swaps the latch
 * images, rebinds the low-cut slider, recomputes the link offset and changes which EQ control and
 * panel are visible; a 10 ms one-shot timer then redraws. mBlock is the shared state that
 * UpdateAll, DispReflesh and SetLink read to decide which EQ control they act on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace PelbeBex {
    public class FormEQEdit : FormEfctEditBase {

        /// <summary>
        /// Current block, 0 to 5, used as the index into mBlockIdx, mBlockBtn and both address
        /// arrays; values below 5 use mEqCtrl and 5 uses mSubEqCtrl.
        /// </summary>
        int mBlock;
        private EqControlClass mEqCtrl;
        private EqControlClass mSubEqCtrl;
        /// <summary>
        /// Parameter index of each block's EQ switch, kept in the same order as mBlockBtn so that
        /// one index addresses both lists.
        /// </summary>
        List<int> mBlockIdx = new List<int>();
        List<Button> mBlockBtn = new List<Button>();
        readonly int[] mcLowCutAdrs = { MidiAdrs.FL_LOWCUT, MidiAdrs.FR_LOWCUT, MidiAdrs.SL_LOWCUT, MidiAdrs.SR_LOWCUT, MidiAdrs.CT_LOWCUT, MidiAdrs.SW_LOWCUT_FREQ };
        /// <summary>
        /// Entries 0 to 4 are 0x00000 and only entry 5 names a hi-cut address; the value for the
        /// chosen block goes to InitPrm or Reset15bandParam together with the low-cut address.
        /// </summary>
        readonly int[] mcHiCutAdrs = { 0x00000, 0x00000, 0x00000, 0x00000, 0x00000, MidiAdrs.SW_HICUT_FREQ };

        private IContainer components;
        private Button ButtonFL;
        private Button ButtonFR;
        private Button ButtonSL;
        private Button ButtonSR;
        private Button ButtonCT;
        private CheckBox LinkSw1;
        private CheckBox LinkSw2;
        private DummyLine dummyLine1;
        private DummyLine dummyLine2;
        private DummyLine dummyLine3;
        private DummyLine dummyLine4;
        private DummyLine dummyLine5;
        private DummyLine dummyLine6;
        private System.Windows.Forms.Timer delayedUpdateTimer;
        private HSliderClass LowCutSlider;
        private Button ButtonSW;
        private Panel SubCompPanel;
        private Panel CompPanel;
        private Label label8;
        private VSliderClass vSliderClass6;
        private Label label12;
        private VSliderClass vSliderClass7;
        private Label label10;
        private VSliderClass vSliderClass2;
        private Label label7;
        private VSliderClass vSliderClass9;
        private Label label11;
        private VSliderClass vSliderClass8;
        private Label label9;
        private VSliderClass vSliderClass10;
        private VSelecterClass CompSwitch;
        private Label label1;
        private HSliderClass hSliderClass1;
        private Label label2;
        private Panel SubFilterPanel;
        private Label label13;
        private VSliderClass vSliderClass3;
        private VSliderClass vSliderClass1;
        private Label label4;
        private Label label3;
        private VSliderClass vSliderClass4;
        private Label label5;

        public FormEQEdit() {
            InitializeComponent();

            // ちらつき防止
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true); // ダブルバッファリングを有効にする
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true); // 背景の描画を無効にする

            // Each DummyLine child becomes a LINE_DEF in the inherited mLine list and is then
            // hidden.
            foreach (Control c in Controls) {
                if (c is DummyLine) {
                    mLine.Add(new LINE_DEF((DummyLine)c));
                    c.Visible = false;
                }
            }
            mBlock = 0;
            mBlockIdx.Clear();
            // The order FL, FR, SL, SR, CT, SW must match mBlockBtn and the two address arrays,
            // because all of them are indexed by mBlock.
            mBlockIdx.Add(PrmDataBass.SearchPrmIdx(MidiAdrs.FL_EQ_SWITCH));
            mBlockIdx.Add(PrmDataBass.SearchPrmIdx(MidiAdrs.FR_EQ_SWITCH));
            mBlockIdx.Add(PrmDataBass.SearchPrmIdx(MidiAdrs.SL_EQ_SWITCH));
            mBlockIdx.Add(PrmDataBass.SearchPrmIdx(MidiAdrs.SR_EQ_SWITCH));
            mBlockIdx.Add(PrmDataBass.SearchPrmIdx(MidiAdrs.CT_EQ_SWITCH));
            mBlockIdx.Add(PrmDataBass.SearchPrmIdx(MidiAdrs.SW_EQ_SWITCH));

            mBlockBtn.Clear();
            mBlockBtn.Add(ButtonFL);
            mBlockBtn.Add(ButtonFR);
            mBlockBtn.Add(ButtonSL);
            mBlockBtn.Add(ButtonSR);
            mBlockBtn.Add(ButtonCT);
            mBlockBtn.Add(ButtonSW);
            // Shows block 0 as latched, matching mBlock = 0 above.
            mBlockBtn[mBlock].BackgroundImage = Properties.Resources.latchButtonOn;

            mEqCtrl = new EqControlClass();
            mEqCtrl.InitPrm(mBlockIdx[mBlock], mcLowCutAdrs[mBlock], mcHiCutAdrs[mBlock]);
            mEqCtrl.SetBounds(10, 55, 930, 430);
            Controls.Add(mEqCtrl);

            // Stays bound to block 5 for the life of the form and has the same bounds as mEqCtrl,
            // so the two overlap and only Visible decides which one shows.
            mSubEqCtrl = new EqControlClass();
            mSubEqCtrl.InitPrm(mBlockIdx[5], mcLowCutAdrs[5], mcHiCutAdrs[5]);
            mSubEqCtrl.SetBounds(10, 55, 930, 430);
            Controls.Add(mSubEqCtrl);

            LowCutSlider.InitParam(PrmDataBass.SearchPrm(mcLowCutAdrs[mBlock]));

            //コンプのチェック
            CompSwitch.ValueUpdated += CompSwitch_ValueUpdated;
        }

        private void FormEQEdit_Load(object sender, EventArgs e) {
            GetMyCtrlList(this);
            mEqCtrl.Visible = true;
            mSubEqCtrl.Visible = false;
            SubFilterPanel.Visible = false;
        }

        private void CompSwitch_ValueUpdated(object sender, EventArgs e) {
            // A current value of zero disables the compressor panel, and any nonzero value enables
            // it.
            int val = PrmDataBass.GetCurVal(CompSwitch.GetMyAddress());
            CompPanel.Enabled = ((val == 0) ? false : true);
        }

        /// <summary>
        /// Pushes each ready control's value, passing fMidiOut through, then reapplies the EQ
        /// control visibility from mBlock.
        /// </summary>
        public override void UpdateAll(bool fMidiOut = true) {
            foreach (UserControlBase e in mCtrl) {
                if (e.IsReady()) {
                    e.UpdateValue(fMidiOut);
                }
            }
            if (mBlock < 5) {
                mEqCtrl.Visible = true;
                mSubEqCtrl.Visible = false;
            } else {
                mEqCtrl.Visible = false;
                mSubEqCtrl.Visible = true;
            }
        }

        public override void DispReflesh(byte[] dat = null) {
            if (dat != null) {
                // Reads bytes 8 and 9 as a big-endian address, so 0x12 and 0x34 give 0x1234.
                // Addresses outside the output EQ range return early, and a null dat always
                // redraws.
                int adr = (int)dat[8] * 256 + dat[9];
                if (adr < MidiAdrs.OUTPUT_EQ_BLOCK_TOP || adr > MidiAdrs.OUTPUT_EQ_BLOCK_END) {
                    return;
                }
            }
            if (mBlock < 5) {
                mEqCtrl.DispReflesh();
            } else {
                mSubEqCtrl.DispReflesh();
            }
        }

        /// <summary>
        /// Does nothing when blk is already current; blk must be 0 to 5 because it indexes the
        /// lists.
        /// </summary>
        public void ChangeCurBlock(int blk) {
            if (blk != mBlock) {
                mBlockBtn[mBlock].BackgroundImage = Properties.Resources.latchButtonOff;
                mBlock = blk;
                mBlockBtn[blk].BackgroundImage = Properties.Resources.latchButtonOn;

                // The low-cut slider is rebound to the new block's address and then refreshed with
                // false, the same flag UpdateAll takes as fMidiOut.
                LowCutSlider.InitParam(PrmDataBass.SearchPrm(mcLowCutAdrs[mBlock]));
                LowCutSlider.UpdateValue(false);

                SetLink();
                if (blk < 5) {
                    mEqCtrl.Reset15bandParam(mBlockIdx[blk], mcLowCutAdrs[blk], mcHiCutAdrs[blk]);
                    mEqCtrl.Visible = true;
                    mSubEqCtrl.Visible = false;
                    mEqCtrl.UpdateValue(false);
                    SubFilterPanel.Visible = false;
                } else {
                    // Block 5 needs no rebind, since mSubEqCtrl was bound once in the constructor.
                    mEqCtrl.Visible = false;
                    mSubEqCtrl.Visible = true;
                    SubFilterPanel.Visible = true;
                }
            }
        }

        /// <summary>
        /// Buttons are matched by reference, and the timer starts even when the block is unchanged,
        /// so every click is followed by a redraw.
        /// </summary>
        private void Button_Click(object sender, EventArgs e) {
            for (int i = 0; i < mBlockBtn.Count; i++) {
                if (sender.Equals(mBlockBtn[i])) {
                    ChangeCurBlock(i);
                }
            }
            delayedUpdateTimer.Enabled = true;
        }

        /// <summary>
        /// Builds the offset passed to mEqCtrl and LowCutSlider: with LinkSw1 checked, block 0 gets
        /// +0x100 and block 1 gets -0x100; with LinkSw2 checked, blocks 2 and 3 get the same. Any
        /// other case gives 0, so block 4 or 5 is never offset.
        /// </summary>
        private void SetLink() {
            int ofst = 0;
            if (LinkSw1.Checked) {
                if (mBlock == 0) {
                    ofst = 0x100;
                } else if (mBlock == 1) {
                    ofst = -0x100;
                }
            }
            if (LinkSw2.Checked) {
                if (mBlock == 2) {
                    ofst = 0x100;
                } else if (mBlock == 3) {
                    ofst = -0x100;
                }
            }
            mEqCtrl.SetLink(ofst);
            LowCutSlider.SetLink(ofst);
        }

        private void LinkSw1_CheckedChanged(object sender, EventArgs e) {
            if (LinkSw1.Checked) {
                FormLinkConfirm fConf = new FormLinkConfirm(MidiAdrs.FL_EQ_SWITCH);
                DialogResult dres = fConf.ShowDialog();
                // If the dialog is cancelled, the box is unchecked here, which re-enters this
                // handler with Checked false; on OK the controls show the copied values. Both
                // passes call SetLink.
                fConf.Dispose();
                if (dres == DialogResult.Cancel) { LinkSw1.Checked = false; } else { UpdateAll(false); }
            }
            SetLink();
        }

        /// <summary>
        /// Does the same as LinkSw1 for the 2/3 pair, and builds the confirmation dialog from the
        /// SL EQ switch address.
        /// </summary>
        private void LinkSw2_CheckedChanged(object sender, EventArgs e) {
            if (LinkSw2.Checked) {
                FormLinkConfirm fConf = new FormLinkConfirm(MidiAdrs.SL_EQ_SWITCH);
                DialogResult dres = fConf.ShowDialog();
                fConf.Dispose();
                if (dres == DialogResult.Cancel) { LinkSw2.Checked = false; } else { UpdateAll(false); }
            }
            SetLink();
        }

        /// <summary>
        /// Disables itself before redrawing, so each click produces one DispReflesh.
        /// </summary>
        private void delayedUpdateTimer_Tick(object sender, EventArgs e) {
            delayedUpdateTimer.Enabled = false;
            DispReflesh();
        }

        /// <summary>
        /// components owns delayedUpdateTimer, which is released here along with the form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout from resources; the numeric Tag strings are stored on the buttons,
        /// sliders and selector, and the nested panels put CompPanel inside SubCompPanel inside
        /// SubFilterPanel.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormEQEdit));
            this.delayedUpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.LowCutSlider = new HSliderClass();
            this.LinkSw2 = new CheckBox();
            this.LinkSw1 = new CheckBox();
            this.dummyLine6 = new DummyLine();
            this.dummyLine2 = new DummyLine();
            this.dummyLine5 = new DummyLine();
            this.dummyLine4 = new DummyLine();
            this.dummyLine3 = new DummyLine();
            this.dummyLine1 = new DummyLine();
            this.ButtonCT = new Button();
            this.ButtonSR = new Button();
            this.ButtonSL = new Button();
            this.ButtonFR = new Button();
            this.ButtonFL = new Button();
            this.ButtonSW = new Button();
            this.SubCompPanel = new Panel();
            this.CompPanel = new Panel();
            this.label8 = new Label();
            this.vSliderClass6 = new VSliderClass();
            this.label12 = new Label();
            this.vSliderClass7 = new VSliderClass();
            this.label10 = new Label();
            this.vSliderClass2 = new VSliderClass();
            this.label7 = new Label();
            this.vSliderClass9 = new VSliderClass();
            this.label11 = new Label();
            this.vSliderClass8 = new VSliderClass();
            this.label9 = new Label();
            this.vSliderClass10 = new VSliderClass();
            this.CompSwitch = new VSelecterClass();
            this.label1 = new Label();
            this.hSliderClass1 = new HSliderClass();
            this.label2 = new Label();
            this.SubFilterPanel = new Panel();
            this.vSliderClass4 = new VSliderClass();
            this.vSliderClass3 = new VSliderClass();
            this.label5 = new Label();
            this.vSliderClass1 = new VSliderClass();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label13 = new Label();
            this.SubCompPanel.SuspendLayout();
            this.CompPanel.SuspendLayout();
            this.SubFilterPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // delayedUpdateTimer
            // 
            this.delayedUpdateTimer.Interval = 10;
            this.delayedUpdateTimer.Tick += new EventHandler(this.delayedUpdateTimer_Tick);
            // 
            // LowCutSlider
            // 
            this.LowCutSlider.BackColor = Color.Transparent;
            resources.ApplyResources(this.LowCutSlider, "LowCutSlider");
            this.LowCutSlider.Name = "LowCutSlider";
            this.LowCutSlider.Tag = "6350";
            // 
            // LinkSw2
            // 
            resources.ApplyResources(this.LinkSw2, "LinkSw2");
            this.LinkSw2.BackColor = Color.Silver;
            this.LinkSw2.Name = "LinkSw2";
            this.LinkSw2.UseVisualStyleBackColor = false;
            this.LinkSw2.CheckedChanged += new EventHandler(this.LinkSw2_CheckedChanged);
            // 
            // LinkSw1
            // 
            resources.ApplyResources(this.LinkSw1, "LinkSw1");
            this.LinkSw1.BackColor = Color.Silver;
            this.LinkSw1.Name = "LinkSw1";
            this.LinkSw1.UseVisualStyleBackColor = false;
            this.LinkSw1.CheckedChanged += new EventHandler(this.LinkSw1_CheckedChanged);
            // 
            // dummyLine6
            // 
            this.dummyLine6.BackColor = Color.White;
            resources.ApplyResources(this.dummyLine6, "dummyLine6");
            this.dummyLine6.MinimumSize = new Size(5, 5);
            this.dummyLine6.Name = "dummyLine6";
            // 
            // dummyLine2
            // 
            this.dummyLine2.BackColor = Color.White;
            resources.ApplyResources(this.dummyLine2, "dummyLine2");
            this.dummyLine2.MinimumSize = new Size(5, 5);
            this.dummyLine2.Name = "dummyLine2";
            // 
            // dummyLine5
            // 
            this.dummyLine5.BackColor = Color.White;
            resources.ApplyResources(this.dummyLine5, "dummyLine5");
            this.dummyLine5.MinimumSize = new Size(5, 5);
            this.dummyLine5.Name = "dummyLine5";
            // 
            // dummyLine4
            // 
            this.dummyLine4.BackColor = Color.White;
            resources.ApplyResources(this.dummyLine4, "dummyLine4");
            this.dummyLine4.MinimumSize = new Size(5, 5);
            this.dummyLine4.Name = "dummyLine4";
            // 
            // dummyLine3
            // 
            this.dummyLine3.BackColor = Color.White;
            resources.ApplyResources(this.dummyLine3, "dummyLine3");
            this.dummyLine3.MinimumSize = new Size(5, 5);
            this.dummyLine3.Name = "dummyLine3";
            // 
            // dummyLine1
            // 
            this.dummyLine1.BackColor = Color.White;
            resources.ApplyResources(this.dummyLine1, "dummyLine1");
            this.dummyLine1.MinimumSize = new Size(5, 5);
            this.dummyLine1.Name = "dummyLine1";
            // 
            // ButtonCT
            // 
            this.ButtonCT.BackgroundImage = Properties.Resources.latchButtonOff;
            resources.ApplyResources(this.ButtonCT, "ButtonCT");
            this.ButtonCT.Name = "ButtonCT";
            this.ButtonCT.Tag = "6700";
            this.ButtonCT.UseVisualStyleBackColor = true;
            this.ButtonCT.Click += new EventHandler(this.Button_Click);
            // 
            // ButtonSR
            // 
            this.ButtonSR.BackgroundImage = Properties.Resources.latchButtonOff;
            resources.ApplyResources(this.ButtonSR, "ButtonSR");
            this.ButtonSR.Name = "ButtonSR";
            this.ButtonSR.Tag = "6600";
            this.ButtonSR.UseVisualStyleBackColor = true;
            this.ButtonSR.Click += new EventHandler(this.Button_Click);
            // 
            // ButtonSL
            // 
            this.ButtonSL.BackgroundImage = Properties.Resources.latchButtonOff;
            resources.ApplyResources(this.ButtonSL, "ButtonSL");
            this.ButtonSL.Name = "ButtonSL";
            this.ButtonSL.Tag = "6500";
            this.ButtonSL.UseVisualStyleBackColor = true;
            this.ButtonSL.Click += new EventHandler(this.Button_Click);
            // 
            // ButtonFR
            // 
            this.ButtonFR.BackgroundImage = Properties.Resources.latchButtonOff;
            resources.ApplyResources(this.ButtonFR, "ButtonFR");
            this.ButtonFR.Name = "ButtonFR";
            this.ButtonFR.Tag = "6400";
            this.ButtonFR.UseVisualStyleBackColor = true;
            this.ButtonFR.Click += new EventHandler(this.Button_Click);
            // 
            // ButtonFL
            // 
            this.ButtonFL.BackgroundImage = Properties.Resources.latchButtonOff;
            resources.ApplyResources(this.ButtonFL, "ButtonFL");
            this.ButtonFL.Name = "ButtonFL";
            this.ButtonFL.Tag = "6300";
            this.ButtonFL.UseVisualStyleBackColor = true;
            this.ButtonFL.Click += new EventHandler(this.Button_Click);
            // 
            // ButtonSW
            // 
            this.ButtonSW.BackgroundImage = Properties.Resources.latchButtonOff;
            resources.ApplyResources(this.ButtonSW, "ButtonSW");
            this.ButtonSW.Name = "ButtonSW";
            this.ButtonSW.Tag = "6700";
            this.ButtonSW.UseVisualStyleBackColor = true;
            this.ButtonSW.Click += new EventHandler(this.Button_Click);
            // 
            // SubCompPanel
            // 
            this.SubCompPanel.BackColor = Color.Transparent;
            this.SubCompPanel.BorderStyle = BorderStyle.Fixed3D;
            this.SubCompPanel.Controls.Add(this.CompPanel);
            this.SubCompPanel.Controls.Add(this.CompSwitch);
            resources.ApplyResources(this.SubCompPanel, "SubCompPanel");
            this.SubCompPanel.Name = "SubCompPanel";
            // 
            // CompPanel
            // 
            this.CompPanel.Controls.Add(this.label8);
            this.CompPanel.Controls.Add(this.vSliderClass6);
            this.CompPanel.Controls.Add(this.label12);
            this.CompPanel.Controls.Add(this.vSliderClass7);
            this.CompPanel.Controls.Add(this.label10);
            this.CompPanel.Controls.Add(this.vSliderClass2);
            this.CompPanel.Controls.Add(this.label7);
            this.CompPanel.Controls.Add(this.vSliderClass9);
            this.CompPanel.Controls.Add(this.label11);
            this.CompPanel.Controls.Add(this.vSliderClass8);
            this.CompPanel.Controls.Add(this.label9);
            this.CompPanel.Controls.Add(this.vSliderClass10);
            resources.ApplyResources(this.CompPanel, "CompPanel");
            this.CompPanel.Name = "CompPanel";
            // 
            // label8
            // 
            this.label8.BackColor = Color.Transparent;
            this.label8.ForeColor = Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // vSliderClass6
            // 
            this.vSliderClass6.BackColor = Color.Transparent;
            resources.ApplyResources(this.vSliderClass6, "vSliderClass6");
            this.vSliderClass6.Name = "vSliderClass6";
            this.vSliderClass6.Tag = "6822";
            // 
            // label12
            // 
            this.label12.BackColor = Color.Transparent;
            this.label12.ForeColor = Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // vSliderClass7
            // 
            this.vSliderClass7.BackColor = Color.Transparent;
            resources.ApplyResources(this.vSliderClass7, "vSliderClass7");
            this.vSliderClass7.Name = "vSliderClass7";
            this.vSliderClass7.Tag = "6824";
            // 
            // label10
            // 
            this.label10.BackColor = Color.Transparent;
            this.label10.ForeColor = Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // vSliderClass2
            // 
            this.vSliderClass2.BackColor = Color.Transparent;
            resources.ApplyResources(this.vSliderClass2, "vSliderClass2");
            this.vSliderClass2.Name = "vSliderClass2";
            this.vSliderClass2.Tag = "6821";
            // 
            // label7
            // 
            this.label7.BackColor = Color.Transparent;
            this.label7.ForeColor = Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // vSliderClass9
            // 
            this.vSliderClass9.BackColor = Color.Transparent;
            resources.ApplyResources(this.vSliderClass9, "vSliderClass9");
            this.vSliderClass9.Name = "vSliderClass9";
            this.vSliderClass9.Tag = "6826";
            // 
            // label11
            // 
            this.label11.BackColor = Color.Transparent;
            this.label11.ForeColor = Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // vSliderClass8
            // 
            this.vSliderClass8.BackColor = Color.Transparent;
            resources.ApplyResources(this.vSliderClass8, "vSliderClass8");
            this.vSliderClass8.Name = "vSliderClass8";
            this.vSliderClass8.Tag = "6823";
            // 
            // label9
            // 
            this.label9.BackColor = Color.Transparent;
            this.label9.ForeColor = Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // vSliderClass10
            // 
            this.vSliderClass10.BackColor = Color.Transparent;
            resources.ApplyResources(this.vSliderClass10, "vSliderClass10");
            this.vSliderClass10.Name = "vSliderClass10";
            this.vSliderClass10.Tag = "6825";
            // 
            // CompSwitch
            // 
            this.CompSwitch.BackColor = Color.Transparent;
            resources.ApplyResources(this.CompSwitch, "CompSwitch");
            this.CompSwitch.Name = "CompSwitch";
            this.CompSwitch.Tag = "6820";
            // 
            // label1
            // 
            this.label1.BackColor = Color.Transparent;
            this.label1.ForeColor = Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // hSliderClass1
            // 
            this.hSliderClass1.BackColor = Color.Transparent;
            resources.ApplyResources(this.hSliderClass1, "hSliderClass1");
            this.hSliderClass1.Name = "hSliderClass1";
            this.hSliderClass1.Tag = "6804";
            // 
            // label2
            // 
            this.label2.BackColor = Color.Transparent;
            this.label2.ForeColor = Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // SubFilterPanel
            // 
            this.SubFilterPanel.BackColor = Color.Transparent;
            this.SubFilterPanel.Controls.Add(this.vSliderClass4);
            this.SubFilterPanel.Controls.Add(this.vSliderClass3);
            this.SubFilterPanel.Controls.Add(this.label5);
            this.SubFilterPanel.Controls.Add(this.vSliderClass1);
            this.SubFilterPanel.Controls.Add(this.label4);
            this.SubFilterPanel.Controls.Add(this.label3);
            this.SubFilterPanel.Controls.Add(this.label13);
            this.SubFilterPanel.Controls.Add(this.label2);
            this.SubFilterPanel.Controls.Add(this.hSliderClass1);
            this.SubFilterPanel.Controls.Add(this.SubCompPanel);
            resources.ApplyResources(this.SubFilterPanel, "SubFilterPanel");
            this.SubFilterPanel.Name = "SubFilterPanel";
            // 
            // vSliderClass4
            // 
            this.vSliderClass4.BackColor = Color.Transparent;
            resources.ApplyResources(this.vSliderClass4, "vSliderClass4");
            this.vSliderClass4.Name = "vSliderClass4";
            this.vSliderClass4.Tag = "6830";
            // 
            // vSliderClass3
            // 
            this.vSliderClass3.BackColor = Color.Transparent;
            resources.ApplyResources(this.vSliderClass3, "vSliderClass3");
            this.vSliderClass3.Name = "vSliderClass3";
            this.vSliderClass3.Tag = "6803";
            // 
            // label5
            // 
            this.label5.BackColor = Color.Transparent;
            this.label5.ForeColor = Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // vSliderClass1
            // 
            this.vSliderClass1.BackColor = Color.Transparent;
            resources.ApplyResources(this.vSliderClass1, "vSliderClass1");
            this.vSliderClass1.Name = "vSliderClass1";
            this.vSliderClass1.Tag = "6801";
            // 
            // label4
            // 
            this.label4.BackColor = Color.Transparent;
            this.label4.ForeColor = Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            this.label3.BackColor = Color.Transparent;
            this.label3.ForeColor = Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label13
            // 
            this.label13.BackColor = Color.Transparent;
            this.label13.ForeColor = Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // FormEQEdit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Black;
            this.Controls.Add(this.SubFilterPanel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LowCutSlider);
            this.Controls.Add(this.LinkSw2);
            this.Controls.Add(this.LinkSw1);
            this.Controls.Add(this.dummyLine6);
            this.Controls.Add(this.dummyLine2);
            this.Controls.Add(this.dummyLine5);
            this.Controls.Add(this.dummyLine4);
            this.Controls.Add(this.dummyLine3);
            this.Controls.Add(this.dummyLine1);
            this.Controls.Add(this.ButtonSW);
            this.Controls.Add(this.ButtonCT);
            this.Controls.Add(this.ButtonSR);
            this.Controls.Add(this.ButtonSL);
            this.Controls.Add(this.ButtonFR);
            this.Controls.Add(this.ButtonFL);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormEQEdit";
            this.Load += new EventHandler(this.FormEQEdit_Load);
            this.SubCompPanel.ResumeLayout(false);
            this.CompPanel.ResumeLayout(false);
            this.SubFilterPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
