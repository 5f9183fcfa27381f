/*
 * Editor page for one MIC effect block, whose parameters are addressed relative to mBlockAdrs. The
 * default constructor keeps the designer's Tag addresses. The block constructor rewrites every
 * control Tag into the given block before Load reads them. Load sets up the EQ display, the
 * NsSwitch and CompSwitch handlers that enable their panels, and click-to-unselect handlers.
 * UpdateAll and DispReflesh refresh the display from PrmDataBass. CopyButton duplicates this
 * block's values into the block 0x100 away, sending each value as it goes.
 */
namespace PelbeBex
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Form MICエフェクト用クラス
    /// </summary>
    public class FormMICEffect : FormEfctEditBase
    {
        private System.ComponentModel.IContainer components;
        private VSliderClass vSliderClass1;
        private VSliderClass vSliderClass3;
        private VSliderClass vSliderClass4;
        private EqControlClass eqControlClass1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private VSliderClass vSliderClass10;
        private VSliderClass vSliderClass8;
        private VSliderClass vSliderClass9;
        private VSliderClass vSliderClass2;
        private VSliderClass vSliderClass7;
        private VSliderClass vSliderClass6;
        private System.Windows.Forms.Label label13;
        private VSelecterClass NsSwitch;
        private VSelecterClass CompSwitch;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel NsPanel;
        private System.Windows.Forms.Panel CompPanel;
        private System.Windows.Forms.Button CopyButton;

        /// <summary>
        /// Top address of the block this page edits. Every address used below is derived from it.
        /// </summary>
        private int mBlockAdrs = MidiAdrs.MIC_EFCT_TOP;

        public FormMICEffect()
        {
            InitializeComponent();
            this.SetStyle(
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);
            CopyButton.Text = Properties.Resources.StrCopyToMIC34;
        }

        public FormMICEffect(int blkAdrs)
        {
            // Set before InitializeComponent so the field holds the block from the start.
            // ChangeAdrs then runs on the fully built control tree.
            mBlockAdrs = blkAdrs;
            InitializeComponent();
            this.ChangeAdrs(blkAdrs, this);
            this.SetStyle(
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);
            CopyButton.Text = Properties.Resources.StrCopyToMIC12;
        }

        private void ChangeAdrs(int blkAdrs, System.Windows.Forms.Control top)
        {
            foreach (System.Windows.Forms.Control child in top.Controls)
            {
                if (child is UserControlBase)
                {
                    if (child.Tag != null)
                    {
                        // Tags hold hexadecimal address strings. Only the low byte is kept and
                        // added to the block. For a block at 0x1100, for example, "1008" becomes
                        // 0x08 + 0x1100 = "1108".
                        int adrs = Convert.ToInt32((string)child.Tag, 16);

                        adrs = (adrs & 0xFF) + blkAdrs;

                        child.Tag = adrs.ToString("X");
                    }
                }
                else
                {
                    // Containers such as panels are searched recursively. The search does not
                    // descend into UserControlBase controls.
                    this.ChangeAdrs(blkAdrs, child);
                }
            }
        }

        private void FormMICEffect_Load(object sender, EventArgs e)
        {
            this.GetMyCtrlList(this);

            // These offsets are relative to the current block. In the default block they match the
            // designer's addresses "1020" and "1008" (the low-cut slider's tag).
            int eqSwAdrs = this.mBlockAdrs + 0x20;
            int lowCutAdrs = this.mBlockAdrs + 0x08;
            this.eqControlClass1.InitPrm(
                PrmDataBass.SearchPrmIdx(eqSwAdrs),
                lowCutAdrs,
                0);

            this.NsSwitch.ValueUpdated += new EventHandler(this.NsSwitch_ValueUpdated);
            this.CompSwitch.ValueUpdated += new EventHandler(this.CompSwitch_ValueUpdated);
            this.panel1.MouseClick += new MouseEventHandler(this.UnselectAll);
            this.panel3.MouseClick += new MouseEventHandler(this.UnselectAll);
            this.panel4.MouseClick += new MouseEventHandler(this.UnselectAll);
            this.eqControlClass1.MouseClick += new MouseEventHandler(this.UnselectAll);
            this.DispReflesh();
        }

        private void CompSwitch_ValueUpdated(object sender, EventArgs e)
        {
            // A value of zero disables the whole CompPanel. Any non-zero value enables it.
            // NsSwitch_ValueUpdated applies the same rule to NsPanel.
            int val = PrmDataBass.GetCurVal(this.CompSwitch.GetMyAddress());

            this.CompPanel.Enabled = ((val == 0) ? false : true);
        }

        private void NsSwitch_ValueUpdated(object sender, EventArgs e)
        {
            int val = PrmDataBass.GetCurVal(this.NsSwitch.GetMyAddress());

            this.NsPanel.Enabled = ((val == 0) ? false : true);
        }

        /// <summary>
        /// Midi-IN受信時に呼ばれる
        /// </summary>
        public override void UpdateAll(bool fMidiOut = true)
        {
            // Controls that are not yet ready are skipped and keep their current display.
            foreach (UserControlBase tmp in this.mCtrl)
            {
                if (tmp.IsReady())
                    tmp.UpdateValue(fMidiOut);
            }

            if (Form1.gcForm1Instance.IsInitDone())
            {
                // Offset 0x21 of the block is sent again on every refresh, but only once Form1 has
                // finished loading.
                int addr = this.mBlockAdrs + 0x21;

                MIDIOut.SendSysEx(addr, (byte)PrmDataBass.GetCurVal(addr));
            }
        }

        /// <summary>再表示指定</summary>
        public override void DispReflesh(byte[] dat = null)
        {
            // With no message given, the EQ display is always redrawn.
            if (dat != null)
            {
                //8-9バイト目がアドレス
                int adrs = (int)dat[8] * 256 + (int)dat[9];

                //アドレスをブロック1に変換
                adrs = adrs - this.mBlockAdrs + MidiAdrs.MIC_EFCT_TOP;

                // Only the low-cut address and the EQ range cause a redraw. Any other received
                // parameter is ignored here.
                if (adrs != MidiAdrs.MIC_LOWCUT && (adrs < MidiAdrs.MIC_EQ_TOP || MidiAdrs.MIC_EQ_END < adrs))
                    return;
            }

            this.eqControlClass1.DispReflesh();
        }

        private void CopyButton_Click(object sender, EventArgs e)
        {
            // Copying starts at offset 1, so offset 0 of the block is not copied. The walk follows
            // mPrmList, so only listed addresses are copied.
            int prmidx = PrmDataBass.SearchPrmIdx(this.mBlockAdrs + 0x001);
            int endadrs = this.mBlockAdrs + 0x07F;
            int adrs = PrmDataBass.mPrmList[prmidx].adrs;

            // From the first block the values go 0x100 up. From any other block they go 0x100
            // down.
            int offset = (this.mBlockAdrs == MidiAdrs.MIC_EFCT_TOP) ? 0x100 : -0x100;

            while (adrs < endadrs)
            {
                int val = PrmDataBass.GetCurVal(adrs);

                // The target value is stored locally before the message is sent, so the editor and
                // the device stay in step.
                PrmDataBass.SetCurVal(adrs + offset, val);
                Form1.gcForm1Instance.PutMidiOutMsg(MIDIOut.SendSysEx(adrs + offset, (byte)val));

                prmidx++;
                // The next address is read before the loop test. The list needs an entry at or
                // past endadrs after the block so the loop can stop.
                adrs = PrmDataBass.mPrmList[prmidx].adrs;
            }
        }

        /// <summary>
        /// 破棄
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMICEffect));
            this.vSliderClass1 = new VSliderClass();
            this.vSliderClass3 = new VSliderClass();
            this.vSliderClass4 = new VSliderClass();
            this.eqControlClass1 = new EqControlClass();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.NsPanel = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.NsSwitch = new VSelecterClass();
            this.label6 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.CompPanel = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.vSliderClass6 = new VSliderClass();
            this.label12 = new System.Windows.Forms.Label();
            this.vSliderClass7 = new VSliderClass();
            this.label10 = new System.Windows.Forms.Label();
            this.vSliderClass2 = new VSliderClass();
            this.label7 = new System.Windows.Forms.Label();
            this.vSliderClass9 = new VSliderClass();
            this.label11 = new System.Windows.Forms.Label();
            this.vSliderClass8 = new VSliderClass();
            this.label9 = new System.Windows.Forms.Label();
            this.vSliderClass10 = new VSliderClass();
            this.CompSwitch = new VSelecterClass();
            this.label13 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.CopyButton = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.NsPanel.SuspendLayout();
            this.panel4.SuspendLayout();
            this.CompPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // vSliderClass1
            // 
            this.vSliderClass1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSliderClass1, "vSliderClass1");
            this.vSliderClass1.Name = "vSliderClass1";
            this.vSliderClass1.Tag = "1008";
            // 
            // vSliderClass3
            // 
            this.vSliderClass3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSliderClass3, "vSliderClass3");
            this.vSliderClass3.Name = "vSliderClass3";
            this.vSliderClass3.Tag = "1011";
            // 
            // vSliderClass4
            // 
            this.vSliderClass4.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSliderClass4, "vSliderClass4");
            this.vSliderClass4.Name = "vSliderClass4";
            this.vSliderClass4.Tag = "1012";
            // 
            // eqControlClass1
            // 
            this.eqControlClass1.BackColor = System.Drawing.Color.Transparent;
            this.eqControlClass1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.eqControlClass1, "eqControlClass1");
            this.eqControlClass1.Name = "eqControlClass1";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.vSliderClass1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.NsPanel);
            this.panel3.Controls.Add(this.NsSwitch);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // NsPanel
            // 
            this.NsPanel.Controls.Add(this.label4);
            this.NsPanel.Controls.Add(this.vSliderClass4);
            this.NsPanel.Controls.Add(this.label5);
            this.NsPanel.Controls.Add(this.vSliderClass3);
            resources.ApplyResources(this.NsPanel, "NsPanel");
            this.NsPanel.Name = "NsPanel";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // NsSwitch
            // 
            this.NsSwitch.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.NsSwitch, "NsSwitch");
            this.NsSwitch.Name = "NsSwitch";
            this.NsSwitch.Tag = "1010";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel4.Controls.Add(this.CompPanel);
            this.panel4.Controls.Add(this.CompSwitch);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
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
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // vSliderClass6
            // 
            this.vSliderClass6.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSliderClass6, "vSliderClass6");
            this.vSliderClass6.Name = "vSliderClass6";
            this.vSliderClass6.Tag = "101A";
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // vSliderClass7
            // 
            this.vSliderClass7.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSliderClass7, "vSliderClass7");
            this.vSliderClass7.Name = "vSliderClass7";
            this.vSliderClass7.Tag = "101C";
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // vSliderClass2
            // 
            this.vSliderClass2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSliderClass2, "vSliderClass2");
            this.vSliderClass2.Name = "vSliderClass2";
            this.vSliderClass2.Tag = "1019";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // vSliderClass9
            // 
            this.vSliderClass9.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSliderClass9, "vSliderClass9");
            this.vSliderClass9.Name = "vSliderClass9";
            this.vSliderClass9.Tag = "101E";
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // vSliderClass8
            // 
            this.vSliderClass8.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSliderClass8, "vSliderClass8");
            this.vSliderClass8.Name = "vSliderClass8";
            this.vSliderClass8.Tag = "101B";
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // vSliderClass10
            // 
            this.vSliderClass10.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSliderClass10, "vSliderClass10");
            this.vSliderClass10.Name = "vSliderClass10";
            this.vSliderClass10.Tag = "101D";
            // 
            // CompSwitch
            // 
            this.CompSwitch.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.CompSwitch, "CompSwitch");
            this.CompSwitch.Name = "CompSwitch";
            this.CompSwitch.Tag = "1018";
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // CopyButton
            // 
            this.CopyButton.BackgroundImage = Properties.Resources.latchButtonOff;
            resources.ApplyResources(this.CopyButton, "CopyButton");
            this.CopyButton.Name = "CopyButton";
            this.CopyButton.UseVisualStyleBackColor = true;
            this.CopyButton.Click += new System.EventHandler(this.CopyButton_Click);
            // 
            // FormMICEffect
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.CopyButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.eqControlClass1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormMICEffect";
            this.Load += new System.EventHandler(this.FormMICEffect_Load);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.NsPanel.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.CompPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
