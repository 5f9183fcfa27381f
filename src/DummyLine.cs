/*
 * A separator line control that sets itself invisible when constructed outside design mode. In the
 * designer each resize snaps it to a 5-pixel strip, horizontal when it is wider than tall and
 * vertical otherwise, and stretches the inner 3D-bordered label over that strip. Back colour
 * changes are copied to the label.
 */
namespace PelbeBex
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// ダミーライン(区切り線) クラス
    /// </summary>
    public class DummyLine : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// 初期化
        /// </summary>
        public DummyLine()
        {
            InitializeComponent();

            if (!this.DesignMode)
            {
                this.Visible = false;
            }
        }

        private void DummyLine_Resize(object sender, EventArgs e)
        {
            if (this.DesignMode)
            {
                // Example: the default 150x27 size is wider than tall, so the height becomes 5 and
                // the label is set to 150x5 at the top-left corner.
                if (this.Height < this.Width)
                {
                    this.Height = 5;
                    this.label1.SetBounds(0, 0, this.Width, 5);
                }
                else
                {
                    this.Width = 5;
                    this.label1.SetBounds(0, 0, 5, this.Height);
                }
            }
        }

        private void DummyLine_BackColorChanged(object sender, EventArgs e)
        {
            if (this.DesignMode)
            {
                this.label1.BackColor = this.BackColor;
            }
        }

        /// <summary>
        /// 破棄
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(29, 10);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.MinimumSize = new System.Drawing.Size(5, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 5);
            this.label1.TabIndex = 0;
            // 
            // DummyLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.label1);
            this.MinimumSize = new System.Drawing.Size(5, 5);
            this.Name = "DummyLine";
            this.Size = new System.Drawing.Size(150, 27);
            this.BackColorChanged += new System.EventHandler(this.DummyLine_BackColorChanged);
            this.Resize += new System.EventHandler(this.DummyLine_Resize);
            this.ResumeLayout(false);
        }
    }
}
