namespace PelbeBex
{
    partial class PrmSliderClass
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
            this.label1 = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.label2 = new System.Windows.Forms.Label();
            ( (System.ComponentModel.ISupportInitialize)( this.trackBar1 ) ).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 5 , 4 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 35 , 12 );
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            // 
            // trackBar1
            // 
            this.trackBar1.AutoSize = false;
            this.trackBar1.Location = new System.Drawing.Point( 150 , 0 );
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size( 100 , 18 );
            this.trackBar1.TabIndex = 1;
            this.trackBar1.Scroll += new System.EventHandler( this.trackBar1_Scroll );
            this.trackBar1.ValueChanged += new System.EventHandler( this.trackBar1_ValueChanged );
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point( 250 , 4 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 35 , 12 );
            this.label2.TabIndex = 0;
            this.label2.Text = "label1";
            // 
            // PrmSliderClass
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F , 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add( this.trackBar1 );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this.label1 );
            this.Name = "PrmSliderClass";
            this.Size = new System.Drawing.Size( 340 , 20 );
            ( (System.ComponentModel.ISupportInitialize)( this.trackBar1 ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.Label label2;
    }
}
