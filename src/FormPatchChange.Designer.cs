namespace PelbeBex
{
    partial class FormPatchChange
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
            this.label2ch = new System.Windows.Forms.Label();
            this.label21ch = new System.Windows.Forms.Label();
            this.label31ch = new System.Windows.Forms.Label();
            this.label51ch = new System.Windows.Forms.Label();
            this.HanaOffLabel = new System.Windows.Forms.Label();
            this.Hana1Label = new System.Windows.Forms.Label();
            this.Hana2Label = new System.Windows.Forms.Label();
            this.Hana3Label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label2ch
            // 
            this.label2ch.BackColor = System.Drawing.Color.DimGray;
            this.label2ch.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2ch.Font = new System.Drawing.Font("MS UI Gothic", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2ch.Location = new System.Drawing.Point(30, 30);
            this.label2ch.Name = "label2ch";
            this.label2ch.Size = new System.Drawing.Size(200, 70);
            this.label2ch.TabIndex = 0;
            this.label2ch.Text = "2ch";
            this.label2ch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label21ch
            // 
            this.label21ch.BackColor = System.Drawing.Color.DimGray;
            this.label21ch.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label21ch.Font = new System.Drawing.Font("MS UI Gothic", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label21ch.Location = new System.Drawing.Point(30, 130);
            this.label21ch.Name = "label21ch";
            this.label21ch.Size = new System.Drawing.Size(200, 70);
            this.label21ch.TabIndex = 0;
            this.label21ch.Text = "2+1ch";
            this.label21ch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label21ch.Visible = false;
            // 
            // label31ch
            // 
            this.label31ch.BackColor = System.Drawing.Color.DimGray;
            this.label31ch.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label31ch.Font = new System.Drawing.Font("MS UI Gothic", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label31ch.Location = new System.Drawing.Point(30, 230);
            this.label31ch.Name = "label31ch";
            this.label31ch.Size = new System.Drawing.Size(200, 70);
            this.label31ch.TabIndex = 0;
            this.label31ch.Text = "3ch";
            this.label31ch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label51ch
            // 
            this.label51ch.BackColor = System.Drawing.Color.DimGray;
            this.label51ch.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label51ch.Font = new System.Drawing.Font("MS UI Gothic", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label51ch.Location = new System.Drawing.Point(30, 330);
            this.label51ch.Name = "label51ch";
            this.label51ch.Size = new System.Drawing.Size(200, 70);
            this.label51ch.TabIndex = 0;
            this.label51ch.Text = "5.1ch";
            this.label51ch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label51ch.Visible = false;
            // 
            // HanaOffLabel
            // 
            this.HanaOffLabel.BackColor = System.Drawing.Color.DimGray;
            this.HanaOffLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.HanaOffLabel.Font = new System.Drawing.Font("MS UI Gothic", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.HanaOffLabel.Location = new System.Drawing.Point(280, 30);
            this.HanaOffLabel.Name = "HanaOffLabel";
            this.HanaOffLabel.Size = new System.Drawing.Size(310, 70);
            this.HanaOffLabel.TabIndex = 0;
            this.HanaOffLabel.Text = "花道 OFF";
            this.HanaOffLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Hana1Label
            // 
            this.Hana1Label.BackColor = System.Drawing.Color.DimGray;
            this.Hana1Label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Hana1Label.Font = new System.Drawing.Font("MS UI Gothic", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Hana1Label.Location = new System.Drawing.Point(280, 130);
            this.Hana1Label.Name = "Hana1Label";
            this.Hana1Label.Size = new System.Drawing.Size(310, 70);
            this.Hana1Label.TabIndex = 0;
            this.Hana1Label.Text = "花道 幅狭";
            this.Hana1Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Hana2Label
            // 
            this.Hana2Label.BackColor = System.Drawing.Color.DimGray;
            this.Hana2Label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Hana2Label.Font = new System.Drawing.Font("MS UI Gothic", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Hana2Label.Location = new System.Drawing.Point(280, 230);
            this.Hana2Label.Name = "Hana2Label";
            this.Hana2Label.Size = new System.Drawing.Size(310, 70);
            this.Hana2Label.TabIndex = 0;
            this.Hana2Label.Text = "花道 幅中";
            this.Hana2Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Hana3Label
            // 
            this.Hana3Label.BackColor = System.Drawing.Color.DimGray;
            this.Hana3Label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Hana3Label.Font = new System.Drawing.Font("MS UI Gothic", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Hana3Label.Location = new System.Drawing.Point(280, 330);
            this.Hana3Label.Name = "Hana3Label";
            this.Hana3Label.Size = new System.Drawing.Size(310, 70);
            this.Hana3Label.TabIndex = 0;
            this.Hana3Label.Text = "花道 幅広";
            this.Hana3Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormPatchChange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(624, 442);
            this.Controls.Add(this.label51ch);
            this.Controls.Add(this.label31ch);
            this.Controls.Add(this.label21ch);
            this.Controls.Add(this.Hana3Label);
            this.Controls.Add(this.Hana2Label);
            this.Controls.Add(this.Hana1Label);
            this.Controls.Add(this.HanaOffLabel);
            this.Controls.Add(this.label2ch);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "FormPatchChange";
            this.Text = "HANAMICHI CONTROL";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPatchChange_FormClosing);
            this.Load += new System.EventHandler(this.FormPatchChange_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormPatchChange_KeyPress);
            this.Resize += new System.EventHandler(this.FormPatchChange_Resize);
            this.ResumeLayout(false);
        }
        private System.Windows.Forms.Label label2ch;
        private System.Windows.Forms.Label label21ch;
        private System.Windows.Forms.Label label31ch;
        private System.Windows.Forms.Label label51ch;
        private System.Windows.Forms.Label HanaOffLabel;
        private System.Windows.Forms.Label Hana1Label;
        private System.Windows.Forms.Label Hana2Label;
        private System.Windows.Forms.Label Hana3Label;
    }
}
