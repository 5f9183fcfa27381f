namespace PelbeBex
{
    partial class FormSimpleMode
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
            this.ContentPanel = new System.Windows.Forms.Panel();
            this.SceneLabel = new System.Windows.Forms.Label();
            this.SceneComboBox = new System.Windows.Forms.ComboBox();
            this.EchoLabel = new System.Windows.Forms.Label();
            this.EchoComboBox = new System.Windows.Forms.ComboBox();
            this.MasterLevel = new PelbeBex.VSliderClass_withTitle();
            this.MusicLevel = new PelbeBex.VSliderClass_withTitle();
            this.MICLevel = new PelbeBex.VSliderClass_withTitle();
            this.EchoLevel = new PelbeBex.VSliderClass_withTitle();
            this.InputSelect = new PelbeBex.VSelecterClass();
            this.MuteButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.ContentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.ContentPanel.Controls.Add(this.SceneLabel);
            this.ContentPanel.Controls.Add(this.SceneComboBox);
            this.ContentPanel.Controls.Add(this.EchoLabel);
            this.ContentPanel.Controls.Add(this.EchoComboBox);
            this.ContentPanel.Controls.Add(this.MasterLevel);
            this.ContentPanel.Controls.Add(this.MusicLevel);
            this.ContentPanel.Controls.Add(this.MICLevel);
            this.ContentPanel.Controls.Add(this.EchoLevel);
            this.ContentPanel.Controls.Add(this.InputSelect);
            this.ContentPanel.Controls.Add(this.MuteButton);
            this.ContentPanel.Controls.Add(this.CloseButton);
            this.ContentPanel.Location = new System.Drawing.Point(162, 149);
            this.ContentPanel.Name = "ContentPanel";
            this.ContentPanel.Size = new System.Drawing.Size(700, 470);
            this.ContentPanel.TabIndex = 0;
            // 
            // SceneLabel
            // 
            this.SceneLabel.AutoSize = true;
            this.SceneLabel.Font = new System.Drawing.Font("MS UI Gothic", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.SceneLabel.ForeColor = System.Drawing.Color.White;
            this.SceneLabel.Location = new System.Drawing.Point(0, 5);
            this.SceneLabel.Name = "SceneLabel";
            this.SceneLabel.TabIndex = 0;
            this.SceneLabel.Text = "SCENE";
            // 
            // SceneComboBox
            // 
            this.SceneComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SceneComboBox.Font = new System.Drawing.Font("MS UI Gothic", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.SceneComboBox.Location = new System.Drawing.Point(150, 0);
            this.SceneComboBox.MaxDropDownItems = 18;
            this.SceneComboBox.Name = "SceneComboBox";
            this.SceneComboBox.Size = new System.Drawing.Size(540, 35);
            this.SceneComboBox.TabIndex = 1;
            this.SceneComboBox.SelectedIndexChanged += new System.EventHandler(this.SceneComboBox_SelectedIndexChanged);
            // 
            // EchoLabel
            // 
            this.EchoLabel.AutoSize = true;
            this.EchoLabel.Font = new System.Drawing.Font("MS UI Gothic", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.EchoLabel.ForeColor = System.Drawing.Color.White;
            this.EchoLabel.Location = new System.Drawing.Point(0, 65);
            this.EchoLabel.Name = "EchoLabel";
            this.EchoLabel.TabIndex = 2;
            this.EchoLabel.Text = "ECHO";
            // 
            // EchoComboBox
            // 
            this.EchoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EchoComboBox.Font = new System.Drawing.Font("MS UI Gothic", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.EchoComboBox.Location = new System.Drawing.Point(150, 60);
            this.EchoComboBox.MaxDropDownItems = 18;
            this.EchoComboBox.Name = "EchoComboBox";
            this.EchoComboBox.Size = new System.Drawing.Size(540, 35);
            this.EchoComboBox.TabIndex = 3;
            this.EchoComboBox.SelectedIndexChanged += new System.EventHandler(this.EchoComboBox_SelectedIndexChanged);
            // 
            // MasterLevel
            // 
            this.MasterLevel.BackColor = System.Drawing.Color.Transparent;
            this.MasterLevel.Location = new System.Drawing.Point(0, 130);
            this.MasterLevel.Name = "MasterLevel";
            this.MasterLevel.Size = new System.Drawing.Size(80, 330);
            this.MasterLevel.TabIndex = 4;
            this.MasterLevel.Tag = "6002";
            // 
            // MusicLevel
            // 
            this.MusicLevel.BackColor = System.Drawing.Color.Transparent;
            this.MusicLevel.Location = new System.Drawing.Point(100, 130);
            this.MusicLevel.Name = "MusicLevel";
            this.MusicLevel.Size = new System.Drawing.Size(80, 330);
            this.MusicLevel.TabIndex = 5;
            this.MusicLevel.Tag = "6003";
            // 
            // MICLevel
            // 
            this.MICLevel.BackColor = System.Drawing.Color.Transparent;
            this.MICLevel.Location = new System.Drawing.Point(200, 130);
            this.MICLevel.Name = "MICLevel";
            this.MICLevel.Size = new System.Drawing.Size(80, 330);
            this.MICLevel.TabIndex = 6;
            this.MICLevel.Tag = "6004";
            // 
            // EchoLevel
            // 
            this.EchoLevel.BackColor = System.Drawing.Color.Transparent;
            this.EchoLevel.Location = new System.Drawing.Point(300, 130);
            this.EchoLevel.Name = "EchoLevel";
            this.EchoLevel.Size = new System.Drawing.Size(80, 330);
            this.EchoLevel.TabIndex = 7;
            this.EchoLevel.Tag = "6005";
            // 
            // InputSelect
            // 
            this.InputSelect.BackColor = System.Drawing.Color.Transparent;
            this.InputSelect.Location = new System.Drawing.Point(420, 130);
            this.InputSelect.Name = "InputSelect";
            this.InputSelect.Size = new System.Drawing.Size(80, 120);
            this.InputSelect.TabIndex = 8;
            this.InputSelect.Tag = "6006";
            // 
            // MuteButton
            // 
            this.MuteButton.BackgroundImage = global::PelbeBex.Properties.Resources.latchButtonOff;
            this.MuteButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.MuteButton.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MuteButton.Location = new System.Drawing.Point(420, 280);
            this.MuteButton.Name = "MuteButton";
            this.MuteButton.Size = new System.Drawing.Size(120, 50);
            this.MuteButton.TabIndex = 9;
            this.MuteButton.Text = "MUTE";
            this.MuteButton.UseVisualStyleBackColor = true;
            this.MuteButton.Click += new System.EventHandler(this.MuteButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CloseButton.Location = new System.Drawing.Point(560, 420);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(130, 40);
            this.CloseButton.TabIndex = 10;
            this.CloseButton.Text = "CLOSE";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // FormSimpleMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.ContentPanel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormSimpleMode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "SIMPLE MODE";
            this.Load += new System.EventHandler(this.FormSimpleMode_Load);
            this.VisibleChanged += new System.EventHandler(this.FormSimpleMode_VisibleChanged);
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel ContentPanel;
        private System.Windows.Forms.Label SceneLabel;
        private System.Windows.Forms.ComboBox SceneComboBox;
        private System.Windows.Forms.Label EchoLabel;
        private System.Windows.Forms.ComboBox EchoComboBox;
        private VSliderClass_withTitle MasterLevel;
        private VSliderClass_withTitle MusicLevel;
        private VSliderClass_withTitle MICLevel;
        private VSliderClass_withTitle EchoLevel;
        private VSelecterClass InputSelect;
        private System.Windows.Forms.Button MuteButton;
        private System.Windows.Forms.Button CloseButton;
    }
}
