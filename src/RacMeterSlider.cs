/*
 * A vertical slider for one parameter held in PrmDataBass, with the maximum at the top. Keys, the
 * wheel and mouse drags compute a new value, store it with PrmDataBass.SetCurVal, and then call
 * UpdateValue, which moves the knob, sets the caller's label from the value text table and can
 * send MIDI. InitParam must run before any value change. The knob travel comes from LayoutParts,
 * which only the four-argument constructor calls. After SetAsInputMeter, RxLevelVal moves a bar
 * image as a level meter instead.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PelbeBex
{
	public class RacMeterSlider : UserControlBase
	{
		// Redlineメーター (入力用RAC)
		private const int   BTM_MARGIN = 4;


		private PrmDataBass.PARAMETER   mPrm;
		private string[]  mpValTextTbl;

		private Label   mValueLabel;
		private bool    mfEnable;
		private bool    mfLock;

		/// <summary>
		/// Value span used as the divisor when mapping between values and pixels.
		/// </summary>
		private int     mValRange;

		/// <summary>
		/// Knob travel in pixels: Height minus the knob height minus BTM_MARGIN.
		/// </summary>
		private int     mPosRange;
		private int     mPosOfst;
		/// <summary>
		/// A value of -1 means no drag is in progress. A value of 10000 marks a press off the knob,
		/// which no pointer Y equals, so moves keep dragging.
		/// </summary>
		private int     mClickPos = -1;

		private IContainer  components;
		private PictureBox  knob;
		private PictureBox  pictureBox1;

		public RacMeterSlider()
		{
			InitializeComponent();
			knob.Visible = false;
		}

		public RacMeterSlider(int x, int y, int w, int h)
		{
			InitializeComponent();
			SetBounds(x, y, w, h);
			LayoutParts();

			this.MouseWheel += new MouseEventHandler(Class_MouseWheel);
		}

		public void InitParam(PrmDataBass.PARAMETER prm, Label valLabel)
		{
			mPrm = prm;
			mpValTextTbl = PrmDataBass.GetValueTextTable(prm.prmTblName);
			mValueLabel = valLabel;
			mValRange = mPrm.max - mPrm.min;

			mfPrmSet = true;
			mfEnable = true;
		}

		public void SetAsInputMeter(int valueRange)
		{
			mValRange = valueRange;

			mfPrmSet = false;
			mfEnable = true;
			knob.Visible = false;
			BackgroundImage = PelbeBex.Properties.Resources.RAC_input_back;
		}

		private void LayoutParts()
		{
			// スライダーサム
			knob.SetBounds(
				(Width - knob.Width) / 2,
				0,
				knob.Width,
				knob.Height);

			// スライダーストローク
			mPosRange = Height - knob.Height - BTM_MARGIN;
		}

		/// <summary>
		/// Maps the value to the knob's top edge with integer division. For example, with Height
		/// 200, knob height 11, min 0, max 100 and value 50, mPosRange is 185 and pos = 185 -
		/// 50*185/100 = 93.
		/// </summary>
		public override void UpdateValue(bool fMidiOut = true)
		{
			if (!IsReady())
				return;

			if (!mfEnable)
				return;

			int val = PrmDataBass.GetCurVal(mPrm.adrs);
			// 上が最大なので変換
			int pos = (Height - knob.Height - BTM_MARGIN)
					- ((val - mPrm.min) * mPosRange / mValRange);

			knob.SetBounds(
				knob.Location.X,
				pos,
				knob.Width,
				knob.Height);

			// The text table is indexed by the raw value, not by value minus min.
			mValueLabel.Text = mpValTextTbl[val];

			if (fMidiOut)
				PutMIDI(val, mPrm.adrs, mPrm.size);
		}

		private void ValueChange(int delta)
		{
			if (!IsReady())
				return;

			if (!mfEnable)
				return;

			if (mfLock)
				return;

			int val = PrmDataBass.GetCurVal(mPrm.adrs);

			// The step is clamped to max or min. At a bound it returns before writing, so nothing
			// is stored or sent.
			if (delta > 0)
			{
				if (val >= mPrm.max)
					return;

				val += delta;
				if (val >= mPrm.max)
					val = mPrm.max;
			}
			else
			{
				if (val <= mPrm.min)
					return;

				val += delta;
				if (val <= mPrm.min)
					val = mPrm.min;
			}

			PrmDataBass.SetCurVal(mPrm.adrs, val);

			UpdateValue(true);
		}

		// コントロールがフォーカスを獲得したときに発生するイベント
		private void Class_Enter(object sender, EventArgs e)
		{
			if (mValueLabel == null)
				return;

			if (IsReady() && mfEnable && !mfLock)
				mValueLabel.BackColor = Color.Brown;	// 茶
		}

		private void Class_Leave(object sender, EventArgs e)
		{
			if (mValueLabel == null)
				return;

			mValueLabel.BackColor = Color.Navy;			// 紺
		}

		private void Class_MouseEnter(object sender, EventArgs e)
		{
			if (Program.mfSelectOnMouse)
				Select();
		}

		private void knob_MouseEnter(object sender, EventArgs e)
		{
			if (Program.mfSelectOnMouse)
				Select();
		}

		private void Class_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if (mfLock)
				return;

			// Holding Shift makes each arrow press move by 6 instead of 1.
			int delta = 1;
			if(e.Shift)
				delta = 6;

			if (e.KeyCode.Equals(Keys.Up))
			{
				// Marking the key as input keeps the arrow from moving focus to another control.
				e.IsInputKey = true;
				ValueChange(delta);
				return;
			}

			if (e.KeyCode.Equals(Keys.Down))
			{
				e.IsInputKey = true;
				ValueChange(-delta);
				return;
			}
		}

		private void Class_MouseWheel(object sender, MouseEventArgs e)
		{
			if (mfLock)
				return;

			if (e.Delta > 0)
				ValueChange(1);
			else if (e.Delta < 0)
				ValueChange(-1);
		}

		private void SliderMouseMove(int y)
		{
			if (!IsReady())
				return;

			if (!mfEnable)
				return;

			if (mfLock)
				return;

			// Clamps the pointer to the knob-centre range and flips it so the bottom is min, then
			// rounds. For example, with Height 200 and knob height 11, bottomBd is 191; at y 100
			// with no offset, ypos becomes 91, and val = min + round(91*100/185) = min + 49.
			int ypos = y - mPosOfst;
			int val = mPrm.min;
			int bottomBd = Height - knob.Height / 2 - BTM_MARGIN;

			if (ypos < knob.Height / 2)
				ypos = knob.Height / 2;
			else if (ypos > bottomBd)
				ypos = bottomBd;

			ypos = bottomBd - ypos;	// 向きを下が最小に補正

			// 下が最小用
			val += (int)((double)ypos * (double)mValRange / (double)mPosRange + 0.5);

			int oldVal = PrmDataBass.GetCurVal(mPrm.adrs);

			if (val != oldVal)
			{
				PrmDataBass.SetCurVal(mPrm.adrs, val);
				UpdateValue(true);
			}
		}

		// コントロールの上でボタンが押された
		private void Class_MouseDown(object sender, MouseEventArgs e)
		{
			// Mono hands the meter the mouse events of its disabled knob and picture in their own
			// coordinates; the pointer is read again in the meter's.
			e = new MouseEventArgs(e.Button, e.Clicks, PointToClient(MousePosition).X, PointToClient(MousePosition).Y, e.Delta);
			// CTRLを押しながらでデフォルトに戻す
			if ((ModifierKeys & Keys.Control) == Keys.Control)
			{
				if (IsReady() && mfEnable && !mfLock)
				{
					PrmDataBass.SetCurVal(mPrm.adrs, mPrm.def);
					UpdateValue(true);
				}

				return;
			}

			// つまみ部分クリックの場合
			if (e.Y >= knob.Location.Y  &&  e.Y < knob.Location.Y + knob.Height)
			{
				mClickPos = e.Y;
				// The grab offset from the knob centre keeps the knob from jumping under the
				// pointer when dragging starts.
				mPosOfst = e.Y - (knob.Location.Y + (knob.Height / 2));
				return;
			}

			// それ以外
			mClickPos = 10000;
			// A press off the knob centres the knob on the pointer at once.
			mPosOfst = 0;
			SliderMouseMove(e.Y);
		}

		private void Class_MouseMove(object sender, MouseEventArgs e)
		{
			e = new MouseEventArgs(e.Button, e.Clicks, PointToClient(MousePosition).X, PointToClient(MousePosition).Y, e.Delta);
			// Dragging needs the left button, no Ctrl, a press recorded since the last release,
			// and a Y that differs from the pressed point.
			if ((ModifierKeys & Keys.Control) != Keys.Control  &&
				e.Button.Equals(MouseButtons.Left)  &&
				mClickPos != e.Y  &&
				mClickPos >= 0)
			{
				SliderMouseMove(e.Y);
			}
		}

		private void Class_MouseUp(object sender, MouseEventArgs e)
		{
			mClickPos = -1;
		}



		public void Disable()
		{
			knob.Visible = false;
			BackgroundImage = null;
			// Clearing mfEnable blocks value changes, UpdateValue and RxLevelVal.
			mfEnable = false;
		}

		public void Enable()
		{
			knob.Visible = true;
			BackgroundImage = PelbeBex.Properties.Resources.RAC_back;
			mfEnable = true;
			UpdateValue(false);
		}

		public void Lock()
		{
			mfLock = true;
		}

		public void Unlock()
		{
			mfLock = false;
		}


		public void RxLevelVal(int level)
		{
			// Redlineメーター (入力用RAC)
			if (mfEnable)
			{
				// Bar height is 4 plus the level's share of Height-4. For example, with Height
				// 200, a range of 100 and level 50, size is 102 and the bar's top moves to 98.
				int size = level * (Height-4) / mValRange + 4;

				pictureBox1.Top = Height - size;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.knob = new PictureBox();
			this.pictureBox1 = new PictureBox();
			((ISupportInitialize)(this.knob)).BeginInit();
			((ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// knob
			// 
			this.knob.BackColor = Color.Transparent;
			this.knob.Enabled = false;
			this.knob.ErrorImage = null;
			this.knob.Image = PelbeBex.Properties.Resources.sliderKnob_V;
			this.knob.InitialImage = null;
			this.knob.Location = new Point(6, 95);
			this.knob.Name = "knob";
			this.knob.Size = new Size(17, 11);
			this.knob.SizeMode = PictureBoxSizeMode.AutoSize;
			this.knob.TabIndex = 2;
			this.knob.TabStop = false;
			this.knob.MouseEnter += new EventHandler(this.knob_MouseEnter);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = Color.DodgerBlue;
			this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
			this.pictureBox1.Enabled = false;
			this.pictureBox1.Location = new Point(5, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(17, 200);
			this.pictureBox1.TabIndex = 3;
			this.pictureBox1.TabStop = false;
			// 
			// RacMeterSlider
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.LightGray;
			this.BackgroundImage = PelbeBex.Properties.Resources.RAC_back;
			this.BorderStyle = BorderStyle.Fixed3D;
			this.Controls.Add(this.knob);
			this.Controls.Add(this.pictureBox1);
			this.Name = "RacMeterSlider";
			this.Size = new Size(30, 200);
			this.Enter += new EventHandler(this.Class_Enter);
			this.Leave += new EventHandler(this.Class_Leave);
			this.MouseDown += new MouseEventHandler(this.Class_MouseDown);
			this.MouseEnter += new EventHandler(this.Class_MouseEnter);
			this.MouseMove += new MouseEventHandler(this.Class_MouseMove);
			this.MouseUp += new MouseEventHandler(this.Class_MouseUp);
			this.PreviewKeyDown += new PreviewKeyDownEventHandler(this.Class_PreviewKeyDown);
			((ISupportInitialize)(this.knob)).EndInit();
			((ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}

}
