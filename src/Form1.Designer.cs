namespace PelbeBex
{
    partial class Form1
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadALLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.loadASCENEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.loadAECHOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.loadSYSTEMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadOutputEQToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.saveALLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveCurrentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readFromKSPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.factoryResetResetAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eraseSCENEResetEChoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.loadMICEffectOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadMusicEffectOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.simpleModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectOnMouseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EffectEditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allParameterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sYSTEMEQToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hANAMICHICURVEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hANAMICHIEQToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hANAMICHIDEMOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.DeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kTVSimToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.activeSensingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDIDebugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noiseCheckToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.MidiOutBox = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.VersionLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.TipsLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.ActiveSensTimer = new System.Windows.Forms.Timer(this.components);
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.DelayedRefreshTimer = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.MuteButton = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.EchoLevel = new PelbeBex.VSliderClass();
            this.MusicMasterLevel = new PelbeBex.VSliderClass();
            this.MICMasterLevel = new PelbeBex.VSliderClass();
            this.label1 = new System.Windows.Forms.Label();
            this.MasterLevel = new PelbeBex.VSliderClass();
            this.MICWaringPanel = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.SceneOrgButton = new System.Windows.Forms.PictureBox();
            this.SaveSystemButton = new System.Windows.Forms.PictureBox();
            this.EchoOrgButton = new System.Windows.Forms.PictureBox();
            this.SaveEchoButton = new System.Windows.Forms.PictureBox();
            this.EchoNameComboBox = new System.Windows.Forms.ComboBox();
            this.RACButton = new System.Windows.Forms.Label();
            this.ChEqButton = new System.Windows.Forms.Label();
            this.SystemButton = new System.Windows.Forms.Label();
            this.MicEchoButton = new System.Windows.Forms.Label();
            this.MusicEfxButton = new System.Windows.Forms.Label();
            this.Mic34EfxButton = new System.Windows.Forms.Label();
            this.MicEfxButton = new System.Windows.Forms.Label();
            this.RoutingButton = new System.Windows.Forms.Label();
            this.SaveSceneButton = new System.Windows.Forms.PictureBox();
            this.SceneNameComboBox = new System.Windows.Forms.ComboBox();
            this.SystemWriteTimer = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.MICWaringPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SceneOrgButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaveSystemButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EchoOrgButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaveEchoButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaveSceneButton)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileToolStripMenuItem,
            this.optionToolStripMenuItem,
            this.EffectEditToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // FileToolStripMenuItem
            // 
            this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadALLToolStripMenuItem,
            this.toolStripSeparator8,
            this.loadASCENEToolStripMenuItem,
            this.toolStripSeparator9,
            this.loadAECHOToolStripMenuItem,
            this.toolStripSeparator10,
            this.loadSYSTEMToolStripMenuItem,
            this.loadOutputEQToolStripMenuItem,
            this.toolStripSeparator11,
            this.saveALLToolStripMenuItem,
            this.saveCurrentToolStripMenuItem});
            this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
            resources.ApplyResources(this.FileToolStripMenuItem, "FileToolStripMenuItem");
            // 
            // loadALLToolStripMenuItem
            // 
            this.loadALLToolStripMenuItem.Name = "loadALLToolStripMenuItem";
            resources.ApplyResources(this.loadALLToolStripMenuItem, "loadALLToolStripMenuItem");
            this.loadALLToolStripMenuItem.Click += new System.EventHandler(this.loadALLToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // loadASCENEToolStripMenuItem
            // 
            this.loadASCENEToolStripMenuItem.Name = "loadASCENEToolStripMenuItem";
            resources.ApplyResources(this.loadASCENEToolStripMenuItem, "loadASCENEToolStripMenuItem");
            this.loadASCENEToolStripMenuItem.Click += new System.EventHandler(this.loadASCENEToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // loadAECHOToolStripMenuItem
            // 
            this.loadAECHOToolStripMenuItem.Name = "loadAECHOToolStripMenuItem";
            resources.ApplyResources(this.loadAECHOToolStripMenuItem, "loadAECHOToolStripMenuItem");
            this.loadAECHOToolStripMenuItem.Click += new System.EventHandler(this.loadAECHOToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // loadSYSTEMToolStripMenuItem
            // 
            this.loadSYSTEMToolStripMenuItem.Name = "loadSYSTEMToolStripMenuItem";
            resources.ApplyResources(this.loadSYSTEMToolStripMenuItem, "loadSYSTEMToolStripMenuItem");
            this.loadSYSTEMToolStripMenuItem.Click += new System.EventHandler(this.loadSYSTEMToolStripMenuItem_Click);
            // 
            // loadOutputEQToolStripMenuItem
            // 
            this.loadOutputEQToolStripMenuItem.Name = "loadOutputEQToolStripMenuItem";
            resources.ApplyResources(this.loadOutputEQToolStripMenuItem, "loadOutputEQToolStripMenuItem");
            this.loadOutputEQToolStripMenuItem.Click += new System.EventHandler(this.loadOutputEQToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // saveALLToolStripMenuItem
            // 
            this.saveALLToolStripMenuItem.Name = "saveALLToolStripMenuItem";
            resources.ApplyResources(this.saveALLToolStripMenuItem, "saveALLToolStripMenuItem");
            this.saveALLToolStripMenuItem.Click += new System.EventHandler(this.saveALLToolStripMenuItem_Click);
            // 
            // saveCurrentToolStripMenuItem
            // 
            this.saveCurrentToolStripMenuItem.Name = "saveCurrentToolStripMenuItem";
            resources.ApplyResources(this.saveCurrentToolStripMenuItem, "saveCurrentToolStripMenuItem");
            this.saveCurrentToolStripMenuItem.Click += new System.EventHandler(this.saveCurrentToolStripMenuItem_Click);
            // 
            // optionToolStripMenuItem
            // 
            this.optionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.readFromKSPToolStripMenuItem,
            this.toolStripSeparator2,
            this.factoryResetResetAllToolStripMenuItem,
            this.eraseSCENEResetEChoToolStripMenuItem,
            this.toolStripSeparator1,
            this.loadMICEffectOnlyToolStripMenuItem,
            this.loadMusicEffectOnlyToolStripMenuItem,
            this.toolStripSeparator5,
            this.simpleModeToolStripMenuItem,
            this.selectOnMouseToolStripMenuItem});
            this.optionToolStripMenuItem.Name = "optionToolStripMenuItem";
            resources.ApplyResources(this.optionToolStripMenuItem, "optionToolStripMenuItem");
            // 
            // readFromKSPToolStripMenuItem
            // 
            this.readFromKSPToolStripMenuItem.Name = "readFromKSPToolStripMenuItem";
            resources.ApplyResources(this.readFromKSPToolStripMenuItem, "readFromKSPToolStripMenuItem");
            this.readFromKSPToolStripMenuItem.Click += new System.EventHandler(this.readFromKSPToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // factoryResetResetAllToolStripMenuItem
            // 
            this.factoryResetResetAllToolStripMenuItem.Name = "factoryResetResetAllToolStripMenuItem";
            resources.ApplyResources(this.factoryResetResetAllToolStripMenuItem, "factoryResetResetAllToolStripMenuItem");
            this.factoryResetResetAllToolStripMenuItem.Click += new System.EventHandler(this.factoryResetResetAllToolStripMenuItem_Click);
            // 
            // eraseSCENEResetEChoToolStripMenuItem
            // 
            this.eraseSCENEResetEChoToolStripMenuItem.Name = "eraseSCENEResetEChoToolStripMenuItem";
            resources.ApplyResources(this.eraseSCENEResetEChoToolStripMenuItem, "eraseSCENEResetEChoToolStripMenuItem");
            this.eraseSCENEResetEChoToolStripMenuItem.Click += new System.EventHandler(this.eraseSCENEResetEChoToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // loadMICEffectOnlyToolStripMenuItem
            // 
            this.loadMICEffectOnlyToolStripMenuItem.Name = "loadMICEffectOnlyToolStripMenuItem";
            resources.ApplyResources(this.loadMICEffectOnlyToolStripMenuItem, "loadMICEffectOnlyToolStripMenuItem");
            this.loadMICEffectOnlyToolStripMenuItem.Click += new System.EventHandler(this.loadMICEffectOnlyToolStripMenuItem_Click);
            // 
            // loadMusicEffectOnlyToolStripMenuItem
            // 
            this.loadMusicEffectOnlyToolStripMenuItem.Name = "loadMusicEffectOnlyToolStripMenuItem";
            resources.ApplyResources(this.loadMusicEffectOnlyToolStripMenuItem, "loadMusicEffectOnlyToolStripMenuItem");
            this.loadMusicEffectOnlyToolStripMenuItem.Click += new System.EventHandler(this.loadMusicEffectOnlyToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // simpleModeToolStripMenuItem
            // 
            this.simpleModeToolStripMenuItem.Name = "simpleModeToolStripMenuItem";
            resources.ApplyResources(this.simpleModeToolStripMenuItem, "simpleModeToolStripMenuItem");
            this.simpleModeToolStripMenuItem.Click += new System.EventHandler(this.simpleModeToolStripMenuItem_Click);
            // 
            // selectOnMouseToolStripMenuItem
            // 
            this.selectOnMouseToolStripMenuItem.CheckOnClick = true;
            this.selectOnMouseToolStripMenuItem.Name = "selectOnMouseToolStripMenuItem";
            resources.ApplyResources(this.selectOnMouseToolStripMenuItem, "selectOnMouseToolStripMenuItem");
            this.selectOnMouseToolStripMenuItem.Click += new System.EventHandler(this.selectOnMouseToolStripMenuItem_Click);
            // 
            // EffectEditToolStripMenuItem
            // 
            this.EffectEditToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allParameterToolStripMenuItem,
            this.sYSTEMEQToolStripMenuItem,
            this.hANAMICHICURVEToolStripMenuItem,
            this.hANAMICHIEQToolStripMenuItem,
            this.hANAMICHIDEMOToolStripMenuItem,
            this.toolStripSeparator3,
            this.DeviceToolStripMenuItem,
            this.kTVSimToolStripMenuItem,
            this.toolStripSeparator7,
            this.activeSensingToolStripMenuItem,
            this.toolStripSeparator4,
            this.mIDIDebugToolStripMenuItem,
            this.noiseCheckToolStripMenuItem});
            this.EffectEditToolStripMenuItem.Name = "EffectEditToolStripMenuItem";
            resources.ApplyResources(this.EffectEditToolStripMenuItem, "EffectEditToolStripMenuItem");
            // 
            // allParameterToolStripMenuItem
            // 
            this.allParameterToolStripMenuItem.Name = "allParameterToolStripMenuItem";
            resources.ApplyResources(this.allParameterToolStripMenuItem, "allParameterToolStripMenuItem");
            this.allParameterToolStripMenuItem.Click += new System.EventHandler(this.allParameterToolStripMenuItem_Click);
            // 
            // sYSTEMEQToolStripMenuItem
            // 
            this.sYSTEMEQToolStripMenuItem.Name = "sYSTEMEQToolStripMenuItem";
            resources.ApplyResources(this.sYSTEMEQToolStripMenuItem, "sYSTEMEQToolStripMenuItem");
            this.sYSTEMEQToolStripMenuItem.Click += new System.EventHandler(this.sYSTEMEQToolStripMenuItem_Click);
            // 
            // hANAMICHICURVEToolStripMenuItem
            // 
            this.hANAMICHICURVEToolStripMenuItem.Name = "hANAMICHICURVEToolStripMenuItem";
            resources.ApplyResources(this.hANAMICHICURVEToolStripMenuItem, "hANAMICHICURVEToolStripMenuItem");
            this.hANAMICHICURVEToolStripMenuItem.Click += new System.EventHandler(this.hANAMICHICURVEToolStripMenuItem_Click);
            // 
            // hANAMICHIEQToolStripMenuItem
            // 
            this.hANAMICHIEQToolStripMenuItem.Name = "hANAMICHIEQToolStripMenuItem";
            resources.ApplyResources(this.hANAMICHIEQToolStripMenuItem, "hANAMICHIEQToolStripMenuItem");
            this.hANAMICHIEQToolStripMenuItem.Click += new System.EventHandler(this.hANAMICHIEQToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // DeviceToolStripMenuItem
            // 
            this.DeviceToolStripMenuItem.Name = "DeviceToolStripMenuItem";
            resources.ApplyResources(this.DeviceToolStripMenuItem, "DeviceToolStripMenuItem");
            this.DeviceToolStripMenuItem.Click += new System.EventHandler(this.DeviceToolStripMenuItem_Click);
            // 
            // kTVSimToolStripMenuItem
            // 
            this.kTVSimToolStripMenuItem.Name = "kTVSimToolStripMenuItem";
            resources.ApplyResources(this.kTVSimToolStripMenuItem, "kTVSimToolStripMenuItem");
            this.kTVSimToolStripMenuItem.Click += new System.EventHandler(this.kTVSimToolStripMenuItem_Click);
            // 
            // hANAMICHIDEMOToolStripMenuItem
            // 
            this.hANAMICHIDEMOToolStripMenuItem.Name = "hANAMICHIDEMOToolStripMenuItem";
            resources.ApplyResources(this.hANAMICHIDEMOToolStripMenuItem, "hANAMICHIDEMOToolStripMenuItem");
            this.hANAMICHIDEMOToolStripMenuItem.Click += new System.EventHandler(this.hANAMICHIDEMOToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // activeSensingToolStripMenuItem
            // 
            this.activeSensingToolStripMenuItem.Checked = true;
            this.activeSensingToolStripMenuItem.CheckOnClick = true;
            this.activeSensingToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.activeSensingToolStripMenuItem.Name = "activeSensingToolStripMenuItem";
            resources.ApplyResources(this.activeSensingToolStripMenuItem, "activeSensingToolStripMenuItem");
            this.activeSensingToolStripMenuItem.CheckedChanged += new System.EventHandler(this.activeSensingToolStripMenuItem_CheckedChanged);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // mIDIDebugToolStripMenuItem
            // 
            this.mIDIDebugToolStripMenuItem.Name = "mIDIDebugToolStripMenuItem";
            resources.ApplyResources(this.mIDIDebugToolStripMenuItem, "mIDIDebugToolStripMenuItem");
            this.mIDIDebugToolStripMenuItem.Click += new System.EventHandler(this.mIDIDebugToolStripMenuItem_Click);
            // 
            // noiseCheckToolStripMenuItem
            // 
            this.noiseCheckToolStripMenuItem.Name = "noiseCheckToolStripMenuItem";
            resources.ApplyResources(this.noiseCheckToolStripMenuItem, "noiseCheckToolStripMenuItem");
            this.noiseCheckToolStripMenuItem.Click += new System.EventHandler(this.noiseCheckToolStripMenuItem_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.ShowHelp = true;
            // 
            // MidiOutBox
            // 
            this.MidiOutBox.BackColor = System.Drawing.Color.White;
            this.MidiOutBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.MidiOutBox, "MidiOutBox");
            this.MidiOutBox.Name = "MidiOutBox";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.VersionLabel,
            this.TipsLabel});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // VersionLabel
            // 
            this.VersionLabel.Name = "VersionLabel";
            resources.ApplyResources(this.VersionLabel, "VersionLabel");
            // 
            // TipsLabel
            // 
            this.TipsLabel.Name = "TipsLabel";
            resources.ApplyResources(this.TipsLabel, "TipsLabel");
            this.TipsLabel.Spring = true;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.ShowHelp = true;
            // 
            // ActiveSensTimer
            // 
            this.ActiveSensTimer.Interval = 500;
            this.ActiveSensTimer.Tick += new System.EventHandler(this.ActiveSensTimer_Tick);
            // 
            // serialPort1
            // 
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // DelayedRefreshTimer
            // 
            this.DelayedRefreshTimer.Tick += new System.EventHandler(this.DelayedRefreshTimer_Tick);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Controls.Add(this.MuteButton);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.EchoLevel);
            this.panel1.Controls.Add(this.MusicMasterLevel);
            this.panel1.Controls.Add(this.MICMasterLevel);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.MasterLevel);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // MuteButton
            // 
            this.MuteButton.BackgroundImage = global::PelbeBex.Properties.Resources.latchButtonOff;
            resources.ApplyResources(this.MuteButton, "MuteButton");
            this.MuteButton.Name = "MuteButton";
            this.MuteButton.UseVisualStyleBackColor = true;
            this.MuteButton.Click += new System.EventHandler(this.MuteButton_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Name = "label4";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Name = "label2";
            // 
            // EchoLevel
            // 
            this.EchoLevel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.EchoLevel, "EchoLevel");
            this.EchoLevel.Name = "EchoLevel";
            this.EchoLevel.Tag = "6005";
            // 
            // MusicMasterLevel
            // 
            this.MusicMasterLevel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.MusicMasterLevel, "MusicMasterLevel");
            this.MusicMasterLevel.Name = "MusicMasterLevel";
            this.MusicMasterLevel.Tag = "6003";
            // 
            // MICMasterLevel
            // 
            this.MICMasterLevel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.MICMasterLevel, "MICMasterLevel");
            this.MICMasterLevel.Name = "MICMasterLevel";
            this.MICMasterLevel.Tag = "6004";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // MasterLevel
            // 
            this.MasterLevel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.MasterLevel, "MasterLevel");
            this.MasterLevel.Name = "MasterLevel";
            this.MasterLevel.Tag = "6002";
            // 
            // MICWaringPanel
            // 
            this.MICWaringPanel.BackColor = System.Drawing.Color.Yellow;
            this.MICWaringPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MICWaringPanel.Controls.Add(this.label5);
            resources.ApplyResources(this.MICWaringPanel, "MICWaringPanel");
            this.MICWaringPanel.Name = "MICWaringPanel";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::PelbeBex.Properties.Resources.menu_bar;
            this.panel2.Controls.Add(this.SceneOrgButton);
            this.panel2.Controls.Add(this.SaveSystemButton);
            this.panel2.Controls.Add(this.EchoOrgButton);
            this.panel2.Controls.Add(this.SaveEchoButton);
            this.panel2.Controls.Add(this.EchoNameComboBox);
            this.panel2.Controls.Add(this.RACButton);
            this.panel2.Controls.Add(this.ChEqButton);
            this.panel2.Controls.Add(this.SystemButton);
            this.panel2.Controls.Add(this.MicEchoButton);
            this.panel2.Controls.Add(this.MusicEfxButton);
            this.panel2.Controls.Add(this.Mic34EfxButton);
            this.panel2.Controls.Add(this.MicEfxButton);
            this.panel2.Controls.Add(this.RoutingButton);
            this.panel2.Controls.Add(this.SaveSceneButton);
            this.panel2.Controls.Add(this.SceneNameComboBox);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // SceneOrgButton
            // 
            this.SceneOrgButton.BackgroundImage = global::PelbeBex.Properties.Resources.original_off;
            resources.ApplyResources(this.SceneOrgButton, "SceneOrgButton");
            this.SceneOrgButton.Name = "SceneOrgButton";
            this.SceneOrgButton.TabStop = false;
            this.SceneOrgButton.Click += new System.EventHandler(this.SceneOrgButton_Click);
            // 
            // SaveSystemButton
            // 
            this.SaveSystemButton.BackgroundImage = global::PelbeBex.Properties.Resources.toolButtonRed;
            resources.ApplyResources(this.SaveSystemButton, "SaveSystemButton");
            this.SaveSystemButton.Name = "SaveSystemButton";
            this.SaveSystemButton.TabStop = false;
            this.SaveSystemButton.Click += new System.EventHandler(this.SaveSystemButton_Click);
            // 
            // EchoOrgButton
            // 
            this.EchoOrgButton.BackgroundImage = global::PelbeBex.Properties.Resources.original_off;
            resources.ApplyResources(this.EchoOrgButton, "EchoOrgButton");
            this.EchoOrgButton.Name = "EchoOrgButton";
            this.EchoOrgButton.TabStop = false;
            this.EchoOrgButton.Click += new System.EventHandler(this.EchoOrgButton_Click);
            // 
            // SaveEchoButton
            // 
            this.SaveEchoButton.BackgroundImage = global::PelbeBex.Properties.Resources.toolButtonRed;
            resources.ApplyResources(this.SaveEchoButton, "SaveEchoButton");
            this.SaveEchoButton.Name = "SaveEchoButton";
            this.SaveEchoButton.TabStop = false;
            this.SaveEchoButton.Click += new System.EventHandler(this.SaveEchoButton_Click);
            // 
            // EchoNameComboBox
            // 
            this.EchoNameComboBox.BackColor = System.Drawing.Color.Navy;
            this.EchoNameComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.EchoNameComboBox, "EchoNameComboBox");
            this.EchoNameComboBox.ForeColor = System.Drawing.Color.White;
            this.EchoNameComboBox.FormattingEnabled = true;
            this.EchoNameComboBox.Name = "EchoNameComboBox";
            this.EchoNameComboBox.SelectedIndexChanged += new System.EventHandler(this.EchoNameComboBox_SelectedIndexChanged);
            this.EchoNameComboBox.MouseEnter += new System.EventHandler(this.EchoNameComboBox_MouseEnter);
            // 
            // RACButton
            // 
            resources.ApplyResources(this.RACButton, "RACButton");
            this.RACButton.Image = global::PelbeBex.Properties.Resources.menu_button_gray;
            this.RACButton.Name = "RACButton";
            this.RACButton.Click += new System.EventHandler(this.RACButton_Click);
            // 
            // ChEqButton
            // 
            this.ChEqButton.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ChEqButton, "ChEqButton");
            this.ChEqButton.Image = global::PelbeBex.Properties.Resources.menu_button_gray;
            this.ChEqButton.Name = "ChEqButton";
            this.ChEqButton.Click += new System.EventHandler(this.ChEqButton_Click);
            // 
            // SystemButton
            // 
            resources.ApplyResources(this.SystemButton, "SystemButton");
            this.SystemButton.Image = global::PelbeBex.Properties.Resources.menu_button_gray;
            this.SystemButton.Name = "SystemButton";
            this.SystemButton.Click += new System.EventHandler(this.SystemButton_Click);
            // 
            // MicEchoButton
            // 
            resources.ApplyResources(this.MicEchoButton, "MicEchoButton");
            this.MicEchoButton.Image = global::PelbeBex.Properties.Resources.menu_button_gray;
            this.MicEchoButton.Name = "MicEchoButton";
            this.MicEchoButton.Click += new System.EventHandler(this.MicEchoButton_Click);
            // 
            // MusicEfxButton
            // 
            this.MusicEfxButton.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.MusicEfxButton, "MusicEfxButton");
            this.MusicEfxButton.Image = global::PelbeBex.Properties.Resources.menu_button_gray;
            this.MusicEfxButton.Name = "MusicEfxButton";
            this.MusicEfxButton.Click += new System.EventHandler(this.MusicEfxButton_Click);
            // 
            // Mic34EfxButton
            // 
            resources.ApplyResources(this.Mic34EfxButton, "Mic34EfxButton");
            this.Mic34EfxButton.Image = global::PelbeBex.Properties.Resources.menu_button_gray;
            this.Mic34EfxButton.Name = "Mic34EfxButton";
            this.Mic34EfxButton.Click += new System.EventHandler(this.MicEfxButton_Click);
            // 
            // MicEfxButton
            // 
            resources.ApplyResources(this.MicEfxButton, "MicEfxButton");
            this.MicEfxButton.Image = global::PelbeBex.Properties.Resources.menu_button_gray;
            this.MicEfxButton.Name = "MicEfxButton";
            this.MicEfxButton.Click += new System.EventHandler(this.MicEfxButton_Click);
            // 
            // RoutingButton
            // 
            resources.ApplyResources(this.RoutingButton, "RoutingButton");
            this.RoutingButton.Image = global::PelbeBex.Properties.Resources.menu_button_blue;
            this.RoutingButton.Name = "RoutingButton";
            this.RoutingButton.Click += new System.EventHandler(this.RoutingButton_Click);
            // 
            // SaveSceneButton
            // 
            this.SaveSceneButton.BackgroundImage = global::PelbeBex.Properties.Resources.toolButtonRed;
            resources.ApplyResources(this.SaveSceneButton, "SaveSceneButton");
            this.SaveSceneButton.Name = "SaveSceneButton";
            this.SaveSceneButton.TabStop = false;
            this.SaveSceneButton.Click += new System.EventHandler(this.SaveSceneButton_Click);
            // 
            // SceneNameComboBox
            // 
            this.SceneNameComboBox.BackColor = System.Drawing.Color.Navy;
            this.SceneNameComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.SceneNameComboBox, "SceneNameComboBox");
            this.SceneNameComboBox.ForeColor = System.Drawing.Color.White;
            this.SceneNameComboBox.FormattingEnabled = true;
            this.SceneNameComboBox.Name = "SceneNameComboBox";
            this.SceneNameComboBox.SelectedIndexChanged += new System.EventHandler(this.SceneComboBox_SelectedIndexChanged);
            this.SceneNameComboBox.MouseEnter += new System.EventHandler(this.SceneNameComboBox_MouseEnter);
            // 
            // SystemWriteTimer
            // 
            this.SystemWriteTimer.Interval = 5000;
            this.SystemWriteTimer.Tick += new System.EventHandler(this.SystemWriteTimer_Tick);
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.MICWaringPanel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.MidiOutBox);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Activated += new System.EventHandler(this.Form1_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form1_KeyPress);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.MICWaringPanel.ResumeLayout(false);
            this.MICWaringPanel.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SceneOrgButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaveSystemButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EchoOrgButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaveEchoButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaveSceneButton)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem EffectEditToolStripMenuItem;
        private System.Windows.Forms.Label MidiOutBox;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem allParameterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readFromKSPToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.Timer ActiveSensTimer;
        private System.Windows.Forms.ToolStripMenuItem DeviceToolStripMenuItem;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem activeSensingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadASCENEToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadAECHOToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadSYSTEMToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadOutputEQToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadALLToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem saveALLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveCurrentToolStripMenuItem;
        private System.Windows.Forms.Timer DelayedRefreshTimer;
        private System.Windows.Forms.ToolStripMenuItem eraseSCENEResetEChoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem factoryResetResetAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadMICEffectOnlyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadMusicEffectOnlyToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private VSliderClass EchoLevel;
        private VSliderClass MusicMasterLevel;
        private VSliderClass MICMasterLevel;
        private System.Windows.Forms.Label label1;
        private VSliderClass MasterLevel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel MICWaringPanel;
        private System.Windows.Forms.ToolStripMenuItem kTVSimToolStripMenuItem;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox SceneNameComboBox;
        private System.Windows.Forms.PictureBox SaveSceneButton;
        private System.Windows.Forms.Label RoutingButton;
        private System.Windows.Forms.ComboBox EchoNameComboBox;
        private System.Windows.Forms.PictureBox SaveEchoButton;
        private System.Windows.Forms.Label MusicEfxButton;
        private System.Windows.Forms.Label MicEfxButton;
        private System.Windows.Forms.Label MicEchoButton;
        private System.Windows.Forms.Label ChEqButton;
        private System.Windows.Forms.Label SystemButton;
        private System.Windows.Forms.PictureBox SaveSystemButton;
        private System.Windows.Forms.Label RACButton;
        private System.Windows.Forms.ToolStripMenuItem sYSTEMEQToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hANAMICHIEQToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hANAMICHIDEMOToolStripMenuItem;
        private System.Windows.Forms.Button MuteButton;
        private System.Windows.Forms.PictureBox EchoOrgButton;
        private System.Windows.Forms.PictureBox SceneOrgButton;
        private System.Windows.Forms.Timer SystemWriteTimer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem mIDIDebugToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem simpleModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hANAMICHICURVEToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem selectOnMouseToolStripMenuItem;
        private System.Windows.Forms.Label Mic34EfxButton;
        private System.Windows.Forms.ToolStripStatusLabel VersionLabel;
        private System.Windows.Forms.ToolStripStatusLabel TipsLabel;
        private System.Windows.Forms.ToolStripMenuItem noiseCheckToolStripMenuItem;
    }
}
