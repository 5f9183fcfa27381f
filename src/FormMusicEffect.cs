/*
 * Effect page where the NS and compressor switches enable or disable the slider panels beneath
 * them, and an EQ control shows parameters. Load calls GetMyCtrlList first, then wires the switch
 * handlers and click handlers, and ends with a full DispReflesh. UpdateAll pushes only ready
 * controls in mCtrl, and DispReflesh with incoming data refreshes the EQ only when its address
 * falls in the MUSIC_EQ range.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace PelbeBex
{
	public class FormMusicEffect : FormEfctEditBase
	{

		private System.ComponentModel.IContainer components;
		private EqControlClass eqControlClass1;
		private Label label13;
		private Panel panel4;
		private Label label12;
		private Label label10;
		private Label label7;
		private Label label11;
		private Label label9;
		private Label label8;
		private VSliderClass vSliderClass10;
		private VSliderClass vSliderClass8;
		private VSliderClass vSliderClass9;
		private VSliderClass vSliderClass2;
		private VSliderClass vSliderClass7;
		private VSliderClass vSliderClass6;
		private Panel panel3;
		private Label label5;
		private Label label4;
		private VSliderClass vSliderClass3;
		private VSliderClass vSliderClass4;
		private Label label6;
		private VSelecterClass CompSwitch;
		private VSelecterClass NsSwitch;
		private Label label1;
		private Panel NsPanel;
		private Panel CompPanel;

		public FormMusicEffect()
		{
			InitializeComponent();
		}

		void FormMusicEffect_Load(object sender, EventArgs e)
		{
			GetMyCtrlList(this);
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			// The EQ is given the parameter index of MUSIC_EQ_SWITCH, looked up by address.
			eqControlClass1.InitPrm(PrmDataBass.SearchPrmIdx(MidiAdrs.MUSIC_EQ_SWITCH), 0, 0);
			NsSwitch.ValueUpdated += new EventHandler(NsSwitch_ValueUpdated);
			CompSwitch.ValueUpdated += new EventHandler(CompSwitch_ValueUpdated);
			// Clicks on the panels and on the EQ run UnselectAll.
			panel3.MouseClick += UnselectAll;
			panel4.MouseClick += UnselectAll;
			eqControlClass1.MouseClick += UnselectAll;
			DispReflesh();
		}

		void CompSwitch_ValueUpdated(object sender, EventArgs e)
		{
			int val = PrmDataBass.GetCurVal(CompSwitch.GetMyAddress());
			// A zero value disables CompPanel, and WinForms disables its child sliders with it.
			CompPanel.Enabled = (val == 0 ? false : true);
		}
		void NsSwitch_ValueUpdated(object sender, EventArgs e)
		{
			int val = PrmDataBass.GetCurVal(NsSwitch.GetMyAddress());
			NsPanel.Enabled = (val == 0 ? false : true);
		}

		public override void UpdateAll(bool fMidiOut = true)
		{
			// Controls that are not ready are skipped, and fMidiOut is passed on unchanged.
			foreach (var ctrl in mCtrl) {
				if (ctrl.IsReady()) {
					ctrl.UpdateValue(fMidiOut);
				}
			}
		}

		public override void DispReflesh(byte[] dat = null)
		{
			if (dat != null) {
				// The address is big-endian in bytes 8 and 9, e.g. 2 and 5 give 517.
				int addr = dat[8] * 256 + dat[9];
				// Data for other addresses leaves the EQ as it is, while a null dat always
				// refreshes it.
				if (addr < MidiAdrs.MUSIC_EQ_TOP || addr > MidiAdrs.MUSIC_EQ_END) {
					return;
				}
			}
			eqControlClass1.DispReflesh();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMusicEffect));
			label1 = new System.Windows.Forms.Label();
			label13 = new System.Windows.Forms.Label();
			panel4 = new System.Windows.Forms.Panel();
			CompPanel = new System.Windows.Forms.Panel();
			vSliderClass2 = new PelbeBex.VSliderClass();
			vSliderClass6 = new PelbeBex.VSliderClass();
			label12 = new System.Windows.Forms.Label();
			vSliderClass7 = new PelbeBex.VSliderClass();
			label10 = new System.Windows.Forms.Label();
			vSliderClass9 = new PelbeBex.VSliderClass();
			label7 = new System.Windows.Forms.Label();
			vSliderClass8 = new PelbeBex.VSliderClass();
			label11 = new System.Windows.Forms.Label();
			vSliderClass10 = new PelbeBex.VSliderClass();
			label9 = new System.Windows.Forms.Label();
			label8 = new System.Windows.Forms.Label();
			CompSwitch = new PelbeBex.VSelecterClass();
			panel3 = new System.Windows.Forms.Panel();
			NsPanel = new System.Windows.Forms.Panel();
			vSliderClass4 = new PelbeBex.VSliderClass();
			vSliderClass3 = new PelbeBex.VSliderClass();
			label5 = new System.Windows.Forms.Label();
			label4 = new System.Windows.Forms.Label();
			NsSwitch = new PelbeBex.VSelecterClass();
			label6 = new System.Windows.Forms.Label();
			eqControlClass1 = new PelbeBex.EqControlClass();
			panel4.SuspendLayout();
			CompPanel.SuspendLayout();
			panel3.SuspendLayout();
			NsPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			label1.BackColor = Color.Transparent;
			label1.ForeColor = Color.FromArgb(255, 224, 192);
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			// 
			// label13
			// 
			label13.BackColor = Color.Transparent;
			label13.ForeColor = Color.FromArgb(255, 224, 192);
			resources.ApplyResources(label13, "label13");
			label13.Name = "label13";
			// 
			// panel4
			// 
			panel4.BackColor = Color.Transparent;
			panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			panel4.Controls.Add(CompPanel);
			panel4.Controls.Add(CompSwitch);
			resources.ApplyResources(panel4, "panel4");
			panel4.Name = "panel4";
			// 
			// CompPanel
			// 
			CompPanel.Controls.Add(vSliderClass2);
			CompPanel.Controls.Add(vSliderClass6);
			CompPanel.Controls.Add(label12);
			CompPanel.Controls.Add(vSliderClass7);
			CompPanel.Controls.Add(label10);
			CompPanel.Controls.Add(vSliderClass9);
			CompPanel.Controls.Add(label7);
			CompPanel.Controls.Add(vSliderClass8);
			CompPanel.Controls.Add(label11);
			CompPanel.Controls.Add(vSliderClass10);
			CompPanel.Controls.Add(label9);
			CompPanel.Controls.Add(label8);
			resources.ApplyResources(CompPanel, "CompPanel");
			CompPanel.Name = "CompPanel";
			// 
			// vSliderClass2
			// 
			vSliderClass2.BackColor = Color.Transparent;
			resources.ApplyResources(vSliderClass2, "vSliderClass2");
			vSliderClass2.Name = "vSliderClass2";
			vSliderClass2.Tag = "2008";
			// 
			// vSliderClass6
			// 
			vSliderClass6.BackColor = Color.Transparent;
			resources.ApplyResources(vSliderClass6, "vSliderClass6");
			vSliderClass6.Name = "vSliderClass6";
			vSliderClass6.Tag = "2009";
			// 
			// label12
			// 
			label12.BackColor = Color.Transparent;
			label12.ForeColor = Color.FromArgb(255, 224, 192);
			resources.ApplyResources(label12, "label12");
			label12.Name = "label12";
			// 
			// vSliderClass7
			// 
			vSliderClass7.BackColor = Color.Transparent;
			resources.ApplyResources(vSliderClass7, "vSliderClass7");
			vSliderClass7.Name = "vSliderClass7";
			vSliderClass7.Tag = "200B";
			// 
			// label10
			// 
			label10.BackColor = Color.Transparent;
			label10.ForeColor = Color.FromArgb(255, 224, 192);
			resources.ApplyResources(label10, "label10");
			label10.Name = "label10";
			// 
			// vSliderClass9
			// 
			vSliderClass9.BackColor = Color.Transparent;
			resources.ApplyResources(vSliderClass9, "vSliderClass9");
			vSliderClass9.Name = "vSliderClass9";
			vSliderClass9.Tag = "200D";
			// 
			// label7
			// 
			label7.BackColor = Color.Transparent;
			label7.ForeColor = Color.FromArgb(255, 224, 192);
			resources.ApplyResources(label7, "label7");
			label7.Name = "label7";
			// 
			// vSliderClass8
			// 
			vSliderClass8.BackColor = Color.Transparent;
			resources.ApplyResources(vSliderClass8, "vSliderClass8");
			vSliderClass8.Name = "vSliderClass8";
			vSliderClass8.Tag = "200A";
			// 
			// label11
			// 
			label11.BackColor = Color.Transparent;
			label11.ForeColor = Color.FromArgb(255, 224, 192);
			resources.ApplyResources(label11, "label11");
			label11.Name = "label11";
			// 
			// vSliderClass10
			// 
			vSliderClass10.BackColor = Color.Transparent;
			resources.ApplyResources(vSliderClass10, "vSliderClass10");
			vSliderClass10.Name = "vSliderClass10";
			vSliderClass10.Tag = "200C";
			// 
			// label9
			// 
			label9.BackColor = Color.Transparent;
			label9.ForeColor = Color.FromArgb(255, 224, 192);
			resources.ApplyResources(label9, "label9");
			label9.Name = "label9";
			// 
			// label8
			// 
			label8.BackColor = Color.Transparent;
			label8.ForeColor = Color.FromArgb(255, 224, 192);
			resources.ApplyResources(label8, "label8");
			label8.Name = "label8";
			// 
			// CompSwitch
			// 
			CompSwitch.BackColor = Color.Transparent;
			resources.ApplyResources(CompSwitch, "CompSwitch");
			CompSwitch.Name = "CompSwitch";
			CompSwitch.Tag = "2007";
			// 
			// panel3
			// 
			panel3.BackColor = Color.Transparent;
			panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			panel3.Controls.Add(NsPanel);
			panel3.Controls.Add(NsSwitch);
			resources.ApplyResources(panel3, "panel3");
			panel3.Name = "panel3";
			// 
			// NsPanel
			// 
			NsPanel.Controls.Add(vSliderClass4);
			NsPanel.Controls.Add(vSliderClass3);
			NsPanel.Controls.Add(label5);
			NsPanel.Controls.Add(label4);
			resources.ApplyResources(NsPanel, "NsPanel");
			NsPanel.Name = "NsPanel";
			// 
			// vSliderClass4
			// 
			vSliderClass4.BackColor = Color.Transparent;
			resources.ApplyResources(vSliderClass4, "vSliderClass4");
			vSliderClass4.Name = "vSliderClass4";
			vSliderClass4.Tag = "2006";
			// 
			// vSliderClass3
			// 
			vSliderClass3.BackColor = Color.Transparent;
			resources.ApplyResources(vSliderClass3, "vSliderClass3");
			vSliderClass3.Name = "vSliderClass3";
			vSliderClass3.Tag = "2005";
			// 
			// label5
			// 
			label5.BackColor = Color.Transparent;
			label5.ForeColor = Color.FromArgb(255, 224, 192);
			resources.ApplyResources(label5, "label5");
			label5.Name = "label5";
			// 
			// label4
			// 
			label4.BackColor = Color.Transparent;
			label4.ForeColor = Color.FromArgb(255, 224, 192);
			resources.ApplyResources(label4, "label4");
			label4.Name = "label4";
			// 
			// NsSwitch
			// 
			NsSwitch.BackColor = Color.Transparent;
			resources.ApplyResources(NsSwitch, "NsSwitch");
			NsSwitch.Name = "NsSwitch";
			NsSwitch.Tag = "2004";
			// 
			// label6
			// 
			label6.BackColor = Color.Transparent;
			label6.ForeColor = Color.FromArgb(255, 224, 192);
			resources.ApplyResources(label6, "label6");
			label6.Name = "label6";
			// 
			// eqControlClass1
			// 
			eqControlClass1.BackColor = Color.Transparent;
			eqControlClass1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(eqControlClass1, "eqControlClass1");
			eqControlClass1.Name = "eqControlClass1";
			// 
			// FormMusicEffect
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(label1);
			this.Controls.Add(label13);
			this.Controls.Add(panel4);
			this.Controls.Add(panel3);
			this.Controls.Add(label6);
			this.Controls.Add(eqControlClass1);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormMusicEffect";
			this.Load += new EventHandler(FormMusicEffect_Load);
			panel4.ResumeLayout(false);
			CompPanel.ResumeLayout(false);
			panel3.ResumeLayout(false);
			NsPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
