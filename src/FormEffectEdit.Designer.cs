namespace PelbeBex
{
    partial class FormEffectEdit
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
            this.BlockListBox = new System.Windows.Forms.ListBox();
            this.PrmPanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // BlockListBox
            // 
            this.BlockListBox.FormattingEnabled = true;
            this.BlockListBox.ItemHeight = 12;
            this.BlockListBox.Location = new System.Drawing.Point(10, 10);
            this.BlockListBox.Name = "BlockListBox";
            this.BlockListBox.Size = new System.Drawing.Size(200, 580);
            this.BlockListBox.TabIndex = 0;
            this.BlockListBox.SelectedIndexChanged += new System.EventHandler(this.BlockListBox_SelectedIndexChanged);
            // 
            // PrmPanel
            // 
            this.PrmPanel.AutoScroll = true;
            this.PrmPanel.Location = new System.Drawing.Point(220, 10);
            this.PrmPanel.Name = "PrmPanel";
            this.PrmPanel.Size = new System.Drawing.Size(370, 580);
            this.PrmPanel.TabIndex = 1;
            // 
            // FormEffectEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(600, 600);
            this.Controls.Add(this.PrmPanel);
            this.Controls.Add(this.BlockListBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormEffectEdit";
            this.Text = "All Parameter";
            this.Load += new System.EventHandler(this.FormEffectEdit_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox BlockListBox;
        private System.Windows.Forms.Panel PrmPanel;
    }
}
