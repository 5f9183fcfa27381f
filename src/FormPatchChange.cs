/*
 * Maps four channel modes and four stage-walkway modes onto sixteen scenes loaded from patch.csv,
 * and sends the selected scene's parameters as SysEx. Clicking a label or pressing a digit key
 * goes through ChangeScene. ChangeScene updates the highlight and the two mode fields, then sends
 * the scene. That scene is the parsed patch at index chMode * 4 + hanaMode. ParsePatchCSV fills
 * patchList and patchName on load and on the '+' key. The z and x keys step the value at address
 * 0x1000 directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;

namespace PelbeBex
{
    public partial class FormPatchChange : FormEfctEditBase
    {
        private Label[] mChModeLabel = new Label[4];
        private Label[] mHanaModeLabel = new Label[4];
        private int mHanaMode = 0;
        private int mChMode = 0;
        /// <summary>
        /// One parameter write: the address, the byte width used to encode it, and the value.
        /// </summary>
        private struct PatchPrm
        {
            public int adrs;
            /// <summary>
            /// ChangeScene encodes size 2 as two 7-bit bytes and every other size as one byte. It
            /// also uses this width to test whether the next entry's address follows on directly.
            /// </summary>
            public byte size;
            public ushort value;
            public PatchPrm(int adr, byte sz, ushort val)
            {
                adrs = adr;
                size = sz;
                value = val;
            }
        }
        /// <summary>
        /// One inner list per patch, in file order. The list index is the scene index used by
        /// ChangeScene.
        /// </summary>
        private List<List<PatchPrm>> patchList = new List<List<PatchPrm>>();
        private List<string> patchName = new List<string>();
        public FormPatchChange()
        {
            InitializeComponent();

            mChMode = 0;
            mHanaMode = 0;
            // Sets the startup highlight to match mChMode = 0 and mHanaMode = 0. The designer
            // leaves every label DimGray.
            label2ch.BackColor = Color.Aqua;
            mChModeLabel[0] = label2ch;
            mChModeLabel[1] = label21ch;
            mChModeLabel[2] = label31ch;
            mChModeLabel[3] = label51ch;
            for (int i = 0; i < 4; i++)
            {
                mChModeLabel[i].Click += LabelClicked;
            }
            HanaOffLabel.BackColor = Color.Orange;
            mHanaModeLabel[0] = HanaOffLabel;
            mHanaModeLabel[1] = Hana1Label;
            mHanaModeLabel[2] = Hana2Label;
            mHanaModeLabel[3] = Hana3Label;
            for (int i = 0; i < 4; i++)
            {
                mHanaModeLabel[i].Click += LabelClicked;
            }
        }

        private void FormPatchChange_Load(object sender, EventArgs e)
        {
            ParsePatchCSV();
        }

        private void LabelClicked(object sender, EventArgs e)
        {
            for (int i = 0; i < 4; i++)
            {
                // Channel labels change only the channel mode (-1 leaves the walkway mode as it
                // is). Walkway labels do the reverse.
                if (sender.Equals(mChModeLabel[i]))
                {
                    ChangeScene(i, -1);
                    return;
                }
            }
            for (int i = 0; i < 4; i++)
            {
                if (sender.Equals(mHanaModeLabel[i]))
                {
                    ChangeScene(-1, i);
                    return;
                }
            }
        }
        private void FormPatchChange_KeyPress(object sender, KeyPressEventArgs e)
        {
            int chMode = -1;
            int hanaMode = -1;
            // Keys '0' to '3' select a channel mode. '4' selects walkway mode 0 and '6' selects
            // walkway mode 2. Every other unlisted key is ignored.
            if (e.KeyChar >= '0' && e.KeyChar <= '3')
            {
                chMode = e.KeyChar - '0';
            }
            else
            if (e.KeyChar == '4' || e.KeyChar == '6')
            {
                hanaMode = e.KeyChar - '4';
            }
            else
            if (e.KeyChar == '+')
            {
                ParsePatchCSV();
                return;
            }
            else
            if (e.KeyChar == 'z')
            {
                byte curVal = (byte)PrmDataBass.GetCurVal(0x1000);
                // Steps down by 2 but never below its current value when that is 0 or 1. For
                // example, 5 becomes 3 and 1 stays 1.
                if (curVal > 1)
                    curVal -= 2;
                MIDIOut.SendSysEx(0x1000, curVal);
                PrmDataBass.SetCurVal(0x1000, curVal);
                return;
            }
            else
            if (e.KeyChar == 'x')
            {
                byte curVal = (byte)PrmDataBass.GetCurVal(0x1000);
                // Steps up by 2 and clamps at 127. For example, 124 becomes 126, while both 125
                // and 126 become 127.
                if (curVal < 126)
                    curVal += 2;
                else
                    curVal = 127;
                MIDIOut.SendSysEx(0x1000, curVal);
                PrmDataBass.SetCurVal(0x1000, curVal);
                return;
            }
            else
            {
                return;
            }

            ChangeScene(chMode, hanaMode);
        }

        private void ChangeScene(int ch, int hana)
        {
            if (ch >= 0)
            {
                for (int i = 0; i < 4; i++)
                {
                    mChModeLabel[i].BackColor = Color.DimGray;
                }
                mChModeLabel[ch].BackColor = Color.Aqua;
                if (ch != mChMode)
                {
                    mChMode = ch;
                }
            }
            if (hana >= 0)
            {
                for (int i = 0; i < 4; i++)
                {
                    mHanaModeLabel[i].BackColor = Color.DimGray;
                }
                mHanaModeLabel[hana].BackColor = Color.Orange;
                if (hana != mHanaMode)
                {
                    mHanaMode = hana;
                }
            }
            // Lets the new highlight paint before the possibly long run of SysEx sends.
            Application.DoEvents();

            // Scenes are ordered channel mode first. For example, channel mode 2 with walkway mode
            // 1 gives index 9, the tenth patch in the file. If the file has fewer patches than
            // that, nothing is sent.
            int scenIdx = mChMode * 4 + mHanaMode;
            if (scenIdx < patchList.Count)
            {
                List<byte> sysex = new List<byte>();
                int adrsLot = -1;
                sysex.Clear();
                // Entries whose addresses run on without a gap are merged into one SysEx starting
                // at the first address. For example, 0x1000 (size 2) followed by 0x1002 (size 1)
                // sends 3 bytes at 0x1000, and a following 0x1010 starts a new message.
                for (int i = 0; i < patchList[scenIdx].Count; i++)
                {
                    ushort v = patchList[scenIdx][i].value;
                    int adrs = patchList[scenIdx][i].adrs;
                    if (adrsLot < 0)
                        adrsLot = adrs;
                    if (patchList[scenIdx][i].size == 2)
                    {
                        // High 7 bits, then low 7 bits. For example, 300 is sent as 2 and 44.
                        sysex.Add((byte)(v >> 7 & 0x7f));
                        sysex.Add((byte)(v & 0x7f));
                    }
                    else
                    {
                        sysex.Add((byte)(v & 0x7f));
                    }
                    if (i == patchList[scenIdx].Count - 1)
                    {
                        MIDIOut.SendSysEx(adrsLot, sysex.ToArray());
                        sysex.Clear();
                        adrsLot = -1;
                    }
                    else
                    if (adrs + patchList[scenIdx][i].size != patchList[scenIdx][i + 1].adrs)
                    {
                        // A gap in addresses closes the current run. The 1 ms pause separates
                        // consecutive messages.
                        MIDIOut.SendSysEx(adrsLot, sysex.ToArray());
                        System.Threading.Thread.Sleep(1);
                        sysex.Clear();
                        adrsLot = -1;
                    }
                    // Records the full value for every entry, whether or not it has been sent yet.
                    PrmDataBass.SetCurVal(adrs, v);
                }
            }
        }

        /// <summary>
        /// A user's close only hides the form, so the loaded patches and current modes survive until
        /// it is shown again; the application's or Windows' close goes through.
        /// </summary>
        private void FormPatchChange_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            Hide();
        }

        private void FormPatchChange_Resize(object sender, EventArgs e)
        {
            // Scales the 640x480 design layout. The font uses the smaller ratio so the text keeps
            // fitting. For example, at 1280x600 the ratios are 2 and 1.25, so the font becomes 60
            // pt.
            double wRate = this.Width / 640.0;
            double hRate = this.Height / 480.0;
            double rRate = (wRate < hRate) ? wRate : hRate;

            for (int i = 0; i < 4; i++)
            {
                mChModeLabel[i].SetBounds((int)(30 * wRate), (int)((30 + 100 * i) * hRate), (int)(200 * wRate), (int)(70 * hRate));
                Font old = mChModeLabel[i].Font;
                mChModeLabel[i].Font = new Font(mChModeLabel[i].Font.Name, (float)(48 * rRate));
                // Disposes the replaced font only after the label holds the new one.
                old.Dispose();
                mHanaModeLabel[i].SetBounds((int)(280 * wRate), (int)((30 + 100 * i) * hRate), (int)(310 * wRate), (int)(70 * hRate));
                old = mHanaModeLabel[i].Font;
                mHanaModeLabel[i].Font = new Font(mHanaModeLabel[i].Font.Name, (float)(48 * rRate));
                old.Dispose();
            }
            Invalidate();
        }


        private void ParsePatchCSV()
        {
            TextFieldParser parser;
            if (System.IO.File.Exists("patch.csv"))
            {
                parser = new TextFieldParser("patch.csv");
            }
            else
            {
                MessageBox.Show("patch.csv is not exist");
                return;
            }

            parser.TextFieldType = FieldType.Delimited;
            parser.SetDelimiters(",");

            // Clearing first means a reload fully replaces the earlier patches rather than
            // appending to them.
            patchList.Clear();
            patchName.Clear();
            int idx = -1;
            while (parser.EndOfData == false)
            {
                string[] row = parser.ReadFields();
                // A row beginning with "<<<<<" starts a new patch, and its second field is the
                // patch name. Rows that match neither pattern are skipped.
                if (Regex.IsMatch(row[0], "^<<<<<"))
                {
                    idx++;
                    patchList.Add(new List<PatchPrm>());
                    patchName.Add(row[1]);
                }
                else
                if (Regex.IsMatch(row[0], "^[0-9A-Fa-f][0-9A-Fa-f][0-9A-Fa-f][0-9A-Fa-f]"))
                {
                    int adr = Convert.ToInt32(row[0], 16);
                    byte size = byte.Parse(row[1]);
                    ushort val = ushort.Parse(row[2]);

                    patchList[idx].Add(new PatchPrm(adr, size, val));
                }
            }
            parser.Close();
        }
    }
}
