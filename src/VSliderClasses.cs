/*
 * Declares preset slider and selector controls derived from VSliderClass, plus a horizontal slider
 * that replaces the base class's layout, knob placement and mouse handling. The presets only fix
 * the title, knob type, label position or value label width through base constructors.
 * HSliderClass lays out a track (gridBox), a knob and a value label from its size and Padding, and
 * stores the knob's travel in mPosMin, mPosMax and mPosRange. MoveKnob maps a value onto that
 * travel, and SliderMouseMove maps a click back to a value, writes it with PrmDataBass.SetCurVal
 * and calls UpdateValue. CheckMousePos decides between dragging the knob and jumping to the
 * clicked position.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace PelbeBex
{
    public class VSliderClass_withTitle : VSliderClass
    {
        public VSliderClass_withTitle()
            : base(true, KNOBTYPE.NORMAL, LABEL_TYPE.BOTTOM)
        {

        }
    }

    public class VSelecterClass : VSliderClass
    {
        public VSelecterClass()
            : base(false, KNOBTYPE.SELECT, LABEL_TYPE.BOTTOM)
        {

        }
    }

    public class VSelecterClass_withoutLabel : VSliderClass
    {
        public VSelecterClass_withoutLabel()
            : base(LABEL_TYPE.NONE)
        {

        }
    }

    public class VMixerSliderClass : VSliderClass
    {
        public VMixerSliderClass()
            : base(false, KNOBTYPE.MIXER, LABEL_TYPE.TOP)
        {

        }
        public VMixerSliderClass(int x, int y, int width, int height)
        {
        }
    }

    public class HSliderClass : VSliderClass
    {
        /// <summary>
        /// Width of a value label drawn to the right of the track. A value of 0 puts the value
        /// label below the track instead.
        /// </summary>
        private int mValLblWidth;

        public HSliderClass()
        {
            mfTitle = false;
            mType = KNOBTYPE.NORMAL;
        }

        /// <summary>
        /// This constructor sets the options only; it does not set bounds or call LayoutParts
        /// itself.
        /// </summary>
        public HSliderClass(bool fTitle, KNOBTYPE kType = KNOBTYPE.NORMAL, int valWidth = 0)
        {
            mfTitle = fTitle;
            mType = kType;
            mValLblWidth = valWidth;
        }

        //コンストラクタ
        public HSliderClass(int x, int y, int width, int height, 
            bool fTitle = false, KNOBTYPE knobType = KNOBTYPE.NORMAL)
        {
            // mValLblWidth stays 0 here, so the value label goes below the track. Bounds are set
            // before LayoutParts because the layout is computed from Width and Height.
            mType = knobType;
            mfTitle = fTitle;
            this.SetBounds(x, y, width, height);
            LayoutParts();
        }

        /// <summary>
        /// Positions the track, knob and value label from Width, Height and Padding, then sets the
        /// knob travel. When nonzero, Padding.Top sets the value label width and Padding.Left sets
        /// the track width.
        /// </summary>
        protected override void LayoutParts()
        {
            //スライダー背景に画像を設定
            Image oldBack = gridBox.BackgroundImage;
            gridBox.BackgroundImage = PelbeBex.Properties.Resources.sliderBack_H;
            // The replaced background image is disposed after the swap.
            oldBack.Dispose();
            //スライダーのノブに画像を設定
            if (mType == KNOBTYPE.SELECT)
                knob.Image = PelbeBex.Properties.Resources.selectorKnob;
            else
                knob.Image = PelbeBex.Properties.Resources.sliderKnob_H;

            //スライダー部横幅を保持する変数
            int sliderWidth;
            
            //ラベル・スライダのサイズと配置
            if (mValLblWidth == 0)
            {
                //スライダーのラベルを表示する場合
                int valLabelWidth;
                // A Padding.Top of 0 gives a full-width value label; otherwise a label of that
                // width is centred. For example, Width 55 and Padding.Top 41 give a left edge of
                // (55 - 41) / 2 = 7.
                if (this.Padding.Top == 0)
                {//値表示ラベルの横サイズ決定
                    valLabelWidth = this.Width;
                    // sliderWidth briefly holds the label's left edge here and is reassigned
                    // below.
                    sliderWidth = 0;
                }
                else
                {
                    valLabelWidth = this.Padding.Top;
                    sliderWidth = (this.Width - valLabelWidth) / 2;
                }
                //値表示ラベルのサイズと配置を設定
                valueLabel.SetBounds(sliderWidth, this.Height - valueLabel.Height,
                    valLabelWidth, valueLabel.Height);

                //スライダーのタイトルを表示するか否か
                int knobTop;
                if (mfTitle)
                {//スライダー表示部縦幅の半分
                    titleLabel.SetBounds(0, 0, this.Width, titleLabel.Height);
                    // With a title, the knob is centred at half the full height; without one, it
                    // is centred in the area above the value label.
                    knobTop = (this.Height) / 2;
                }
                else
                {//タイトルラベルを表示しない場合
                    titleLabel.Visible = false;
                    knobTop = (this.Height - valueLabel.Height) / 2;
                }

                //スライダー左側の余白の有無で位置とサイズを調整
                if (this.Padding.Left == 0)
                {
                    // With no left padding, the track spans the whole width and the knob's left
                    // edge travels from 0 to Width - knob.Width.
                    sliderWidth = this.Width;
                    mPosMin = 0;
                    mPosMax = this.Width - knob.Width;
                }
                else
                {
                    sliderWidth = this.Padding.Left;
                    // A Padding.Left track is centred. For example, Width 100 and Padding.Left 60
                    // give mPosMin 20 and mPosMax 80 - knob.Width.
                    mPosMin = (this.Width - sliderWidth) / 2;
                    mPosMax = this.Width - mPosMin - knob.Width;
                }
                //ノブの縦位置をスライダ中央に配置
                knobTop = knobTop - knob.Height / 2;
                //ノブ位置調整
                knob.SetBounds(mPosMin, knobTop, knob.Width, knob.Height);
                }
            else
            {
                //スライダーの数値ラベルを右側に表示する場合
                int valLabelLeft = (this.Width - mValLblWidth);
                //値表示ラベルのサイズと配置を設定
                valueLabel.SetBounds(valLabelLeft, 0, mValLblWidth, this.Height);
                //タイトルラベルを表示しない
                titleLabel.Visible = false;
                //ラベルのサイズ
                int knobTop = this.Height / 2 - knob.Height / 2;
                //スライダー部横幅
                sliderWidth = valLabelLeft - 1;
                //ツマミの左右移動スケール設定
                mPosMin = 0;
                // With a side label, the track ends 1 px before the label. For example, Width 80
                // and valWidth 26 give a 53 px track and mPosMax 53 - knob.Width.
                mPosMax = sliderWidth - knob.Width;

                //ノブの縦位置をスライダ中央に配置
                knob.SetBounds(mPosMin, knobTop, knob.Width, knob.Height);
            }
            // Selectors get a background stretched to the knob travel plus the knob width. The
            // first and last 8 px columns of selectorBack_H are copied unchanged, and column 8 is
            // repeated between them.
            if (mType == KNOBTYPE.SELECT)
            {
                mPosMax += 2;
                //セレクタ用の背景画像を作成
                Bitmap SelectRes = PelbeBex.Properties.Resources.selectorBack_H;
                Bitmap SelectBitmap = new Bitmap(SelectRes);
                SelectRes.Dispose();
                Bitmap gridBoxImage_sel = new Bitmap(mPosMax - mPosMin + knob.Width, SelectBitmap.Height);
                BitmapPlus plusOrg = new BitmapPlus(SelectBitmap);
                BitmapPlus plusCls = new BitmapPlus(gridBoxImage_sel);
                plusOrg.BeginAccess();
                plusCls.BeginAccess();
                plusCls.CopyPixel(0, 0, plusOrg, 0, 0, 8, SelectBitmap.Height);
                for (int i = 8; i < gridBoxImage_sel.Width - 8; i++)
                    plusCls.CopyPixel(i, 0, plusOrg, 8, 0, 1, SelectBitmap.Height);
                plusCls.CopyPixel(gridBoxImage_sel.Width - 8, 0, plusOrg, SelectBitmap.Width - 8, 0, 8, SelectBitmap.Height);
                // A second bitmap of the same size is copied from the stretched one with
                // CopyPixel's final argument set to true, and both bitmaps are passed to
                // SetGridBoxImages.
                Bitmap newGray = new Bitmap(gridBoxImage_sel.Width, gridBoxImage_sel.Height);
                BitmapPlus plus = new BitmapPlus(newGray);
                plus.BeginAccess();
                plus.CopyPixel(0, 0, plusCls, 0, 0, gridBoxImage_sel.Width, gridBoxImage_sel.Height, true);
                plus.EndAccess();
                plusCls.EndAccess();
                plusOrg.EndAccess();
                SelectBitmap.Dispose();
                SetGridBoxImages(gridBoxImage_sel, newGray);
                // The knob is reparented into gridBox at (2, 2), so from here on its position is
                // relative to gridBox.
                knob.Parent = gridBox;
                knob.SetBounds(2, 2, knob.Width, knob.Height);
            }

            //スライダー部配置
            if (mValLblWidth == 0)
                gridBox.SetBounds(mPosMin, 0, sliderWidth, this.Height - valueLabel.Height);
            else
                gridBox.SetBounds(mPosMin, 0, sliderWidth, this.Height);

            // Selector travel moves in 2 px on the left and ends 2 px below its value before the
            // earlier +2. For example, Width 55 with no padding and a 20 px knob gives mPosMin 2,
            // mPosMax 33 and mPosRange 31.
            if (mType == KNOBTYPE.SELECT)
            { 
                mPosMin += 2; 
                mPosMax-= 4; 
            }
            mPosRange = mPosMax - mPosMin;

        }

        //スライダーのノブ位置を変更する
        protected override void MoveKnob(int val)
        {
            // Integer scaling from value offset to pixel offset. For example, val - min = 3,
            // mPosRange 100 and mValRange 4 give 75.
            int knobPos = ((val - mPrm.min) * mPosRange / mValRange);
            // A selector's knob sits inside gridBox, so gridBox's offset in this control is taken off.
            knob.SetBounds(mPosMin + knobPos - ((mType == KNOBTYPE.SELECT) ? gridBox.Left : 0), knob.Location.Y, knob.Width, knob.Height);
        }

        //マウスの動きに合わせてスライダーのノブを移動する
        protected override void SliderMouseMove(int x)
        {
            //IsReadyがfalseの場合は、何もしない
            if (IsReady() == false)
                return;
            // mPosOfst keeps a knob that was grabbed off-centre from jumping by that offset while
            // it is dragged.
            int clickPos = x - mPosOfst;
            int val = PrmDataBass.GetCurVal(mPrm.adrs);
            int newVal = mPrm.min;
            if (mType == KNOBTYPE.SELECT)
            {
                // The cells and the knob are measured from the left of gridBox.
                clickPos -= gridBox.Left;
                newVal = 0;
                // Splits the travel plus the knob width into mValRange + 1 equal cells and takes
                // the cell holding the click. For example, mPosRange 31, a 20 px knob and
                // mValRange 1 give 25 px cells, so clickPos 24 gives 0 and 25 gives 1.
                for (int i = 0; i < mValRange; i++)
                    if (clickPos < ((i + 1) * (mPosRange + knob.Width) / (mValRange + 1)))
                        break;
                    else
                        newVal++;
                newVal += mPrm.min;
                // A click in the current value's cell steps one value toward the side of the knob
                // that was clicked, kept within min and max. A click on the knob itself changes
                // nothing.
                if (newVal == val)
                {
                    //クリック位置がセレクトバー領域内の時
                    if (clickPos > (knob.Location.X + knob.Width))
                        //カーソル→矢印方向を押し、現在値が限界でない場合は値を変更
                        if (newVal < mPrm.max)
                            newVal++;
                        else { }
                    else if (clickPos < knob.Location.X)
                        if (newVal > mPrm.min)
                            newVal--;
                }
            }
            else
            {
                //シークバー動作範囲に合わせて、クリック位置を調整
                //seekbarの外部を押しているとき
                if ((clickPos) < (mPosMin + knob.Width / 2))
                    clickPos = mPosMin + knob.Width / 2;
                else if ((clickPos) > (mPosMax + knob.Width / 2))
                    clickPos = mPosMax + knob.Width / 2;

                //スクロールバーの位置から、表示すべき値に変換し、値表示Labelを変更
                clickPos = clickPos - knob.Width / 2 - mPosMin;
                // Rounds to the nearest value. For example, clickPos 31, mValRange 50 and
                // mPosRange 100 give 15.5 + 0.5, so the result is min + 16.
                newVal += (int)((double)clickPos * mValRange / (double)mPosRange + 0.5);
            }

            //newValが表示中の値と異なれば、表示変更＋メーターへの出力まで行う
            if (newVal != val)
            {
                // Nothing is written or redrawn when the click maps to the current value.
                PrmDataBass.SetCurVal(mPrm.adrs, newVal);
                UpdateValue(true);
            }
        }

        //マウス座標のチェック
        protected override void CheckMousePos(MouseEventArgs ev)
        {
            //mClickPos が負なら、クリック未検出
            if (mClickPos < 0) {
                //スクロールバーの存在位置をクリックした場合
                if ((ev.Y >= gridBox.Location.Y) &&
                    (ev.Y < gridBox.Location.Y + gridBox.Height))
                {
                    //スクロールバーの上をクリック
                    if ((ev.X >= knob.Location.X) &&
                        (ev.X < knob.Location.X + knob.Width))
                    {
                        //ノブの上をクリック
                        mClickPos = ev.X;
                        // From here, dragging measures clicks relative to where the knob was
                        // grabbed.
                        mPosOfst = ev.X - (knob.Location.X + knob.Width / 2);
                    }
                    else
                    {
                        //ノブの上以外をクリック
                        mClickPos = 10000;  //左クリックフラグ(250だとダメ)
                        // Off the knob the offset is 0, so the click point becomes the target and
                        // the knob centre jumps there at once.
                        mPosOfst = 0;
                        SliderMouseMove(ev.X);
                    }
                }   //スクロールバーの存在位置以外のをクリックした場合
            }
            else
            {
                //手前のクリックポジションから移動した時、ssSlider_Scroll
                if (mClickPos != ev.X)
                    SliderMouseMove(ev.X);
            }
        }

        /// <summary>
        /// Swaps the horizontal track and knob images for their disabled versions when fEnable is
        /// false, and back when it is true.
        /// </summary>
        protected override void SetNormalSliderImage(bool fEnable)
        {
            if (fEnable)
            {
                gridBox.BackgroundImage = PelbeBex.Properties.Resources.sliderBack_H;
                knob.Image = PelbeBex.Properties.Resources.sliderKnob_H;
            }
            else
            {
                gridBox.BackgroundImage = PelbeBex.Properties.Resources.sliderBack_H_disable;
                knob.Image = PelbeBex.Properties.Resources.sliderKnob_H_disable;
            }
        }
    }

    /// <summary>
    /// A horizontal selector with the value label below the track. The constructor it uses does not
    /// set bounds or run LayoutParts.
    /// </summary>
    public class HSelecterClass : HSliderClass
    {
        public HSelecterClass()
            : base(false, KNOBTYPE.SELECT)
        {

        }
    }

    public class HSelecterClass_SideValue : HSliderClass
    {   //横セレクタークラス（右側に値が入る）
        /// <summary>
        /// The 26 px value label width selects the side-label branch in LayoutParts.
        /// </summary>
        public HSelecterClass_SideValue()
            : base(false, KNOBTYPE.SELECT, valWidth : 26)
        {

        }
    }
}
