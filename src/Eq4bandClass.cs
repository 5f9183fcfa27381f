/*
 * Builds and refreshes a four-band parametric EQ panel whose controls and curve are bound to
 * consecutive entries of PrmDataBass.mPrmList. InitPrm must run first. It lays out one column per
 * band, fills mPrmObj and mpPeqQObj, sizes the curve display, sets mfPrmSet and paints once.
 * DispReflesh then reads current values by address to enable the controls and to show or hide the
 * two outer Q boxes. The address helpers and CalcCutFilter supply the base class's curve drawing.
 * The layout assumes that, after the main switch, each band's parameters run as frequency, gain
 * and Q, with a cut selector before the first band and another before the last band.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace PelbeBex
{
    /// <summary>
    /// ４BAND PEQ TESTクラス
    /// </summary>
    public class Eq4bandClass : EqControlClass
    {
        /// <summary>
        /// Pixel offsets of the first band column inside this control.
        /// </summary>
        const int LEFT_MARGIN = 10;
        const int TOP_MARGIN = 5;

        /// <summary>
        /// Builds the controls from list entries starting at topPrmId. lowCutAdrs and hiCutAdrs are
        /// only stored here and take no part in the layout.
        /// </summary>
        public override void InitPrm(int topPrmId, int lowCutAdrs = 0, int hiCutAdrs = 0)
        {
            this.BackColor = Color.Black;

            //4BandメインスイッチのAdrsを取得
            mBands = 4;
            mTopPrmId = topPrmId;
            mTopAdrs = PrmDataBass.mPrmList[mTopPrmId].adrs;
            mLowCutAdrs = lowCutAdrs;
            mHighCutAdrs = hiCutAdrs;

            //****************************
            //配置部
            //****************************
            int id = mTopPrmId;
            int baseX = LEFT_MARGIN;
            int baseY = TOP_MARGIN;

            //バンドSW配置
            id++;

            // Each pass uses three list entries: frequency at id, gain at id + 1 and Q at id + 2.
            // The first and last bands also use one selector entry ahead of these, so the four
            // bands use 14 entries after the main switch.
            for (int i = 0; i < mBands; i++)
            {
                //label
                Label lbl = new Label();
                lbl.SetBounds(baseX, baseY, 55, 15);
                lbl.Text = "<"+Properties.Resources.StrBand+(i+1).ToString()+">";
                lbl.TextAlign = ContentAlignment.MiddleCenter;

                lbl.ForeColor = Color.White;
                this.Controls.Add(lbl);

                // Only the outermost bands get a cut selector, and id++ moves past its entry
                // before the band's frequency is read.
                if ((i == 0) || (i == (mBands - 1)))
                {
                    //LowCut or HighCut
                    HSliderClass hsSelect = new HSliderClass(baseX, baseY + 20, 55, 30, false, VSliderClass.KNOBTYPE.SELECT);
                    hsSelect.InitParam(PrmDataBass.mPrmList[id++]);
                    // All controls of band i share TabIndex i and the same BandSelect Enter
                    // handler.
                    hsSelect.TabIndex = i;
                    hsSelect.Enter += new EventHandler(BandSelect);
                    this.Controls.Add(hsSelect);
                    //パラメータ格納用配列に追加
                    mPrmObj.Add(hsSelect);
                }
                //Frequency
                MyTextBox myTextFrq = new MyTextBox(baseX + 2, baseY + 60 ,
                    50);
                myTextFrq.InitParam(PrmDataBass.mPrmList[id]);
                myTextFrq.TabIndex = i;
                myTextFrq.Enter += new EventHandler(BandSelect);
                this.Controls.Add(myTextFrq);
                //パラメータ格納用配列に追加
                mPrmObj.Add(myTextFrq);

                //Q
                MyTextBox myTextQ = new MyTextBox(baseX + 7, baseY + 80,
                    40);
                myTextQ.InitParam(PrmDataBass.mPrmList[id + 2]);
                myTextQ.TabIndex = i;
                myTextQ.Enter += new EventHandler(BandSelect);

                // mpPeqQObj is indexed by band, and DispReflesh relies on this to hide the Q boxes
                // of bands 0 and mBands - 1.
                mpPeqQObj.Add(myTextQ);

                this.Controls.Add(myTextQ);
                //パラメータ格納用配列に追加
                mPrmObj.Add(myTextQ);
                //Gain
                VSliderClass vsGain = new VSliderClass(baseX + 55, baseY,
                    48, 95, false, VSliderClass.KNOBTYPE.NORMAL);
                vsGain.InitParam(PrmDataBass.mPrmList[id + 1]);
                vsGain.TabIndex = i;
                vsGain.Enter += new EventHandler(BandSelect);
                this.Controls.Add(vsGain);
                //パラメータ格納用配列に追加
                mPrmObj.Add(vsGain);
                // Each band column is 112 px wide, and an 8 px divider follows all but the last,
                // so the columns start at x = 10, 130, 250 and 370.
                id += 3;
                baseX += 112;
                //Band分割線
                if (i < (mBands - 1))
                {
                    Label lbl2 = new Label();
                    lbl2.BorderStyle = BorderStyle.Fixed3D;
                    lbl2.SetBounds(baseX, 5, 2, 100);
                    this.Controls.Add(lbl2);
                    baseX += 8;
                }
            }

            // Three frequency captions sit at x = 95, 255 and 415, 227 px below the top margin,
            // under the curve display that InitPictureBox places at y = 110.
            for (int i = 0; i < 3; i++)
            {
                Label textFreq = new Label();
                textFreq.SetBounds(95 + 160 * i, baseY + 227, 40, 12);

                switch (i)
                {
                    case 0:
                        textFreq.Text = "100Hz";
                        break;
                    case 1:
                        textFreq.Text ="1kHz";
                        break;
                    default:
                        textFreq.Text = "10kHz";
                        break;
                }
                textFreq.TextAlign = ContentAlignment.MiddleCenter;
                textFreq.ForeColor = Color.White;
                this.Controls.Add(textFreq);
            }
            // The display scaling is set before mfPrmSet is raised and the curve is painted for
            // the first time.
            InitPictureBox();

            mfPrmSet = true;

            pictureBox1_Paint(pictureBox1, null);
        }

        /// <summary>
        /// Re-reads values by address. The main switch at mTopAdrs enables or disables every bound
        /// control, and each cut selector decides whether its band's Q box is shown.
        /// </summary>
        public override void DispReflesh()
        {
            if (this.DesignMode == true)
                return;
            //パラメータ値に従ってスイッチのOn/Offを反映する
            //オン・オフスイッチの現在状態(表示用)
            bool fSw = ((PrmDataBass.GetCurVal(mTopAdrs) == 0) ? false : true);

            //パラメータ個別にスイッチ状態をリフレッシュ
            foreach (UserControlBase ctrl in mPrmObj)
            {
                ctrl.Enabled = fSw;
            }

            // The first cut selector is the address right after the main switch, and a nonzero
            // value there shows band 0's Q box.
            int cutSelAdrs = mTopAdrs + 1;

            fSw = ((PrmDataBass.GetCurVal(cutSelAdrs) == 0) ? false : true);
            mpPeqQObj[0].Visible = fSw;
            // Skips the first selector and three bands of three values: mTopAdrs + 1 + 1 + 9 =
            // mTopAdrs + 11, which is the entry just before the last band's frequency at mTopAdrs
            // + 12.
            cutSelAdrs += 1 + (mBands - 1) * 3;
            fSw = ((PrmDataBass.GetCurVal(cutSelAdrs) == 0) ? false : true);
            mpPeqQObj[mBands - 1].Visible = fSw;

            pictureBox1_Paint(pictureBox1, null);
        }

        protected override void InitPictureBox()
        {
            //ピクチャボックス配置 4band:490*120
            this.EqDisplayPanel.SetBounds(0, 110, 490, 120);
            pictureBox1.Width = 490;
            pictureBox1.Height = 120;
            mDispXMagni = 2.00;
            // (int)(2.00 * 2.00) = 4.
            mDispVsFreq = (int)(2.00 * mDispXMagni);
            mGainOffset = 24;
            mDispYMagni = 2;
            // The vertical centre line is at 6 * 2 * 5 = 60 px, half of the 120 px display height.
            mCenterY = 6 * mDispYMagni * 5;
        }

        protected override bool IsGEQ()
        {
            return false;
        }

        /// <summary>
        /// Returns the first cut selector's address whatever isGEQ is.
        /// </summary>
        protected override int GetTopAdrs(bool isGEQ = true)
        {
            return mTopAdrs + 1;
        }

        /// <summary>
        /// Frequencies start at mTopAdrs + 2 and step by three addresses per band. The last band
        /// adds one more to skip its cut selector, so band 3 gives mTopAdrs + 2 + 9 + 1 = mTopAdrs
        /// + 12.
        /// </summary>
        protected override int GetFreqAdrs(int band)
        {
            int adrs = mTopAdrs + 2 + band * 3;

            if (band == mBands - 1)
                adrs += 1;
            return adrs;
        }

        /// <summary>
        /// Uses the same layout as GetFreqAdrs, one address higher: band 0 is mTopAdrs + 3 and band
        /// 3 is mTopAdrs + 13. isGEQ is not used.
        /// </summary>
        protected override int GetGainAdrs(int band, bool isGEQ)
        {
            int adrs = mTopAdrs + 2 + band * 3 + 1;

            if (band == mBands - 1)
                adrs += 1;
            return adrs;
        }

        /// <summary>
        /// Adds a cut response to mCalcY over 250 samples from the mcButter12Curve table. A
        /// high-pass walks the table backwards from its start index and a low-pass walks it
        /// forwards.
        /// </summary>
        protected override void CalcCutFilter(int freq, bool fHighCut = false)
        {
            // A high-pass at 0, or a low-pass at or above ECHO_DELAY_LPF's maximum, adds nothing
            // to the curve.
            if(((freq <= 0) && (fHighCut == false)) || //HPF
                ((fHighCut == true) && (freq >= PrmDataBass.SearchPrm(MidiAdrs.ECHO_DELAY_LPF).max)))
                return;
            int calcCnt = 80;//20Hz
            int calcStep = -1;//1.0/8オクターブ毎

            if (fHighCut == false)
            {//HPF
                // Each step of freq moves the start index by 8. For freq 1 the index starts at 80
                // and counts down, so table entries are added for samples 0 to 80 and nothing is
                // added once the index turns negative.
                calcCnt = calcCnt + (freq - 1) * 8;
            }
            else
            {//LPF
                calcStep = 1;
                // The low-pass index starts negative and counts up. For freq 0 it starts at 80 -
                // 17 * 8 = -56, so samples 0 to 55 are untouched and sample 56 reads table index
                // 0.
                calcCnt = calcCnt - (freq + 17) * 8;
            }

            int idxBw12 = 161; //Butterworth: 20Hertz 12db/oct 
            int idxBw12End = idxBw12 - 1;
            double IdxBwRate = 0.5;

            int SampleCount = 250; //Frequency Response Calculate[Count]
            for (int Cnt = 0; Cnt < SampleCount; Cnt++)
            {
                // A negative index adds nothing, so the curve stays flat on the pass side of the
                // cut.
                if (calcCnt >= 0)
                {
                    if (calcCnt < idxBw12)
                    {
                        mCalcY[Cnt] += EqControlClass.mcButter12Curve[calcCnt] * 2.00;
                    }
                    else
                    {
                        // Past the table's 161 entries, the response is extended linearly from the
                        // last entry by 0.5 per index. For example, index 171 gives table[160] +
                        // 5, which is then doubled like the table values.
                        mCalcY[Cnt] += (EqControlClass.mcButter12Curve[idxBw12End] + (IdxBwRate * (calcCnt - idxBw12)))* 2.00;
                    }
                }
                calcCnt += calcStep;
            }
        }

        protected override Image GetBackImage(int sw)
        {
            // A switch value of 0 picks the off background.
            if (sw == 0)
                return Properties.Resources.EQ4band_back_off;
            return Properties.Resources.EQ4band_back;
        }
    }
}
