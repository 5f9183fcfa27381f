namespace PelbeBex
{
    partial class FormRouting
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRouting));
            this.vSliderClass1 = new VSliderClass();
            this.vSliderClass2 = new VSliderClass();
            this.vSliderClass3 = new VSliderClass();
            this.vSliderClass4 = new VSliderClass();
            this.vSliderClass5 = new VSliderClass();
            this.vSliderClass8 = new VSliderClass();
            this.HanamichiSwitch = new VSelecterClass();
            this.vSelecterClass6 = new VSelecterClass();
            this.HanaWidthSlider = new VSliderClass();
            this.HanaDepthSlider = new VSliderClass();
            this.OutputFL = new VSliderClass();
            this.OutputFR = new VSliderClass();
            this.OutputSL = new VSliderClass();
            this.OutputSR = new VSliderClass();
            this.OutputCT = new VSliderClass();
            this.OutputSW = new VSliderClass();
            this.label15 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.dummyLine1 = new DummyLine();
            this.dummyLine3 = new DummyLine();
            this.dummyLine4 = new DummyLine();
            this.dummyLine5 = new DummyLine();
            this.dummyLine7 = new DummyLine();
            this.dummyLine8 = new DummyLine();
            this.dummyLine9 = new DummyLine();
            this.dummyLine10 = new DummyLine();
            this.dummyLine11 = new DummyLine();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.dummyLine12 = new DummyLine();
            this.dummyLine17 = new DummyLine();
            this.dummyLine22 = new DummyLine();
            this.dummyLine24 = new DummyLine();
            this.dummyLine25 = new DummyLine();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.LabelFL2 = new System.Windows.Forms.Label();
            this.LabelFR2 = new System.Windows.Forms.Label();
            this.LabelSL2 = new System.Windows.Forms.Label();
            this.LabelSR2 = new System.Windows.Forms.Label();
            this.LabelCT2 = new System.Windows.Forms.Label();
            this.LabelSW2 = new System.Windows.Forms.Label();
            this.MICDirectFL = new VSliderClass();
            this.MICDirectFR = new VSliderClass();
            this.MICEchoFL = new VSliderClass();
            this.MusicFL = new VSliderClass();
            this.MICEchoFR = new VSliderClass();
            this.MusicFR = new VSliderClass();
            this.MICDirectSL = new VSliderClass();
            this.MICEchoSL = new VSliderClass();
            this.MusicSL = new VSliderClass();
            this.MICDirectSR = new VSliderClass();
            this.MICDirectCT = new VSliderClass();
            this.MICEchoSR = new VSliderClass();
            this.MusicSR = new VSliderClass();
            this.MICEchoCT = new VSliderClass();
            this.MusicCT = new VSliderClass();
            this.MICDirectSW = new VSliderClass();
            this.MICEchoSW = new VSliderClass();
            this.MusicSW = new VSliderClass();
            this.levelMeter1 = new LevelMeter();
            this.levelMeter0 = new LevelMeter();
            this.levelMeter6 = new LevelMeter();
            this.levelMeter4 = new LevelMeter();
            this.levelMeter2 = new LevelMeter();
            this.levelMeter8 = new LevelMeter();
            this.levelMeter9 = new LevelMeter();
            this.levelMeter10 = new LevelMeter();
            this.levelMeter11 = new LevelMeter();
            this.levelMeter12 = new LevelMeter();
            this.levelMeter13 = new LevelMeter();
            this.RequestTimer = new System.Windows.Forms.Timer(this.components);
            this.levelMeter3 = new LevelMeter();
            this.levelMeter5 = new LevelMeter();
            this.levelMeter7 = new LevelMeter();
            this.LevelCheckSw = new System.Windows.Forms.CheckBox();
            this.HanamichiFL = new VSliderClass();
            this.HanamichiFR = new VSliderClass();
            this.HanamichiSL = new VSliderClass();
            this.HanamichiSR = new VSliderClass();
            this.HanamichiCT = new VSliderClass();
            this.ButtonAUX2 = new System.Windows.Forms.Button();
            this.ButtonAUX1 = new System.Windows.Forms.Button();
            this.ButtonKaraoke = new System.Windows.Forms.Button();
            this.ButtonAuto = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ButtonMic34Efct = new System.Windows.Forms.Button();
            this.ButtonEcho = new System.Windows.Forms.Button();
            this.ButtonMusicEfct = new System.Windows.Forms.Button();
            this.ButtonEQFL = new System.Windows.Forms.Button();
            this.ButtonEQFR = new System.Windows.Forms.Button();
            this.ButtonEQSL = new System.Windows.Forms.Button();
            this.ButtonEQSR = new System.Windows.Forms.Button();
            this.ButtonEQCT = new System.Windows.Forms.Button();
            this.dummyLine2 = new DummyLine();
            this.label37 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.MICMixLine = new System.Windows.Forms.PictureBox();
            this.MICBypassLine1 = new System.Windows.Forms.PictureBox();
            this.MICBypassLine2 = new System.Windows.Forms.PictureBox();
            this.Aux2MICLine = new System.Windows.Forms.PictureBox();
            this.Aux1MICLine = new System.Windows.Forms.PictureBox();
            this.Aux1MusicLine = new System.Windows.Forms.PictureBox();
            this.Aux2MusicLine = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.HanaLevelBox = new System.Windows.Forms.GroupBox();
            this.label24 = new System.Windows.Forms.Label();
            this.MusicLevelBox = new System.Windows.Forms.GroupBox();
            this.label23 = new System.Windows.Forms.Label();
            this.EchoLevelBox = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.MicLevelBox = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.LabelSW1 = new System.Windows.Forms.Label();
            this.LabelCT1 = new System.Windows.Forms.Label();
            this.LabelSR1 = new System.Windows.Forms.Label();
            this.LabelSL1 = new System.Windows.Forms.Label();
            this.LabelFR1 = new System.Windows.Forms.Label();
            this.LabelFL1 = new System.Windows.Forms.Label();
            this.dummyLine15 = new DummyLine();
            this.MusicHanaLine = new System.Windows.Forms.PictureBox();
            this.MusicOutLine = new System.Windows.Forms.PictureBox();
            this.HanaOutLine = new System.Windows.Forms.PictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.Button5ch = new System.Windows.Forms.Button();
            this.Button4ch = new System.Windows.Forms.Button();
            this.Button3ch = new System.Windows.Forms.Button();
            this.Button2ch = new System.Windows.Forms.Button();
            this.HanamichiSW = new VSliderClass();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.button15 = new System.Windows.Forms.Button();
            this.button14 = new System.Windows.Forms.Button();
            this.button13 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.ButtonMic12Efct = new System.Windows.Forms.Button();
            this.button16 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MICMixLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MICBypassLine1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MICBypassLine2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Aux2MICLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Aux1MICLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Aux1MusicLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Aux2MusicLine)).BeginInit();
            this.HanaLevelBox.SuspendLayout();
            this.MusicLevelBox.SuspendLayout();
            this.EchoLevelBox.SuspendLayout();
            this.MicLevelBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MusicHanaLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MusicOutLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HanaOutLine)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // vSliderClass1
            // 
            this.vSliderClass1.BackColor = System.Drawing.Color.Transparent;
            this.vSliderClass1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.vSliderClass1, "vSliderClass1");
            this.vSliderClass1.Name = "vSliderClass1";
            this.vSliderClass1.Tag = "1101";
            // 
            // vSliderClass2
            // 
            this.vSliderClass2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSliderClass2, "vSliderClass2");
            this.vSliderClass2.Name = "vSliderClass2";
            this.vSliderClass2.Tag = "1001";
            // 
            // vSliderClass3
            // 
            this.vSliderClass3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSliderClass3, "vSliderClass3");
            this.vSliderClass3.Name = "vSliderClass3";
            this.vSliderClass3.Tag = "2003";
            // 
            // vSliderClass4
            // 
            this.vSliderClass4.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSliderClass4, "vSliderClass4");
            this.vSliderClass4.Name = "vSliderClass4";
            this.vSliderClass4.Tag = "2002";
            // 
            // vSliderClass5
            // 
            this.vSliderClass5.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSliderClass5, "vSliderClass5");
            this.vSliderClass5.Name = "vSliderClass5";
            this.vSliderClass5.Tag = "2001";
            // 
            // vSliderClass8
            // 
            this.vSliderClass8.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSliderClass8, "vSliderClass8");
            this.vSliderClass8.Name = "vSliderClass8";
            this.vSliderClass8.Tag = "0010";
            // 
            // HanamichiSwitch
            // 
            this.HanamichiSwitch.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.HanamichiSwitch, "HanamichiSwitch");
            this.HanamichiSwitch.Name = "HanamichiSwitch";
            this.HanamichiSwitch.Tag = "3000";
            // 
            // vSelecterClass6
            // 
            this.vSelecterClass6.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSelecterClass6, "vSelecterClass6");
            this.vSelecterClass6.Name = "vSelecterClass6";
            this.vSelecterClass6.Tag = "4061";
            // 
            // HanaWidthSlider
            // 
            this.HanaWidthSlider.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.HanaWidthSlider, "HanaWidthSlider");
            this.HanaWidthSlider.Name = "HanaWidthSlider";
            this.HanaWidthSlider.Tag = "3002";
            // 
            // HanaDepthSlider
            // 
            this.HanaDepthSlider.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.HanaDepthSlider, "HanaDepthSlider");
            this.HanaDepthSlider.Name = "HanaDepthSlider";
            this.HanaDepthSlider.Tag = "3003";
            // 
            // OutputFL
            // 
            this.OutputFL.BackColor = System.Drawing.Color.Transparent;
            this.OutputFL.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.OutputFL, "OutputFL");
            this.OutputFL.Name = "OutputFL";
            this.OutputFL.Tag = "4010";
            // 
            // OutputFR
            // 
            this.OutputFR.BackColor = System.Drawing.Color.Transparent;
            this.OutputFR.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.OutputFR, "OutputFR");
            this.OutputFR.Name = "OutputFR";
            this.OutputFR.Tag = "4020";
            // 
            // OutputSL
            // 
            this.OutputSL.BackColor = System.Drawing.Color.Transparent;
            this.OutputSL.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.OutputSL, "OutputSL");
            this.OutputSL.Name = "OutputSL";
            this.OutputSL.Tag = "4030";
            // 
            // OutputSR
            // 
            this.OutputSR.BackColor = System.Drawing.Color.Transparent;
            this.OutputSR.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.OutputSR, "OutputSR");
            this.OutputSR.Name = "OutputSR";
            this.OutputSR.Tag = "4040";
            // 
            // OutputCT
            // 
            this.OutputCT.BackColor = System.Drawing.Color.Transparent;
            this.OutputCT.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.OutputCT, "OutputCT");
            this.OutputCT.Name = "OutputCT";
            this.OutputCT.Tag = "4050";
            // 
            // OutputSW
            // 
            this.OutputSW.BackColor = System.Drawing.Color.Transparent;
            this.OutputSW.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.OutputSW, "OutputSW");
            this.OutputSW.Name = "OutputSW";
            this.OutputSW.Tag = "4060";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.label15.Name = "label15";
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // dummyLine1
            // 
            this.dummyLine1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.dummyLine1, "dummyLine1");
            this.dummyLine1.Name = "dummyLine1";
            // 
            // dummyLine3
            // 
            this.dummyLine3.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.dummyLine3, "dummyLine3");
            this.dummyLine3.Name = "dummyLine3";
            // 
            // dummyLine4
            // 
            this.dummyLine4.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.dummyLine4, "dummyLine4");
            this.dummyLine4.Name = "dummyLine4";
            // 
            // dummyLine5
            // 
            this.dummyLine5.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.dummyLine5, "dummyLine5");
            this.dummyLine5.Name = "dummyLine5";
            // 
            // dummyLine7
            // 
            this.dummyLine7.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.dummyLine7, "dummyLine7");
            this.dummyLine7.Name = "dummyLine7";
            // 
            // dummyLine8
            // 
            this.dummyLine8.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.dummyLine8, "dummyLine8");
            this.dummyLine8.Name = "dummyLine8";
            // 
            // dummyLine9
            // 
            this.dummyLine9.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.dummyLine9, "dummyLine9");
            this.dummyLine9.Name = "dummyLine9";
            // 
            // dummyLine10
            // 
            this.dummyLine10.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.dummyLine10, "dummyLine10");
            this.dummyLine10.Name = "dummyLine10";
            // 
            // dummyLine11
            // 
            this.dummyLine11.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.dummyLine11, "dummyLine11");
            this.dummyLine11.Name = "dummyLine11";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.label7.Name = "label7";
            // 
            // dummyLine12
            // 
            this.dummyLine12.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.dummyLine12, "dummyLine12");
            this.dummyLine12.Name = "dummyLine12";
            // 
            // dummyLine17
            // 
            this.dummyLine17.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.dummyLine17, "dummyLine17");
            this.dummyLine17.Name = "dummyLine17";
            // 
            // dummyLine22
            // 
            this.dummyLine22.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.dummyLine22, "dummyLine22");
            this.dummyLine22.Name = "dummyLine22";
            // 
            // dummyLine24
            // 
            this.dummyLine24.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.dummyLine24, "dummyLine24");
            this.dummyLine24.Name = "dummyLine24";
            // 
            // dummyLine25
            // 
            this.dummyLine25.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.dummyLine25, "dummyLine25");
            this.dummyLine25.Name = "dummyLine25";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.label13.Name = "label13";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.label14.Name = "label14";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.label16.Name = "label16";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.label17.Name = "label17";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.label18.Name = "label18";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.label29.Name = "label29";
            // 
            // LabelFL2
            // 
            this.LabelFL2.BackColor = System.Drawing.Color.Transparent;
            this.LabelFL2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.LabelFL2, "LabelFL2");
            this.LabelFL2.Name = "LabelFL2";
            // 
            // LabelFR2
            // 
            this.LabelFR2.BackColor = System.Drawing.Color.Transparent;
            this.LabelFR2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.LabelFR2, "LabelFR2");
            this.LabelFR2.Name = "LabelFR2";
            // 
            // LabelSL2
            // 
            this.LabelSL2.BackColor = System.Drawing.Color.Transparent;
            this.LabelSL2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.LabelSL2, "LabelSL2");
            this.LabelSL2.Name = "LabelSL2";
            // 
            // LabelSR2
            // 
            this.LabelSR2.BackColor = System.Drawing.Color.Transparent;
            this.LabelSR2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.LabelSR2, "LabelSR2");
            this.LabelSR2.Name = "LabelSR2";
            // 
            // LabelCT2
            // 
            this.LabelCT2.BackColor = System.Drawing.Color.Transparent;
            this.LabelCT2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.LabelCT2, "LabelCT2");
            this.LabelCT2.Name = "LabelCT2";
            // 
            // LabelSW2
            // 
            this.LabelSW2.BackColor = System.Drawing.Color.Transparent;
            this.LabelSW2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.LabelSW2, "LabelSW2");
            this.LabelSW2.Name = "LabelSW2";
            // 
            // MICDirectFL
            // 
            this.MICDirectFL.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.MICDirectFL, "MICDirectFL");
            this.MICDirectFL.Name = "MICDirectFL";
            this.MICDirectFL.Tag = "4011";
            // 
            // MICDirectFR
            // 
            this.MICDirectFR.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.MICDirectFR, "MICDirectFR");
            this.MICDirectFR.Name = "MICDirectFR";
            this.MICDirectFR.Tag = "4021";
            // 
            // MICEchoFL
            // 
            this.MICEchoFL.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.MICEchoFL, "MICEchoFL");
            this.MICEchoFL.Name = "MICEchoFL";
            this.MICEchoFL.Tag = "4012";
            // 
            // MusicFL
            // 
            this.MusicFL.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.MusicFL, "MusicFL");
            this.MusicFL.Name = "MusicFL";
            this.MusicFL.Tag = "4013";
            // 
            // MICEchoFR
            // 
            this.MICEchoFR.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.MICEchoFR, "MICEchoFR");
            this.MICEchoFR.Name = "MICEchoFR";
            this.MICEchoFR.Tag = "4022";
            // 
            // MusicFR
            // 
            this.MusicFR.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.MusicFR, "MusicFR");
            this.MusicFR.Name = "MusicFR";
            this.MusicFR.Tag = "4023";
            // 
            // MICDirectSL
            // 
            this.MICDirectSL.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.MICDirectSL, "MICDirectSL");
            this.MICDirectSL.Name = "MICDirectSL";
            this.MICDirectSL.Tag = "4031";
            // 
            // MICEchoSL
            // 
            this.MICEchoSL.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.MICEchoSL, "MICEchoSL");
            this.MICEchoSL.Name = "MICEchoSL";
            this.MICEchoSL.Tag = "4032";
            // 
            // MusicSL
            // 
            this.MusicSL.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.MusicSL, "MusicSL");
            this.MusicSL.Name = "MusicSL";
            this.MusicSL.Tag = "4033";
            // 
            // MICDirectSR
            // 
            this.MICDirectSR.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.MICDirectSR, "MICDirectSR");
            this.MICDirectSR.Name = "MICDirectSR";
            this.MICDirectSR.Tag = "4041";
            // 
            // MICDirectCT
            // 
            this.MICDirectCT.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.MICDirectCT, "MICDirectCT");
            this.MICDirectCT.Name = "MICDirectCT";
            this.MICDirectCT.Tag = "4051";
            // 
            // MICEchoSR
            // 
            this.MICEchoSR.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.MICEchoSR, "MICEchoSR");
            this.MICEchoSR.Name = "MICEchoSR";
            this.MICEchoSR.Tag = "4042";
            // 
            // MusicSR
            // 
            this.MusicSR.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.MusicSR, "MusicSR");
            this.MusicSR.Name = "MusicSR";
            this.MusicSR.Tag = "4043";
            // 
            // MICEchoCT
            // 
            this.MICEchoCT.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.MICEchoCT, "MICEchoCT");
            this.MICEchoCT.Name = "MICEchoCT";
            this.MICEchoCT.Tag = "4052";
            // 
            // MusicCT
            // 
            this.MusicCT.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.MusicCT, "MusicCT");
            this.MusicCT.Name = "MusicCT";
            this.MusicCT.Tag = "4053";
            // 
            // MICDirectSW
            // 
            this.MICDirectSW.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.MICDirectSW, "MICDirectSW");
            this.MICDirectSW.Name = "MICDirectSW";
            this.MICDirectSW.Tag = "4062";
            // 
            // MICEchoSW
            // 
            this.MICEchoSW.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.MICEchoSW, "MICEchoSW");
            this.MICEchoSW.Name = "MICEchoSW";
            this.MICEchoSW.Tag = "4063";
            // 
            // MusicSW
            // 
            this.MusicSW.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.MusicSW, "MusicSW");
            this.MusicSW.Name = "MusicSW";
            this.MusicSW.Tag = "4064";
            // 
            // levelMeter1
            // 
            resources.ApplyResources(this.levelMeter1, "levelMeter1");
            this.levelMeter1.Name = "levelMeter1";
            this.levelMeter1.TabStop = false;
            // 
            // levelMeter0
            // 
            resources.ApplyResources(this.levelMeter0, "levelMeter0");
            this.levelMeter0.Name = "levelMeter0";
            this.levelMeter0.TabStop = false;
            // 
            // levelMeter6
            // 
            resources.ApplyResources(this.levelMeter6, "levelMeter6");
            this.levelMeter6.Name = "levelMeter6";
            this.levelMeter6.TabStop = false;
            // 
            // levelMeter4
            // 
            resources.ApplyResources(this.levelMeter4, "levelMeter4");
            this.levelMeter4.Name = "levelMeter4";
            this.levelMeter4.TabStop = false;
            // 
            // levelMeter2
            // 
            resources.ApplyResources(this.levelMeter2, "levelMeter2");
            this.levelMeter2.Name = "levelMeter2";
            this.levelMeter2.TabStop = false;
            // 
            // levelMeter8
            // 
            resources.ApplyResources(this.levelMeter8, "levelMeter8");
            this.levelMeter8.Name = "levelMeter8";
            this.levelMeter8.TabStop = false;
            // 
            // levelMeter9
            // 
            resources.ApplyResources(this.levelMeter9, "levelMeter9");
            this.levelMeter9.Name = "levelMeter9";
            this.levelMeter9.TabStop = false;
            // 
            // levelMeter10
            // 
            resources.ApplyResources(this.levelMeter10, "levelMeter10");
            this.levelMeter10.Name = "levelMeter10";
            this.levelMeter10.TabStop = false;
            // 
            // levelMeter11
            // 
            resources.ApplyResources(this.levelMeter11, "levelMeter11");
            this.levelMeter11.Name = "levelMeter11";
            this.levelMeter11.TabStop = false;
            // 
            // levelMeter12
            // 
            resources.ApplyResources(this.levelMeter12, "levelMeter12");
            this.levelMeter12.Name = "levelMeter12";
            this.levelMeter12.TabStop = false;
            // 
            // levelMeter13
            // 
            resources.ApplyResources(this.levelMeter13, "levelMeter13");
            this.levelMeter13.Name = "levelMeter13";
            this.levelMeter13.TabStop = false;
            // 
            // RequestTimer
            // 
            this.RequestTimer.Tick += new System.EventHandler(this.RequestTimer_Tick);
            // 
            // levelMeter3
            // 
            resources.ApplyResources(this.levelMeter3, "levelMeter3");
            this.levelMeter3.Name = "levelMeter3";
            this.levelMeter3.TabStop = false;
            // 
            // levelMeter5
            // 
            resources.ApplyResources(this.levelMeter5, "levelMeter5");
            this.levelMeter5.Name = "levelMeter5";
            this.levelMeter5.TabStop = false;
            // 
            // levelMeter7
            // 
            resources.ApplyResources(this.levelMeter7, "levelMeter7");
            this.levelMeter7.Name = "levelMeter7";
            this.levelMeter7.TabStop = false;
            // 
            // LevelCheckSw
            // 
            this.LevelCheckSw.BackColor = System.Drawing.Color.Transparent;
            this.LevelCheckSw.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.LevelCheckSw, "LevelCheckSw");
            this.LevelCheckSw.Name = "LevelCheckSw";
            this.LevelCheckSw.UseVisualStyleBackColor = false;
            this.LevelCheckSw.CheckedChanged += new System.EventHandler(this.LevelCheckSw_CheckedChanged);
            // 
            // HanamichiFL
            // 
            this.HanamichiFL.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.HanamichiFL, "HanamichiFL");
            this.HanamichiFL.Name = "HanamichiFL";
            this.HanamichiFL.Tag = "4014";
            // 
            // HanamichiFR
            // 
            this.HanamichiFR.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.HanamichiFR, "HanamichiFR");
            this.HanamichiFR.Name = "HanamichiFR";
            this.HanamichiFR.Tag = "4024";
            // 
            // HanamichiSL
            // 
            this.HanamichiSL.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.HanamichiSL, "HanamichiSL");
            this.HanamichiSL.Name = "HanamichiSL";
            this.HanamichiSL.Tag = "4034";
            // 
            // HanamichiSR
            // 
            this.HanamichiSR.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.HanamichiSR, "HanamichiSR");
            this.HanamichiSR.Name = "HanamichiSR";
            this.HanamichiSR.Tag = "4044";
            // 
            // HanamichiCT
            // 
            this.HanamichiCT.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.HanamichiCT, "HanamichiCT");
            this.HanamichiCT.Name = "HanamichiCT";
            this.HanamichiCT.Tag = "4054";
            // 
            // ButtonAUX2
            // 
            this.ButtonAUX2.BackgroundImage = global::PelbeBex.Properties.Resources.latchButtonOff;
            resources.ApplyResources(this.ButtonAUX2, "ButtonAUX2");
            this.ButtonAUX2.ForeColor = System.Drawing.Color.Black;
            this.ButtonAUX2.Name = "ButtonAUX2";
            this.ButtonAUX2.Tag = "6300";
            this.ButtonAUX2.UseVisualStyleBackColor = true;
            this.ButtonAUX2.Click += new System.EventHandler(this.InputButton_Click);
            // 
            // ButtonAUX1
            // 
            this.ButtonAUX1.BackgroundImage = global::PelbeBex.Properties.Resources.latchButtonOff;
            resources.ApplyResources(this.ButtonAUX1, "ButtonAUX1");
            this.ButtonAUX1.ForeColor = System.Drawing.Color.Black;
            this.ButtonAUX1.Name = "ButtonAUX1";
            this.ButtonAUX1.Tag = "6300";
            this.ButtonAUX1.UseVisualStyleBackColor = true;
            this.ButtonAUX1.Click += new System.EventHandler(this.InputButton_Click);
            // 
            // ButtonKaraoke
            // 
            this.ButtonKaraoke.BackgroundImage = global::PelbeBex.Properties.Resources.latchButtonOff;
            resources.ApplyResources(this.ButtonKaraoke, "ButtonKaraoke");
            this.ButtonKaraoke.ForeColor = System.Drawing.Color.Black;
            this.ButtonKaraoke.Name = "ButtonKaraoke";
            this.ButtonKaraoke.Tag = "6300";
            this.ButtonKaraoke.UseVisualStyleBackColor = true;
            this.ButtonKaraoke.Click += new System.EventHandler(this.InputButton_Click);
            // 
            // ButtonAuto
            // 
            this.ButtonAuto.BackgroundImage = global::PelbeBex.Properties.Resources.latchButtonOff;
            resources.ApplyResources(this.ButtonAuto, "ButtonAuto");
            this.ButtonAuto.ForeColor = System.Drawing.Color.Black;
            this.ButtonAuto.Name = "ButtonAuto";
            this.ButtonAuto.Tag = "6300";
            this.ButtonAuto.UseVisualStyleBackColor = true;
            this.ButtonAuto.Click += new System.EventHandler(this.InputButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ButtonAuto);
            this.groupBox1.Controls.Add(this.ButtonAUX2);
            this.groupBox1.Controls.Add(this.ButtonKaraoke);
            this.groupBox1.Controls.Add(this.ButtonAUX1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // ButtonEQCT
            // 
            this.ButtonEQCT.BackgroundImage = global::PelbeBex.Properties.Resources.latchButtonOff;
            resources.ApplyResources(this.ButtonEQCT, "ButtonEQCT");
            this.ButtonEQCT.ForeColor = System.Drawing.Color.Black;
            this.ButtonEQCT.Name = "ButtonEQCT";
            this.ButtonEQCT.Tag = "4";
            this.ButtonEQCT.UseVisualStyleBackColor = true;
            this.ButtonEQCT.Click += new System.EventHandler(this.ButtonChEq_Click);
            // 
            // ButtonEQSR
            // 
            this.ButtonEQSR.BackgroundImage = global::PelbeBex.Properties.Resources.latchButtonOff;
            resources.ApplyResources(this.ButtonEQSR, "ButtonEQSR");
            this.ButtonEQSR.ForeColor = System.Drawing.Color.Black;
            this.ButtonEQSR.Name = "ButtonEQSR";
            this.ButtonEQSR.Tag = "3";
            this.ButtonEQSR.UseVisualStyleBackColor = true;
            this.ButtonEQSR.Click += new System.EventHandler(this.ButtonChEq_Click);
            // 
            // ButtonEQSL
            // 
            this.ButtonEQSL.BackgroundImage = global::PelbeBex.Properties.Resources.latchButtonOff;
            resources.ApplyResources(this.ButtonEQSL, "ButtonEQSL");
            this.ButtonEQSL.ForeColor = System.Drawing.Color.Black;
            this.ButtonEQSL.Name = "ButtonEQSL";
            this.ButtonEQSL.Tag = "2";
            this.ButtonEQSL.UseVisualStyleBackColor = true;
            this.ButtonEQSL.Click += new System.EventHandler(this.ButtonChEq_Click);
            // 
            // ButtonEQFR
            // 
            this.ButtonEQFR.BackgroundImage = global::PelbeBex.Properties.Resources.latchButtonOff;
            resources.ApplyResources(this.ButtonEQFR, "ButtonEQFR");
            this.ButtonEQFR.ForeColor = System.Drawing.Color.Black;
            this.ButtonEQFR.Name = "ButtonEQFR";
            this.ButtonEQFR.Tag = "1";
            this.ButtonEQFR.UseVisualStyleBackColor = true;
            this.ButtonEQFR.Click += new System.EventHandler(this.ButtonChEq_Click);
            // 
            // ButtonEQFL
            // 
            this.ButtonEQFL.BackgroundImage = global::PelbeBex.Properties.Resources.latchButtonOff;
            resources.ApplyResources(this.ButtonEQFL, "ButtonEQFL");
            this.ButtonEQFL.ForeColor = System.Drawing.Color.Black;
            this.ButtonEQFL.Name = "ButtonEQFL";
            this.ButtonEQFL.Tag = "0";
            this.ButtonEQFL.UseVisualStyleBackColor = true;
            this.ButtonEQFL.Click += new System.EventHandler(this.ButtonChEq_Click);
            // 
            // ButtonMusicEfct
            // 
            this.ButtonMusicEfct.BackgroundImage = global::PelbeBex.Properties.Resources.latchButtonOff;
            resources.ApplyResources(this.ButtonMusicEfct, "ButtonMusicEfct");
            this.ButtonMusicEfct.ForeColor = System.Drawing.Color.Black;
            this.ButtonMusicEfct.Name = "ButtonMusicEfct";
            this.ButtonMusicEfct.Tag = "6300";
            this.ButtonMusicEfct.UseVisualStyleBackColor = true;
            this.ButtonMusicEfct.Click += new System.EventHandler(this.ButtonMusicEfct_Click);
            // 
            // ButtonEcho
            // 
            this.ButtonEcho.BackgroundImage = global::PelbeBex.Properties.Resources.latchButtonOff;
            resources.ApplyResources(this.ButtonEcho, "ButtonEcho");
            this.ButtonEcho.ForeColor = System.Drawing.Color.Black;
            this.ButtonEcho.Name = "ButtonEcho";
            this.ButtonEcho.Tag = "6300";
            this.ButtonEcho.UseVisualStyleBackColor = true;
            this.ButtonEcho.Click += new System.EventHandler(this.ButtonEcho_Click);
            // 
            // ButtonMic12Efct
            // 
            this.ButtonMic12Efct.BackgroundImage = global::PelbeBex.Properties.Resources.latchButtonOff;
            resources.ApplyResources(this.ButtonMic12Efct, "ButtonMic12Efct");
            this.ButtonMic12Efct.ForeColor = System.Drawing.Color.Black;
            this.ButtonMic12Efct.Name = "ButtonMic12Efct";
            this.ButtonMic12Efct.Tag = "6300";
            this.ButtonMic12Efct.UseVisualStyleBackColor = true;
            this.ButtonMic12Efct.Click += new System.EventHandler(this.ButtonMicEfct_Click);
            // 
            // ButtonMic34Efct
            // 
            this.ButtonMic34Efct.BackgroundImage = global::PelbeBex.Properties.Resources.latchButtonOff;
            resources.ApplyResources(this.ButtonMic34Efct, "ButtonMic34Efct");
            this.ButtonMic34Efct.ForeColor = System.Drawing.Color.Black;
            this.ButtonMic34Efct.Name = "ButtonMic34Efct";
            this.ButtonMic34Efct.Tag = "6300";
            this.ButtonMic34Efct.UseVisualStyleBackColor = true;
            this.ButtonMic34Efct.Click += new System.EventHandler(this.ButtonMicEfct_Click);
            // 
            // dummyLine2
            // 
            this.dummyLine2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.dummyLine2, "dummyLine2");
            this.dummyLine2.Name = "dummyLine2";
            // 
            // label37
            // 
            this.label37.BackColor = System.Drawing.Color.Transparent;
            this.label37.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.HanamichiSwitch);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.HanaWidthSlider);
            this.panel1.Controls.Add(this.label37);
            this.panel1.Controls.Add(this.HanaDepthSlider);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::PelbeBex.Properties.Resources.hanamichi_128x64;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // MICMixLine
            // 
            this.MICMixLine.Image = global::PelbeBex.Properties.Resources.MIC34_MixLine;
            resources.ApplyResources(this.MICMixLine, "MICMixLine");
            this.MICMixLine.Name = "MICMixLine";
            this.MICMixLine.TabStop = false;
            // 
            // MICBypassLine1
            // 
            this.MICBypassLine1.Image = global::PelbeBex.Properties.Resources.MIC34_BypassLine;
            resources.ApplyResources(this.MICBypassLine1, "MICBypassLine1");
            this.MICBypassLine1.Name = "MICBypassLine1";
            this.MICBypassLine1.TabStop = false;
            // 
            // MICBypassLine2
            // 
            this.MICBypassLine2.Image = global::PelbeBex.Properties.Resources.MIC34_MixLine;
            resources.ApplyResources(this.MICBypassLine2, "MICBypassLine2");
            this.MICBypassLine2.Name = "MICBypassLine2";
            this.MICBypassLine2.TabStop = false;
            // 
            // Aux2MICLine
            // 
            this.Aux2MICLine.Image = global::PelbeBex.Properties.Resources.AUX2toMIC;
            resources.ApplyResources(this.Aux2MICLine, "Aux2MICLine");
            this.Aux2MICLine.Name = "Aux2MICLine";
            this.Aux2MICLine.TabStop = false;
            // 
            // Aux1MICLine
            // 
            this.Aux1MICLine.Image = global::PelbeBex.Properties.Resources.AUX1toMIC;
            resources.ApplyResources(this.Aux1MICLine, "Aux1MICLine");
            this.Aux1MICLine.Name = "Aux1MICLine";
            this.Aux1MICLine.TabStop = false;
            // 
            // Aux1MusicLine
            // 
            this.Aux1MusicLine.Image = global::PelbeBex.Properties.Resources.AUX1toMusic;
            resources.ApplyResources(this.Aux1MusicLine, "Aux1MusicLine");
            this.Aux1MusicLine.Name = "Aux1MusicLine";
            this.Aux1MusicLine.TabStop = false;
            // 
            // Aux2MusicLine
            // 
            this.Aux2MusicLine.Image = global::PelbeBex.Properties.Resources.AUX2toMusic;
            resources.ApplyResources(this.Aux2MusicLine, "Aux2MusicLine");
            this.Aux2MusicLine.Name = "Aux2MusicLine";
            this.Aux2MusicLine.TabStop = false;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.label8.Name = "label8";
            // 
            // HanaLevelBox
            // 
            this.HanaLevelBox.BackColor = System.Drawing.Color.Transparent;
            this.HanaLevelBox.Controls.Add(this.label24);
            this.HanaLevelBox.Controls.Add(this.HanamichiFL);
            this.HanaLevelBox.Controls.Add(this.HanamichiSW);
            this.HanaLevelBox.Controls.Add(this.HanamichiFR);
            this.HanaLevelBox.Controls.Add(this.HanamichiSL);
            this.HanaLevelBox.Controls.Add(this.HanamichiCT);
            this.HanaLevelBox.Controls.Add(this.HanamichiSR);
            this.HanaLevelBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.HanaLevelBox, "HanaLevelBox");
            this.HanaLevelBox.Name = "HanaLevelBox";
            this.HanaLevelBox.TabStop = false;
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // MusicLevelBox
            // 
            this.MusicLevelBox.BackColor = System.Drawing.Color.Transparent;
            this.MusicLevelBox.Controls.Add(this.label23);
            this.MusicLevelBox.Controls.Add(this.MusicFL);
            this.MusicLevelBox.Controls.Add(this.MusicSW);
            this.MusicLevelBox.Controls.Add(this.MusicFR);
            this.MusicLevelBox.Controls.Add(this.MusicSL);
            this.MusicLevelBox.Controls.Add(this.MusicCT);
            this.MusicLevelBox.Controls.Add(this.MusicSR);
            this.MusicLevelBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.MusicLevelBox, "MusicLevelBox");
            this.MusicLevelBox.Name = "MusicLevelBox";
            this.MusicLevelBox.TabStop = false;
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // EchoLevelBox
            // 
            this.EchoLevelBox.BackColor = System.Drawing.Color.Transparent;
            this.EchoLevelBox.Controls.Add(this.label10);
            this.EchoLevelBox.Controls.Add(this.MICEchoSW);
            this.EchoLevelBox.Controls.Add(this.MICEchoFL);
            this.EchoLevelBox.Controls.Add(this.MICEchoFR);
            this.EchoLevelBox.Controls.Add(this.MICEchoCT);
            this.EchoLevelBox.Controls.Add(this.MICEchoSL);
            this.EchoLevelBox.Controls.Add(this.MICEchoSR);
            this.EchoLevelBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.EchoLevelBox, "EchoLevelBox");
            this.EchoLevelBox.Name = "EchoLevelBox";
            this.EchoLevelBox.TabStop = false;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // MicLevelBox
            // 
            this.MicLevelBox.BackColor = System.Drawing.Color.Transparent;
            this.MicLevelBox.Controls.Add(this.label9);
            this.MicLevelBox.Controls.Add(this.MICDirectSW);
            this.MicLevelBox.Controls.Add(this.MICDirectFL);
            this.MicLevelBox.Controls.Add(this.MICDirectCT);
            this.MicLevelBox.Controls.Add(this.MICDirectFR);
            this.MicLevelBox.Controls.Add(this.MICDirectSR);
            this.MicLevelBox.Controls.Add(this.MICDirectSL);
            this.MicLevelBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.MicLevelBox, "MicLevelBox");
            this.MicLevelBox.Name = "MicLevelBox";
            this.MicLevelBox.TabStop = false;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // LabelSW1
            // 
            this.LabelSW1.BackColor = System.Drawing.Color.Transparent;
            this.LabelSW1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.LabelSW1, "LabelSW1");
            this.LabelSW1.Name = "LabelSW1";
            // 
            // LabelCT1
            // 
            this.LabelCT1.BackColor = System.Drawing.Color.Transparent;
            this.LabelCT1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.LabelCT1, "LabelCT1");
            this.LabelCT1.Name = "LabelCT1";
            // 
            // LabelSR1
            // 
            this.LabelSR1.BackColor = System.Drawing.Color.Transparent;
            this.LabelSR1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.LabelSR1, "LabelSR1");
            this.LabelSR1.Name = "LabelSR1";
            // 
            // LabelSL1
            // 
            this.LabelSL1.BackColor = System.Drawing.Color.Transparent;
            this.LabelSL1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.LabelSL1, "LabelSL1");
            this.LabelSL1.Name = "LabelSL1";
            // 
            // LabelFR1
            // 
            this.LabelFR1.BackColor = System.Drawing.Color.Transparent;
            this.LabelFR1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.LabelFR1, "LabelFR1");
            this.LabelFR1.Name = "LabelFR1";
            // 
            // LabelFL1
            // 
            this.LabelFL1.BackColor = System.Drawing.Color.Transparent;
            this.LabelFL1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.LabelFL1, "LabelFL1");
            this.LabelFL1.Name = "LabelFL1";
            // 
            // dummyLine15
            // 
            this.dummyLine15.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.dummyLine15, "dummyLine15");
            this.dummyLine15.Name = "dummyLine15";
            // 
            // MusicHanaLine
            // 
            this.MusicHanaLine.Image = global::PelbeBex.Properties.Resources.MUSICtoHANA;
            resources.ApplyResources(this.MusicHanaLine, "MusicHanaLine");
            this.MusicHanaLine.Name = "MusicHanaLine";
            this.MusicHanaLine.TabStop = false;
            // 
            // MusicOutLine
            // 
            this.MusicOutLine.Image = global::PelbeBex.Properties.Resources.MUSIC_out;
            resources.ApplyResources(this.MusicOutLine, "MusicOutLine");
            this.MusicOutLine.Name = "MusicOutLine";
            this.MusicOutLine.TabStop = false;
            // 
            // HanaOutLine
            // 
            this.HanaOutLine.Image = global::PelbeBex.Properties.Resources.HANA_out;
            resources.ApplyResources(this.HanaOutLine, "HanaOutLine");
            this.HanaOutLine.Name = "HanaOutLine";
            this.HanaOutLine.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.Button5ch);
            this.groupBox2.Controls.Add(this.Button4ch);
            this.groupBox2.Controls.Add(this.Button3ch);
            this.groupBox2.Controls.Add(this.Button2ch);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // Button5ch
            // 
            this.Button5ch.BackgroundImage = global::PelbeBex.Properties.Resources.latchButtonOff;
            resources.ApplyResources(this.Button5ch, "Button5ch");
            this.Button5ch.ForeColor = System.Drawing.Color.Black;
            this.Button5ch.Name = "Button5ch";
            this.Button5ch.Tag = "6300";
            this.Button5ch.UseVisualStyleBackColor = true;
            this.Button5ch.Click += new System.EventHandler(this.ChButton_Click);
            // 
            // Button4ch
            // 
            this.Button4ch.BackgroundImage = global::PelbeBex.Properties.Resources.latchButtonOff;
            resources.ApplyResources(this.Button4ch, "Button4ch");
            this.Button4ch.ForeColor = System.Drawing.Color.Black;
            this.Button4ch.Name = "Button4ch";
            this.Button4ch.Tag = "6300";
            this.Button4ch.UseVisualStyleBackColor = true;
            this.Button4ch.Click += new System.EventHandler(this.ChButton_Click);
            // 
            // Button3ch
            // 
            this.Button3ch.BackgroundImage = global::PelbeBex.Properties.Resources.latchButtonOff;
            resources.ApplyResources(this.Button3ch, "Button3ch");
            this.Button3ch.ForeColor = System.Drawing.Color.Black;
            this.Button3ch.Name = "Button3ch";
            this.Button3ch.Tag = "6300";
            this.Button3ch.UseVisualStyleBackColor = true;
            this.Button3ch.Click += new System.EventHandler(this.ChButton_Click);
            // 
            // Button2ch
            // 
            this.Button2ch.BackgroundImage = global::PelbeBex.Properties.Resources.latchButtonOff;
            resources.ApplyResources(this.Button2ch, "Button2ch");
            this.Button2ch.ForeColor = System.Drawing.Color.Black;
            this.Button2ch.Name = "Button2ch";
            this.Button2ch.Tag = "6300";
            this.Button2ch.UseVisualStyleBackColor = true;
            this.Button2ch.Click += new System.EventHandler(this.ChButton_Click);
            // 
            // HanamichiSW
            // 
            this.HanamichiSW.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.HanamichiSW, "HanamichiSW");
            this.HanamichiSW.Name = "HanamichiSW";
            this.HanamichiSW.Tag = "4065";
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.button15);
            this.groupBox3.Controls.Add(this.button14);
            this.groupBox3.Controls.Add(this.button13);
            this.groupBox3.Controls.Add(this.button12);
            this.groupBox3.Controls.Add(this.button11);
            this.groupBox3.Controls.Add(this.button10);
            this.groupBox3.Controls.Add(this.button9);
            this.groupBox3.Controls.Add(this.button16);
            this.groupBox3.Controls.Add(this.button8);
            this.groupBox3.Controls.Add(this.button7);
            this.groupBox3.Controls.Add(this.button6);
            this.groupBox3.Controls.Add(this.button5);
            this.groupBox3.Controls.Add(this.button4);
            this.groupBox3.Controls.Add(this.button3);
            this.groupBox3.Controls.Add(this.button2);
            this.groupBox3.Controls.Add(this.button1);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // button15
            // 
            this.button15.BackgroundImage = global::PelbeBex.Properties.Resources.latchButtonOff;
            resources.ApplyResources(this.button15, "button15");
            this.button15.ForeColor = System.Drawing.Color.Black;
            this.button15.Name = "button15";
            this.button15.TabStop = false;
            this.button15.Tag = "E";
            this.button15.UseVisualStyleBackColor = true;
            this.button15.Click += new System.EventHandler(this.KeyConButton_Click);
            // 
            // button14
            // 
            this.button14.BackgroundImage = global::PelbeBex.Properties.Resources.latchButtonOff;
            resources.ApplyResources(this.button14, "button14");
            this.button14.ForeColor = System.Drawing.Color.Black;
            this.button14.Name = "button14";
            this.button14.TabStop = false;
            this.button14.Tag = "D";
            this.button14.UseVisualStyleBackColor = true;
            this.button14.Click += new System.EventHandler(this.KeyConButton_Click);
            // 
            // button13
            // 
            this.button13.BackgroundImage = global::PelbeBex.Properties.Resources.latchButtonOff;
            resources.ApplyResources(this.button13, "button13");
            this.button13.ForeColor = System.Drawing.Color.Black;
            this.button13.Name = "button13";
            this.button13.TabStop = false;
            this.button13.Tag = "C";
            this.button13.UseVisualStyleBackColor = true;
            this.button13.Click += new System.EventHandler(this.KeyConButton_Click);
            // 
            // button12
            // 
            this.button12.BackgroundImage = global::PelbeBex.Properties.Resources.latchButtonOff;
            resources.ApplyResources(this.button12, "button12");
            this.button12.ForeColor = System.Drawing.Color.Black;
            this.button12.Name = "button12";
            this.button12.TabStop = false;
            this.button12.Tag = "B";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.KeyConButton_Click);
            // 
            // button11
            // 
            this.button11.BackgroundImage = global::PelbeBex.Properties.Resources.latchButtonOff;
            resources.ApplyResources(this.button11, "button11");
            this.button11.ForeColor = System.Drawing.Color.Black;
            this.button11.Name = "button11";
            this.button11.TabStop = false;
            this.button11.Tag = "A";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.KeyConButton_Click);
            // 
            // button10
            // 
            this.button10.BackgroundImage = global::PelbeBex.Properties.Resources.latchButtonOff;
            resources.ApplyResources(this.button10, "button10");
            this.button10.ForeColor = System.Drawing.Color.Black;
            this.button10.Name = "button10";
            this.button10.TabStop = false;
            this.button10.Tag = "9";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.KeyConButton_Click);
            // 
            // button9
            // 
            this.button9.BackgroundImage = global::PelbeBex.Properties.Resources.latchButtonOff;
            resources.ApplyResources(this.button9, "button9");
            this.button9.ForeColor = System.Drawing.Color.Black;
            this.button9.Name = "button9";
            this.button9.TabStop = false;
            this.button9.Tag = "8";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.KeyConButton_Click);
            // 
            // button8
            // 
            this.button8.BackgroundImage = global::PelbeBex.Properties.Resources.latchButtonOff;
            this.button8.ForeColor = System.Drawing.Color.Black;
            this.button8.Image = global::PelbeBex.Properties.Resources.natural;
            resources.ApplyResources(this.button8, "button8");
            this.button8.Name = "button8";
            this.button8.TabStop = false;
            this.button8.Tag = "7";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.KeyConButton_Click);
            // 
            // button7
            // 
            this.button7.BackgroundImage = global::PelbeBex.Properties.Resources.latchButtonOff;
            resources.ApplyResources(this.button7, "button7");
            this.button7.ForeColor = System.Drawing.Color.Black;
            this.button7.Name = "button7";
            this.button7.TabStop = false;
            this.button7.Tag = "6";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.KeyConButton_Click);
            // 
            // button6
            // 
            this.button6.BackgroundImage = global::PelbeBex.Properties.Resources.latchButtonOff;
            resources.ApplyResources(this.button6, "button6");
            this.button6.ForeColor = System.Drawing.Color.Black;
            this.button6.Name = "button6";
            this.button6.TabStop = false;
            this.button6.Tag = "5";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.KeyConButton_Click);
            // 
            // button5
            // 
            this.button5.BackgroundImage = global::PelbeBex.Properties.Resources.latchButtonOff;
            resources.ApplyResources(this.button5, "button5");
            this.button5.ForeColor = System.Drawing.Color.Black;
            this.button5.Name = "button5";
            this.button5.TabStop = false;
            this.button5.Tag = "4";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.KeyConButton_Click);
            // 
            // button4
            // 
            this.button4.BackgroundImage = global::PelbeBex.Properties.Resources.latchButtonOff;
            resources.ApplyResources(this.button4, "button4");
            this.button4.ForeColor = System.Drawing.Color.Black;
            this.button4.Name = "button4";
            this.button4.TabStop = false;
            this.button4.Tag = "3";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.KeyConButton_Click);
            // 
            // button3
            // 
            this.button3.BackgroundImage = global::PelbeBex.Properties.Resources.latchButtonOff;
            resources.ApplyResources(this.button3, "button3");
            this.button3.ForeColor = System.Drawing.Color.Black;
            this.button3.Name = "button3";
            this.button3.TabStop = false;
            this.button3.Tag = "2";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.KeyConButton_Click);
            // 
            // button2
            // 
            this.button2.BackgroundImage = global::PelbeBex.Properties.Resources.latchButtonOff;
            resources.ApplyResources(this.button2, "button2");
            this.button2.ForeColor = System.Drawing.Color.Black;
            this.button2.Name = "button2";
            this.button2.TabStop = false;
            this.button2.Tag = "1";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.KeyConButton_Click);
            // 
            // button1
            // 
            this.button1.BackgroundImage = global::PelbeBex.Properties.Resources.latchButtonOff;
            resources.ApplyResources(this.button1, "button1");
            this.button1.ForeColor = System.Drawing.Color.Black;
            this.button1.Name = "button1";
            this.button1.TabStop = false;
            this.button1.Tag = "0";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.KeyConButton_Click);
            // 
            // button16
            // 
            this.button16.BackgroundImage = global::PelbeBex.Properties.Resources.latchButtonOff;
            this.button16.ForeColor = System.Drawing.Color.Black;
            this.button16.Image = global::PelbeBex.Properties.Resources.natural;
            resources.ApplyResources(this.button16, "button16");
            this.button16.Name = "button16";
            this.button16.TabStop = false;
            this.button16.Tag = "7";
            this.button16.UseVisualStyleBackColor = true;
            // 
            // FormRouting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.HanaOutLine);
            this.Controls.Add(this.MusicOutLine);
            this.Controls.Add(this.MusicHanaLine);
            this.Controls.Add(this.dummyLine15);
            this.Controls.Add(this.LabelSW1);
            this.Controls.Add(this.LabelCT1);
            this.Controls.Add(this.LabelSR1);
            this.Controls.Add(this.LabelSL1);
            this.Controls.Add(this.LabelFR1);
            this.Controls.Add(this.LabelFL1);
            this.Controls.Add(this.MicLevelBox);
            this.Controls.Add(this.EchoLevelBox);
            this.Controls.Add(this.MusicLevelBox);
            this.Controls.Add(this.HanaLevelBox);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.Aux2MusicLine);
            this.Controls.Add(this.Aux1MusicLine);
            this.Controls.Add(this.Aux1MICLine);
            this.Controls.Add(this.Aux2MICLine);
            this.Controls.Add(this.MICBypassLine2);
            this.Controls.Add(this.MICBypassLine1);
            this.Controls.Add(this.MICMixLine);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.ButtonEQCT);
            this.Controls.Add(this.ButtonEQSR);
            this.Controls.Add(this.ButtonEQSL);
            this.Controls.Add(this.ButtonEQFR);
            this.Controls.Add(this.ButtonEQFL);
            this.Controls.Add(this.ButtonMusicEfct);
            this.Controls.Add(this.ButtonEcho);
            this.Controls.Add(this.ButtonMic12Efct);
            this.Controls.Add(this.ButtonMic34Efct);
            this.Controls.Add(this.LevelCheckSw);
            this.Controls.Add(this.levelMeter13);
            this.Controls.Add(this.levelMeter12);
            this.Controls.Add(this.levelMeter11);
            this.Controls.Add(this.levelMeter10);
            this.Controls.Add(this.levelMeter9);
            this.Controls.Add(this.levelMeter8);
            this.Controls.Add(this.levelMeter3);
            this.Controls.Add(this.levelMeter2);
            this.Controls.Add(this.levelMeter5);
            this.Controls.Add(this.levelMeter4);
            this.Controls.Add(this.levelMeter7);
            this.Controls.Add(this.levelMeter6);
            this.Controls.Add(this.levelMeter0);
            this.Controls.Add(this.levelMeter1);
            this.Controls.Add(this.LabelSW2);
            this.Controls.Add(this.LabelCT2);
            this.Controls.Add(this.LabelSR2);
            this.Controls.Add(this.LabelSL2);
            this.Controls.Add(this.LabelFR2);
            this.Controls.Add(this.LabelFL2);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.dummyLine25);
            this.Controls.Add(this.dummyLine24);
            this.Controls.Add(this.dummyLine2);
            this.Controls.Add(this.dummyLine22);
            this.Controls.Add(this.dummyLine17);
            this.Controls.Add(this.dummyLine12);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dummyLine11);
            this.Controls.Add(this.dummyLine7);
            this.Controls.Add(this.dummyLine8);
            this.Controls.Add(this.dummyLine9);
            this.Controls.Add(this.dummyLine10);
            this.Controls.Add(this.dummyLine5);
            this.Controls.Add(this.dummyLine4);
            this.Controls.Add(this.dummyLine3);
            this.Controls.Add(this.dummyLine1);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.OutputSW);
            this.Controls.Add(this.OutputCT);
            this.Controls.Add(this.OutputSR);
            this.Controls.Add(this.OutputSL);
            this.Controls.Add(this.OutputFR);
            this.Controls.Add(this.OutputFL);
            this.Controls.Add(this.vSelecterClass6);
            this.Controls.Add(this.vSliderClass8);
            this.Controls.Add(this.vSliderClass5);
            this.Controls.Add(this.vSliderClass4);
            this.Controls.Add(this.vSliderClass3);
            this.Controls.Add(this.vSliderClass2);
            this.Controls.Add(this.vSliderClass1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormRouting";
            this.Activated += new System.EventHandler(this.FormRouting_Activated);
            this.Deactivate += new System.EventHandler(this.FormRouting_Deactivate);
            this.Load += new System.EventHandler(this.FormRouting_Load);
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MICMixLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MICBypassLine1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MICBypassLine2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Aux2MICLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Aux1MICLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Aux1MusicLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Aux2MusicLine)).EndInit();
            this.HanaLevelBox.ResumeLayout(false);
            this.MusicLevelBox.ResumeLayout(false);
            this.EchoLevelBox.ResumeLayout(false);
            this.MicLevelBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MusicHanaLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MusicOutLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HanaOutLine)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private VSliderClass vSliderClass1;
        private VSliderClass vSliderClass2;
        private VSliderClass vSliderClass3;
        private VSliderClass vSliderClass4;
        private VSliderClass vSliderClass5;
        private VSliderClass vSliderClass8;
        private VSelecterClass HanamichiSwitch;
        private VSelecterClass vSelecterClass6;
        private VSliderClass HanaWidthSlider;
        private VSliderClass HanaDepthSlider;
        private VSliderClass OutputFL;
        private VSliderClass OutputFR;
        private VSliderClass OutputSL;
        private VSliderClass OutputSR;
        private VSliderClass OutputCT;
        private VSliderClass OutputSW;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private DummyLine dummyLine1;
        private DummyLine dummyLine3;
        private DummyLine dummyLine4;
        private DummyLine dummyLine5;
        private DummyLine dummyLine7;
        private DummyLine dummyLine8;
        private DummyLine dummyLine9;
        private DummyLine dummyLine10;
        private DummyLine dummyLine11;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private DummyLine dummyLine12;
        private DummyLine dummyLine17;
        private DummyLine dummyLine22;
        private DummyLine dummyLine24;
        private DummyLine dummyLine25;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label LabelFL2;
        private System.Windows.Forms.Label LabelFR2;
        private System.Windows.Forms.Label LabelSL2;
        private System.Windows.Forms.Label LabelSR2;
        private System.Windows.Forms.Label LabelCT2;
        private System.Windows.Forms.Label LabelSW2;
        private VSliderClass MICDirectFL;
        private VSliderClass MICDirectFR;
        private VSliderClass MICEchoFL;
        private VSliderClass MusicFL;
        private VSliderClass MICEchoFR;
        private VSliderClass MusicFR;
        private VSliderClass MICDirectSL;
        private VSliderClass MICEchoSL;
        private VSliderClass MusicSL;
        private VSliderClass MICDirectSR;
        private VSliderClass MICDirectCT;
        private VSliderClass MICEchoSR;
        private VSliderClass MusicSR;
        private VSliderClass MICEchoCT;
        private VSliderClass MusicCT;
        private VSliderClass MICDirectSW;
        private VSliderClass MICEchoSW;
        private VSliderClass MusicSW;
        private LevelMeter levelMeter1;
        private LevelMeter levelMeter0;
        private LevelMeter levelMeter6;
        private LevelMeter levelMeter4;
        private LevelMeter levelMeter2;
        private LevelMeter levelMeter8;
        private LevelMeter levelMeter9;
        private LevelMeter levelMeter10;
        private LevelMeter levelMeter11;
        private LevelMeter levelMeter12;
        private LevelMeter levelMeter13;
        private System.Windows.Forms.Timer RequestTimer;
        private LevelMeter levelMeter3;
        private LevelMeter levelMeter5;
        private LevelMeter levelMeter7;
        private System.Windows.Forms.CheckBox LevelCheckSw;
        private VSliderClass HanamichiFL;
        private VSliderClass HanamichiFR;
        private VSliderClass HanamichiSL;
        private VSliderClass HanamichiSR;
        private VSliderClass HanamichiCT;
        private LevelMeter[] mLevelMeters = new LevelMeter[14];
        private System.Windows.Forms.Button ButtonAUX2;
        private System.Windows.Forms.Button ButtonAUX1;
        private System.Windows.Forms.Button ButtonKaraoke;
        private System.Windows.Forms.Button ButtonAuto;
        private System.Windows.Forms.Button[] mInputSelButton = new System.Windows.Forms.Button[4];
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button ButtonMic34Efct;
        private System.Windows.Forms.Button ButtonEcho;
        private System.Windows.Forms.Button ButtonMusicEfct;
        private System.Windows.Forms.Button ButtonEQFL;
        private System.Windows.Forms.Button ButtonEQFR;
        private System.Windows.Forms.Button ButtonEQSL;
        private System.Windows.Forms.Button ButtonEQSR;
        private System.Windows.Forms.Button ButtonEQCT;
        private DummyLine dummyLine2;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox MICMixLine;
        private System.Windows.Forms.PictureBox MICBypassLine1;
        private System.Windows.Forms.PictureBox MICBypassLine2;
        private System.Windows.Forms.PictureBox Aux2MICLine;
        private System.Windows.Forms.PictureBox Aux1MICLine;
        private System.Windows.Forms.PictureBox Aux1MusicLine;
        private System.Windows.Forms.PictureBox Aux2MusicLine;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox HanaLevelBox;
        private System.Windows.Forms.GroupBox MusicLevelBox;
        private System.Windows.Forms.GroupBox EchoLevelBox;
        private System.Windows.Forms.GroupBox MicLevelBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label LabelSW1;
        private System.Windows.Forms.Label LabelCT1;
        private System.Windows.Forms.Label LabelSR1;
        private System.Windows.Forms.Label LabelSL1;
        private System.Windows.Forms.Label LabelFR1;
        private System.Windows.Forms.Label LabelFL1;
        private DummyLine dummyLine15;
        private System.Windows.Forms.PictureBox MusicHanaLine;
        private System.Windows.Forms.PictureBox MusicOutLine;
        private System.Windows.Forms.PictureBox HanaOutLine;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button Button5ch;
        private System.Windows.Forms.Button Button4ch;
        private System.Windows.Forms.Button Button3ch;
        private System.Windows.Forms.Button Button2ch;
        private VSliderClass HanamichiSW;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button button15;
        private System.Windows.Forms.Button button14;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button ButtonMic12Efct;
        private System.Windows.Forms.Button button16;
    }
}
