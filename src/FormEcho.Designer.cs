namespace PelbeBex
{
    partial class FormEcho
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
            this.EchoNameLabel = new System.Windows.Forms.Label();
            this.DelayLabel = new System.Windows.Forms.Label();
            this.DelayEqLabel = new System.Windows.Forms.Label();
            this.DelayEqSwitch = new VSelecterClass();
            this.delayEq = new Eq4bandClass();
            this.ReverbLabel = new System.Windows.Forms.Label();
            this.ReverbEqLabel = new System.Windows.Forms.Label();
            this.ReverbEqSwitch = new VSelecterClass();
            this.reverbEq = new Eq4bandClass();
            this.DelayPanel = new System.Windows.Forms.Panel();
            this.ReverbPanel = new System.Windows.Forms.Panel();
            this.DelayPanel.SuspendLayout();
            this.ReverbPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // EchoNameLabel
            // 
            this.EchoNameLabel.AutoSize = true;
            this.EchoNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.EchoNameLabel.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.EchoNameLabel.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.EchoNameLabel.Location = new System.Drawing.Point(10, 8);
            this.EchoNameLabel.Name = "EchoNameLabel";
            // 
            // DelayLabel
            // 
            this.DelayLabel.AutoSize = true;
            this.DelayLabel.BackColor = System.Drawing.Color.Transparent;
            this.DelayLabel.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.DelayLabel.Location = new System.Drawing.Point(10, 42);
            this.DelayLabel.Name = "DelayLabel";
            this.DelayLabel.Text = "DELAY";
            // 
            // DelayEqLabel
            // 
            this.DelayEqLabel.AutoSize = true;
            this.DelayEqLabel.BackColor = System.Drawing.Color.Transparent;
            this.DelayEqLabel.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.DelayEqLabel.Location = new System.Drawing.Point(8, 132);
            this.DelayEqLabel.Name = "DelayEqLabel";
            this.DelayEqLabel.Text = "EQ";
            // 
            // DelayEqSwitch
            // 
            this.DelayEqSwitch.BackColor = System.Drawing.Color.Transparent;
            this.DelayEqSwitch.Location = new System.Drawing.Point(6, 150);
            this.DelayEqSwitch.Name = "DelayEqSwitch";
            this.DelayEqSwitch.Size = new System.Drawing.Size(43, 70);
            this.DelayEqSwitch.TabIndex = 16;
            this.DelayEqSwitch.Tag = "5230";
            // 
            // delayEq
            // 
            this.delayEq.BackColor = System.Drawing.Color.Transparent;
            this.delayEq.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.delayEq.Location = new System.Drawing.Point(60, 128);
            this.delayEq.Name = "delayEq";
            this.delayEq.Size = new System.Drawing.Size(496, 250);
            this.delayEq.TabIndex = 17;
            // 
            // ReverbLabel
            // 
            this.ReverbLabel.AutoSize = true;
            this.ReverbLabel.BackColor = System.Drawing.Color.Transparent;
            this.ReverbLabel.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.ReverbLabel.Location = new System.Drawing.Point(10, 458);
            this.ReverbLabel.Name = "ReverbLabel";
            this.ReverbLabel.Text = "REVERB";
            // 
            // ReverbEqLabel
            // 
            this.ReverbEqLabel.AutoSize = true;
            this.ReverbEqLabel.BackColor = System.Drawing.Color.Transparent;
            this.ReverbEqLabel.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.ReverbEqLabel.Location = new System.Drawing.Point(8, 132);
            this.ReverbEqLabel.Name = "ReverbEqLabel";
            this.ReverbEqLabel.Text = "EQ";
            // 
            // ReverbEqSwitch
            // 
            this.ReverbEqSwitch.BackColor = System.Drawing.Color.Transparent;
            this.ReverbEqSwitch.Location = new System.Drawing.Point(6, 150);
            this.ReverbEqSwitch.Name = "ReverbEqSwitch";
            this.ReverbEqSwitch.Size = new System.Drawing.Size(43, 70);
            this.ReverbEqSwitch.TabIndex = 7;
            this.ReverbEqSwitch.Tag = "5260";
            // 
            // reverbEq
            // 
            this.reverbEq.BackColor = System.Drawing.Color.Transparent;
            this.reverbEq.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.reverbEq.Location = new System.Drawing.Point(428, 2);
            this.reverbEq.Name = "reverbEq";
            this.reverbEq.Size = new System.Drawing.Size(496, 250);
            this.reverbEq.TabIndex = 8;
            // 
            // DelayPanel
            // 
            this.DelayPanel.BackColor = System.Drawing.Color.Transparent;
            this.DelayPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DelayPanel.Controls.Add(this.DelayEqLabel);
            this.DelayPanel.Controls.Add(this.DelayEqSwitch);
            this.DelayPanel.Controls.Add(this.delayEq);
            this.DelayPanel.Location = new System.Drawing.Point(10, 62);
            this.DelayPanel.Name = "DelayPanel";
            this.DelayPanel.Size = new System.Drawing.Size(932, 384);
            this.DelayPanel.TabIndex = 2;
            // 
            // ReverbPanel
            // 
            this.ReverbPanel.BackColor = System.Drawing.Color.Transparent;
            this.ReverbPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ReverbPanel.Controls.Add(this.ReverbEqLabel);
            this.ReverbPanel.Controls.Add(this.ReverbEqSwitch);
            this.ReverbPanel.Controls.Add(this.reverbEq);
            this.ReverbPanel.Location = new System.Drawing.Point(10, 478);
            this.ReverbPanel.Name = "ReverbPanel";
            this.ReverbPanel.Size = new System.Drawing.Size(932, 258);
            this.ReverbPanel.TabIndex = 4;
            // 
            // FormEcho
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(952, 750);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.Controls.Add(this.EchoNameLabel);
            this.Controls.Add(this.DelayLabel);
            this.Controls.Add(this.DelayPanel);
            this.Controls.Add(this.ReverbLabel);
            this.Controls.Add(this.ReverbPanel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormEcho";
            this.Text = "FormEcho";
            this.Load += new System.EventHandler(this.FormEcho_Load);
            this.DelayPanel.ResumeLayout(false);
            this.DelayPanel.PerformLayout();
            this.ReverbPanel.ResumeLayout(false);
            this.ReverbPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label EchoNameLabel;
        private System.Windows.Forms.Label DelayLabel;
        private System.Windows.Forms.Label DelayEqLabel;
        private VSelecterClass DelayEqSwitch;
        private Eq4bandClass delayEq;
        private System.Windows.Forms.Label ReverbLabel;
        private System.Windows.Forms.Label ReverbEqLabel;
        private VSelecterClass ReverbEqSwitch;
        private Eq4bandClass reverbEq;
        private System.Windows.Forms.Panel DelayPanel;
        private System.Windows.Forms.Panel ReverbPanel;
    }
}
