/*
 * Turns the slider into a value-only box: the knob, grid and title are hidden and the value label
 * fills the control, while value entry and changes stay those of the base class.
 */
using System;
using System.Windows.Forms;

namespace PelbeBex
{
    /// <summary>
    /// 値表示ボックス (Eq4bandClass の周波数・Q)
    /// VSliderClass のノブとスライダー部を隠し、値ラベルだけを残したもの。クリックで数値入力、
    /// 上下キーとホイールで値を変える処理は VSliderClass のものをそのまま使う。
    /// </summary>
    public class MyTextBox : VSliderClass
    {
        public MyTextBox(int x, int y, int width)
            : base(false, KNOBTYPE.NORMAL, LABEL_TYPE.BOTTOM)
        {
            // 高さが変わるので Resize から LayoutParts が呼ばれる
            SetBounds(x, y, width, 16);
        }

        protected override void LayoutParts()
        {
            knob.Visible = false;
            gridBox.Visible = false;
            titleLabel.Visible = false;
            // The label covers the whole control, which the constructor makes 16 pixels high.
            valueLabel.SetBounds(0, 0, Width, Height);
        }

        /// <summary>
        /// Does nothing, as the knob it would move is hidden.
        /// </summary>
        protected override void MoveKnob(int val)
        {
        }
    }
}
