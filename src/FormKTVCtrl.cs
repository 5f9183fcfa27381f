using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PelbeBex
{
    /// <summary>
    /// Plays a karaoke system that drives the unit's remote-control block 0x6000-0x6007 over the
    /// serial line: each change goes out at once as a DT1 through Form1.SerialDataOut. The
    /// caller has closed MIDI output; the unit's answers come back through Form1's serial
    /// receiver.
    /// </summary>
    public partial class FormKTVCtrl : Form
    {
        public FormKTVCtrl()
        {
            InitializeComponent();

            for (int adrs = MidiAdrs.REMOCON_BLOCK_TOP; adrs <= MidiAdrs.REMOCON_BLOCK_END; ++adrs)
            {
                PrmDataBass.PARAMETER prm = PrmDataBass.SearchPrm(adrs);
                int y = 10 + (adrs - MidiAdrs.REMOCON_BLOCK_TOP) * 26;

                Label lbl = new Label();
                lbl.AutoSize = true;
                lbl.Location = new Point(10, y + 4);
                lbl.Text = prm.name;
                Controls.Add(lbl);

                NumericUpDown box = new NumericUpDown();
                box.Location = new Point(175, y);
                box.Size = new Size(75, 20);
                box.Minimum = prm.min;
                box.Maximum = prm.max;
                box.Value = PrmDataBass.GetCurVal(adrs);
                box.Tag = prm;
                box.ValueChanged += new EventHandler(ValueBox_ValueChanged);
                Controls.Add(box);
            }
        }

        private void ValueBox_ValueChanged(object sender, EventArgs e)
        {
            PrmDataBass.PARAMETER prm = (PrmDataBass.PARAMETER)((NumericUpDown)sender).Tag;
            int val = (int)((NumericUpDown)sender).Value;

            // Built here as MIDIOut.SendSysEx builds it, but not queued there: MIDIOut's queue may
            // itself be sent to the serial port (Device menu), which would send it twice.
            List<byte> msg = new List<byte> { 0xf0, 0x41, 0x10, 0x00, 0x5a, 0x12, 0x00, 0x00, (byte)((prm.adrs >> 8) & 0x7f), (byte)(prm.adrs & 0x7f) };
            if (prm.size == 2)
            {
                msg.Add((byte)((val >> 7) & 0x7f));
            }
            msg.Add((byte)(val & 0x7f));
            int sum = 0;
            for (int i = 6; i < msg.Count; ++i)
            {
                sum += msg[i];
            }
            msg.Add((byte)((0x80 - (sum & 0x7f)) & 0x7f));
            msg.Add(0xf7);

            Form1.gcForm1Instance.SerialDataOut(msg.ToArray());
        }
    }
}
