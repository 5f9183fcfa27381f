/*
 * Serves as the base window for effect editors. On load it adds an off-screen dummy label and
 * moves focus to it when the form is activated or clicked. It paints a gradient background with
 * connector lines from mLine. It cancels a user's close instead of disposing the form. Activation
 * calls UpdateAll(false), and GoToClose, UpdateAll, DispReflesh and RxSysEx do nothing here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace PelbeBex
{
	public class FormEfctEditBase : Form
	{
		private System.ComponentModel.IContainer components = null;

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
			this.SuspendLayout();
			// 
			// FormEfctEditBase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Name = "FormEfctEditBase";
			this.Text = "FormEfctEditBase";
			this.Activated += new System.EventHandler(this.FormEfctEditBase_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormEfctEditBase_FormClosing);
			this.Load += new System.EventHandler(this.FormEfctEditBase_Load);
			this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FormEfctEditBase_MouseClick);
			this.ResumeLayout(false);
		}

		public FormEfctEditBase()
		{
			InitializeComponent();
		}

		protected List<UserControlBase> mCtrl = new List<UserControlBase>();
		private Label mDummy = new Label();
		private bool mfMdiActive = false;


		/// <summary>
		/// Searches depth-first: a UserControlBase is added, but its own children are not searched.
		/// mCtrl is never cleared here, so a second call adds every control again.
		/// </summary>
		protected void GetMyCtrlList(Control top)
		{
			foreach( Control c in top.Controls )
			{
				if( c is UserControlBase )
					mCtrl.Add( (UserControlBase)c );
				else
					GetMyCtrlList(c);
			}
		}

		protected void FormEfctEditBase_FormClosing(object sender, FormClosingEventArgs e)
		{
			// A user's close is cancelled so the editor and its control state survive; a top-level
			// editor is hidden and a later Show reuses it, while an MDI child stays visible.
			// A modal dialog closes as usual: Mono leaves its owner disabled after a hidden one.
			// So does any editor when its MDI parent, the application or Windows closes.
			if( Modal || e.CloseReason != CloseReason.UserClosing )
				return;
			e.Cancel = true;
			if( !IsMdiChild )
				Hide();
		}

		public virtual void GoToClose()
		{
		}

		public virtual void UpdateAll(bool fMidiOut = true)
		{
		}

		public virtual void DispReflesh(byte[] dat=null)
		{
		}

		private void FormEfctEditBase_Activated(object sender, EventArgs e)
		{
			// Passes false for fMidiOut. Moving focus to the dummy afterwards leaves no editing
			// control focused.
			UpdateAll(false);
			mDummy.Select();
		}

		private void FormEfctEditBase_Load(object sender, EventArgs e)
		{
			// Also checks the sites of parent controls, so the dummy label is never added while
			// the form is hosted inside a designer.
			bool flag = DesignMode;
			for (Control ctrl = Parent; (!flag && ctrl != null); ctrl = ctrl.Parent)
			{
				System.ComponentModel.ISite currentDesigner = ctrl.Site;
				if (currentDesigner != null)
				{
					flag |= currentDesigner.DesignMode;
				}
			}
			if (flag)
				return;
			// Places a 1x1 label at (-1,-1), so it lies almost entirely outside the client area
			// and serves only as a focus target.
			mDummy.SetBounds( -1, -1, 1, 1 );
			mDummy.BackColor = Color.Transparent;
			Controls.Add(mDummy);
			mDummy.Select();
			// Mono raises an MDI child's Activated only when it is first shown, and no Deactivate
			// when another child comes to the front; Form1's later Activate() calls reach it as the
			// parent's MdiChildActivate.
			if (IsMdiChild)
				MdiParent.MdiChildActivate += (s, ev) =>
				{
					if (MdiParent.ActiveMdiChild == this) OnActivated(ev);
					else if (mfMdiActive) OnDeactivate(ev);
					// Records whether this child is now in front, so OnDeactivate is raised only
					// once when another child takes its place.
					mfMdiActive = (MdiParent.ActiveMdiChild == this);
				};
		}

		public virtual void RxSysEx(int adrs, byte[] dat)
		{
		}

		public void AllControlEnable(bool flag)
		{
			// Covers only direct children; nested controls follow through their parent's Enabled
			// state.
			foreach( Control c in Controls )
				c.Enabled = flag;
		}


		protected List<LINE_DEF> mLine = new List<LINE_DEF>();

		protected class LINE_DEF
		{
			public Point pos1, pos2;
			public Color iro;
			public int startType, endType;
			/// <summary>
			/// Treats the line as vertical when it is narrower than tall. For example, Location
			/// (10,20), Width 5 and Height 40 give a line from (12,20) to (12,60). Padding.Left and
			/// Padding.Bottom hold the cap codes.
			/// </summary>
			public LINE_DEF(DummyLine dmy)
			{
				iro = dmy.BackColor;
				Point pnt = dmy.Location;
				if (dmy.Width < dmy.Height)
				{
					pnt.X += 2;
					pos1 = pnt;
					pnt.Y += dmy.Height;
					pos2 = pnt;
				}
				else
				{
					pnt.Y += 2;
					pos1 = pnt;
					pnt.X += dmy.Width;
					pos2 = pnt;
				}
				startType = dmy.Padding.Left;
				endType = dmy.Padding.Bottom;
			}
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// LinearGradientBrush throws on a rectangle of zero width or height, as a minimized
			// form can have.
			if (ClientRectangle.Height == 0 || ClientRectangle.Width == 0) return;
			LinearGradientBrush brs = 
				new LinearGradientBrush(ClientRectangle, Color.SlateGray, Color.Black, 30f);
			e.Graphics.FillRectangle(brs, ClientRectangle);
			brs.Dispose();

			if (mLine.Count > 0)
			{
				Pen pen = new Pen(Color.White, 5f);
				foreach (LINE_DEF ln in mLine)
				{
					// Codes 0 to 2 select the cap. Any other value keeps the cap set for the
					// previous line, because one pen is shared by every line.
					switch (ln.startType)
					{
						case 0: pen.StartCap = LineCap.NoAnchor; break;
						case 1: pen.StartCap = LineCap.ArrowAnchor; break;
						case 2: pen.StartCap = LineCap.RoundAnchor; break;
					}
					switch (ln.endType)
					{
						case 0: pen.EndCap = LineCap.NoAnchor; break;
						case 1: pen.EndCap = LineCap.ArrowAnchor; break;
						case 2: pen.EndCap = LineCap.RoundAnchor; break;
					}
					e.Graphics.DrawLine(pen, ln.pos1, ln.pos2);
				}
				pen.Dispose();
			}
		}

		private void FormEfctEditBase_MouseClick(object sender, MouseEventArgs e)
		{
			UnselectAll( sender, e );
		}

		protected void UnselectAll(object sender, MouseEventArgs e)
		{
			if( !DesignMode )
				mDummy.Select();
		}
	}
}
