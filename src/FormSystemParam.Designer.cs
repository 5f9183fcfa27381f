namespace PelbeBex
{
    partial class FormSystemParam
    {
        private System.ComponentModel.IContainer components;

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSystemParam));
            this.ReqestTimer = new System.Windows.Forms.Timer(this.components);
            this.panel6 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.vSelecterClass1 = new VSelecterClass();
            this.vSliderClass20 = new VSliderClass();
            this.vSliderClass1 = new VSliderClass();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.vSliderClass3 = new VSliderClass();
            this.vSliderClass2 = new VSliderClass();
            this.panel3 = new System.Windows.Forms.Panel();
            this.vSliderClass23 = new VSliderClass();
            this.label69 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.vSliderClass19 = new VSliderClass();
            this.vSliderClass21 = new VSliderClass();
            this.label70 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.vSelecterClass7 = new VSelecterClass();
            this.label60 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.vSliderClass17 = new VSliderClass();
            this.vSliderClass18 = new VSliderClass();
            this.vSelecterClass_withoutLabel2 = new VSelecterClass_withoutLabel();
            this.vSelecterClass_withoutLabel4 = new VSelecterClass_withoutLabel();
            this.vSelecterClass_withoutLabel8 = new VSelecterClass_withoutLabel();
            this.vSelecterClass_withoutLabel7 = new VSelecterClass_withoutLabel();
            this.vSelecterClass_withoutLabel6 = new VSelecterClass_withoutLabel();
            this.vSelecterClass_withoutLabel5 = new VSelecterClass_withoutLabel();
            this.vSelecterClass_withoutLabel3 = new VSelecterClass_withoutLabel();
            this.vSelecterClass_withoutLabel1 = new VSelecterClass_withoutLabel();
            this.label54 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.AFPanel = new System.Windows.Forms.Panel();
            this.hSliderClass1 = new HSliderClass();
            this.label20 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label64 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.StaticAfSwitch = new VSelecterClass();
            this.AutoSetButton = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ReleaseSlider = new HSliderClass();
            this.StrengthSlider = new HSliderClass();
            this.label71 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.DynamicAfSwitch = new VSelecterClass();
            this.label67 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.RemotePanel = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.vSelecterClass4 = new VSelecterClass();
            this.vSelecterClass3 = new VSelecterClass();
            this.vSelecterClass2 = new VSelecterClass();
            this.vSliderClass11 = new VSliderClass();
            this.vSliderClass10 = new VSliderClass();
            this.vSliderClass9 = new VSliderClass();
            this.vSliderClass8 = new VSliderClass();
            this.vSliderClass7 = new VSliderClass();
            this.vSliderClass6 = new VSliderClass();
            this.vSliderClass5 = new VSliderClass();
            this.vSliderClass4 = new VSliderClass();
            this.vSliderClass14 = new VSliderClass();
            this.vSliderClass13 = new VSliderClass();
            this.vSliderClass12 = new VSliderClass();
            this.vSelecterClass5 = new VSelecterClass();
            this.label80 = new System.Windows.Forms.Label();
            this.SaveLevelButton = new System.Windows.Forms.Button();
            this.label81 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.defMasterLabel = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.defMicLabel = new System.Windows.Forms.Label();
            this.defEchoLabel = new System.Windows.Forms.Label();
            this.defMusicLabel = new System.Windows.Forms.Label();
            this.panel6.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.AFPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.RemotePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ReqestTimer
            // 
            this.ReqestTimer.Tick += new System.EventHandler(this.ReqestTimer_Tick);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Transparent;
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel6.Controls.Add(this.label6);
            this.panel6.Controls.Add(this.label2);
            this.panel6.Controls.Add(this.label1);
            this.panel6.Controls.Add(this.vSelecterClass1);
            this.panel6.Controls.Add(this.vSliderClass20);
            this.panel6.Controls.Add(this.vSliderClass1);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // vSelecterClass1
            // 
            this.vSelecterClass1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSelecterClass1, "vSelecterClass1");
            this.vSelecterClass1.Name = "vSelecterClass1";
            this.vSelecterClass1.Tag = "6102";
            // 
            // vSliderClass20
            // 
            this.vSliderClass20.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSliderClass20, "vSliderClass20");
            this.vSliderClass20.Name = "vSliderClass20";
            this.vSliderClass20.Tag = "6114";
            // 
            // vSliderClass1
            // 
            this.vSliderClass1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSliderClass1, "vSliderClass1");
            this.vSliderClass1.Name = "vSliderClass1";
            this.vSliderClass1.Tag = "6101";
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // vSliderClass3
            // 
            this.vSliderClass3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSliderClass3, "vSliderClass3");
            this.vSliderClass3.Name = "vSliderClass3";
            this.vSliderClass3.Tag = "6116";
            // 
            // vSliderClass2
            // 
            this.vSliderClass2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSliderClass2, "vSliderClass2");
            this.vSliderClass2.Name = "vSliderClass2";
            this.vSliderClass2.Tag = "6115";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.vSliderClass23);
            this.panel3.Controls.Add(this.label69);
            this.panel3.Controls.Add(this.label73);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // vSliderClass23
            // 
            this.vSliderClass23.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSliderClass23, "vSliderClass23");
            this.vSliderClass23.Name = "vSliderClass23";
            this.vSliderClass23.Tag = "6172";
            // 
            // label69
            // 
            this.label69.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label69, "label69");
            this.label69.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.label69.Name = "label69";
            // 
            // label73
            // 
            this.label73.BackColor = System.Drawing.Color.Transparent;
            this.label73.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label73, "label73");
            this.label73.Name = "label73";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.vSliderClass19);
            this.panel2.Controls.Add(this.vSliderClass21);
            this.panel2.Controls.Add(this.label70);
            this.panel2.Controls.Add(this.label65);
            this.panel2.Controls.Add(this.label72);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // vSliderClass19
            // 
            this.vSliderClass19.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSliderClass19, "vSliderClass19");
            this.vSliderClass19.Name = "vSliderClass19";
            this.vSliderClass19.Tag = "6171";
            // 
            // vSliderClass21
            // 
            this.vSliderClass21.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSliderClass21, "vSliderClass21");
            this.vSliderClass21.Name = "vSliderClass21";
            this.vSliderClass21.Tag = "6170";
            // 
            // label70
            // 
            this.label70.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label70, "label70");
            this.label70.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.label70.Name = "label70";
            // 
            // label65
            // 
            this.label65.BackColor = System.Drawing.Color.Transparent;
            this.label65.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label65, "label65");
            this.label65.Name = "label65";
            // 
            // label72
            // 
            this.label72.BackColor = System.Drawing.Color.Transparent;
            this.label72.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label72, "label72");
            this.label72.Name = "label72";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.vSelecterClass7);
            this.panel1.Controls.Add(this.label60);
            this.panel1.Controls.Add(this.label61);
            this.panel1.Controls.Add(this.label62);
            this.panel1.Controls.Add(this.vSliderClass17);
            this.panel1.Controls.Add(this.vSliderClass18);
            this.panel1.Controls.Add(this.vSelecterClass_withoutLabel2);
            this.panel1.Controls.Add(this.vSelecterClass_withoutLabel4);
            this.panel1.Controls.Add(this.vSelecterClass_withoutLabel8);
            this.panel1.Controls.Add(this.vSelecterClass_withoutLabel7);
            this.panel1.Controls.Add(this.vSelecterClass_withoutLabel6);
            this.panel1.Controls.Add(this.vSelecterClass_withoutLabel5);
            this.panel1.Controls.Add(this.vSelecterClass_withoutLabel3);
            this.panel1.Controls.Add(this.vSelecterClass_withoutLabel1);
            this.panel1.Controls.Add(this.label54);
            this.panel1.Controls.Add(this.label51);
            this.panel1.Controls.Add(this.label36);
            this.panel1.Controls.Add(this.label48);
            this.panel1.Controls.Add(this.label42);
            this.panel1.Controls.Add(this.label45);
            this.panel1.Controls.Add(this.label57);
            this.panel1.Controls.Add(this.label53);
            this.panel1.Controls.Add(this.label39);
            this.panel1.Controls.Add(this.label50);
            this.panel1.Controls.Add(this.label35);
            this.panel1.Controls.Add(this.label47);
            this.panel1.Controls.Add(this.label41);
            this.panel1.Controls.Add(this.label44);
            this.panel1.Controls.Add(this.label52);
            this.panel1.Controls.Add(this.label33);
            this.panel1.Controls.Add(this.label49);
            this.panel1.Controls.Add(this.label38);
            this.panel1.Controls.Add(this.label46);
            this.panel1.Controls.Add(this.label40);
            this.panel1.Controls.Add(this.label43);
            this.panel1.Controls.Add(this.label34);
            this.panel1.Controls.Add(this.label37);
            this.panel1.Controls.Add(this.label32);
            this.panel1.Controls.Add(this.label31);
            this.panel1.Controls.Add(this.label59);
            this.panel1.Controls.Add(this.label58);
            this.panel1.Controls.Add(this.label28);
            this.panel1.Controls.Add(this.label29);
            this.panel1.Controls.Add(this.label56);
            this.panel1.Controls.Add(this.label63);
            this.panel1.Controls.Add(this.label30);
            this.panel1.Controls.Add(this.label55);
            this.panel1.Controls.Add(this.label27);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // vSelecterClass7
            // 
            this.vSelecterClass7.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSelecterClass7, "vSelecterClass7");
            this.vSelecterClass7.Name = "vSelecterClass7";
            this.vSelecterClass7.Tag = "6113";
            // 
            // label60
            // 
            resources.ApplyResources(this.label60, "label60");
            this.label60.BackColor = System.Drawing.Color.Transparent;
            this.label60.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.label60.Name = "label60";
            // 
            // label61
            // 
            resources.ApplyResources(this.label61, "label61");
            this.label61.BackColor = System.Drawing.Color.Transparent;
            this.label61.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.label61.Name = "label61";
            // 
            // label62
            // 
            this.label62.BackColor = System.Drawing.Color.Transparent;
            this.label62.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label62, "label62");
            this.label62.Name = "label62";
            // 
            // vSliderClass17
            // 
            this.vSliderClass17.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSliderClass17, "vSliderClass17");
            this.vSliderClass17.Name = "vSliderClass17";
            this.vSliderClass17.Tag = "6112";
            // 
            // vSliderClass18
            // 
            this.vSliderClass18.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSliderClass18, "vSliderClass18");
            this.vSliderClass18.Name = "vSliderClass18";
            this.vSliderClass18.Tag = "6111";
            // 
            // vSelecterClass_withoutLabel2
            // 
            this.vSelecterClass_withoutLabel2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSelecterClass_withoutLabel2, "vSelecterClass_withoutLabel2");
            this.vSelecterClass_withoutLabel2.Name = "vSelecterClass_withoutLabel2";
            this.vSelecterClass_withoutLabel2.Tag = "6110";
            // 
            // vSelecterClass_withoutLabel4
            // 
            this.vSelecterClass_withoutLabel4.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSelecterClass_withoutLabel4, "vSelecterClass_withoutLabel4");
            this.vSelecterClass_withoutLabel4.Name = "vSelecterClass_withoutLabel4";
            this.vSelecterClass_withoutLabel4.Tag = "610B";
            // 
            // vSelecterClass_withoutLabel8
            // 
            this.vSelecterClass_withoutLabel8.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSelecterClass_withoutLabel8, "vSelecterClass_withoutLabel8");
            this.vSelecterClass_withoutLabel8.Name = "vSelecterClass_withoutLabel8";
            this.vSelecterClass_withoutLabel8.Tag = "610E";
            // 
            // vSelecterClass_withoutLabel7
            // 
            this.vSelecterClass_withoutLabel7.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSelecterClass_withoutLabel7, "vSelecterClass_withoutLabel7");
            this.vSelecterClass_withoutLabel7.Name = "vSelecterClass_withoutLabel7";
            this.vSelecterClass_withoutLabel7.Tag = "610D";
            // 
            // vSelecterClass_withoutLabel6
            // 
            this.vSelecterClass_withoutLabel6.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSelecterClass_withoutLabel6, "vSelecterClass_withoutLabel6");
            this.vSelecterClass_withoutLabel6.Name = "vSelecterClass_withoutLabel6";
            this.vSelecterClass_withoutLabel6.Tag = "610C";
            // 
            // vSelecterClass_withoutLabel5
            // 
            this.vSelecterClass_withoutLabel5.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSelecterClass_withoutLabel5, "vSelecterClass_withoutLabel5");
            this.vSelecterClass_withoutLabel5.Name = "vSelecterClass_withoutLabel5";
            this.vSelecterClass_withoutLabel5.Tag = "6109";
            // 
            // vSelecterClass_withoutLabel3
            // 
            this.vSelecterClass_withoutLabel3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSelecterClass_withoutLabel3, "vSelecterClass_withoutLabel3");
            this.vSelecterClass_withoutLabel3.Name = "vSelecterClass_withoutLabel3";
            this.vSelecterClass_withoutLabel3.Tag = "610A";
            // 
            // vSelecterClass_withoutLabel1
            // 
            this.vSelecterClass_withoutLabel1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSelecterClass_withoutLabel1, "vSelecterClass_withoutLabel1");
            this.vSelecterClass_withoutLabel1.Name = "vSelecterClass_withoutLabel1";
            this.vSelecterClass_withoutLabel1.Tag = "610F";
            // 
            // label54
            // 
            resources.ApplyResources(this.label54, "label54");
            this.label54.BackColor = System.Drawing.Color.Transparent;
            this.label54.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.label54.Name = "label54";
            // 
            // label51
            // 
            resources.ApplyResources(this.label51, "label51");
            this.label51.BackColor = System.Drawing.Color.Transparent;
            this.label51.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.label51.Name = "label51";
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.BackColor = System.Drawing.Color.Transparent;
            this.label36.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.label36.Name = "label36";
            // 
            // label48
            // 
            resources.ApplyResources(this.label48, "label48");
            this.label48.BackColor = System.Drawing.Color.Transparent;
            this.label48.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.label48.Name = "label48";
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.BackColor = System.Drawing.Color.Transparent;
            this.label42.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.label42.Name = "label42";
            // 
            // label45
            // 
            resources.ApplyResources(this.label45, "label45");
            this.label45.BackColor = System.Drawing.Color.Transparent;
            this.label45.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.label45.Name = "label45";
            // 
            // label57
            // 
            this.label57.BackColor = System.Drawing.Color.Transparent;
            this.label57.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label57, "label57");
            this.label57.Name = "label57";
            // 
            // label53
            // 
            resources.ApplyResources(this.label53, "label53");
            this.label53.BackColor = System.Drawing.Color.Transparent;
            this.label53.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.label53.Name = "label53";
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.BackColor = System.Drawing.Color.Transparent;
            this.label39.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.label39.Name = "label39";
            // 
            // label50
            // 
            resources.ApplyResources(this.label50, "label50");
            this.label50.BackColor = System.Drawing.Color.Transparent;
            this.label50.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.label50.Name = "label50";
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.BackColor = System.Drawing.Color.Transparent;
            this.label35.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.label35.Name = "label35";
            // 
            // label47
            // 
            resources.ApplyResources(this.label47, "label47");
            this.label47.BackColor = System.Drawing.Color.Transparent;
            this.label47.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.label47.Name = "label47";
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, "label41");
            this.label41.BackColor = System.Drawing.Color.Transparent;
            this.label41.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.label41.Name = "label41";
            // 
            // label44
            // 
            resources.ApplyResources(this.label44, "label44");
            this.label44.BackColor = System.Drawing.Color.Transparent;
            this.label44.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.label44.Name = "label44";
            // 
            // label52
            // 
            resources.ApplyResources(this.label52, "label52");
            this.label52.BackColor = System.Drawing.Color.Transparent;
            this.label52.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.label52.Name = "label52";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.BackColor = System.Drawing.Color.Transparent;
            this.label33.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.label33.Name = "label33";
            // 
            // label49
            // 
            resources.ApplyResources(this.label49, "label49");
            this.label49.BackColor = System.Drawing.Color.Transparent;
            this.label49.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.label49.Name = "label49";
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.BackColor = System.Drawing.Color.Transparent;
            this.label38.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.label38.Name = "label38";
            // 
            // label46
            // 
            resources.ApplyResources(this.label46, "label46");
            this.label46.BackColor = System.Drawing.Color.Transparent;
            this.label46.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.label46.Name = "label46";
            // 
            // label40
            // 
            resources.ApplyResources(this.label40, "label40");
            this.label40.BackColor = System.Drawing.Color.Transparent;
            this.label40.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.label40.Name = "label40";
            // 
            // label43
            // 
            resources.ApplyResources(this.label43, "label43");
            this.label43.BackColor = System.Drawing.Color.Transparent;
            this.label43.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.label43.Name = "label43";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.BackColor = System.Drawing.Color.Transparent;
            this.label34.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.label34.Name = "label34";
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.BackColor = System.Drawing.Color.Transparent;
            this.label37.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.label37.Name = "label37";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.BackColor = System.Drawing.Color.Transparent;
            this.label32.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.label32.Name = "label32";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.BackColor = System.Drawing.Color.Transparent;
            this.label31.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.label31.Name = "label31";
            // 
            // label59
            // 
            this.label59.BackColor = System.Drawing.Color.Transparent;
            this.label59.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label59, "label59");
            this.label59.Name = "label59";
            // 
            // label58
            // 
            this.label58.BackColor = System.Drawing.Color.Transparent;
            this.label58.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label58, "label58");
            this.label58.Name = "label58";
            // 
            // label28
            // 
            this.label28.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label28, "label28");
            this.label28.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.label28.Name = "label28";
            // 
            // label29
            // 
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // label56
            // 
            this.label56.BackColor = System.Drawing.Color.Transparent;
            this.label56.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label56, "label56");
            this.label56.Name = "label56";
            // 
            // label63
            // 
            this.label63.BackColor = System.Drawing.Color.Transparent;
            this.label63.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label63, "label63");
            this.label63.Name = "label63";
            // 
            // label30
            // 
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // label55
            // 
            this.label55.BackColor = System.Drawing.Color.Transparent;
            this.label55.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label55, "label55");
            this.label55.Name = "label55";
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // AFPanel
            // 
            this.AFPanel.BackColor = System.Drawing.Color.Transparent;
            this.AFPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.AFPanel.Controls.Add(this.hSliderClass1);
            this.AFPanel.Controls.Add(this.label20);
            this.AFPanel.Controls.Add(this.pictureBox1);
            this.AFPanel.Controls.Add(this.label64);
            this.AFPanel.Controls.Add(this.panel5);
            this.AFPanel.Controls.Add(this.label22);
            this.AFPanel.Controls.Add(this.label68);
            this.AFPanel.Controls.Add(this.panel4);
            this.AFPanel.Controls.Add(this.label74);
            this.AFPanel.Controls.Add(this.label23);
            this.AFPanel.Controls.Add(this.label75);
            this.AFPanel.Controls.Add(this.label79);
            this.AFPanel.Controls.Add(this.label76);
            this.AFPanel.Controls.Add(this.label78);
            this.AFPanel.Controls.Add(this.label77);
            resources.ApplyResources(this.AFPanel, "AFPanel");
            this.AFPanel.Name = "AFPanel";
            // 
            // hSliderClass1
            // 
            this.hSliderClass1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.hSliderClass1, "hSliderClass1");
            this.hSliderClass1.Name = "hSliderClass1";
            this.hSliderClass1.Tag = "6230";
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // label64
            // 
            this.label64.BackColor = System.Drawing.Color.Transparent;
            this.label64.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.label64, "label64");
            this.label64.Name = "label64";
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel5.Controls.Add(this.StaticAfSwitch);
            this.panel5.Controls.Add(this.AutoSetButton);
            this.panel5.Controls.Add(this.label21);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // StaticAfSwitch
            // 
            this.StaticAfSwitch.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.StaticAfSwitch, "StaticAfSwitch");
            this.StaticAfSwitch.Name = "StaticAfSwitch";
            this.StaticAfSwitch.Tag = "6201";
            // 
            // AutoSetButton
            // 
            this.AutoSetButton.BackColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.AutoSetButton, "AutoSetButton");
            this.AutoSetButton.ForeColor = System.Drawing.Color.Black;
            this.AutoSetButton.Name = "AutoSetButton";
            this.AutoSetButton.UseVisualStyleBackColor = false;
            this.AutoSetButton.Click += new System.EventHandler(this.AutoSetButton_Click);
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label68
            // 
            this.label68.BackColor = System.Drawing.Color.Transparent;
            this.label68.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.label68, "label68");
            this.label68.Name = "label68";
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel4.Controls.Add(this.ReleaseSlider);
            this.panel4.Controls.Add(this.StrengthSlider);
            this.panel4.Controls.Add(this.label71);
            this.panel4.Controls.Add(this.label66);
            this.panel4.Controls.Add(this.DynamicAfSwitch);
            this.panel4.Controls.Add(this.label67);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // ReleaseSlider
            // 
            this.ReleaseSlider.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ReleaseSlider, "ReleaseSlider");
            this.ReleaseSlider.Name = "ReleaseSlider";
            this.ReleaseSlider.Tag = "6203";
            // 
            // StrengthSlider
            // 
            this.StrengthSlider.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.StrengthSlider, "StrengthSlider");
            this.StrengthSlider.Name = "StrengthSlider";
            this.StrengthSlider.Tag = "6204";
            // 
            // label71
            // 
            this.label71.BackColor = System.Drawing.Color.Transparent;
            this.label71.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label71, "label71");
            this.label71.Name = "label71";
            // 
            // label66
            // 
            this.label66.BackColor = System.Drawing.Color.Transparent;
            this.label66.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label66, "label66");
            this.label66.Name = "label66";
            // 
            // DynamicAfSwitch
            // 
            this.DynamicAfSwitch.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.DynamicAfSwitch, "DynamicAfSwitch");
            this.DynamicAfSwitch.Name = "DynamicAfSwitch";
            this.DynamicAfSwitch.Tag = "6202";
            // 
            // label67
            // 
            this.label67.BackColor = System.Drawing.Color.Transparent;
            this.label67.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label67, "label67");
            this.label67.Name = "label67";
            // 
            // label74
            // 
            this.label74.BackColor = System.Drawing.Color.Transparent;
            this.label74.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.label74, "label74");
            this.label74.Name = "label74";
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label23, "label23");
            this.label23.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.label23.Name = "label23";
            // 
            // label75
            // 
            this.label75.BackColor = System.Drawing.Color.Transparent;
            this.label75.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.label75, "label75");
            this.label75.Name = "label75";
            // 
            // label79
            // 
            this.label79.BackColor = System.Drawing.Color.Transparent;
            this.label79.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.label79, "label79");
            this.label79.Name = "label79";
            // 
            // label76
            // 
            this.label76.BackColor = System.Drawing.Color.Transparent;
            this.label76.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.label76, "label76");
            this.label76.Name = "label76";
            // 
            // label78
            // 
            this.label78.BackColor = System.Drawing.Color.Transparent;
            this.label78.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.label78, "label78");
            this.label78.Name = "label78";
            // 
            // label77
            // 
            this.label77.BackColor = System.Drawing.Color.Transparent;
            this.label77.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.label77, "label77");
            this.label77.Name = "label77";
            // 
            // RemotePanel
            // 
            this.RemotePanel.BackColor = System.Drawing.Color.Transparent;
            this.RemotePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.RemotePanel.Controls.Add(this.label5);
            this.RemotePanel.Controls.Add(this.label4);
            this.RemotePanel.Controls.Add(this.label9);
            this.RemotePanel.Controls.Add(this.label19);
            this.RemotePanel.Controls.Add(this.label18);
            this.RemotePanel.Controls.Add(this.label10);
            this.RemotePanel.Controls.Add(this.label17);
            this.RemotePanel.Controls.Add(this.label14);
            this.RemotePanel.Controls.Add(this.label16);
            this.RemotePanel.Controls.Add(this.label13);
            this.RemotePanel.Controls.Add(this.label15);
            this.RemotePanel.Controls.Add(this.label12);
            this.RemotePanel.Controls.Add(this.label11);
            this.RemotePanel.Controls.Add(this.label3);
            this.RemotePanel.Controls.Add(this.vSelecterClass4);
            this.RemotePanel.Controls.Add(this.vSelecterClass3);
            this.RemotePanel.Controls.Add(this.vSelecterClass2);
            this.RemotePanel.Controls.Add(this.vSliderClass11);
            this.RemotePanel.Controls.Add(this.vSliderClass10);
            this.RemotePanel.Controls.Add(this.vSliderClass9);
            this.RemotePanel.Controls.Add(this.vSliderClass8);
            this.RemotePanel.Controls.Add(this.vSliderClass7);
            this.RemotePanel.Controls.Add(this.vSliderClass6);
            this.RemotePanel.Controls.Add(this.vSliderClass5);
            this.RemotePanel.Controls.Add(this.vSliderClass4);
            resources.ApplyResources(this.RemotePanel, "RemotePanel");
            this.RemotePanel.Name = "RemotePanel";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.label9.Name = "label9";
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // vSelecterClass4
            // 
            this.vSelecterClass4.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSelecterClass4, "vSelecterClass4");
            this.vSelecterClass4.Name = "vSelecterClass4";
            this.vSelecterClass4.Tag = "6105";
            // 
            // vSelecterClass3
            // 
            this.vSelecterClass3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSelecterClass3, "vSelecterClass3");
            this.vSelecterClass3.Name = "vSelecterClass3";
            this.vSelecterClass3.Tag = "6104";
            // 
            // vSelecterClass2
            // 
            this.vSelecterClass2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSelecterClass2, "vSelecterClass2");
            this.vSelecterClass2.Name = "vSelecterClass2";
            this.vSelecterClass2.Tag = "6103";
            // 
            // vSliderClass11
            // 
            this.vSliderClass11.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSliderClass11, "vSliderClass11");
            this.vSliderClass11.Name = "vSliderClass11";
            this.vSliderClass11.Tag = "611F";
            // 
            // vSliderClass10
            // 
            this.vSliderClass10.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSliderClass10, "vSliderClass10");
            this.vSliderClass10.Name = "vSliderClass10";
            this.vSliderClass10.Tag = "611E";
            // 
            // vSliderClass9
            // 
            this.vSliderClass9.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSliderClass9, "vSliderClass9");
            this.vSliderClass9.Name = "vSliderClass9";
            this.vSliderClass9.Tag = "611D";
            // 
            // vSliderClass8
            // 
            this.vSliderClass8.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSliderClass8, "vSliderClass8");
            this.vSliderClass8.Name = "vSliderClass8";
            this.vSliderClass8.Tag = "611C";
            // 
            // vSliderClass7
            // 
            this.vSliderClass7.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSliderClass7, "vSliderClass7");
            this.vSliderClass7.Name = "vSliderClass7";
            this.vSliderClass7.Tag = "611B";
            // 
            // vSliderClass6
            // 
            this.vSliderClass6.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSliderClass6, "vSliderClass6");
            this.vSliderClass6.Name = "vSliderClass6";
            this.vSliderClass6.Tag = "611A";
            // 
            // vSliderClass5
            // 
            this.vSliderClass5.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSliderClass5, "vSliderClass5");
            this.vSliderClass5.Name = "vSliderClass5";
            this.vSliderClass5.Tag = "6119";
            // 
            // vSliderClass4
            // 
            this.vSliderClass4.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSliderClass4, "vSliderClass4");
            this.vSliderClass4.Name = "vSliderClass4";
            this.vSliderClass4.Tag = "6118";
            // 
            // vSliderClass14
            // 
            this.vSliderClass14.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSliderClass14, "vSliderClass14");
            this.vSliderClass14.Name = "vSliderClass14";
            this.vSliderClass14.Tag = "6122";
            // 
            // vSliderClass13
            // 
            this.vSliderClass13.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSliderClass13, "vSliderClass13");
            this.vSliderClass13.Name = "vSliderClass13";
            this.vSliderClass13.Tag = "6123";
            // 
            // vSliderClass12
            // 
            this.vSliderClass12.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSliderClass12, "vSliderClass12");
            this.vSliderClass12.Name = "vSliderClass12";
            this.vSliderClass12.Tag = "6121";
            // 
            // vSelecterClass5
            // 
            this.vSelecterClass5.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.vSelecterClass5, "vSelecterClass5");
            this.vSelecterClass5.Name = "vSelecterClass5";
            this.vSelecterClass5.Tag = "6117";
            // 
            // label80
            // 
            this.label80.BackColor = System.Drawing.Color.Transparent;
            this.label80.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label80, "label80");
            this.label80.Name = "label80";
            // 
            // SaveLevelButton
            // 
            this.SaveLevelButton.BackColor = System.Drawing.Color.Gray;
            this.SaveLevelButton.BackgroundImage = global::PelbeBex.Properties.Resources.latchButtonOff;
            resources.ApplyResources(this.SaveLevelButton, "SaveLevelButton");
            this.SaveLevelButton.ForeColor = System.Drawing.Color.Black;
            this.SaveLevelButton.Name = "SaveLevelButton";
            this.SaveLevelButton.UseVisualStyleBackColor = false;
            this.SaveLevelButton.Click += new System.EventHandler(this.SaveLevelButton_Click);
            // 
            // label81
            // 
            this.label81.BackColor = System.Drawing.Color.Transparent;
            this.label81.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label81, "label81");
            this.label81.Name = "label81";
            // 
            // label82
            // 
            this.label82.BackColor = System.Drawing.Color.Transparent;
            this.label82.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label82, "label82");
            this.label82.Name = "label82";
            // 
            // label83
            // 
            this.label83.BackColor = System.Drawing.Color.Transparent;
            this.label83.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label83, "label83");
            this.label83.Name = "label83";
            // 
            // defMasterLabel
            // 
            this.defMasterLabel.BackColor = System.Drawing.Color.Navy;
            this.defMasterLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.defMasterLabel.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.defMasterLabel, "defMasterLabel");
            this.defMasterLabel.Name = "defMasterLabel";
            // 
            // label84
            // 
            this.label84.BackColor = System.Drawing.Color.Transparent;
            this.label84.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.label84, "label84");
            this.label84.Name = "label84";
            // 
            // defMicLabel
            // 
            this.defMicLabel.BackColor = System.Drawing.Color.Navy;
            this.defMicLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.defMicLabel.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.defMicLabel, "defMicLabel");
            this.defMicLabel.Name = "defMicLabel";
            // 
            // defEchoLabel
            // 
            this.defEchoLabel.BackColor = System.Drawing.Color.Navy;
            this.defEchoLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.defEchoLabel.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.defEchoLabel, "defEchoLabel");
            this.defEchoLabel.Name = "defEchoLabel";
            // 
            // defMusicLabel
            // 
            this.defMusicLabel.BackColor = System.Drawing.Color.Navy;
            this.defMusicLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.defMusicLabel.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.defMusicLabel, "defMusicLabel");
            this.defMusicLabel.Name = "defMusicLabel";
            // 
            // FormSystemParam
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.defMusicLabel);
            this.Controls.Add(this.defEchoLabel);
            this.Controls.Add(this.defMicLabel);
            this.Controls.Add(this.defMasterLabel);
            this.Controls.Add(this.SaveLevelButton);
            this.Controls.Add(this.vSelecterClass5);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.label80);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.vSliderClass3);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.vSliderClass2);
            this.Controls.Add(this.AFPanel);
            this.Controls.Add(this.RemotePanel);
            this.Controls.Add(this.vSliderClass14);
            this.Controls.Add(this.vSliderClass13);
            this.Controls.Add(this.vSliderClass12);
            this.Controls.Add(this.label83);
            this.Controls.Add(this.label84);
            this.Controls.Add(this.label82);
            this.Controls.Add(this.label81);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormSystemParam";
            this.Load += new System.EventHandler(this.FormSystemParam_Load);
            this.panel6.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.AFPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.RemotePanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private VSliderClass vSliderClass1;
        private VSelecterClass vSelecterClass1;
        private VSelecterClass vSelecterClass2;
        private VSelecterClass vSelecterClass3;
        private VSelecterClass vSelecterClass4;
        private VSliderClass vSliderClass2;
        private VSliderClass vSliderClass3;
        private VSliderClass vSliderClass4;
        private VSliderClass vSliderClass5;
        private VSliderClass vSliderClass6;
        private VSliderClass vSliderClass7;
        private VSliderClass vSliderClass8;
        private VSliderClass vSliderClass9;
        private VSliderClass vSliderClass10;
        private VSliderClass vSliderClass11;
        private VSliderClass vSliderClass12;
        private VSliderClass vSliderClass13;
        private VSliderClass vSliderClass14;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel RemotePanel;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Panel AFPanel;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label30;
        private VSelecterClass_withoutLabel vSelecterClass_withoutLabel1;
        private VSelecterClass_withoutLabel vSelecterClass_withoutLabel2;
        private VSelecterClass_withoutLabel vSelecterClass_withoutLabel4;
        private VSelecterClass_withoutLabel vSelecterClass_withoutLabel6;
        private VSelecterClass_withoutLabel vSelecterClass_withoutLabel5;
        private VSelecterClass_withoutLabel vSelecterClass_withoutLabel3;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private VSelecterClass_withoutLabel vSelecterClass_withoutLabel8;
        private VSelecterClass_withoutLabel vSelecterClass_withoutLabel7;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label62;
        private VSliderClass vSliderClass17;
        private VSliderClass vSliderClass18;
        private VSelecterClass vSelecterClass7;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label67;
        private VSliderClass vSliderClass20;
        private System.Windows.Forms.Button AutoSetButton;
        private VSelecterClass DynamicAfSwitch;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Panel panel2;
        private VSliderClass vSliderClass19;
        private VSliderClass vSliderClass21;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Panel panel3;
        private VSliderClass vSliderClass23;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.PictureBox pictureBox1;
        private VSelecterClass StaticAfSwitch;
        private HSliderClass ReleaseSlider;
        private HSliderClass StrengthSlider;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label77;
        private HSliderClass hSliderClass1;
        private System.Windows.Forms.Timer ReqestTimer;
        private System.Windows.Forms.Panel panel6;
        private VSelecterClass vSelecterClass5;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Button SaveLevelButton;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label83;
        protected System.Windows.Forms.Label defMasterLabel;
        private System.Windows.Forms.Label label84;
        protected System.Windows.Forms.Label defMicLabel;
        protected System.Windows.Forms.Label defEchoLabel;
        protected System.Windows.Forms.Label defMusicLabel;
    }
}
