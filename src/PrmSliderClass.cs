/*
 * Binds one trackbar to a single stored parameter and shows the parameter's name and a value
 * label, taken from a text table when the table covers the value. InitParam must run first to set
 * the address, size, table and range. After that, a user Scroll stores the value and sends it,
 * while UpdateValue and SetVal pull stored values into the bar. ValueChanged keeps the label in
 * step with every change, whatever made it.
 */
using System;
using System.Windows.Forms;

namespace PelbeBex
{
    public partial class PrmSliderClass : UserControlBase
    {
        int mPrmAdrs ;
        byte mPrmSize;
        string[] mValTbl;

        public PrmSliderClass()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ’l‚Ì‰Šú‰» +‘‚sØ’†‚Ì‰æ–Ê‚ÉƒLƒƒƒ‰ƒNƒ^‚ð‚¢‚ê‚é
        /// </summary>
        /// <param name="prm">prmStr.csのdefineされたPARAMETER</param>
        public override void InitParam( PrmDataBass.PARAMETER prm )
        {
            mfPrmSet = true;
            label1.Text = prm.name;
            this.mPrmAdrs = prm.adrs;
            this.mPrmSize = prm.size;

            // The table is loaded before the range and value are set, because those assignments
            // can raise ValueChanged, which reads this table.
            this.mValTbl = PrmDataBass.GetValueTextTable( prm.prmTblName );

            // The range is set before Value because TrackBar throws on a value outside its range.
            this.trackBar1.Minimum = (int)prm.min;
            this.trackBar1.Maximum = (int)prm.max;
            this.trackBar1.Value = PrmDataBass.GetCurVal(this.mPrmAdrs);
            if( trackBar1.Value < mValTbl.Length )
            {
                label2.Text = mValTbl[trackBar1.Value];
            }
            else
            {
                label2.Text = trackBar1.Value.ToString();
            }

            // Tick and page step grow with the range: 0..2000 gives 50, 0..127 gives 16 and 0..60
            // gives 8, while a range with max under 10 pages by 1.
            if( prm.max > prm.min + 1000 )
            {
                this.trackBar1.TickFrequency = 50;
                this.trackBar1.LargeChange = 50;
            }
            else if( prm.max > prm.min + 100 )
            {
                this.trackBar1.TickFrequency = 16;
                this.trackBar1.LargeChange = 16;
            }
            else if( prm.max > prm.min + 50 )
            {
                this.trackBar1.TickFrequency = 8;
                this.trackBar1.LargeChange = 8;
            }
            else if( prm.max < 10 )
            {
                this.trackBar1.LargeChange = 1;
            }
        }

        public override void UpdateValue(bool fMidiOut = true)
        {
            int n;
            n = PrmDataBass.GetCurVal(mPrmAdrs);
            // A stored value outside the bar's range is reported, clamped and written back before
            // it is shown, so assigning Value does not throw.
            if (n < this.trackBar1.Minimum)
            {
                System.Windows.Forms.MessageBox.Show("値が小さすぎます。(adrs " + this.mPrmAdrs.ToString("X8") + ")");
                n = this.trackBar1.Minimum;
                PrmDataBass.SetCurVal(mPrmAdrs, n);
            }
            else if( n > trackBar1.Maximum )
            {
                System.Windows.Forms.MessageBox.Show("値が大きすぎます。(adrs " + this.mPrmAdrs.ToString("X8") + ")");
                n = trackBar1.Maximum;
                PrmDataBass.SetCurVal(this.mPrmAdrs, n);
            }
            trackBar1.Value = n;
            if (fMidiOut)
            {
                PutMIDI(trackBar1.Value, mPrmAdrs, mPrmSize);
            }
        }

        public void SetVal(int theVal)
        {
            PrmDataBass.SetCurVal(mPrmAdrs, theVal);
            // The bar shows the value read back from the store rather than theVal itself, and no
            // MIDI is sent.
            trackBar1.Value = PrmDataBass.GetCurVal(mPrmAdrs);
        }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            // Scroll is raised only by user movement, so only user changes are stored and sent;
            // the label is updated in ValueChanged.
            PrmDataBass.SetCurVal( mPrmAdrs , trackBar1.Value );
            PutMIDI(trackBar1.Value, mPrmAdrs, mPrmSize);  
        }

        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
            if( trackBar1.Value < mValTbl.Length )
            {
                label2.Text = mValTbl[trackBar1.Value];
            }
            else
            {
                label2.Text = trackBar1.Value.ToString();
            }
        }
    }
}
