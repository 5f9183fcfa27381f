/*
 * A dialog with two modes, chosen by whether a file path is given. With a path it loads the file
 * through PrmDataBass.LoadAllParam, then a timer sends one step per tick: the system blocks, the
 * nine user scenes, the nine user echoes, the write commands and a final block, recolouring each
 * label as it is sent. With no path, clicking a scene or echo label selects it and the erase
 * button sends an erase command for it. Each erase is recorded in a bitmask that callers read
 * through IsErased. In both modes mNum carries the state: the upload step in one, the selected
 * slot in the other.
 */
using System;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PelbeBex.Properties;

namespace PelbeBex
{
    /// <summary>
    /// 外部とのファイルの読み書きをするウィンドウ
    /// </summary>
    public class FormLoadAll : FormEfctEditBase
    {
        private System.Windows.Forms.Label SceneLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label CEchoLabel1;
        private System.Windows.Forms.Label CEchoLabel2;
        private System.Windows.Forms.Label CEchoLabel3;
        private System.Windows.Forms.Label CEchoLabel4;
        private System.Windows.Forms.Label CEchoLabel5;
        private System.Windows.Forms.Label CEchoLabel6;
        private System.Windows.Forms.Label CEchoLabel7;
        private System.Windows.Forms.Label CEchoLabel8;
        private System.Windows.Forms.Label CEchoLabel9;
        private System.Windows.Forms.Label EchoLabel;
        /// <summary>
        /// AutoCheck is off, so only the timer's first step can tick this box; a click by the user
        /// does not change it.
        /// </summary>
        private System.Windows.Forms.CheckBox SystemCheckBox;
        /// <summary>
        /// Paces the upload. Its interval is 300 ms and it is only enabled in load mode by
        /// FormLoadAll_Load, so one block group is sent per tick.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button EraseButton;
        private System.Windows.Forms.Button ExitButton;
        private System.ComponentModel.IContainer components;
        // シーンを表示しているラベルのリストへのインデクスマネージャ
        Label[] mSceneBox = new Label[9];
        // エコーをしている表示しているラベルのリストへのインデクスマネージャ
        Label[] mEchoBox = new Label[9];
        // ロード・セーブのためのファイルのパス
        string mFileName;
        // どのシーンやどのエコーを読み込むのか
        int mNum;

        /// <summary>
        /// Bitmask of erased slots: bit n is set when slot n is erased, with scenes at bits 0..8
        /// and echoes at bits 9..17.
        /// </summary>
        int mErasedFlag;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this wires the timer tick and the erase button. ExitButton returns
        /// DialogResult.OK, so pressing it closes the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLoadAll));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.ExitButton = new System.Windows.Forms.Button();
            this.EraseButton = new System.Windows.Forms.Button();
            this.SystemCheckBox = new System.Windows.Forms.CheckBox();
            this.CEchoLabel9 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.CEchoLabel8 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.CEchoLabel7 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.CEchoLabel6 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.CEchoLabel5 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.CEchoLabel4 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.CEchoLabel3 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.CEchoLabel2 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.CEchoLabel1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.EchoLabel = new System.Windows.Forms.Label();
            this.SceneLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 300;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ExitButton
            // 
            this.ExitButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.ExitButton, "ExitButton");
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.UseVisualStyleBackColor = true;
            // 
            // EraseButton
            // 
            resources.ApplyResources(this.EraseButton, "EraseButton");
            this.EraseButton.Name = "EraseButton";
            this.EraseButton.UseVisualStyleBackColor = true;
            this.EraseButton.Click += new System.EventHandler(this.EraseButton_Click);
            // 
            // SystemCheckBox
            // 
            this.SystemCheckBox.AutoCheck = false;
            this.SystemCheckBox.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.SystemCheckBox, "SystemCheckBox");
            this.SystemCheckBox.ForeColor = System.Drawing.Color.White;
            this.SystemCheckBox.Name = "SystemCheckBox";
            this.SystemCheckBox.UseVisualStyleBackColor = false;
            // 
            // CEchoLabel9
            // 
            this.CEchoLabel9.BackColor = System.Drawing.Color.Black;
            this.CEchoLabel9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.CEchoLabel9, "CEchoLabel9");
            this.CEchoLabel9.ForeColor = System.Drawing.Color.White;
            this.CEchoLabel9.Name = "CEchoLabel9";
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Black;
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Name = "label9";
            // 
            // CEchoLabel8
            // 
            this.CEchoLabel8.BackColor = System.Drawing.Color.Black;
            this.CEchoLabel8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.CEchoLabel8, "CEchoLabel8");
            this.CEchoLabel8.ForeColor = System.Drawing.Color.White;
            this.CEchoLabel8.Name = "CEchoLabel8";
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Black;
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Name = "label8";
            // 
            // CEchoLabel7
            // 
            this.CEchoLabel7.BackColor = System.Drawing.Color.Black;
            this.CEchoLabel7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.CEchoLabel7, "CEchoLabel7");
            this.CEchoLabel7.ForeColor = System.Drawing.Color.White;
            this.CEchoLabel7.Name = "CEchoLabel7";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Black;
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Name = "label7";
            // 
            // CEchoLabel6
            // 
            this.CEchoLabel6.BackColor = System.Drawing.Color.Black;
            this.CEchoLabel6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.CEchoLabel6, "CEchoLabel6");
            this.CEchoLabel6.ForeColor = System.Drawing.Color.White;
            this.CEchoLabel6.Name = "CEchoLabel6";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Black;
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Name = "label6";
            // 
            // CEchoLabel5
            // 
            this.CEchoLabel5.BackColor = System.Drawing.Color.Black;
            this.CEchoLabel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.CEchoLabel5, "CEchoLabel5");
            this.CEchoLabel5.ForeColor = System.Drawing.Color.White;
            this.CEchoLabel5.Name = "CEchoLabel5";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Black;
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Name = "label5";
            // 
            // CEchoLabel4
            // 
            this.CEchoLabel4.BackColor = System.Drawing.Color.Black;
            this.CEchoLabel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.CEchoLabel4, "CEchoLabel4");
            this.CEchoLabel4.ForeColor = System.Drawing.Color.White;
            this.CEchoLabel4.Name = "CEchoLabel4";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Black;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Name = "label4";
            // 
            // CEchoLabel3
            // 
            this.CEchoLabel3.BackColor = System.Drawing.Color.Black;
            this.CEchoLabel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.CEchoLabel3, "CEchoLabel3");
            this.CEchoLabel3.ForeColor = System.Drawing.Color.White;
            this.CEchoLabel3.Name = "CEchoLabel3";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Black;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Name = "label3";
            // 
            // CEchoLabel2
            // 
            this.CEchoLabel2.BackColor = System.Drawing.Color.Black;
            this.CEchoLabel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.CEchoLabel2, "CEchoLabel2");
            this.CEchoLabel2.ForeColor = System.Drawing.Color.White;
            this.CEchoLabel2.Name = "CEchoLabel2";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Black;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Name = "label2";
            // 
            // CEchoLabel1
            // 
            this.CEchoLabel1.BackColor = System.Drawing.Color.Black;
            this.CEchoLabel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.CEchoLabel1, "CEchoLabel1");
            this.CEchoLabel1.ForeColor = System.Drawing.Color.White;
            this.CEchoLabel1.Name = "CEchoLabel1";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Black;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            this.label1.Click += new System.EventHandler(this.label_Click);
            // 
            // EchoLabel
            // 
            resources.ApplyResources(this.EchoLabel, "EchoLabel");
            this.EchoLabel.BackColor = System.Drawing.Color.Transparent;
            this.EchoLabel.ForeColor = System.Drawing.Color.White;
            this.EchoLabel.Name = "EchoLabel";
            // 
            // SceneLabel
            // 
            resources.ApplyResources(this.SceneLabel, "SceneLabel");
            this.SceneLabel.BackColor = System.Drawing.Color.Transparent;
            this.SceneLabel.ForeColor = System.Drawing.Color.White;
            this.SceneLabel.Name = "SceneLabel";
            // 
            // FormLoadAll
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ExitButton);
            this.Controls.Add(this.EraseButton);
            this.Controls.Add(this.SystemCheckBox);
            this.Controls.Add(this.CEchoLabel9);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.CEchoLabel8);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.CEchoLabel7);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.CEchoLabel6);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.CEchoLabel5);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.CEchoLabel4);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.CEchoLabel3);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.CEchoLabel2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.CEchoLabel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.EchoLabel);
            this.Controls.Add(this.SceneLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLoadAll";
            this.Load += new System.EventHandler(this.FormLoadAll_Load);
            this.Controls.SetChildIndex(this.SceneLabel, 0);
            this.Controls.SetChildIndex(this.EchoLabel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.CEchoLabel1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.CEchoLabel2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.CEchoLabel3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.CEchoLabel4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.CEchoLabel5, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.CEchoLabel6, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.CEchoLabel7, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.CEchoLabel8, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.CEchoLabel9, 0);
            this.Controls.SetChildIndex(this.SystemCheckBox, 0);
            this.Controls.SetChildIndex(this.EraseButton, 0);
            this.Controls.SetChildIndex(this.ExitButton, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// ウィンドウのコンストラクタ
        /// </summary>
        public FormLoadAll()
        {
            InitializeComponent();

            mFileName = "";

            mSceneBox[0] = label1;
            mSceneBox[1] = label2;
            mSceneBox[2] = label3;
            mSceneBox[3] = label4;
            mSceneBox[4] = label5;
            mSceneBox[5] = label6;
            mSceneBox[6] = label7;
            mSceneBox[7] = label8;
            mSceneBox[8] = label9;
            mEchoBox[0] = CEchoLabel1;
            mEchoBox[1] = CEchoLabel2;
            mEchoBox[2] = CEchoLabel3;
            mEchoBox[3] = CEchoLabel4;
            mEchoBox[4] = CEchoLabel5;
            mEchoBox[5] = CEchoLabel6;
            mEchoBox[6] = CEchoLabel7;
            mEchoBox[7] = CEchoLabel8;
            mEchoBox[8] = CEchoLabel9;

            // In erase mode -1 means no label is selected; EraseButton_Click and label_Click both
            // test for a negative value.
            mNum = -1;

            // Routes clicks on every scene and echo label to label_Click. This constructor is the
            // erase-mode one; the path constructor attaches none of these handlers.
            for (int i = 0; i < 9; i++)
            {
                mSceneBox[i].Click += new EventHandler(this.label_Click);
            }
            for (int i = 0; i < 9; i++)
            {
                mEchoBox[i].Click += new EventHandler(this.label_Click);
            }
            mErasedFlag = 0;

        }

        /// <summary>
        /// ウィンドウのコンストラクタ
        /// </summary>
        /// <param name="fName">読み込むときのファイルのパス</param>
        public FormLoadAll(string fName)
        {
            InitializeComponent();

            mFileName = fName;

            mSceneBox[0] = label1;
            mSceneBox[1] = label2;
            mSceneBox[2] = label3;
            mSceneBox[3] = label4;
            mSceneBox[4] = label5;
            mSceneBox[5] = label6;
            mSceneBox[6] = label7;
            mSceneBox[7] = label8;
            mSceneBox[8] = label9;
            mEchoBox[0] = CEchoLabel1;
            mEchoBox[1] = CEchoLabel2;
            mEchoBox[2] = CEchoLabel3;
            mEchoBox[3] = CEchoLabel4;
            mEchoBox[4] = CEchoLabel5;
            mEchoBox[5] = CEchoLabel6;
            mEchoBox[6] = CEchoLabel7;
            mEchoBox[7] = CEchoLabel8;
            mEchoBox[8] = CEchoLabel9;

            // In load mode mNum is the upload step, so the first tick starts at step 0, the system
            // blocks.
            mNum = 0;
        }

        /// <summary>
        /// ウィンドウのロード時のイベント
        /// </summary>
        private void FormLoadAll_Load(object sender, EventArgs e)
        {
            ResetName();
            // A non-empty path selects load mode. An empty path, set by the parameterless
            // constructor, selects erase mode.
            if (mFileName != "")
            {
                EraseButton.Visible = false;
                Text = Resources.StrLoadAll;

                // On success the exit button is hidden and the form closes itself after the last
                // timer step, at mNum 20.
                if (PrmDataBass.LoadAllParam(mFileName) == true)
                {
                    timer1.Enabled = true;
                    ExitButton.Visible = false;
                    SystemCheckBox.Visible = true;
                }
                else
                {
                    // If the load fails, mNum becomes -1, so the first timer tick only calls
                    // Close.
                    mNum = -1;
                    timer1.Enabled = true;
                }
            }
            else
            {
                EraseButton.Visible = true;
                // Stays disabled until label_Click selects a slot that can be erased.
                EraseButton.Enabled = false;
                ExitButton.Visible = true;
                SystemCheckBox.Visible = false;
                Text = Resources.StrEraseReset;
            }
        }

        /// <summary>
        /// シーンやエコーの名前の表示を画面のリセット
        /// </summary>
        private void ResetName()
        {
            int i;
            string iName;

            int iBlockAdrs = MidiAdrs.USER1_AREA;

            for (i = 0; i < 9; i++)
            {
                // Each user area holds a 12-character scene name at its start and an 8-character
                // echo name at ECHO_PARAM_TOP within it. Areas are MEM_AREA_OFST apart, so slot 3
                // is read at USER1_AREA + 2 * MEM_AREA_OFST and labelled "U3:".
                iName = PrmDataBass.GetName(iBlockAdrs, 12);
                mSceneBox[i].Text = "U" + (i + 1).ToString() + ":" + iName;
                iName = PrmDataBass.GetName(iBlockAdrs + MidiAdrs.ECHO_PARAM_TOP, 8);
                mEchoBox[i].Text = "U" + (i + 1).ToString() + ":" + iName;
                iBlockAdrs += MidiAdrs.MEM_AREA_OFST;
            }
        }

        /// <summary>
        /// 一つづつ読んだり書いたりするタイマーのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // A negative step means loading failed, so the form closes without sending anything.
            if (mNum < 0)
            {
                Close();
                return;
            }

            if (mNum == 0)
            {
                // Lets pending window messages run before the first sends, so the dialog can
                // paint.
                Application.DoEvents();
                PrmDataBass.PutMidiByBlock(PrmDataBass.BLOCK_GROUP.SYSTEM, 0, false);
                PrmDataBass.PutMidiByBlock(PrmDataBass.BLOCK_GROUP.SYSTEM_AF, 0, false);
                PrmDataBass.PutMidiByBlock(PrmDataBass.BLOCK_GROUP.CHANNEL_EQ, 0, false);
                SystemCheckBox.Checked = true;
                SystemCheckBox.BackColor = Color.Blue;
            }
            else
            {
                int ind;
                string iName;

                // Steps 1..9 send scenes and steps 10..18 send echoes, both to index mNum minus
                // the base. For example, step 12 gives ind 2, the echo of U3 at USER1_AREA + 2 *
                // MEM_AREA_OFST. The label is then re-read and turned blue.
                if (mNum < 10)
                {
                    ind = mNum - 1;
                    int BlockAdrs = MidiAdrs.USER1_AREA + ind * MidiAdrs.MEM_AREA_OFST;
                    PrmDataBass.PutMidiByBlock(PrmDataBass.BLOCK_GROUP.SCENE, BlockAdrs, false);
                    iName = PrmDataBass.GetName(BlockAdrs, 12);
                    mSceneBox[ind].Text = "U" + (ind + 1).ToString() + ":" + iName;
                    mSceneBox[ind].BackColor = Color.Blue;
                }
                else if (mNum < 19)
                {
                    ind = mNum - 10;
                    int BlockAdrs = MidiAdrs.USER1_AREA + ind * MidiAdrs.MEM_AREA_OFST;
                    PrmDataBass.PutMidiByBlock(PrmDataBass.BLOCK_GROUP.ECHO, BlockAdrs, false);
                    iName = PrmDataBass.GetName(BlockAdrs + MidiAdrs.ECHO_PARAM_TOP, 8);
                    mEchoBox[ind].Text = "U" + (ind + 1).ToString() + ":" + iName;
                    mEchoBox[ind].BackColor = Color.Blue;
                }
                else if (mNum == 19)
                {
                    // Step 19 sends the scene, echo and system write commands, each with argument
                    // 0, after all blocks have been sent.
                    MIDIOut.SendSysEx(MidiAdrs.WRITE_SCENE_CMD, 0);
                    MIDIOut.SendSysEx(MidiAdrs.WRITE_ECHO_CMD, 0);
                    MIDIOut.SendSysEx(MidiAdrs.WRITE_SYSTEM_CMD, 0);
                }
                else
                {
                    // Step 20 sends the last block group and closes. The increment below still
                    // runs but no further tick matters.
                    PrmDataBass.PutMidiByBlock(PrmDataBass.BLOCK_GROUP.REMOCON, 0, false);
                    Close();
                }
            }
            mNum++;
        }

        /// <summary>
        /// ラベルが押された時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label_Click(object sender, EventArgs e)
        {
            // In erase mode, mNum 0..8 selects a scene and 9..17 selects an echo. The previous
            // selection's colour is reset before the new selection is marked. In load mode mNum
            // is the upload step, and a click selects nothing.
            if (mFileName != "")
            {
                // Load mode ignores clicks, so a click cannot overwrite the upload step kept in
                // mNum.
                return;
            }
            if (mNum >= 0)
            {
                if (mNum < 9)
                {
                    mSceneBox[mNum].BackColor = Color.Black;
                }
                else
                {
                    mEchoBox[mNum - 9].BackColor = Color.Black;
                }
            }
            for (int i = 0; i < 9; i++)
            {
                if (sender.Equals(mSceneBox[i]) == true)
                {
                    mNum = i;
                    string iName;
                    iName = PrmDataBass.GetName(MidiAdrs.USER1_AREA + i * MidiAdrs.MEM_AREA_OFST, 12);
                    // A scene whose stored name is "-EMPTY-" is selected but stays black, with the
                    // erase button disabled. Echo labels have no such test and always enable the
                    // button.
                    if (iName != "-EMPTY-")
                    {
                        mSceneBox[i].BackColor = Color.Blue;
                        EraseButton.Text = Resources.StrErase;
                        EraseButton.Enabled = true;
                    }
                    else
                    {
                        mSceneBox[i].BackColor = Color.Black;
                        EraseButton.Text = Resources.StrErase;
                        EraseButton.Enabled = false;
                    }
                    return;
                }
            }
            for (int i = 0; i < 9; i++)
            {
                if (sender.Equals(mEchoBox[i]) == true)
                {
                    mNum = i + 9;
                    mEchoBox[i].BackColor = Color.Blue;
                    EraseButton.Text = Resources.StrErase;
                    EraseButton.Enabled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// 消すボタンが押された時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EraseButton_Click(object sender, EventArgs e)
        {
            // With nothing selected there is nothing to erase.
            if (mNum < 0)
            {
                return;
            }
            int slot;
            if (mNum < 9)
            {
                // The erase commands take a 1-based slot number. Scene index 0..8 becomes 1..9,
                // and echo mNum 9..17 becomes mNum - 8, also 1..9. For example, the echo of U3 has
                // mNum 11 and sends 3.
                MIDIOut.SendSysEx(MidiAdrs.ERASE_SCENE_CMD, ((byte)(mNum + 1)));
                // slot is passed to FormRQ1Dialog. For a scene it is mNum + 9, so 0..8 becomes 9..17.
                // For an echo it is mNum - 9 + 9, which is the same value as mNum.
                slot = mNum + 9;
            }
            else
            {
                MIDIOut.SendSysEx(MidiAdrs.ERASE_ECHO_CMD, ((byte)(mNum - 8)));
                slot = mNum - 9 + 9;
            }
            // Records the erase before the dialog opens. The echo of U3 sets bit 11, which is
            // 0x800.
            mErasedFlag |= (1 << mNum);
            // Shown modally, so ResetName runs only after the dialog closes, then re-reads every
            // name to show the result. Label colours are left as they were.
            FormRQ1Dialog f = new FormRQ1Dialog(slot);
            f.ShowDialog();
            f.Dispose();
            ResetName();
        }

        /// <summary>
        /// 該当のシーン、エコーを消したか？
        /// </summary>
        /// <param name="num">該当のシーン、エコーの番号</param>
        /// <returns>消した(true)または消していない(false)</returns>
        public bool IsErased(int num)
        {
            // Tests the bit that EraseButton_Click sets. num uses the same numbering as mNum, 0..8
            // for scenes and 9..17 for echoes. A slot never erased in this dialog returns false.
            if ((mErasedFlag & (1 << num)) == 0)
            {
                return false;
            }

            return true;
        }
    }
}
