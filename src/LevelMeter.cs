/*
 * Shows a number as a vertical bar of eight colored labels. SetLevel lights every indicator whose
 * threshold the level reaches and greys out the rest. The constructor gathers the designer-built
 * labels into an array, with index 0 at the bottom of the fixed 10x40 control, and starts them all
 * off.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace PelbeBex
{
	public class LevelMeter : UserControl
	{
		private IContainer components;
		private Label Indicator7;
		private Label Indicator6;
		private Label Indicator5;
		private Label Indicator4;
		private Label Indicator3;
		private Label Indicator2;
		private Label Indicator1;
		private Label Indicator0;

		private Label[]	mIndicaotrs = new Label[8];
		private int[]	mThreshold = {1, 2, 4, 8, 16, 32, 64, 120, 128};
		/// <summary>
		/// The colors run by index from the bottom: five green, then two orange, then red for the
		/// top indicator.
		/// </summary>
		private Color[]	mIndColors = {Color.LimeGreen, Color.LimeGreen, Color.LimeGreen,
									  Color.LimeGreen, Color.LimeGreen, Color.DarkOrange,
									  Color.DarkOrange, Color.Red};
		private Color	mOffColor = Color.DarkGray;

		public LevelMeter()
		{
			InitializeComponent();

			// 配列にセット
			mIndicaotrs[0] = Indicator0;
			mIndicaotrs[1] = Indicator1;
			mIndicaotrs[2] = Indicator2;
			mIndicaotrs[3] = Indicator3;
			mIndicaotrs[4] = Indicator4;
			mIndicaotrs[5] = Indicator5;
			mIndicaotrs[6] = Indicator6;
			mIndicaotrs[7] = Indicator7;

			// オフ色にしておく
			for (int i=0; i<8; i++)
				mIndicaotrs[i].BackColor = mOffColor;
		}



		/// <summary>
		/// Lights from index 0 upward until a threshold is not reached. For example, level 10
		/// reaches 1, 2, 4 and 8, so indicators 0 to 3 light and 4 to 7 turn grey. Level 0 lights
		/// none, and 120 or more lights all eight.
		/// </summary>
		public void SetLevel(int level)
		{
			int i = 0;
			while (level >= mThreshold[i])
			{
				mIndicaotrs[i].BackColor = mIndColors[i];
				++i;
				if (i >= 8)
					break;
			}

			for (; i<8; i++)
			{
				mIndicaotrs[i].BackColor = mOffColor;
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
			this.Indicator7 = new Label();
			this.Indicator6 = new Label();
			this.Indicator5 = new Label();
			this.Indicator4 = new Label();
			this.Indicator3 = new Label();
			this.Indicator2 = new Label();
			this.Indicator1 = new Label();
			this.Indicator0 = new Label();
			this.SuspendLayout();
			// 
			// Indicator7
			// 
			this.Indicator7.BackColor = Color.Red;
			this.Indicator7.BorderStyle = BorderStyle.FixedSingle;
			this.Indicator7.Location = new Point(0, 0);
			this.Indicator7.Name = "Indicator7";
			this.Indicator7.Size = new Size(10, 5);
			this.Indicator7.TabIndex = 0;
			// 
			// Indicator6
			// 
			this.Indicator6.BackColor = Color.DarkOrange;
			this.Indicator6.BorderStyle = BorderStyle.FixedSingle;
			this.Indicator6.Location = new Point(0, 5);
			this.Indicator6.Name = "Indicator6";
			this.Indicator6.Size = new Size(10, 5);
			this.Indicator6.TabIndex = 0;
			// 
			// Indicator5
			// 
			this.Indicator5.BackColor = Color.DarkOrange;
			this.Indicator5.BorderStyle = BorderStyle.FixedSingle;
			this.Indicator5.Location = new Point(0, 10);
			this.Indicator5.Name = "Indicator5";
			this.Indicator5.Size = new Size(10, 5);
			this.Indicator5.TabIndex = 0;
			// 
			// Indicator4
			// 
			this.Indicator4.BackColor = Color.LimeGreen;
			this.Indicator4.BorderStyle = BorderStyle.FixedSingle;
			this.Indicator4.Location = new Point(0, 15);
			this.Indicator4.Name = "Indicator4";
			this.Indicator4.Size = new Size(10, 5);
			this.Indicator4.TabIndex = 1;
			// 
			// Indicator3
			// 
			this.Indicator3.BackColor = Color.LimeGreen;
			this.Indicator3.BorderStyle = BorderStyle.FixedSingle;
			this.Indicator3.Location = new Point(0, 20);
			this.Indicator3.Name = "Indicator3";
			this.Indicator3.Size = new Size(10, 5);
			this.Indicator3.TabIndex = 2;
			// 
			// Indicator2
			// 
			this.Indicator2.BackColor = Color.LimeGreen;
			this.Indicator2.BorderStyle = BorderStyle.FixedSingle;
			this.Indicator2.Location = new Point(0, 25);
			this.Indicator2.Name = "Indicator2";
			this.Indicator2.Size = new Size(10, 5);
			this.Indicator2.TabIndex = 3;
			// 
			// Indicator1
			// 
			this.Indicator1.BackColor = Color.LimeGreen;
			this.Indicator1.BorderStyle = BorderStyle.FixedSingle;
			this.Indicator1.Location = new Point(0, 30);
			this.Indicator1.Name = "Indicator1";
			this.Indicator1.Size = new Size(10, 5);
			this.Indicator1.TabIndex = 4;
			// 
			// Indicator0
			// 
			this.Indicator0.BackColor = Color.LimeGreen;
			this.Indicator0.BorderStyle = BorderStyle.FixedSingle;
			this.Indicator0.Location = new Point(0, 35);
			this.Indicator0.Name = "Indicator0";
			this.Indicator0.Size = new Size(10, 5);
			this.Indicator0.TabIndex = 5;
			// 
			// LevelMeter
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.Indicator0);
			this.Controls.Add(this.Indicator1);
			this.Controls.Add(this.Indicator2);
			this.Controls.Add(this.Indicator3);
			this.Controls.Add(this.Indicator4);
			this.Controls.Add(this.Indicator5);
			this.Controls.Add(this.Indicator6);
			this.Controls.Add(this.Indicator7);
			this.MaximumSize = new Size(10, 40);
			this.MinimumSize = new Size(10, 40);
			this.Name = "LevelMeter";
			this.Size = new Size(10, 40);
			this.ResumeLayout(false);
		}

	} // class

} // namespace
