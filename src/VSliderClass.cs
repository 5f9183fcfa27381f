/*
 * A vertical slider control that shows and edits one parameter kept in PrmDataBass, mapping the
 * value range min..max onto a pixel track with the maximum at the top. LayoutParts works out the
 * knob's travel (mPosMin..mPosMax) from the control size, the label placement and the knob type,
 * and builds a stretched track background for selector and mixer types. InitParam binds the
 * parameter and sets the value range and the Shift step. Arrow keys, the wheel, mouse clicks and
 * drags, Space and text typed into textBox1 each store a new value with PrmDataBass.SetCurVal and
 * then call UpdateValue. UpdateValue moves the knob, refreshes the labels and sends MIDI through
 * PutMIDI unless that is turned off.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace PelbeBex
{

	public class VSliderClass : UserControlBase
	{
		/// <summary>
		/// NORMAL uses the plain slider images, SELECT a stepped selector whose drag snaps to
		/// bands, MIXER a background with tick rows drawn from the parameter range.
		/// </summary>
		public enum KNOBTYPE {NORMAL, SELECT, MIXER};
		/// <summary>
		/// Says where valueLabel sits. NONE hides it and leaves only BTM_MARGIN below the track.
		/// </summary>
		public enum LABEL_TYPE {BOTTOM, TOP, NONE};

		/// <summary>
		/// Pixels kept below the knob's lowest position when the label is at the bottom or absent.
		/// </summary>
		private const int BTM_MARGIN = 3;

		private System.ComponentModel.IContainer components;
		protected System.Windows.Forms.Label valueLabel;
		protected System.Windows.Forms.PictureBox knob;
		protected System.Windows.Forms.Label titleLabel;
		protected System.Windows.Forms.PictureBox gridBox;
		protected System.Windows.Forms.TextBox textBox1;
		protected System.Windows.Forms.Label dmyLabel;

		protected PrmDataBass.PARAMETER mPrm;
		/// <summary>
		/// Display text for each raw value, indexed by the raw value itself when max is at most
		/// 127.
		/// </summary>
		protected string[] mpValTextTbl;
		/// <summary>
		/// Set only when the parameter has a value table and valueLabel was visible at InitParam.
		/// Non-null turns on typed entry through textBox1.
		/// </summary>
		protected double[] mpRealValTbl;

		/// <summary>
		/// Knob top y at the maximum value; mPosMax is the knob top y at the minimum.
		/// </summary>
		protected int mPosMin;
		protected int mPosMax;
		protected int mPosRange;
		/// <summary>
		/// max minus min, the divisor that maps values to pixels.
		/// </summary>
		protected int mValRange;

		protected int mLargeChange;

		protected KNOBTYPE mType;
		protected bool mfTitle;
		protected LABEL_TYPE mLblType;
		/// <summary>
		/// Distance between the grab point and the knob centre, so a drag started on the knob does
		/// not make it jump.
		/// </summary>
		protected int mPosOfst;

		/// <summary>
		/// Address of a parameter whose current value caps this one from above; -1 means no cap.
		/// </summary>
		private int mMaxValPrmAdrs = -1;

		/// <summary>
		/// -1 when no press is active. Otherwise the y of a press on the knob, or 10000 when the
		/// press hit the track elsewhere.
		/// </summary>
		protected int mClickPos = -1;

		private bool mfMIDIOut = true;

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.knob = new System.Windows.Forms.PictureBox();
			this.titleLabel = new System.Windows.Forms.Label();
			this.valueLabel = new System.Windows.Forms.Label();
			this.gridBox = new System.Windows.Forms.PictureBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.dmyLabel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.knob)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridBox)).BeginInit();
			this.SuspendLayout();
			// 
			// knob
			// 
			this.knob.BackColor = System.Drawing.Color.Transparent;
			this.knob.Enabled = false;
			this.knob.ErrorImage = null;
			this.knob.Image = global::PelbeBex.Properties.Resources.sliderKnob_V;
			this.knob.InitialImage = null;
			this.knob.Location = new System.Drawing.Point(10, 39);
			this.knob.Name = "knob";
			this.knob.Size = new System.Drawing.Size(17, 11);
			this.knob.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.knob.TabIndex = 1;
			this.knob.TabStop = false;
			this.knob.MouseEnter += new System.EventHandler(this.knob_MouseEnter);
			// 
			// titleLabel
			// 
			this.titleLabel.BackColor = System.Drawing.Color.White;
			this.titleLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.titleLabel.ForeColor = System.Drawing.Color.Black;
			this.titleLabel.Location = new System.Drawing.Point(0, 0);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Size = new System.Drawing.Size(38, 14);
			this.titleLabel.TabIndex = 0;
			this.titleLabel.Text = "label1";
			this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.titleLabel.MouseEnter += new System.EventHandler(this.label_MouseEnter);
			// 
			// valueLabel
			// 
			this.valueLabel.BackColor = System.Drawing.Color.Navy;
			this.valueLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.valueLabel.ForeColor = System.Drawing.Color.White;
			this.valueLabel.Location = new System.Drawing.Point(0, 82);
			this.valueLabel.Name = "valueLabel";
			this.valueLabel.Size = new System.Drawing.Size(38, 14);
			this.valueLabel.TabIndex = 0;
			this.valueLabel.Text = "label1";
			this.valueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.valueLabel.Click += new System.EventHandler(this.valueLabel_Click);
			this.valueLabel.DoubleClick += new System.EventHandler(this.valueLabel_DoubleClick);
			this.valueLabel.MouseEnter += new System.EventHandler(this.label_MouseEnter);
			// 
			// gridBox
			// 
			this.gridBox.BackColor = System.Drawing.Color.Transparent;
			this.gridBox.BackgroundImage = global::PelbeBex.Properties.Resources.sliderBack_V;
			this.gridBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.gridBox.Enabled = false;
			this.gridBox.ErrorImage = null;
			this.gridBox.InitialImage = null;
			this.gridBox.Location = new System.Drawing.Point(4, 20);
			this.gridBox.Name = "gridBox";
			this.gridBox.Size = new System.Drawing.Size(29, 51);
			this.gridBox.TabIndex = 2;
			this.gridBox.TabStop = false;
			// 
			// textBox1
			// 
			this.textBox1.BackColor = System.Drawing.Color.Brown;
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox1.ForeColor = System.Drawing.Color.White;
			this.textBox1.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBox1.Location = new System.Drawing.Point(2, 121);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(36, 12);
			this.textBox1.TabIndex = 3;
			this.textBox1.Text = "label";
			this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBox1.Visible = false;
			this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
			this.textBox1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBox1_PreviewKeyDown);
			// 
			// dmyLabel
			// 
			this.dmyLabel.BackColor = System.Drawing.Color.Navy;
			this.dmyLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dmyLabel.ForeColor = System.Drawing.Color.White;
			this.dmyLabel.Location = new System.Drawing.Point(0, 100);
			this.dmyLabel.Name = "dmyLabel";
			this.dmyLabel.Size = new System.Drawing.Size(38, 14);
			this.dmyLabel.TabIndex = 0;
			this.dmyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.dmyLabel.Visible = false;
			this.dmyLabel.Click += new System.EventHandler(this.valueLabel_Click);
			this.dmyLabel.MouseEnter += new System.EventHandler(this.label_MouseEnter);
			// 
			// VSliderClass
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.knob);
			this.Controls.Add(this.titleLabel);
			this.Controls.Add(this.valueLabel);
			this.Controls.Add(this.gridBox);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.dmyLabel);
			this.Name = "VSliderClass";
			this.Size = new System.Drawing.Size(43, 149);
			this.Enter += new System.EventHandler(this.Class_Enter);
			this.Leave += new System.EventHandler(this.Class_Leave);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Class_MouseDown);
			this.MouseEnter += new System.EventHandler(this.Class_MouseEnter);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Class_MouseMove);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Class_MouseUp);
			this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.Class_PreviewKeyDown);
			this.Resize += new System.EventHandler(this.VSliderClass_Resize);
			((System.ComponentModel.ISupportInitialize)(this.knob)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Fields keep their defaults: NORMAL knob, BOTTOM label, no title. Layout is left to the
		/// Resize handler.
		/// </summary>
		public VSliderClass()
		{
			InitializeComponent();
			MouseWheel += Class_MouseWheel;
		}

		public VSliderClass(bool fTitle, KNOBTYPE kType = KNOBTYPE.NORMAL, LABEL_TYPE lblType = LABEL_TYPE.BOTTOM)
		{
			mfTitle = fTitle;
			mType = kType;
			mLblType = lblType;
			InitializeComponent();
			MouseWheel += Class_MouseWheel;
		}

		public VSliderClass(LABEL_TYPE lblType)
		{
			// This label-only constructor always builds a selector.
			mType = KNOBTYPE.SELECT;
			mLblType = lblType;
			InitializeComponent();
			MouseWheel += Class_MouseWheel;
		}

		public VSliderClass(int x, int y, int width, int height, bool fTitle = false,  KNOBTYPE knobType = KNOBTYPE.NORMAL)
		{
			mType = knobType;
			mfTitle = fTitle;
			InitializeComponent();
			SetBounds(x, y, width, height);
			// Normal sliders get 2 pixels of padding at each end, which LayoutParts takes off the
			// knob travel.
			if (knobType == KNOBTYPE.NORMAL) Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
			// Runs after SetBounds because it reads Width and Height.
			LayoutParts();
			MouseWheel += Class_MouseWheel;
		}

		public VSliderClass(int x, int y, int width, int height, LABEL_TYPE lblType)
		{
			mType = KNOBTYPE.SELECT;
			mLblType = lblType;
			InitializeComponent();
			SetBounds(x, y, width, height);
			LayoutParts();
			MouseWheel += Class_MouseWheel;
		}

		/// <summary>
		/// Example: Height 149, bottom label 14 high, knob 11 high, no title, NORMAL with padding
		/// 2. mPosMax = 149-14-11-3 = 121 and gridBox is 132 high. After padding, mPosMin=2 and
		/// mPosMax=119, so mPosRange=117.
		/// </summary>
		protected virtual void LayoutParts()
		{
			if (mLblType == LABEL_TYPE.BOTTOM)
			{
				valueLabel.SetBounds(0, Height - valueLabel.Height, Width, valueLabel.Height);
			}
			else if (mLblType == LABEL_TYPE.TOP)
			{
				// Font and label height grow with width, with breaks at 60 and 80 pixels.
				if (Width < 60)
				{
					valueLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F);
					valueLabel.Height = 16;
				}
				else if (Width < 80)
				{
					valueLabel.Font = new System.Drawing.Font("MS UI Gothic", 10F);
					valueLabel.Height = 18;
				}
				else
				{
					valueLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
					valueLabel.Height = 20;
				}
				valueLabel.SetBounds(0, 0, Width, valueLabel.Height);
			}
			else
			{
				valueLabel.Visible = false;
			}

			switch(mType)
			{
				case KNOBTYPE.MIXER:
					knob.Image = global::PelbeBex.Properties.Resources.mixerKnob_V;					
					break;
				case KNOBTYPE.SELECT:
					knob.Image = global::PelbeBex.Properties.Resources.selectorKnob;
					break;
				default:
					knob.Image = global::PelbeBex.Properties.Resources.sliderKnob_V;
					break;
			}

			if (mfTitle)
			{
				titleLabel.SetBounds(0, 0, Width, titleLabel.Height);
				mPosMin = titleLabel.Height;
			}
			else
			{
				titleLabel.Visible = false;
				mPosMin = 0;
			}

			if (mLblType == LABEL_TYPE.BOTTOM)
			{
				mPosMax = Height - valueLabel.Height - knob.Height - BTM_MARGIN;
			}
			else if (mLblType == LABEL_TYPE.TOP)
			{
				// With the label on top, travel starts one pixel below it and reaches the bottom
				// edge with no margin.
				mPosMin += valueLabel.Height + 1;
				mPosMax = Height - knob.Height;
			}
			else
			{
				mPosMax = Height - knob.Height - BTM_MARGIN;
			}

			// The knob is centred and parked at the minimum position until UpdateValue moves it.
			knob.SetBounds((Width - knob.Width) / 2, mPosMax, knob.Width, knob.Height);

			// The selector background is stretched to the track height. It keeps the top and
			// bottom 8 pixel rows of the source and repeats row 8 in between. newGray, made with
			// the extra CopyPixel flag, is kept in ErrorImage and is shown when the control is
			// disabled.
			if (mType == KNOBTYPE.SELECT)
			{
				// The 2 added here widen the background; the 2 taken off after gridBox is placed
				// bring mPosMax back, so the selector travel loses 2 pixels only at the top.
				mPosMax += 2;
				Bitmap selectRes = global::PelbeBex.Properties.Resources.selectorBack;
				Bitmap selectBack = new Bitmap(selectRes);
				selectRes.Dispose();
				// Same height that gridBox is given below: travel plus one knob height.
				Bitmap newBack = new Bitmap(selectBack.Width, mPosMax - mPosMin + knob.Height);
				BitmapPlus srcImage = new BitmapPlus(selectBack);
				BitmapPlus newBackImage = new BitmapPlus(newBack);

				srcImage.BeginAccess();
				newBackImage.BeginAccess();

				newBackImage.CopyPixel(0, 0, srcImage, 0, 0, selectBack.Width, 8);
				for (int y = 8; y < newBack.Height - 8; y++)
				{
					newBackImage.CopyPixel(0, y, srcImage, 0, 8, selectBack.Width, 1);
				}
				newBackImage.CopyPixel(0, newBack.Height - 8, srcImage, 0, selectBack.Height - 8, selectBack.Width, 8);

				Bitmap newGray = new Bitmap(newBack.Width, newBack.Height);
				BitmapPlus newGrayImage = new BitmapPlus(newGray);
				newGrayImage.BeginAccess();
				newGrayImage.CopyPixel(0, 0, newBackImage, 0, 0, newBack.Width, newBack.Height, true);
				newGrayImage.EndAccess();

				newBackImage.EndAccess();
				srcImage.EndAccess();
				selectBack.Dispose();
					
				SetGridBoxImages(newBack, newGray);

				// The knob becomes a child of gridBox, so it draws over the stretched background.
				knob.Parent = gridBox;
				knob.SetBounds(2, mPosMax, knob.Width, knob.Height);
			}
			else if(mType == KNOBTYPE.MIXER)
			{
				CreateMixerBackImage();
			}

			// gridBox starts at mPosMin and covers the whole travel plus one knob height.
			gridBox.SetBounds((Width - gridBox.Width) / 2, mPosMin, gridBox.Width, mPosMax - mPosMin + knob.Height);

			if (mType == KNOBTYPE.SELECT)
			{
				mPosMin += 2;
				mPosMax -= 2;
			}

			mPosMin += Padding.Top;
			mPosMax -= Padding.Bottom;

			mPosRange = mPosMax - mPosMin;

		}

		/// <summary>
		/// Copies the top 15 source rows and the bottom 16. Each middle row comes from source row
		/// 14 (tick) at a dB step, otherwise from row 15. Ticks fall every 12 when the range is
		/// 127, 10 above 50, 5 above 10, else 1, starting one step below max. Example: min 0, max
		/// 127, mPosMin 0, mPosMax 100, mPosRange 100: dB=115 gives dBPos = 100-11500/127 = 100-90
		/// = 10, a tick at y=25. The next, 103, gives 19.
		/// </summary>
		private void CreateMixerBackImage()
		{
			int dB = 0;
			int dBPos = -100;
			int dBOfst = 1;

			// Before InitParam, dBPos stays -100, so no tick is drawn.
			if (mfPrmSet)
			{
				if (mValRange == 127)
				{
					dBOfst = 12;
				}
				else if (mValRange > 50)
				{
					dBOfst = 10;
				}
				else if (mValRange > 10)
				{
					dBOfst = 5;
				}
                dB = mPrm.max - dBOfst;
                // Measured from the start of the middle rows and relative to gridBox, which is why
                // the loop compares y-15.
                dBPos = mPosMax - (dB - mPrm.min) * mPosRange / mValRange - mPosMin;
			}
			Bitmap mixerRes = global::PelbeBex.Properties.Resources.mixer_back;
			Bitmap mixerBack = new Bitmap(mixerRes);
			mixerRes.Dispose();
			// Falls back to one knob height when the track has no travel.
			Bitmap newBack = new Bitmap(mixerBack.Width, (mPosMax >= mPosMin) ? mPosMax + knob.Height - mPosMin : knob.Height);
			BitmapPlus srcImage = new BitmapPlus(mixerBack);
			BitmapPlus newBackImage = new BitmapPlus(newBack);

			srcImage.BeginAccess();
			newBackImage.BeginAccess();

			newBackImage.CopyPixel(0, 0, srcImage, 0, 0, mixerBack.Width, 15);
			for (int y = 15; y < newBack.Height - 16; y++)
			{
				if (y - 15 == dBPos)
				{
					newBackImage.CopyPixel(0, y, srcImage, 0, 14, mixerBack.Width, 1);
                    dB -= dBOfst;
                    // Each lower dB step lies further down, so the next tick position is computed
                    // only after the current one is drawn.
                    dBPos = mPosMax - (dB - mPrm.min) * mPosRange / mValRange - mPosMin;
				}
				else
				{
					newBackImage.CopyPixel(0, y, srcImage, 0, 15, mixerBack.Width, 1);
				}
			}
			newBackImage.CopyPixel(0, newBack.Height - 16, srcImage, 0, mixerBack.Height - 16, mixerBack.Width, 16);

			Bitmap newGray = new Bitmap(newBack.Width, newBack.Height);
			BitmapPlus newGrayImage = new BitmapPlus(newGray);
			newGrayImage.BeginAccess();
			newGrayImage.CopyPixel(0, 0, newBackImage, 0, 0, newBack.Width, newBack.Height, true);
			newGrayImage.EndAccess();

			newBackImage.EndAccess();
			srcImage.EndAccess();
			mixerBack.Dispose();

			SetGridBoxImages(newBack, newGray);
		}

		/// <summary>
		/// The track's new background and its gray copy for the disabled state go into gridBox,
		/// which takes their size. The top-left pixel's colour becomes transparent in both.
		/// </summary>
		protected void SetGridBoxImages(Bitmap newBack, Bitmap newGray)
		{
			newBack.MakeTransparent(newBack.GetPixel(0, 0));
			newGray.MakeTransparent(newGray.GetPixel(0, 0));

			Image oldBack = gridBox.BackgroundImage, oldGray = gridBox.ErrorImage;
			gridBox.BackgroundImage = newBack;
			gridBox.Width = newBack.Width;
			gridBox.Height = newBack.Height;
			gridBox.ErrorImage = newGray;
			// The old gray image is kept while a disabled control still shows it in gridBox.Image.
			oldBack.Dispose();
			if ((oldGray != null) && (oldGray != gridBox.Image)) oldGray.Dispose();
		}

		/// <summary>
		/// Shift step by span: above 1000 gives 50, above 100 gives 20, above 50 gives 10, else 5.
		/// For example, 0..127 gives 20.
		/// </summary>
		public override void InitParam(PrmDataBass.PARAMETER prm)
		{
			mPrm = prm;
			mpValTextTbl = PrmDataBass.GetValueTextTable(prm.prmTblName);
			if (PrmDataBass.IsValueTableExist(prm.prmTblName))
			{
				if (valueLabel.Visible)
				{
					mpRealValTbl = PrmDataBass.GetRealValueTable(prm.prmTblName);
					// dmyLabel takes valueLabel's bounds, so a frame stays around textBox1 when
					// valueLabel is hidden for editing. valueLabel lies above textBox1 in z-order
					// and covers it until then.
					dmyLabel.SetBounds(valueLabel.Location.X, valueLabel.Location.Y, valueLabel.Width, valueLabel.Height);
					dmyLabel.Visible = true;
					textBox1.SetBounds(valueLabel.Location.X + 1, valueLabel.Location.Y + 1, valueLabel.Width - 2, valueLabel.Height - 2);
					textBox1.Visible = true;
					textBox1.Enabled = false;
				}
			}

			titleLabel.Text = prm.name;

			mValRange = prm.max - prm.min;

			mfPrmSet = true;

			if (prm.max > prm.min + 1000)
			{
				mLargeChange = 50;
			}
			else if (prm.max > prm.min + 100)
			{
				mLargeChange = 20;
			}
			else if (prm.max > prm.min + 50)
			{
				mLargeChange = 10;
			}
			else
			{
				mLargeChange = 5;
			}

			// The mixer background is rebuilt now that mValRange is known, so it gets ticks.
			if (mType == KNOBTYPE.MIXER) CreateMixerBackImage();
		}

		/// <summary>
		/// -1 until InitParam has bound a parameter.
		/// </summary>
		public override int GetMyAddress()
		{
			if (mfPrmSet)
			{
				return mPrm.adrs;
			}
			return -1;
		}

		/// <summary>
		/// Focus highlight. A selector with no visible label marks focus through its knob image
		/// instead.
		/// </summary>
		private void Class_Enter(object sender, System.EventArgs e)
		{
			if(Enabled)
			{
				valueLabel.BackColor = Color.Brown;
				if ((mType == KNOBTYPE.SELECT) && (!valueLabel.Visible)) knob.Image = global::PelbeBex.Properties.Resources.selectorKnob_selected;
			}
		}

		private void Class_Leave(object sender, System.EventArgs e)
		{
			if(Enabled)
			{
				valueLabel.BackColor = Color.Navy;
				if ((mType == KNOBTYPE.SELECT) && (!valueLabel.Visible)) knob.Image = global::PelbeBex.Properties.Resources.selectorKnob;
			}
			// Leaving while editing commits the typed text as if Return were pressed, then
			// restores the label.
			if ((mpRealValTbl != null)&&(!valueLabel.Visible))
			{
				textBox1_PreviewKeyDown(this, new PreviewKeyDownEventArgs(Keys.Return));
				valueLabel.Visible = true;
				textBox1.Enabled = false;
			}
		}

		/// <summary>
		/// The first click only focuses the control; a click when it already has focus opens the
		/// text entry. A double-click opens it at once.
		/// </summary>
		private void valueLabel_Click(object sender, System.EventArgs e)
		{
			if(Focused)
			{
				if (mpRealValTbl != null)
				{
					textBox1.Enabled = true;
					textBox1.SelectAll();
					textBox1.Focus();
					valueLabel.Visible = false;
				}
			}
			Focus();
		}

		private void valueLabel_DoubleClick(object sender, System.EventArgs e)
		{
			Focus();
			if (mpRealValTbl != null)
			{
				textBox1.Enabled = true;
				textBox1.SelectAll();
				textBox1.Focus();
				valueLabel.Visible = false;
			}
		}

		/// <summary>
		/// With Program.mfSelectOnMouse set, hovering over the control, its knob or its labels
		/// takes focus.
		/// </summary>
		private void Class_MouseEnter(object sender, System.EventArgs e)
		{
			if (Program.mfSelectOnMouse)
			{
				Focus();
			}
		}

		private void knob_MouseEnter(object sender, System.EventArgs e)
		{
			if (Program.mfSelectOnMouse)
			{
				Focus();
			}
		}

		private void label_MouseEnter(object sender, System.EventArgs e)
		{
			if (Program.mfSelectOnMouse)
			{
				Focus();
			}
		}



		/// <summary>
		/// Example: min 0, max 127, mPosMax 119, mPosRange 117: value 64 gives 119 - 7488/127 =
		/// 119-58 = 61.
		/// </summary>
		protected virtual void MoveKnob(int val)
		{
			int y = mPosMax - (val - mPrm.min) * mPosRange / mValRange;
			knob.SetBounds(knob.Location.X, y, knob.Width, knob.Height);

		}

		public override void UpdateValue(bool fMidiOut = true )
		{
			if (!IsReady()) return;

			int r = PrmDataBass.GetCurVal(mPrm.adrs);
			MoveKnob(r);
			// Above 127 the raw number is shown. Otherwise mpValTextTbl and mpRealValTbl are
			// indexed by the raw value r, not by r-min.
			if (mPrm.max > 127)
			{
				valueLabel.Text = r.ToString();
				if (mpRealValTbl != null)
				{
					textBox1.Text = r.ToString();
					textBox1.SelectAll();
				}
			}
			else
			{
				valueLabel.Text = mpValTextTbl[r];
				if (mpRealValTbl != null)
				{
					textBox1.Text = mpRealValTbl[r].ToString();
					textBox1.SelectAll();
				}
			}

			// Both the caller's flag and SetMIDIOutDisable can suppress output. The base call
			// always receives true.
			if (fMidiOut && mfMIDIOut)
			{
				PutMIDI(r, mPrm.adrs, mPrm.size);
			}

			base.UpdateValue(true);
		}

		/// <summary>
		/// Returns without storing anything or sending MIDI when the value already sits at the
		/// bound in the direction of delta. Example: r=125, max 127, delta 5 gives 127, or 100 if
		/// the cap parameter holds 100. The cap applies only upward.
		/// </summary>
		private void ValueChange(int delta)
		{
			if (!IsReady()) return;

			if (!Enabled) return;

			int r = PrmDataBass.GetCurVal(mPrm.adrs);
			if (delta > 0)
			{
				if (r >= mPrm.max) return;
				r += delta;
				if (r >= mPrm.max) r = mPrm.max;
				if (mMaxValPrmAdrs >= 0)
				{
					int mx = PrmDataBass.GetCurVal(mMaxValPrmAdrs);
					if (r >= mx)
					{
						r = mx;
					}
				}
			}
			else
			{
				if (r <= mPrm.min) return;
				r += delta;
				if (r <= mPrm.min) r = mPrm.min;
			}
			PrmDataBass.SetCurVal(mPrm.adrs, r);
			UpdateValue();
		}

		private void Class_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
		{
			int delta = 1;
			if (e.Shift)
			{
				delta = mLargeChange;
			}

			if (e.KeyCode.Equals(Keys.Up) || e.KeyCode.Equals(Keys.Right))
			{
				// IsInputKey keeps the arrows for the slider instead of moving focus.
				e.IsInputKey = true;
				ValueChange(delta);
				return;
			}
			if (e.KeyCode.Equals(Keys.Down) || e.KeyCode.Equals(Keys.Left))
			{
				e.IsInputKey = true;
				ValueChange(-delta);
				return;
			}
			// Space steps a selector up and wraps from max to min.
			if (e.KeyCode.Equals(Keys.Space) && mType == KNOBTYPE.SELECT)
			{
				if (PrmDataBass.GetCurVal(mPrm.adrs) == mPrm.max)
				{
					PrmDataBass.SetCurVal(mPrm.adrs, mPrm.min);
					UpdateValue();
				}
				else
				{
					ValueChange(1);
				}
				e.IsInputKey = true;
			}
		}

		/// <summary>
		/// One step per event in the wheel's direction, whatever the size of Delta. Shift is not
		/// applied.
		/// </summary>
		protected void Class_MouseWheel(object sender, MouseEventArgs e)
		{
			if (e.Delta > 0)
			{
				ValueChange(1);
			}
			else if (e.Delta < 0)
			{
				ValueChange(-1);
			}
		}

		/// <summary>
		/// A selector splits the travel into mValRange+1 bands from the bottom. Example: 3 steps,
		/// mPosRange 80, bottom edge 105: the thresholds are 85, 65 and 45, so ypos 90 gives 0, 70
		/// gives 1 and 30 gives 3.
		/// </summary>
		protected virtual void SliderMouseMove(int y)
		{
			if (!IsReady()) return;

			int ypos = y - mPosOfst;
			int val = PrmDataBass.GetCurVal(mPrm.adrs);
			int newVal = mPrm.min;
			if (mType == KNOBTYPE.SELECT)
			{
				newVal = 0;
				for (; newVal < mValRange; newVal++)
				{
					if (ypos > mPosMax + knob.Height / 2 - (newVal + 1) * mPosRange / (mValRange + 1)) break;
				}
				newVal += mPrm.min;
				// A press inside the current value's band still moves one step: up if it is above
				// the knob, down if below.
				if (newVal == val)
				{
					if (ypos < knob.Location.Y)
					{
						if (newVal < mPrm.max) newVal++;
					}
					else if ((ypos > knob.Location.Y + knob.Height) && (newVal > mPrm.min))
					{
						newVal--;
					}
				}
			}
			else
			{
				// Clamp to the knob-centre range, measure up from the minimum, then scale with
				// rounding. Example: mPosMax 119, half knob 5, mPosRange 117, 0..127: ypos 64
				// gives 60, and 60*127/117+0.5 = 65.6, so 65.
				if (ypos < mPosMin + knob.Height / 2) ypos = mPosMin + knob.Height / 2;
				else if (ypos > mPosMax + knob.Height / 2) ypos = mPosMax + knob.Height / 2;
				ypos = mPosMax + knob.Height / 2 - ypos;
				newVal += (int)((double)ypos * mValRange / mPosRange + 0.5);
				if (mMaxValPrmAdrs >= 0)
				{
					int mv = PrmDataBass.GetCurVal(mMaxValPrmAdrs);
					if (newVal >= mv)
					{
						newVal = mv;
					}
				}
			}

			// Stores and sends only when the value changed.
			if (newVal != val)
			{
				PrmDataBass.SetCurVal(mPrm.adrs, newVal);
				UpdateValue();
			}
		}

		private void Class_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Mono hands the slider the mouse events of its disabled knob and gridBox in their own
			// coordinates; the pointer is read again in the slider's.
			e = new MouseEventArgs(e.Button, e.Clicks, PointToClient(MousePosition).X, PointToClient(MousePosition).Y, e.Delta);
			// Any press closes text entry and shows the label again.
			if (mpRealValTbl != null)
			{
				valueLabel.Visible = true;
				textBox1.Enabled = false;
				Focus();
			}

			if(e.Button == MouseButtons.Right) return;
			// Ctrl-click resets to the parameter's default, capped like other upward changes.
			if((ModifierKeys & Keys.Control) == Keys.Control)
			{
				int val = mPrm.def;
				if (mMaxValPrmAdrs >= 0)
				{
					int mx = PrmDataBass.GetCurVal(mMaxValPrmAdrs);
					if (val >= mx)
					{
						val = mx;
					}
				}
				PrmDataBass.SetCurVal(mPrm.adrs, val);
				UpdateValue();
				return;
			}
			CheckMousePos(e);
		}

		private void Class_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			e = new MouseEventArgs(e.Button, e.Clicks, PointToClient(MousePosition).X, PointToClient(MousePosition).Y, e.Delta);
			if ((ModifierKeys & Keys.Control) != Keys.Control)
			{
				// Only left-button drags without Ctrl move the slider; selectors change on press
				// only.
				if (e.Button.Equals(MouseButtons.Left) && mType != KNOBTYPE.SELECT)
				{
					CheckMousePos(e);
				}
			}
		}

		/// <summary>
		/// The first press counts only if it falls within gridBox's width. On the knob, it records
		/// the grab offset. Elsewhere, it jumps at once with no offset. Later events move the knob
		/// only if y differs from the press y.
		/// </summary>
		protected virtual void CheckMousePos(MouseEventArgs ev)
		{
			if(mClickPos < 0)
			{
				if (ev.X >= gridBox.Location.X && ev.X < gridBox.Location.X + gridBox.Width)
				{
					if (ev.Y >= knob.Location.Y && ev.Y < knob.Location.Y + knob.Height)
					{
						mClickPos = ev.Y;
						mPosOfst = ev.Y - (knob.Location.Y + knob.Height / 2);
					}
					else
					{
						mClickPos = 10000;
						mPosOfst = 0;						
						SliderMouseMove(ev.Y);
					}
				}
			}
			else if(mClickPos != ev.Y)
			{
				SliderMouseMove(ev.Y);
			}
		}

		/// <summary>
		/// Ends the drag, so the next press is treated as a first one again.
		/// </summary>
		private void Class_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			mClickPos = -1;
		}

		/// <summary>
		/// Every resize reruns LayoutParts, which rebuilds the selector and mixer backgrounds.
		/// </summary>
		private void VSliderClass_Resize(object sender, System.EventArgs e)
		{
			LayoutParts();
		}

		/// <summary>
		/// The cap is checked in ValueChange, in the non-selector drag and in Ctrl-click.
		/// </summary>
		public void SetMaxValPrmAdrs(int adrs)
		{
			mMaxValPrmAdrs = adrs;
		}

		public void SetMIDIOutDisable()
		{
			mfMIDIOut = false;
		}

		/// <summary>
		/// NORMAL swaps its background and knob images. Other types put the gray ErrorImage into
		/// gridBox.Image over the background, and a disabled mixer hides its knob.
		/// </summary>
		protected override void OnEnabledChanged(EventArgs e)
		{
			if (Enabled)
			{
				if (Focused)
				{
					valueLabel.BackColor = Color.Brown;
					if ((mType == KNOBTYPE.SELECT) && (!valueLabel.Visible))
					{
						knob.Image = global::PelbeBex.Properties.Resources.selectorKnob_selected;
					}
				}
				else
				{
					valueLabel.BackColor = Color.Navy;
					if ((mType == KNOBTYPE.SELECT) && (!valueLabel.Visible))
					{
						knob.Image = global::PelbeBex.Properties.Resources.selectorKnob;
					}
				}

				if (mType == KNOBTYPE.NORMAL)
				{
					SetNormalSliderImage(true);
				}
				else
				{
					gridBox.Image = null;
					if (mType == KNOBTYPE.MIXER)
					{
						knob.Image = global::PelbeBex.Properties.Resources.mixerKnob_V;
					}
					else
					{
						knob.Image = global::PelbeBex.Properties.Resources.selectorKnob;
					}
				}
			}
			else
			{
				valueLabel.BackColor = Color.FromArgb(32, 32, 32);
				if (mType == KNOBTYPE.NORMAL)
				{
					SetNormalSliderImage(false);
				}
				else
				{
					gridBox.Image = gridBox.ErrorImage;
					if (mType == KNOBTYPE.MIXER)
					{
						knob.Image = null;
					}
					else
					{
						knob.Image = global::PelbeBex.Properties.Resources.selectorKnob_disable;
					}
				}
			}
			base.OnEnabledChanged(e);
		}

		protected virtual void SetNormalSliderImage(bool fEnable)
		{
			if (fEnable)
			{
				gridBox.BackgroundImage = global::PelbeBex.Properties.Resources.sliderBack_V;
				knob.Image = global::PelbeBex.Properties.Resources.sliderKnob_V;
			}
			else
			{
				gridBox.BackgroundImage = global::PelbeBex.Properties.Resources.sliderBack_V_disable;
				knob.Image = global::PelbeBex.Properties.Resources.sliderKnob_V_disable;
			}
		}


		/// <summary>
		/// Return parses the text, with a trailing k or K multiplying by 1000 when more than one
		/// character is present. It then walks the real-value table from min and stops at max, at
		/// the first entry not below r, or when r lies below the midpoint to the next entry.
		/// Example: table 100, 200, 400 and input 290: the midpoint 300 stops at index 1. 350 gives
		/// index 2. If parsing fails, a message is shown and the value stays.
		/// </summary>
		private void textBox1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				double r = 1.0;
				string s = textBox1.Text;
				try
				{
					if (s.Length > 1)
					{
						char c = s[s.Length - 1];
						if ((c == 'k') || (c == 'K'))
						{
							s = s.Substring(0, s.Length - 1);
							r = 1000;
						}
					}
					r *= Convert.ToDouble(s);

					if (mfPrmSet)
					{
						int i = mPrm.min;
						for (; i < mpRealValTbl.Length - 1; i++)
						{
							if ((i == mPrm.max) || (r <= mpRealValTbl[i])) break;
							if (r < mpRealValTbl[i + 1])
							{
								double chk = (mpRealValTbl[i] + mpRealValTbl[i + 1]) / 2.0;
								if (r < chk) break;
							}
						}
						PrmDataBass.SetCurVal(mPrm.adrs, i);
						UpdateValue();
					}
				}
				catch
				{
					MessageBox.Show("Illegal value");
				}
			}
			else if (e.KeyCode == Keys.Up)
			{
				// Up and Down step by one within min..max without checking the cap parameter.
				int val = PrmDataBass.GetCurVal(mPrm.adrs);
				if (val < mPrm.max)
				{
					val++;
					PrmDataBass.SetCurVal(mPrm.adrs, val);
					UpdateValue();
				}
				return;
			}
			else if (e.KeyCode == Keys.Down)
			{
				int val = PrmDataBass.GetCurVal(mPrm.adrs);
				if (val > mPrm.min)
				{
					val--;
					PrmDataBass.SetCurVal(mPrm.adrs, val);
					UpdateValue();
				}
				return;
			}
		}

		private void textBox1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Only digits, backspace, '.', k, K, '+' and '-' reach the box; any other key is
			// swallowed.
			if ((e.KeyChar != 0x08) && (e.KeyChar != '.') && (e.KeyChar != 'k')&& (e.KeyChar != 'K')&& (e.KeyChar != '+')&& (e.KeyChar != '-'))
			{
				if ((e.KeyChar < '0') || (e.KeyChar > '9'))
				{
					e.Handled = true;
					return;
				}
			}
		}
	}
}
