using System;
using System.Windows.Forms;

namespace PelbeBex
{
    /// <summary>
    /// チャンネルEQリンク確認
    /// OK copies the EQ page of this channel (adrs .. adrs+0xFF: switch, PEQ, GEQ, low cut) to its
    /// partner at adrs+0x100, in PrmDataBass and on the unit. Cancel changes nothing.
    /// </summary>
    public partial class FormLinkConfirm : Form
    {
        private static readonly string[] mcChName = { "FL", "FR", "SL", "SR", "CT" };
        private int mAdrs;

        /// <param name="adrs">0x6300 (FL/FR) or 0x6500 (SL/SR)</param>
        public FormLinkConfirm(int adrs)
        {
            InitializeComponent();
            mAdrs = adrs;
            string src = mcChName[(adrs - MidiAdrs.OUTPUT_EQ_BLOCK_TOP) >> 8];
            string dst = mcChName[((adrs - MidiAdrs.OUTPUT_EQ_BLOCK_TOP) >> 8) + 1];
            MessageLabel.Text = "Link " + src + " and " + dst + "." + Environment.NewLine
                + "The EQ of " + dst + " is set to that of " + src + ".";
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            // Walks the parameter list from the channel's switch while the address stays in its
            // 0x100 page, as FormMICEffect's copy does.
            int prmidx = PrmDataBass.SearchPrmIdx(mAdrs);
            while (prmidx < PrmDataBass.mPrmList.Count && PrmDataBass.mPrmList[prmidx].adrs < mAdrs + 0x100)
            {
                int adrs = PrmDataBass.mPrmList[prmidx].adrs;
                int val = PrmDataBass.GetCurVal(adrs);

                PrmDataBass.SetCurVal(adrs + 0x100, val);
                Form1.gcForm1Instance.PutMidiOutMsg(MIDIOut.SendSysEx(adrs + 0x100, (byte)val));
                prmidx++;
            }
        }
    }
}
