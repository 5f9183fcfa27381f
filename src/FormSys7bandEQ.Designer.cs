namespace PelbeBex
{
    partial class FormSys7bandEQ
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.FileLoadButton = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.eq7bandClass1 = new PelbeBex.Eq7bandClass();
            this.eq7bandClass2 = new PelbeBex.Eq7bandClass();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Location = new System.Drawing.Point( 470 , 1 );
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size( 2 , 627 );
            this.label3.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font( "MS UI Gothic" , 15.75F , System.Drawing.FontStyle.Regular , System.Drawing.GraphicsUnit.Point , ( (byte)( 128 ) ) );
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point( 649 , 17 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 162 , 21 );
            this.label2.TabIndex = 3;
            this.label2.Text = "MUSIC 7band EQ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font( "MS UI Gothic" , 15.75F , System.Drawing.FontStyle.Regular , System.Drawing.GraphicsUnit.Point , ( (byte)( 128 ) ) );
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point( 167 , 17 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 136 , 21 );
            this.label1.TabIndex = 2;
            this.label1.Text = "MIC 7band EQ";
            // 
            // FileLoadButton
            // 
            this.FileLoadButton.Location = new System.Drawing.Point( 434 , 9 );
            this.FileLoadButton.Name = "FileLoadButton";
            this.FileLoadButton.Size = new System.Drawing.Size( 75 , 22 );
            this.FileLoadButton.TabIndex = 5;
            this.FileLoadButton.Text = "File Load";
            this.FileLoadButton.UseVisualStyleBackColor = true;
            this.FileLoadButton.Click += new System.EventHandler( this.FileLoadButton_Click );
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // eq7bandClass1
            // 
            this.eq7bandClass1.BackColor = System.Drawing.Color.Transparent;
            this.eq7bandClass1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.eq7bandClass1.Location = new System.Drawing.Point( 20 , 50 );
            this.eq7bandClass1.Name = "eq7bandClass1";
            this.eq7bandClass1.Size = new System.Drawing.Size( 430 , 550 );
            this.eq7bandClass1.TabIndex = 6;
            // 
            // eq7bandClass2
            // 
            this.eq7bandClass2.BackColor = System.Drawing.Color.Transparent;
            this.eq7bandClass2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.eq7bandClass2.Location = new System.Drawing.Point( 490 , 50 );
            this.eq7bandClass2.Name = "eq7bandClass2";
            this.eq7bandClass2.Size = new System.Drawing.Size( 430 , 550 );
            this.eq7bandClass2.TabIndex = 7;
            // 
            // FormSys7bandEQ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F , 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size( 950 , 630 );
            this.Font = new System.Drawing.Font( "Microsoft Sans Serif" , 7F );
            this.Controls.Add( this.eq7bandClass2 );
            this.Controls.Add( this.eq7bandClass1 );
            this.Controls.Add( this.FileLoadButton );
            this.Controls.Add( this.label3 );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this.label1 );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormSys7bandEQ";
            this.Text = "FormSys7bandEQ";
            this.Load += new System.EventHandler( this.FormSys7bandEQ_Load );
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button FileLoadButton;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private Eq7bandClass eq7bandClass1;
        private Eq7bandClass eq7bandClass2;
    }
}
