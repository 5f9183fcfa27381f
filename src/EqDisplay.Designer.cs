namespace PelbeBex
{
    partial class EqDisplay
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
            this.SuspendLayout();
            // 
            // EqDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F , 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::PelbeBex.Properties.Resources.EQ15band_back;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.DoubleBuffered = true;
            this.Name = "EqDisplay";
            this.Size = new System.Drawing.Size( 740 , 146 );
            this.MouseDown += new System.Windows.Forms.MouseEventHandler( this.EqDisplay_MouseDown );
            this.MouseEnter += new System.EventHandler( this.EqDisplay_MouseEnter );
            this.MouseMove += new System.Windows.Forms.MouseEventHandler( this.EqDisplay_MouseMove );
            this.MouseUp += new System.Windows.Forms.MouseEventHandler( this.EqDisplay_MouseUp );
            this.ResumeLayout( false );
        }
    }
}
