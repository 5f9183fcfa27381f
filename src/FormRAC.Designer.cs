using System.Windows.Forms;

namespace PelbeBex
{
    partial class FormRAC : FormEfctEditBase
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRAC));
            this.RequestTimer = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.vSliderClass2 = new PelbeBex.VSliderClass();
            this.vSliderClass1 = new PelbeBex.VSliderClass();
            this.LoadButton = new System.Windows.Forms.Button();
            this.SaveButton = new System.Windows.Forms.Button();
            this.hSelecterClass2 = new PelbeBex.HSelecterClass();
            this.hSelecterClass1 = new PelbeBex.HSelecterClass();
            this.StartButton = new System.Windows.Forms.Button();
            this.StatusLabel = new System.Windows.Forms.Label();
            this.StepLabel = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CenterSw = new System.Windows.Forms.CheckBox();
            this.SurroundSw = new System.Windows.Forms.CheckBox();
            this.FrontSw = new System.Windows.Forms.CheckBox();
            this.ExitButton = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // RequestTimer
            // 
            this.RequestTimer.Tick += new System.EventHandler(this.RequestTimer_Tick);
            // 
            // saveFileDialog1
            // 
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // vSliderClass2
            // 
            resources.ApplyResources(this.vSliderClass2, "vSliderClass2");
            this.vSliderClass2.BackColor = System.Drawing.Color.Transparent;
            this.vSliderClass2.Name = "vSliderClass2";
            this.vSliderClass2.Tag = "7207";
            // 
            // vSliderClass1
            // 
            resources.ApplyResources(this.vSliderClass1, "vSliderClass1");
            this.vSliderClass1.BackColor = System.Drawing.Color.Transparent;
            this.vSliderClass1.Name = "vSliderClass1";
            this.vSliderClass1.Tag = "7206";
            // 
            // LoadButton
            // 
            resources.ApplyResources(this.LoadButton, "LoadButton");
            this.LoadButton.Name = "LoadButton";
            this.LoadButton.UseVisualStyleBackColor = true;
            this.LoadButton.Click += new System.EventHandler(this.LoadButton_Click);
            // 
            // SaveButton
            // 
            resources.ApplyResources(this.SaveButton, "SaveButton");
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // hSelecterClass2
            // 
            resources.ApplyResources(this.hSelecterClass2, "hSelecterClass2");
            this.hSelecterClass2.BackColor = System.Drawing.Color.Transparent;
            this.hSelecterClass2.Name = "hSelecterClass2";
            this.hSelecterClass2.Tag = "7202";
            // 
            // hSelecterClass1
            // 
            resources.ApplyResources(this.hSelecterClass1, "hSelecterClass1");
            this.hSelecterClass1.BackColor = System.Drawing.Color.Transparent;
            this.hSelecterClass1.Name = "hSelecterClass1";
            this.hSelecterClass1.Tag = "7201";
            // 
            // StartButton
            // 
            resources.ApplyResources(this.StartButton, "StartButton");
            this.StartButton.Name = "StartButton";
            this.StartButton.UseVisualStyleBackColor = true;
            this.StartButton.Click += new System.EventHandler(this.StartButton_Click);
            // 
            // StatusLabel
            // 
            resources.ApplyResources(this.StatusLabel, "StatusLabel");
            this.StatusLabel.BackColor = System.Drawing.Color.White;
            this.StatusLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.StatusLabel.Name = "StatusLabel";
            // 
            // StepLabel
            // 
            resources.ApplyResources(this.StepLabel, "StepLabel");
            this.StepLabel.BackColor = System.Drawing.Color.White;
            this.StepLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.StepLabel.Name = "StepLabel";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.CenterSw);
            this.groupBox1.Controls.Add(this.SurroundSw);
            this.groupBox1.Controls.Add(this.FrontSw);
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // CenterSw
            // 
            resources.ApplyResources(this.CenterSw, "CenterSw");
            this.CenterSw.Name = "CenterSw";
            this.CenterSw.UseVisualStyleBackColor = true;
            this.CenterSw.CheckedChanged += new System.EventHandler(this.AnalyzeSw_CheckedChanged);
            // 
            // SurroundSw
            // 
            resources.ApplyResources(this.SurroundSw, "SurroundSw");
            this.SurroundSw.Name = "SurroundSw";
            this.SurroundSw.UseVisualStyleBackColor = true;
            this.SurroundSw.CheckedChanged += new System.EventHandler(this.AnalyzeSw_CheckedChanged);
            // 
            // FrontSw
            // 
            resources.ApplyResources(this.FrontSw, "FrontSw");
            this.FrontSw.Name = "FrontSw";
            this.FrontSw.UseVisualStyleBackColor = true;
            this.FrontSw.CheckedChanged += new System.EventHandler(this.AnalyzeSw_CheckedChanged);
            // 
            // ExitButton
            // 
            resources.ApplyResources(this.ExitButton, "ExitButton");
            this.ExitButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.UseVisualStyleBackColor = true;
            // 
            // FormRAC
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ExitButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.vSliderClass2);
            this.Controls.Add(this.vSliderClass1);
            this.Controls.Add(this.LoadButton);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.hSelecterClass2);
            this.Controls.Add(this.hSelecterClass1);
            this.Controls.Add(this.StartButton);
            this.Controls.Add(this.StatusLabel);
            this.Controls.Add(this.StepLabel);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRAC";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormRAC_FormClosing);
            this.Load += new System.EventHandler(this.FormRAC_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Timer RequestTimer;
        private CheckBox CenterSw;
        private CheckBox SurroundSw;
        private CheckBox FrontSw;
        private Label StepLabel;
        private Label StatusLabel;
        private Button StartButton;
        private HSelecterClass hSelecterClass1;
        private HSelecterClass hSelecterClass2;
        private GroupBox groupBox1;
        private Button SaveButton;
        private Button LoadButton;
        private SaveFileDialog saveFileDialog1;
        private OpenFileDialog openFileDialog1;
        private VSliderClass vSliderClass1;
        private VSliderClass vSliderClass2;
        private Label label1;
        private Label label2;
        private Button ExitButton;
    }
}
