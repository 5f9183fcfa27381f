using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace PelbeBex
{
    /// <summary>
    /// 15BAND PEQ/GEQ クラス (Eq4bandClass, Eq7bandClass の基底)
    /// Block layout from the switch address S: S+0 switch, S+1 GEQ/PEQ mode, PEQ bands from S+2
    /// (type, freq, gain, Q for the end bands, freq, gain, Q for the others), GEQ gains from
    /// S+0x40. The curve is drawn from PrmDataBass whenever DispReflesh runs.
    /// </summary>
    public class EqControlClass : UserControlBase
    {
        const int LEFT_MARGIN = 10;
        const int BAND_TOP = 220;

        protected int mBands = 15;
        protected int mTopPrmId;
        protected int mTopAdrs;
        protected int mLowCutAdrs;
        protected int mHighCutAdrs;

        protected List<UserControlBase> mPrmObj = new List<UserControlBase>();
        protected List<UserControlBase> mpPeqQObj = new List<UserControlBase>();
        protected List<UserControlBase> mpPeqFreqObj = new List<UserControlBase>();
        protected List<UserControlBase> mpPeqGainObj = new List<UserControlBase>();
        /// <summary>
        /// PEQ 表示時だけ見せるもの (ラベル含む) と GEQ 表示時だけ見せるもの
        /// </summary>
        List<Control> mPeqCtrl = new List<Control>();
        List<UserControlBase> mGeqObj = new List<UserControlBase>();
        HSliderClass mSw;
        bool mfHasGEQ;
        int mSelBand = -1;
        int[] mMarkX = new int[0];

        protected Panel EqDisplayPanel;
        protected PictureBox pictureBox1;
        /// <summary>
        /// Pixels per curve sample. A curve sample s is f = 20*1000^(s/240) Hz.
        /// </summary>
        protected double mDispXMagni;
        /// <summary>
        /// Pixels per fob step. A fob value is f = 20*1000^(fob/120) Hz, two samples per fob.
        /// </summary>
        protected int mDispVsFreq;
        /// <summary>
        /// Raw gain value that means 0 dB.
        /// </summary>
        protected int mGainOffset;
        /// <summary>
        /// dB per raw gain step.
        /// </summary>
        protected double mGainStep = 0.5;
        /// <summary>
        /// Pixels per 0.5 dB.
        /// </summary>
        protected int mDispYMagni;
        protected int mCenterY;
        /// <summary>
        /// Curve in 0.5 dB steps, positive downward: 240 samples for 20 Hz..20 kHz and 10 more.
        /// </summary>
        protected double[] mCalcY = new double[240 + 10];

        //------------------------------------------------------------------
        // 特性計算用テーブル (クラス初期化時に式から作る)
        //------------------------------------------------------------------
        /// <summary>
        /// Q by raw Q value (QTbl): 0.5 at 0, doubling every 4 steps, 16 at 20.
        /// </summary>
        public static double[] realQ = new double[21];
        /// <summary>
        /// Shelving curve as a share of the gain, 0 to 1 over 136 samples (1/24 octave each). The
        /// corner, at half the gain, is index 88.
        /// </summary>
        public static double[] mcShelEQCurve = new double[136];
        /// <summary>
        /// GEQ band centres in fob units: 25 Hz to 16 kHz in 2/3-octave steps.
        /// </summary>
        public static int[] mGeq2PeqTbl = new int[15];
        /// <summary>
        /// GEQ band shape as a share of the gain. Row r is a gain of r+1 dB; column c is c samples
        /// (1/24 octave each) from the centre.
        /// </summary>
        public static double[][] mcGEQCurve = new double[12][];
        /// <summary>
        /// Attenuation in dB of a 12 dB/oct Butterworth filter; index 80 is the cut-off and 24
        /// indexes make an octave, growing away from the pass band.
        /// </summary>
        public static double[] mcButter12Curve = new double[161];

        static EqControlClass()
        {
            for (int i = 0; i < realQ.Length; i++)
                realQ[i] = 0.5 * Math.Pow(2, i / 4.0);
            for (int i = 0; i < mcShelEQCurve.Length; i++)
            {
                double x4 = Math.Pow(2, (i - 88) / 6.0);
                mcShelEQCurve[i] = x4 / (1 + x4);
            }
            for (int i = 0; i < mGeq2PeqTbl.Length; i++)
                mGeq2PeqTbl[i] = (int)Math.Round(40 * Math.Log10(25 * Math.Pow(10, i / 5.0) / 20));
            // 2/3オクターブ幅の Q
            double geqQ = Math.Pow(2, 1 / 3.0) / (Math.Pow(2, 2 / 3.0) - 1);
            for (int r = 0; r < mcGEQCurve.Length; r++)
            {
                mcGEQCurve[r] = new double[108];
                for (int c = 0; c < 108; c++)
                    mcGEQCurve[r][c] = calcPkg(Math.Pow(2, c / 24.0), 1, geqQ, r + 1) / (r + 1);
            }
            for (int i = 0; i < mcButter12Curve.Length; i++)
                mcButter12Curve[i] = 10 * Math.Log10(1 + Math.Pow(2, (i - 80) / 6.0));
        }

        /// <summary>
        /// Response in dB at f of a peaking filter at f0 with the given Q and gain.
        /// </summary>
        public static double calcPkg(double f, double f0, double Q, double gainDb)
        {
            double w = f / f0;
            double a = Math.Pow(10, gainDb / 40);
            double d = (1 - w * w) * (1 - w * w);
            return 10 * Math.Log10((d + Math.Pow(w * a / Q, 2)) / (d + Math.Pow(w / (a * Q), 2)));
        }

        public EqControlClass()
        {
            EqDisplayPanel = new Panel();
            pictureBox1 = new PictureBox();
            EqDisplayPanel.Controls.Add(pictureBox1);
            this.Controls.Add(EqDisplayPanel);
            pictureBox1.MouseDown += new MouseEventHandler(pictureBox1_MouseDown);
        }

        /// <summary>
        /// 15-band PEQ/GEQ panel. The PEQ area ends at S+0x40, or for the subwoofer block at
        /// SW_COMP, and the band count follows from the parameters listed there. Cut addresses of
        /// 0 mean none; their sliders belong to the form, here they only shape the curve.
        /// </summary>
        public virtual void InitPrm(int topPrmId, int lowCutAdrs = 0, int hiCutAdrs = 0)
        {
            mTopPrmId = topPrmId;
            mTopAdrs = PrmDataBass.mPrmList[mTopPrmId].adrs;
            mLowCutAdrs = lowCutAdrs;
            mHighCutAdrs = hiCutAdrs;

            int endAdrs = (mTopAdrs == MidiAdrs.SW_EQ_SWITCH) ? MidiAdrs.SW_COMP : mTopAdrs + 0x40;
            mfHasGEQ = (endAdrs == mTopAdrs + 0x40);
            int n = 0;
            for (int id = PrmDataBass.SearchPrmIdx(GetTopAdrs(false)); id < PrmDataBass.mPrmList.Count && PrmDataBass.mPrmList[id].adrs < endAdrs; id++)
                n++;
            mBands = (n - 2) / 3;

            AddLabel(Properties.Resources.StrSW, 3, 3, 30, 30, ContentAlignment.MiddleLeft);
            mSw = new HSliderClass(35, 3, 28, 30, false, VSliderClass.KNOBTYPE.SELECT);
            AddPrm(mSw, mTopAdrs, -1);
            if (mfHasGEQ)
            {
                AddLabel("PEQ/GEQ", 80, 3, 80, 30, ContentAlignment.MiddleRight);
                AddPrm(new HSliderClass(165, 3, 28, 30, false, VSliderClass.KNOBTYPE.SELECT), mTopAdrs + 1, -1);
            }

            InitPictureBox();
            // 目盛り (+12dB/0dB/-12dB, 100Hz/1kHz/10kHz)
            int px = EqDisplayPanel.Left;
            int py = EqDisplayPanel.Top;
            for (int i = 0; i < 3; i++)
            {
                AddLabel(((i == 0) ? "+" : "") + (12 - 12 * i).ToString() + "dB", 0, py + mCenterY - (24 - 24 * i) * mDispYMagni - 7, px - 2, 14, ContentAlignment.MiddleRight);
                AddLabel(new string[] { "100Hz", "1kHz", "10kHz" }[i], px + (int)((56 + 80 * i) * mDispXMagni) - 20, py + EqDisplayPanel.Height + 2, 40, 14, ContentAlignment.MiddleCenter);
            }

            for (int i = 0; i < mBands; i++)
            {
                int x = LEFT_MARGIN + 60 * i;
                mPeqCtrl.Add(AddLabel("<" + Properties.Resources.StrBand + (i + 1).ToString() + ">", x - 5, BAND_TOP, 60, 14, ContentAlignment.MiddleCenter));
                if ((i == 0) || (i == (mBands - 1)))
                {
                    //Shelving or Peaking
                    HSliderClass hsType = new HSliderClass(x, BAND_TOP + 14, 55, 30, false, VSliderClass.KNOBTYPE.SELECT);
                    mPeqCtrl.Add(AddPrm(hsType, GetFreqAdrs(i) - 1, i));
                }
                HSliderClass hsFrq = new HSliderClass(x, BAND_TOP + 46, 48, 35, false, VSliderClass.KNOBTYPE.NORMAL);
                mPeqCtrl.Add(AddPrm(hsFrq, GetFreqAdrs(i), i));
                HSliderClass hsQ = new HSliderClass(x, BAND_TOP + 83, 48, 35, false, VSliderClass.KNOBTYPE.NORMAL);
                mPeqCtrl.Add(AddPrm(hsQ, GetFreqAdrs(i) + 2, i));
                mpPeqQObj.Add(hsQ);
                VSliderClass vsGain = new VSliderClass(x, BAND_TOP + 120, 48, 84, false, VSliderClass.KNOBTYPE.NORMAL);
                mPeqCtrl.Add(AddPrm(vsGain, GetGainAdrs(i, false), i));
            }
            if (mfHasGEQ)
            {
                for (int i = 0; i < mGeq2PeqTbl.Length; i++)
                {
                    // GEQのスライダーは曲線上の中心周波数の真下に置く
                    VSliderClass vsGeq = new VSliderClass(px + mGeq2PeqTbl[i] * mDispVsFreq - 24, BAND_TOP + 14, 48, 190, false, VSliderClass.KNOBTYPE.NORMAL);
                    mGeqObj.Add(AddPrm(vsGeq, GetGainAdrs(i, true), i));
                }
            }

            mfPrmSet = true;

            UpdateValue(false);
        }

        Label AddLabel(string text, int x, int y, int w, int h, ContentAlignment align)
        {
            Label lbl = new Label();
            lbl.SetBounds(x, y, w, h);
            lbl.Text = text;
            lbl.TextAlign = align;
            lbl.ForeColor = Color.White;
            lbl.BackColor = Color.Transparent;
            this.Controls.Add(lbl);
            return lbl;
        }

        /// <summary>
        /// Binds a child to a parameter. A band's children share TabIndex = band and select it on
        /// Enter.
        /// </summary>
        VSliderClass AddPrm(VSliderClass ctrl, int adrs, int band)
        {
            ctrl.InitParam(PrmDataBass.SearchPrm(adrs));
            if (band >= 0)
            {
                ctrl.TabIndex = band;
                ctrl.Enter += new EventHandler(BandSelect);
            }
            this.Controls.Add(ctrl);
            //パラメータ格納用配列に追加
            mPrmObj.Add(ctrl);
            return ctrl;
        }

        /// <summary>
        /// Rebinds every child to the same place in another channel's block, e.g. 0x6300 to 0x6400.
        /// </summary>
        public void Reset15bandParam(int topPrmId, int lowCutAdrs, int hiCutAdrs)
        {
            int ofst = PrmDataBass.mPrmList[topPrmId].adrs - mTopAdrs;
            mTopPrmId = topPrmId;
            mTopAdrs += ofst;
            mLowCutAdrs = lowCutAdrs;
            mHighCutAdrs = hiCutAdrs;
            foreach (UserControlBase ctrl in mPrmObj)
            {
                ctrl.InitParam(PrmDataBass.SearchPrm(ctrl.GetMyAddress() + ofst));
            }
        }

        public override void UpdateValue(bool fMidiOut = true)
        {
            foreach (UserControlBase ctrl in mPrmObj)
            {
                if (ctrl.IsReady())
                    ctrl.UpdateValue(fMidiOut);
            }
            DispReflesh();
        }

        public override void SetLink(int ofset)
        {
            base.SetLink(ofset);
            foreach (UserControlBase ctrl in mPrmObj)
            {
                ctrl.SetLink(ofset);
            }
        }

        public virtual void DispReflesh()
        {
            if (mfPrmSet == false)
                return;
            // With the switch off every control but the switch is disabled.
            bool fSw = ((PrmDataBass.GetCurVal(mTopAdrs) == 0) ? false : true);
            foreach (UserControlBase ctrl in mPrmObj)
            {
                ctrl.Enabled = fSw || ctrl.Equals(mSw);
            }

            bool fGeq = IsGEQ();
            foreach (Control c in mPeqCtrl)
            {
                c.Visible = !fGeq;
            }
            foreach (UserControlBase ctrl in mGeqObj)
            {
                ctrl.Visible = fGeq;
            }
            // An end band's Q is shown only when its type is peaking (nonzero).
            if (fGeq == false)
            {
                mpPeqQObj[0].Visible = (PrmDataBass.GetCurVal(GetFreqAdrs(0) - 1) != 0);
                mpPeqQObj[mBands - 1].Visible = (PrmDataBass.GetCurVal(GetFreqAdrs(mBands - 1) - 1) != 0);
            }

            pictureBox1_Paint(pictureBox1, null);
        }

        protected virtual void InitPictureBox()
        {
            //ピクチャボックス配置 15band:875*160
            this.EqDisplayPanel.SetBounds(50, 36, 875, 160);
            pictureBox1.SetBounds(0, 0, 875, 160);
            mDispXMagni = 3.5;
            mDispVsFreq = (int)(2.00 * mDispXMagni);
            mGainOffset = 24;
            mDispYMagni = 2;
            // 0 dB sits at half the height.
            mCenterY = 80;
        }

        protected virtual bool IsGEQ()
        {
            return mfHasGEQ && (PrmDataBass.GetCurVal(mTopAdrs + 1) != 0);
        }

        /// <summary>
        /// First address of the GEQ gains, or of the PEQ bands (band 0's type).
        /// </summary>
        protected virtual int GetTopAdrs(bool isGEQ = true)
        {
            return isGEQ ? mTopAdrs + 0x40 : mTopAdrs + 2;
        }

        /// <summary>
        /// Three addresses a band after the first band's type; the last band has its own type in
        /// front of its frequency.
        /// </summary>
        protected virtual int GetFreqAdrs(int band)
        {
            int adrs = GetTopAdrs(false) + 1 + band * 3;

            if (band == mBands - 1)
                adrs += 1;
            return adrs;
        }

        protected virtual int GetGainAdrs(int band, bool isGEQ)
        {
            if (isGEQ)
                return GetTopAdrs(true) + band;
            return GetFreqAdrs(band) + 1;
        }

        /// <summary>
        /// Adds a high-pass (or, with fHighCut, a low-pass) to mCalcY. freq is the raw value of the
        /// cut parameter; its cut-off in Hz comes from the parameter's value table, and a value
        /// without a frequency there (flat) adds nothing.
        /// </summary>
        protected virtual void CalcCutFilter(int freq, bool fHighCut = false)
        {
            PrmDataBass.PARAMETER prm = PrmDataBass.SearchPrm(fHighCut ? mHighCutAdrs : mLowCutAdrs);
            if (PrmDataBass.IsValueTableExist(prm.prmTblName) == false)
                return;
            double[] tbl = PrmDataBass.GetRealValueTable(prm.prmTblName);
            // Flat: no frequency (low cut), or the last value (high cut).
            if ((freq >= tbl.Length) || (tbl[freq] <= 0) || (fHighCut && (freq >= prm.max)))
                return;
            // Sample of the cut-off; the table index runs away from it into the stop band.
            double cutX = 80 * Math.Log10(tbl[freq] / 20);
            for (int Cnt = 0; Cnt < mCalcY.Length; Cnt++)
            {
                int idx = 80 + (int)Math.Round(fHighCut ? Cnt - cutX : cutX - Cnt);
                if (idx < 0)
                    continue;
                // Past the table the slope goes on at 12 dB/oct, 0.5 dB a sample.
                if (idx < mcButter12Curve.Length)
                    mCalcY[Cnt] += mcButter12Curve[idx] * 2.00;
                else
                    mCalcY[Cnt] += (mcButter12Curve[mcButter12Curve.Length - 1] + 0.5 * (idx - mcButter12Curve.Length + 1)) * 2.00;
            }
        }

        protected virtual Image GetBackImage(int sw)
        {
            if (sw == 0)
                return Properties.Resources.EQ15band_back_off;
            return Properties.Resources.EQ15band_back;
        }

        /// <summary>
        /// Called with e == null: computes the curve from PrmDataBass as EqDisplay.DisplayUpdate
        /// does (peaking, shelving end bands, GEQ, then the cut filters) and sets the picture.
        /// </summary>
        protected void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            int sw = PrmDataBass.GetCurVal(mTopAdrs);
            bool isGEQ = IsGEQ();
            int samples = mCalcY.Length;
            Array.Clear(mCalcY, 0, samples);
            mMarkX = new int[mBands];
            int[] markY = new int[mBands];

            for (int band = 0; band < mBands; band++)
            {
                int gain = PrmDataBass.GetCurVal(GetGainAdrs(band, isGEQ)) - mGainOffset;
                // The gain in the curve's 0.5 dB steps
                double halfDb = gain * mGainStep * 2;
                int fob = isGEQ ? mGeq2PeqTbl[band] : PrmDataBass.GetCurVal(GetFreqAdrs(band));
                mMarkX[band] = fob * mDispVsFreq;
                markY[band] = mCenterY - (int)Math.Round(halfDb * mDispYMagni);
                if ((sw == 0) || (gain == 0))
                    continue;

                if (isGEQ)
                {
                    // Symmetric shape around sample pos*2, read from the table by distance.
                    int curveRow = Math.Min((Math.Abs(gain) + 1) / 2 - 1, mcGEQCurve.Length - 1);
                    for (int curX = 0; curX < samples; curX++)
                    {
                        int dist = Math.Abs(curX - fob * 2);
                        if (dist < 108)
                            mCalcY[curX] += -(mcGEQCurve[curveRow][dist] * gain);
                    }
                    continue;
                }

                int type = 1;
                if ((band == 0) || (band == mBands - 1))
                    type = PrmDataBass.GetCurVal(GetFreqAdrs(band) - 1);
                if (type != 0)
                {
                    double q = realQ[Math.Min(PrmDataBass.GetCurVal(GetFreqAdrs(band) + 2), realQ.Length - 1)];
                    for (int curX = 0; curX < samples; curX++)
                    {
                        mCalcY[curX] += -(calcPkg(20 * Math.Pow(1000, curX / 240.0), 20 * Math.Pow(1000, fob / 120.0), q, halfDb * 0.5) * 2.00);
                    }
                }
                else
                {
                    // Shelf: index 88 of mcShelEQCurve at the band's sample, full gain beyond.
                    for (int curX = 0; curX < samples; curX++)
                    {
                        int idx = 88 + ((band == 0) ? fob * 2 - curX : curX - fob * 2);
                        if (idx >= mcShelEQCurve.Length)
                            mCalcY[curX] += -halfDb;
                        else if (idx >= 0)
                            mCalcY[curX] += -(mcShelEQCurve[idx] * halfDb);
                    }
                }
            }
            // The cut filters do not depend on the EQ switch.
            if (mLowCutAdrs != 0)
                CalcCutFilter(PrmDataBass.GetCurVal(mLowCutAdrs));
            if (mHighCutAdrs != 0)
                CalcCutFilter(PrmDataBass.GetCurVal(mHighCutAdrs), true);

            Point[] dispP = new Point[samples];
            for (int curX = 0; curX < samples; curX++)
            {
                // Y grows downward, so a boost (negative mCalcY) is drawn above mCenterY.
                dispP[curX] = new Point((int)(curX * mDispXMagni), (int)(mCalcY[curX] * mDispYMagni + mCenterY));
            }

            Bitmap bmp = new Bitmap(Math.Max(pictureBox1.Width, 1), Math.Max(pictureBox1.Height, 1));
            Graphics g = Graphics.FromImage(bmp);
            g.DrawImage(GetBackImage(sw), 0, 0, bmp.Width, bmp.Height);
            Pen dpen = new Pen((sw == 0) ? Color.LightGray : Color.White, 2f);
            g.DrawLines(dpen, dispP);
            if (sw != 0)
            {
                // Band markers, the last band first so lower numbers end up on top; the selected
                // band is orange.
                for (int n = mBands - 1; n >= 0; n--)
                {
                    g.FillEllipse((n == mSelBand) ? Brushes.Orange : Brushes.White, mMarkX[n] - 8, markY[n] - 8, 16, 16);
                    g.DrawString((n + 1).ToString(), this.Font, Brushes.Black, mMarkX[n] - (((n + 1) < 10) ? 5 : 8), markY[n] - 6);
                }
            }
            dpen.Dispose();
            g.Dispose();

            Image old = pictureBox1.Image;
            pictureBox1.Image = bmp;
            if (old != null)
                old.Dispose();
        }

        /// <summary>
        /// Enter of a band's control: the band is its TabIndex.
        /// </summary>
        protected void BandSelect(object sender, EventArgs e)
        {
            mSelBand = ((Control)sender).TabIndex;
            if (mfPrmSet)
                pictureBox1_Paint(pictureBox1, null);
        }

        /// <summary>
        /// A click within 15 pixels of a band marker selects that band.
        /// </summary>
        void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            for (int band = 0; band < mMarkX.Length; band++)
            {
                if (Math.Abs(e.X - mMarkX[band]) <= 15)
                {
                    mSelBand = band;
                    pictureBox1_Paint(pictureBox1, null);
                    break;
                }
            }
        }
    }
}
