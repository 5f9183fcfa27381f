/*
 * Builds and refreshes a seven-band parametric EQ panel with slider controls bound to consecutive
 * entries of PrmDataBass.mPrmList, starting with the main switch itself. InitPrm lays out the
 * switch, one slider column per band and fixed gain and frequency captions. It records the sliders
 * in mPrmObj and in per-role lists, then sizes the curve display, sets mfPrmSet and paints once.
 * DispReflesh re-reads the switch and the two cut selectors by address to enable the controls and
 * to show or hide the outer Q sliders.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace PelbeBex
{
    /// <summary>
    /// ７BAND PEQ TESTクラス
    /// </summary>
    public class Eq7bandClass : EqControlClass
    {
        const int LEFT_MARGIN = 10;
        const int TOP_MARGIN = 10;
        /// <summary>
        /// The main switch slider, kept so that DispReflesh can leave it enabled while the switch
        /// turns everything else off.
        /// </summary>
        HSliderClass mSw;

        public override void InitPrm(int topPrmId, int lowCutAdrs = 0, int hiCutAdrs = 0)
        {
            //7BandメインスイッチのAdrsを取得
            mBands = 7;
            mTopPrmId = topPrmId;
            mTopAdrs = PrmDataBass.mPrmList[mTopPrmId].adrs;

            int id = mTopPrmId;
            int baseX = LEFT_MARGIN;
            int baseY = TOP_MARGIN;

            Label lbl = new Label();
            lbl.Text = Properties.Resources.StrSW;
            lbl.TextAlign = ContentAlignment.MiddleLeft;
            lbl.SetBounds(3, 3, 30, 30);
            lbl.ForeColor = Color.White;
            this.Controls.Add(lbl);

            // Unlike in the four-band panel, the top entry gets its own control here, so id moves
            // past it at this point.
            mSw = new HSliderClass(35, 3, 28, 30, false, VSliderClass.KNOBTYPE.SELECT);
            mSw.InitParam(PrmDataBass.mPrmList[id++]);
            this.Controls.Add(mSw);
            //パラメータ格納用配列に追加
            mPrmObj.Add(mSw);

            // The band columns sit below the curve display, which spans y = 50 to 266.
            baseY = TOP_MARGIN + 290;
            for (int i = 0; i < mBands; i++)
            {
                if ((i == 0) || (i == (mBands - 1)))
                {
                    //LowCut or HighCut
                    int baseSelX = ((i == 0) ? baseX : baseX - 7);
                    HSliderClass hsSelect = new HSliderClass(baseSelX, baseY, 55, 30, false, VSliderClass.KNOBTYPE.SELECT);
                    hsSelect.InitParam(PrmDataBass.mPrmList[id++]);
                    this.Controls.Add(hsSelect);
                    //パラメータ格納用配列に追加
                    mPrmObj.Add(hsSelect);
                }
                //Frequency
                HSliderClass hsFrq = new HSliderClass(baseX, baseY + 40,
                    48, 35, false, VSliderClass.KNOBTYPE.NORMAL);
                hsFrq.InitParam(PrmDataBass.mPrmList[id]);
                this.Controls.Add(hsFrq);
                //パラメータ格納用配列に追加
                mPrmObj.Add(hsFrq);
                // mpPeqFreqObj, mpPeqQObj and mpPeqGainObj are indexed by band, in column order.
                mpPeqFreqObj.Add(hsFrq);
                //Q
                HSliderClass hsQ = new HSliderClass(baseX, baseY + 85,
                    48, 35, false, VSliderClass.KNOBTYPE.NORMAL);
                hsQ.InitParam(PrmDataBass.mPrmList[id + 2]);
                this.Controls.Add(hsQ);
                //パラメータ格納用配列に追加
                mPrmObj.Add(hsQ);
                mpPeqQObj.Add(hsQ);
                //Gain
                VSliderClass vsGain = new VSliderClass(baseX, baseY + 130,
                    48, 100, false, VSliderClass.KNOBTYPE.NORMAL);
                vsGain.InitParam(PrmDataBass.mPrmList[id + 1]);
                this.Controls.Add(vsGain);
                //パラメータ格納用配列に追加
                mPrmObj.Add(vsGain);
                mpPeqGainObj.Add(vsGain);

                // Each band uses three entries in the order frequency, gain, Q, so the seven bands
                // use 23 entries after the main switch. Columns are 60 px apart.
                id += 3;
                baseX += 60;
            }

            // Seven gain captions run 36 px apart from +3dB down to -3dB. The 0dB caption at i = 3
            // lands at 50 + 108, level with mCenterY inside a display placed at y = 50, and the -6
            // centres each 12 px label on its line.
            for (int i = 0; i < 7; i++)
            {
                Label textGain = new Label();
                textGain.SetBounds(10, 50 + 36 * i - 6, 35, 12);
                // Positive values need an explicit plus sign, while i from 3 onwards already
                // yields 0dB and negative signs.
                if(i < 3)
                { textGain.Text = "+" + (3 - i).ToString() + "dB"; }
                else
                { textGain.Text = (3 - i).ToString() +  "dB"; }
                
                textGain.TextAlign = ContentAlignment.MiddleRight;
                textGain.ForeColor = Color.White;
                this.Controls.Add(textGain);
            }

            for (int i = 0; i < 3; i++)
            {
                Label textFreq = new Label();
                // Frequency captions sit at x = 115, 235 and 355, just below the display's bottom
                // edge at 266.
                textFreq.SetBounds(115 + 120 * i, 270, 40, 12);

                switch (i)
                {
                    case 0:
                        textFreq.Text = "100Hz";
                        break;
                    case 1:
                        textFreq.Text = "1kHz";
                        break;
                    default:
                        textFreq.Text = "10kHz";
                        break;
                }
                textFreq.TextAlign = ContentAlignment.MiddleCenter;
                textFreq.ForeColor = Color.White;
                this.Controls.Add(textFreq);
            }
            InitPictureBox();

            mfPrmSet = true;

            pictureBox1_Paint(pictureBox1, null);
        }

        public override void DispReflesh()
        {
            if (this.DesignMode == true)
                return;
            bool fSw = ((PrmDataBass.GetCurVal(mTopAdrs) == 0) ? false : true);
            // The main switch stays enabled whatever its value, so the panel can always be
            // switched back on.
            foreach (UserControlBase ctrl in mPrmObj)
            {
                if (ctrl.Equals(mSw) == true)
                {
                    ctrl.Enabled = true;
                    continue;
                }
                ctrl.Enabled = fSw;
                
            }

            int cutSelAdrs = mTopAdrs + 1;

            fSw = ((PrmDataBass.GetCurVal(cutSelAdrs) == 0) ? false : true);
            mpPeqQObj[0].Visible = fSw;

            // Skips the first selector and six bands of three values, reaching mTopAdrs + 20,
            // which is the entry before the last band's frequency.
            cutSelAdrs += 1 + (mBands - 1) * 3;
            fSw = ((PrmDataBass.GetCurVal(cutSelAdrs) == 0) ? false : true);
            mpPeqQObj[mBands - 1].Visible = fSw;

            pictureBox1_Paint(pictureBox1, null);
        }

        protected override void InitPictureBox()
        {
            this.EqDisplayPanel.SetBounds(50, 50, 360, 216);
            pictureBox1.SetBounds(0, 0, 360, 216);
            mDispXMagni = 1.5;
            // (int)(2.00 * 1.5) = 3.
            mDispVsFreq = (int)(2.00 * mDispXMagni);
            mGainOffset = 30;
            // 0.1 dB steps, drawn 36 px per dB as the gain labels are
            mGainStep = 0.1;
            mDispYMagni = 18;
            // Half of the 216 px display height.
            mCenterY = 108;
        }

        protected override bool IsGEQ()
        {
            return false;
        }

        protected override int GetTopAdrs(bool isGEQ = true)
        {
            // The first cut selector, right after the main switch, whatever isGEQ is.
            return mTopAdrs + 1;
        }

        protected override Image GetBackImage(int sw)
        {
            // A switch value of 0 picks the off background.
            if (sw == 0)
                return Properties.Resources.EQ7band_back_off;
            return Properties.Resources.EQ7band_back;
        }
    }
}
