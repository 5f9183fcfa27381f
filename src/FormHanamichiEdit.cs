using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PelbeBex
{
    /// <summary>
    /// The hanamichi detail area 0x3004-0x307F, 16 addresses a row. PrmDataBass leaves this area
    /// out of its tables (for remote control), so the form keeps its own copy: each time it is
    /// shown it reads the area from the unit by RQ1, and each edit goes to the unit by DT1.
    /// FormHanaEQ shows the EQ part of it the same way.
    /// </summary>
    public partial class FormHanamichiEdit : FormEfctEditBase
    {
        private const int COL_WIDTH = 48;
        private const int ROW_HEIGHT = 26;

        /// <summary>
        /// One box per address; its Tag is the address.
        /// </summary>
        private SortedDictionary<int, NumericUpDown> mValBox = new SortedDictionary<int, NumericUpDown>();
        private bool mfRxUpdate = false;

        public FormHanamichiEdit() : this(true)
        {
        }

        protected FormHanamichiEdit(bool fDetail)
        {
            InitializeComponent();
            if (fDetail == false)
            {
                return;
            }
            for (int col = 0; col < 16; ++col)
            {
                AddLabel("+" + col.ToString("X"), col, -1);
            }
            // 0x3000-0x3003 belong to PrmDataBass (FormRouting's hanamichi controls).
            for (int row = 0; row < 8; ++row)
            {
                int adrs = MidiAdrs.HANAMICHI_TOP + row * 16;
                AddRow(adrs.ToString("X4"), adrs, (row == 0) ? MidiAdrs.HANAMICHI_DETAIL_TOP - adrs : 0, 16, row);
            }
        }

        protected void AddLabel(string text, int col, int row)
        {
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.BackColor = Color.Transparent;
            lbl.ForeColor = Color.White;
            lbl.Location = new Point(10 + (col + 1) * COL_WIDTH, 34 + row * ROW_HEIGHT);
            lbl.Text = text;
            Controls.Add(lbl);
        }

        /// <summary>
        /// Boxes for rowAdrs+first .. rowAdrs+end-1, in columns first .. end-1.
        /// </summary>
        protected void AddRow(string name, int rowAdrs, int first, int end, int row)
        {
            AddLabel(name, -1, row);
            for (int col = first; col < end; ++col)
            {
                NumericUpDown box = new NumericUpDown();
                box.Maximum = 127;
                box.Location = new Point(10 + (col + 1) * COL_WIDTH, 30 + row * ROW_HEIGHT);
                box.Size = new Size(COL_WIDTH - 4, 20);
                box.Tag = rowAdrs + col;
                box.ValueChanged += new EventHandler(ValueBox_ValueChanged);
                Controls.Add(box);
                mValBox.Add(rowAdrs + col, box);
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Received DT1 are wanted only while shown; the area is read again on every show.
            if (Visible)
            {
                Form1.gcForm1Instance.AddMIDIRxForm(this);
                int top = mValBox.Keys.First();
                MIDIOut.SendRQ1(top, mValBox.Keys.Last() - top + 1);
            }
            else
            {
                Form1.gcForm1Instance.RemoveMIDIRxForm(this);
            }
        }

        /// <summary>
        /// Called on the receiving thread inside Form1's lock: the boxes are set later on the UI
        /// thread.
        /// </summary>
        public override void RxSysEx(int adrs, byte[] dat)
        {
            if (IsHandleCreated && mValBox.ContainsKey(adrs))
            {
                BeginInvoke(new Action<int, byte[]>(ShowRxData), adrs, dat);
            }
        }

        private void ShowRxData(int adrs, byte[] dat)
        {
            mfRxUpdate = true;
            // Data bytes run from index 10 up to the checksum and F7.
            for (int i = 10; i < dat.Length - 2; ++i, ++adrs)
            {
                if (mValBox.ContainsKey(adrs))
                {
                    mValBox[adrs].Value = dat[i];
                }
            }
            mfRxUpdate = false;
        }

        private void ValueBox_ValueChanged(object sender, EventArgs e)
        {
            // Values read from the unit are not sent back.
            if (mfRxUpdate == false)
            {
                NumericUpDown box = (NumericUpDown)sender;
                MIDIOut.SendSysEx((int)box.Tag, (byte)box.Value);
            }
        }
    }
}
