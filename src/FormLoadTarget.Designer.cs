namespace PelbeBex
{
    partial class FormLoadTarget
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
            this.FileTextBox = new System.Windows.Forms.TextBox();
            this.FileButton = new System.Windows.Forms.Button();
            this.BlockNameLabel = new System.Windows.Forms.Label();
            this.SlotListBox = new System.Windows.Forms.ListBox();
            this.OKButton = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // FileTextBox
            // 
            this.FileTextBox.Location = new System.Drawing.Point(12, 12);
            this.FileTextBox.Name = "FileTextBox";
            this.FileTextBox.Size = new System.Drawing.Size(212, 19);
            this.FileTextBox.TabIndex = 0;
            this.FileTextBox.TextChanged += new System.EventHandler(this.FileTextBox_TextChanged);
            // 
            // FileButton
            // 
            this.FileButton.Location = new System.Drawing.Point(230, 10);
            this.FileButton.Name = "FileButton";
            this.FileButton.Size = new System.Drawing.Size(30, 23);
            this.FileButton.TabIndex = 1;
            this.FileButton.Text = "...";
            this.FileButton.UseVisualStyleBackColor = true;
            this.FileButton.Click += new System.EventHandler(this.FileButton_Click);
            // 
            // BlockNameLabel
            // 
            this.BlockNameLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.BlockNameLabel.Location = new System.Drawing.Point(12, 40);
            this.BlockNameLabel.Name = "BlockNameLabel";
            this.BlockNameLabel.Size = new System.Drawing.Size(248, 19);
            this.BlockNameLabel.TabIndex = 2;
            // 
            // SlotListBox
            // 
            this.SlotListBox.FormattingEnabled = true;
            this.SlotListBox.ItemHeight = 12;
            this.SlotListBox.Location = new System.Drawing.Point(12, 66);
            this.SlotListBox.Name = "SlotListBox";
            this.SlotListBox.Size = new System.Drawing.Size(248, 112);
            this.SlotListBox.TabIndex = 3;
            // 
            // OKButton
            // 
            this.OKButton.Location = new System.Drawing.Point(104, 188);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 4;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(185, 188);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(75, 23);
            this.CancelBtn.TabIndex = 5;
            this.CancelBtn.Text = "Cancel";
            this.CancelBtn.UseVisualStyleBackColor = true;
            // 
            // FormLoadTarget
            // 
            this.AcceptButton = this.OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(272, 223);
            this.Controls.Add(this.FileTextBox);
            this.Controls.Add(this.FileButton);
            this.Controls.Add(this.BlockNameLabel);
            this.Controls.Add(this.SlotListBox);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.CancelBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLoadTarget";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private System.Windows.Forms.TextBox FileTextBox;
        private System.Windows.Forms.Button FileButton;
        private System.Windows.Forms.Label BlockNameLabel;
        private System.Windows.Forms.ListBox SlotListBox;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
