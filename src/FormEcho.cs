using System;
using System.Windows.Forms;

namespace PelbeBex
{
    /// <summary>
    /// エコー (ディレイ・リバーブ) 編集
    /// Edits the echo block 0x5200-0x527E; the echo name (0x5000, 8 characters) is shown.
    /// </summary>
    public partial class FormEcho : FormEfctEditBase
    {
        // ディレイのパラメータ (EQ 以外)
        private static readonly int[] mDelayAdrs = {
            0x5200, 0x5201, 0x5202, 0x5203, 0x5205,
            0x5220, 0x5221, 0x5222, 0x5223, 0x5224, 0x5225, 0x5226, 0x5227, 0x5228, 0x5229, 0x522A
        };
        // リバーブのパラメータ (EQ 以外)
        private static readonly int[] mReverbAdrs = {
            0x5240, 0x5241, 0x5242, 0x5243, 0x5251, 0x5252, 0x5253
        };

        public FormEcho()
        {
            InitializeComponent();
            AddSliders(DelayPanel, mDelayAdrs);
            AddSliders(ReverbPanel, mReverbAdrs);
        }

        /// <summary>
        /// One titled slider per address in a row at the top of the panel. The Tag binds it to
        /// its parameter when it loads, and the title shows the parameter's name.
        /// </summary>
        private void AddSliders(Panel panel, int[] adrs)
        {
            for (int i = 0; i < adrs.Length; i++)
            {
                VSliderClass_withTitle slider = new VSliderClass_withTitle();
                slider.BackColor = System.Drawing.Color.Transparent;
                slider.SetBounds(4 + i * 57, 4, 54, 120);
                slider.TabIndex = i;
                slider.Tag = adrs[i].ToString("X");
                panel.Controls.Add(slider);
            }
        }

        private void FormEcho_Load(object sender, EventArgs e)
        {
            GetMyCtrlList(this);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            // EQ の先頭はスイッチ、カットは HPF と LPF
            delayEq.InitPrm(PrmDataBass.SearchPrmIdx(MidiAdrs.ECHO_DLY_EQ_TOP), MidiAdrs.ECHO_DELAY_HPF, MidiAdrs.ECHO_DELAY_LPF);
            reverbEq.InitPrm(PrmDataBass.SearchPrmIdx(MidiAdrs.ECHO_REV_EQ_TOP), MidiAdrs.ECHO_REV_HPF, MidiAdrs.ECHO_REV_LPF);
            DelayPanel.MouseClick += UnselectAll;
            ReverbPanel.MouseClick += UnselectAll;
            delayEq.MouseClick += UnselectAll;
            reverbEq.MouseClick += UnselectAll;
            DispReflesh();
        }

        public override void UpdateAll(bool fMidiOut = true)
        {
            foreach (var ctrl in mCtrl)
            {
                if (ctrl.IsReady())
                {
                    ctrl.UpdateValue(fMidiOut);
                }
            }
            EchoNameLabel.Text = PrmDataBass.GetName(MidiAdrs.ECHO_PARAM_TOP, 8);
            // The EQ switches and cut filters change what the EQs show.
            DispReflesh();
        }

        public override void DispReflesh(byte[] dat = null)
        {
            if (dat != null)
            {
                int addr = dat[8] * 256 + dat[9];
                if (addr < MidiAdrs.ECHO_PARAM_TOP || addr > MidiAdrs.ECHO_PARAM_END)
                {
                    return;
                }
            }
            delayEq.DispReflesh();
            reverbEq.DispReflesh();
        }
    }
}
