/*
 * Tracks unsaved changes to the scene, echo and system settings, and handles saving, loading,
 * comparing with the stored original, and the option menus. SceneModified, EchoModified and
 * SystemModified keep the flags and button images in step. SystemModified also arms a 5-second
 * timer that writes the system block on its own. The scene and echo combo boxes each list 9 preset
 * and 9 user slots read from PrmDataBass. Choosing one loads that slot, sends its number and
 * refreshes the active MDI child. The file-load commands store a block, send it with
 * PutMidiByBlock, refresh the active form and then reset or recompute the modified flags.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Drawing;

namespace PelbeBex
{
    public partial class Form1 : Form
    {
        //---------------------------------------------------------
        // シーンの処理
        //---------------------------------------------------------
        private void SceneModified(bool flag)
        {
            // The flag also controls whether the save button can be clicked, so an unchanged scene
            // cannot be saved.
            mfSceneModified = flag;
            SaveSceneButton.Enabled = flag;
            if (flag == true)
            {
                SaveSceneButton.BackgroundImage = mSaveEnableBtn;
            }
            else
            {
                SaveSceneButton.BackgroundImage = mSaveDisableBtn;
            }
        }

        //---------------------------------------------------------
        // エコーの処理
        //---------------------------------------------------------
        private void EchoModified(bool flag)
        {
            // Same pattern as SceneModified, for the echo save button.
            mfEchoModified = flag;
            SaveEchoButton.Enabled = flag;
            if (flag == true)
            {
                SaveEchoButton.BackgroundImage = mSaveEnableBtn;
            }
            else
            {
                SaveEchoButton.BackgroundImage = mSaveDisableBtn;
            }
        }

        //---------------------------------------------------------
        // システム編集の処理
        //---------------------------------------------------------
        private void SystemModified(bool flag)
        {
            // Unlike scene and echo, the system save button is never disabled here. Only its image
            // changes.
            mfSystemModified = flag;
            if (flag == true)
            {
                SaveSystemButton.BackgroundImage = mSaveEnableBtn;


                // Stopping and restarting resets the 5000 ms wait on every change, so the write
                // runs 5 s after the last edit. For example, changes at 0 s and 3 s lead to one
                // write at 8 s.
                SystemWriteTimer.Stop();
                SystemWriteTimer.Enabled = false;
                SystemWriteTimer.Interval = 5000;
                SystemWriteTimer.Enabled = true;
                SystemWriteTimer.Start();
            }
            else
            {
                SaveSystemButton.BackgroundImage = mSaveDisableBtn;
            }
        }

		/********************************************************************
         * シーン編集の処理
         */
		public void ResetSceneName()
        {
            //--- シーン番号の処理 ---
            SceneNameComboBox.Items.Clear();
            // SCENE_NUMBER holds the current scene index, 0 to 17.
            mCurSceneNum = PrmDataBass.GetCurVal(MidiAdrs.SCENE_NUMBER);

            //--- プリセットシーン ---
            int adrs = MidiAdrs.PRESET1_AREA;
            // Preset slots P1 to P9 take indexes 0 to 8. Each slot lies MEM_AREA_OFST after the
            // previous one, and a 12-character name is read from each.
            for (int i = 0; i < 9; ++i)
            {
                string str = "P" + (i + 1).ToString() +": " + PrmDataBass.GetName(adrs, 12);
                SceneNameComboBox.Items.Add(str);
                adrs += MidiAdrs.MEM_AREA_OFST;
            }

            //--- ユーザーシーン ---
            adrs = MidiAdrs.USER1_AREA;
            // User slots U1 to U9 take indexes 9 to 17, matching the scene numbers.
            for (int i = 0; i < 9; ++i)
            {
                var temp = PrmDataBass.GetName(adrs, 12);
                // If the current scene is a user slot whose name equals EMPTY_NAME, it falls back
                // to scene 0, which is loaded and marked unchanged. For example, a current value
                // of 11 with U3 empty becomes 0.
                if (temp == PrmDataBass.EMPTY_NAME && mCurSceneNum == (i + 9))
                {
                    mCurSceneNum = 0;
                    PrmDataBass.SetCurVal(MidiAdrs.SCENE_NUMBER, 0);
                    PrmDataBass.SceneEchoChange(0, false);
                    SceneModified(false);
                }

                temp = "U" + (i + 1).ToString() + ": " + temp;
                SceneNameComboBox.Items.Add(temp);
                adrs += MidiAdrs.MEM_AREA_OFST;
            }

            //------------------------------
            SceneNameComboBox.SelectedIndex = mCurSceneNum;
        }

        /* 
         * シーンをプルダウンメニューで変更する
         * プリセットシーンかユーザーシーンか、いずれかが DataBaseに
         * 残っているので、それを引っ張ってきて送信する
         */
        private void SceneComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also ends the re-entry caused when the code below resets SelectedIndex to
            // mCurSceneNum, and the call from ResetSceneName.
            int sn = SceneNameComboBox.SelectedIndex;
            if (mCurSceneNum == sn)
            {
                return;
            }

            FormEfctEditBase ActiveForm;

            if (mfSceneModified == true)
            {
                // Unsaved changes must be confirmed, because loading another scene replaces them.
                DialogResult res = MessageBox.Show(Properties.Resources.StrNotSaved + Environment.NewLine + Properties.Resources.StrIfChangeSceneReset + Environment.NewLine + Properties.Resources.StrAreYouSure, Properties.Resources.StrSceneModified, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (res != System.Windows.Forms.DialogResult.OK)
                {   // シーンを変更しようとしたら、変更前のシーンに戻す
                    // Restoring the old index raises this handler again, and the check above
                    // returns at once.
                    SceneNameComboBox.SelectedIndex = mCurSceneNum;
                    return;
                }
            }

            // False means the chosen slot holds no scene. The selection then goes back to the
            // current one.
            if (PrmDataBass.SceneEchoChange(sn,false) == false)
            {
                MessageBox.Show(Properties.Resources.StrSceneNotExist, Properties.Resources.StrSceneEmpty, MessageBoxButtons.OK, MessageBoxIcon.Information);

                // シーンを変更しようとしたら、変更前のシーンに戻す
                SceneNameComboBox.SelectedIndex = mCurSceneNum;
                return;
            }

            // Updated before the send. PutMidiOutMsg may then run SceneModified(true), which is
            // cleared below.
            mCurSceneNum = sn;
            PrmDataBass.SetCurVal(MidiAdrs.SCENE_NUMBER, sn);

            //--- KSPに現在選択しているシーンをしらせる ---
            PutMidiOutMsg(MIDIOut.SendSysEx(MidiAdrs.SCENE_NUMBER, (byte)sn));

            //--- 現在のフォームに対して画面更新を行う ---
            ActiveForm = (FormEfctEditBase)ActiveMdiChild;
            // The four scene editing forms are redrawn where they are. Any other active form is
            // replaced by the routing form.
            if (ActiveForm.Equals(mRoutingForm) == true ||
                ActiveForm.Equals(mMicEfxForm) == true ||
                ActiveForm.Equals(mMicEfx34Form) == true ||
                ActiveForm.Equals(mMusicEfxForm) == true)
            {
                ActiveForm.UpdateAll();
            }
            else
            {   // ルーティングの表示に移る
                RoutingButton_Click(this, EventArgs.Empty);
            }
            // After the refresh, whose resent values would mark the new scene modified again.
            SceneModified(false);

            // フォーカスも戻す
            SceneNameComboBox.Select();
        }

        /* 
         * シーンの内容をKSPのプリセットもしくはユーザーに保存する
         */
        private void SaveSceneButton_Click(object sender, EventArgs e)
        {
            // With no output open, nothing can be saved, so the flag is simply cleared.
            if (MIDIOut.IsOpen() == false)
            {
                MessageBox.Show(Properties.Resources.StrNotConnectKSP);
                SceneModified(false);
                return;
            }

            FormSceneMemorize fsm = new FormSceneMemorize();
            fsm.StartPosition = FormStartPosition.Manual;
            // Placed 70, 50 pixels from this form's corner.
            fsm.Location = new Point(this.Location.X + 70, this.Location.Y + 50);  

            DialogResult result = fsm.ShowDialog(this);
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                // When called with FormClosingEventArgs, only the scene number is sent again. The
                // name list and the active form are not rebuilt.
                if (e is FormClosingEventArgs)
                {
                    mCurSceneNum = PrmDataBass.GetCurVal(MidiAdrs.SCENE_NUMBER);
                    MIDIOut.SendSysEx(MidiAdrs.SCENE_NUMBER, (byte)mCurSceneNum);
                }
                else
                {
                    // The slot name may have changed. The list is rebuilt, then the scene is
                    // loaded back and sent so the device and the active form match.
                    ResetSceneName();
                    PrmDataBass.SceneEchoChange(mCurSceneNum, false);
                    MIDIOut.SendSysEx(MidiAdrs.SCENE_NUMBER, (byte)mCurSceneNum);
                    ((FormEfctEditBase)ActiveMdiChild).UpdateAll();
                }

                SceneModified(false);
            }
            fsm.Dispose();
        }

        /* 
         * Echoの処理
         */
        public void ResetEchoName()
        {
            //--- シーン番号の処理 ---
            EchoNameComboBox.Items.Clear();
            // Same layout as ResetSceneName, but with 8-character names read at ECHO_PARAM_TOP
            // inside each slot.
            mCurEchoNum = PrmDataBass.GetCurVal(MidiAdrs.ECHO_TYPE);

            //--- プリセットシーン ---
            int adrs = MidiAdrs.PRESET1_AREA + MidiAdrs.ECHO_PARAM_TOP;
            for (int i = 0; i < 9; ++i)
            {
                string str = "P" + (i + 1).ToString() + ": " + PrmDataBass.GetName(adrs, 8);
                EchoNameComboBox.Items.Add(str);
                adrs += MidiAdrs.MEM_AREA_OFST;
            }

            //--- ユーザーシーン ---
            adrs = MidiAdrs.USER1_AREA + MidiAdrs.ECHO_PARAM_TOP;
            for (int i = 0; i < 9; ++i)
            {
                var temp = PrmDataBass.GetName(adrs, 8);
                // An empty current user echo falls back to echo 0, the same way scenes do.
                if (temp == PrmDataBass.EMPTY_NAME && mCurEchoNum == (i + 9))
                {
                    mCurEchoNum = 0;
                    PrmDataBass.SetCurVal(MidiAdrs.ECHO_TYPE, 0);
                    PrmDataBass.SceneEchoChange(0, true);
                    EchoModified(false);
                }

                temp = "U" + (i + 1).ToString() + ": " + temp;
                EchoNameComboBox.Items.Add(temp);
                adrs += MidiAdrs.MEM_AREA_OFST;
            }

            //------------------------------
            EchoNameComboBox.SelectedIndex = mCurEchoNum;
        }

        /*
         * The simple mode chooses a scene or an echo as the combo boxes here do.
         */
        public void SelectSceneEcho(int num, bool fEcho)
        {
            (fEcho ? EchoNameComboBox : SceneNameComboBox).SelectedIndex = num;
        }

        /* 
        * シーンをプルダウンメニューで変更する
        */
        private void EchoNameComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same guard as for the scene: an unchanged index, or the reset done below, returns at
            // once.
            int sn = EchoNameComboBox.SelectedIndex;
            if (mCurEchoNum == sn)
            {
                return;
            }

            FormEfctEditBase ActiveForm;

            if (mfEchoModified == true)
            {
                DialogResult res = MessageBox.Show(Properties.Resources.StrNotSaved + Environment.NewLine + Properties.Resources.StrIfChangeEchoReset + Environment.NewLine + Properties.Resources.StrAreYouSure, Properties.Resources.StrEchoModified, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (res != System.Windows.Forms.DialogResult.OK)
                {   // シーンを変更しようとしたら、変更前のシーンに戻す
                    EchoNameComboBox.SelectedIndex = mCurEchoNum;
                    return;
                }
            }

            if (PrmDataBass.SceneEchoChange(sn,true) == false)
            {
                MessageBox.Show(Properties.Resources.StrEchoNotExist, Properties.Resources.StrEchoEmpty, MessageBoxButtons.OK, MessageBoxIcon.Information);
                EchoNameComboBox.SelectedIndex = mCurEchoNum;
                return;
            }

            // Unlike the scene handler, mCurEchoNum is updated only after the number has been
            // sent.
            PrmDataBass.SetCurVal(MidiAdrs.ECHO_TYPE, sn);

            //--- KSPに現在選択しているシーンをしらせる ---
            PutMidiOutMsg(MIDIOut.SendSysEx(MidiAdrs.ECHO_TYPE, (byte)sn));
            mCurEchoNum = sn;

            //--- 現在のフォームに対して画面更新を行う ---
            ActiveForm = (FormEfctEditBase)ActiveMdiChild;
            if (ActiveForm.Equals(mEchoForm) == true)
            {
                ActiveForm.UpdateAll();
            }
            else
            {   // SpecifiedMode では EchoFormにはならないので以下の動作となる
                MicEchoButton_Click(this, EventArgs.Empty);
            }
            EchoModified(false);

            // フォーカスも戻す
            EchoNameComboBox.Select();
        }

        /*
         * Echoの保存
         */
        private void SaveEchoButton_Click(object sender, EventArgs e)
        {
            // Same rule as the scene save: nothing is saved without an open output.
            if (MIDIOut.IsOpen() == false)
            {
                MessageBox.Show(Properties.Resources.StrNotConnectKSP);
                EchoModified(false);
                return;
            }

            FormEchoMemorize fsm = new FormEchoMemorize();
            fsm.StartPosition = FormStartPosition.Manual;
            // Opens to the right of the scene dialog, offset 400, 50 from this form.
            fsm.Location = new Point(this.Location.X + 400, this.Location.Y + 50);

            DialogResult result = fsm.ShowDialog(this);
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                // When called with FormClosingEventArgs, only the echo number is sent again.
                if (e is FormClosingEventArgs)
                {
                    mCurEchoNum = PrmDataBass.GetCurVal(MidiAdrs.ECHO_TYPE);
                    MIDIOut.SendSysEx(MidiAdrs.ECHO_TYPE, (byte)mCurEchoNum);
                }
                else
                {
                    ResetEchoName();
                    PrmDataBass.SceneEchoChange(mCurEchoNum, true);
                    MIDIOut.SendSysEx(MidiAdrs.ECHO_TYPE, (byte)mCurEchoNum);
                    mEchoForm.UpdateAll();
                }

                EchoModified(false);

            }
            fsm.Dispose();
        }

		/********************************************************************
         * システム編集の保存
         */
		private void SaveSystemButton_Click(object sender, EventArgs e)
        {
            // A write of 0 to WRITE_SYSTEM_CMD is sent as the system save.
            PutMidiOutMsg(MIDIOut.SendSysEx(MidiAdrs.WRITE_SYSTEM_CMD, 0));
            // The button goes back to the unchanged image. Any pending timer still fires later and
            // sends the write again.
            SystemModified(false);
        }

        //------------------------------------------------------------------
        // オプションメニュー
        //------------------------------------------------------------------
        private void DeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // OK reconnects through the chosen COM port. Cancel leaves the connection as it was.
            FormDevice fd = new FormDevice();
            DialogResult result = fd.ShowDialog();
            if (result == DialogResult.OK)
            {
                MIDIOut.Close();
                if (serialPort1.IsOpen)
                {
                    serialPort1.Close();
                }
                // 38400 baud with 4096-byte buffers. SerialDataOut waits once 3072 of those bytes
                // are queued.
                serialPort1.PortName = Program.appconfig.ComPort;
                serialPort1.BaudRate = 38400;
                serialPort1.WriteBufferSize = 4096;
                serialPort1.ReadBufferSize = 4096;
                serialPort1.Open();
                // From this point, MIDIOut sends through SerialDataOut to the serial port instead
                // of a MIDI device.
                MIDIOut.SetSendFuncAndOpen(new MIDIOut.SendFunction(SerialDataOut));
            }
            fd.Dispose();
        }

        private void activeSensingToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // The menu item's check state directly turns the timer on or off.
            ActiveSensTimer.Enabled = activeSensingToolStripMenuItem.Checked;
        }

        private void loadALLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // fname keeps the name of the last loaded file, without its folder, and offers it
            // again next time.
            openFileDialog1.FileName = fname;
            openFileDialog1.Filter = "KSP-100 All Setting File(*.kspall)|*.kspall";

            if (openFileDialog1.ShowDialog() == DialogResult.OK
                && File.Exists(openFileDialog1.FileName))
            {
                FormLoadAll fpl = new FormLoadAll(openFileDialog1.FileName);
                fpl.StartPosition = FormStartPosition.Manual;
                fpl.Location = new Point(this.Location.X, this.Location.Y);

                fpl.ShowDialog(this);
                fpl.Dispose();
                fname = Path.GetFileName(openFileDialog1.FileName);
                
                ResetSceneName();
                ResetEchoName();

                // The file can change both current and stored data, so the flags come from
                // comparing current with stored.
                SceneModified(PrmDataBass.CheckSceneEchoModify(PrmDataBass.GetCurVal(MidiAdrs.SCENE_NUMBER), false));     // シーンは全面合致
                EchoModified(PrmDataBass.CheckSceneEchoModify(PrmDataBass.GetCurVal(MidiAdrs.ECHO_TYPE), true));     // エコーも...

                FormEfctEditBase ActiveForm = (FormEfctEditBase)ActiveMdiChild;
                ActiveForm.UpdateAll();
            }
        }

        private void loadASCENEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormLoadTarget fpl = new FormLoadTarget(FormLoadTarget.TARGET_TYPE.SCENE);
            fpl.StartPosition = FormStartPosition.Manual;
            fpl.Location = new Point(this.Location.X, this.Location.Y);

            DialogResult result = fpl.ShowDialog(this);

            if (result == DialogResult.OK)
            {
                // Read after the dialog, because the load may have changed the current scene
                // number.
                int sceneNo = PrmDataBass.GetCurVal(MidiAdrs.SCENE_NUMBER);
                
                ResetSceneName();
                PrmDataBass.SceneEchoChange(sceneNo, false);
                MIDIOut.SendSysEx(MidiAdrs.SCENE_NUMBER, (byte)sceneNo);
                ((FormEfctEditBase)ActiveMdiChild).UpdateAll();

                SceneModified(false);
            }

            fpl.Dispose();
        }

        private void loadAECHOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormLoadTarget fpl = new FormLoadTarget(FormLoadTarget.TARGET_TYPE.ECHO);
            fpl.StartPosition = FormStartPosition.Manual;
            fpl.Location = new Point(this.Location.X, this.Location.Y);

            DialogResult result = fpl.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                // Same sequence as for a scene, using ECHO_TYPE.
                int echoNo = PrmDataBass.GetCurVal(MidiAdrs.ECHO_TYPE);

                ResetEchoName();
                PrmDataBass.SceneEchoChange(echoNo, true);
                MIDIOut.SendSysEx(MidiAdrs.ECHO_TYPE, (byte)echoNo);
                ((FormEfctEditBase)ActiveMdiChild).UpdateAll();

                EchoModified(false);
            }

            fpl.Dispose();
        }

        private void loadSYSTEMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "KSP-100 Setting File(*.kspset)|*.kspset";

            if (openFileDialog1.ShowDialog() == DialogResult.OK
                && File.Exists(openFileDialog1.FileName)
                && PrmDataBass.LoadParam(openFileDialog1.FileName, PrmDataBass.BLOCK_GROUP.SYSTEM))
                {
                    // The file is read twice: first the SYSTEM group, which is sent, then the
                    // SYSTEM_AF group, which is sent too.
                    PrmDataBass.PutMidiByBlock(PrmDataBass.BLOCK_GROUP.SYSTEM, 0, false);
                    PrmDataBass.LoadParam(openFileDialog1.FileName, PrmDataBass.BLOCK_GROUP.SYSTEM_AF);
                    PrmDataBass.PutMidiByBlock(PrmDataBass.BLOCK_GROUP.SYSTEM_AF, 0, false);

                    FormEfctEditBase ActiveForm = (FormEfctEditBase)ActiveMdiChild;
                    ActiveForm.UpdateAll();
                    // The loaded system settings are then committed with the same write command
                    // that the system save button sends.
                    PutMidiOutMsg(MIDIOut.SendSysEx(MidiAdrs.WRITE_SYSTEM_CMD, 0));

                    SceneModified(PrmDataBass.CheckSceneEchoModify(PrmDataBass.GetCurVal(MidiAdrs.SCENE_NUMBER), false));     // シーンは全面合致
                    EchoModified(PrmDataBass.CheckSceneEchoModify(PrmDataBass.GetCurVal(MidiAdrs.ECHO_TYPE), true));     // エコーも...
                }
        }

        private void loadOutputEQToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "KSP-100 Setting File(*.kspset)|*.kspset";

            if (openFileDialog1.ShowDialog() == DialogResult.OK
                && File.Exists(openFileDialog1.FileName)
                && PrmDataBass.LoadParam(openFileDialog1.FileName, PrmDataBass.BLOCK_GROUP.CHANNEL_EQ))
            {
                // Sends the channel EQ block, then commits it with the system write command.
                PrmDataBass.PutMidiByBlock(PrmDataBass.BLOCK_GROUP.CHANNEL_EQ, 0, false);
                FormEfctEditBase ActiveForm = (FormEfctEditBase)ActiveMdiChild;
                ActiveForm.UpdateAll();
                PutMidiOutMsg(MIDIOut.SendSysEx(MidiAdrs.WRITE_SYSTEM_CMD, 0));
            }
        }

        private void saveCurrentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = "";
            saveFileDialog1.Filter = "KSP-100 Setting File(*.kspset)|*.kspset";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Saves the current settings to a .kspset file. The all-settings save below writes
                // a .kspall file instead.
                PrmDataBass.SaveCurrentParam(saveFileDialog1.FileName);
            }
        }

        private void saveALLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = "";
            saveFileDialog1.Filter = "KSP-100 All Setting File(*.kspall)|*.kspall";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                PrmDataBass.SaveALLParam(saveFileDialog1.FileName);
            }
        }

        private void sYSTEMEQToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mSystemEQForm.Activate();

            // Refreshes once after the default 100 ms, like the other page buttons.
            DelayedRefreshTimer.Enabled = true;
        }

        private void DelayedRefreshTimer_Tick(object sender, EventArgs e)
        {
            // Disabled first, so each enable causes exactly one redraw.
            DelayedRefreshTimer.Enabled = false;
            FormEfctEditBase ActiveForm = (FormEfctEditBase)ActiveMdiChild;
            ActiveForm.DispReflesh();
        }

        private void EchoNameBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key press marks the echo as changed.
            EchoModified(true);
        }

        private void factoryResetResetAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(Properties.Resources.StrResetAllParameters + Environment.NewLine + Properties.Resources.StrAreYouSure, Properties.Resources.StrFactoryReset, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

            if (result == DialogResult.OK)
            {
                // Sends 0x7f to ERASE_SYSTEM_CMD, then clears all three modified flags.
                MIDIOut.SendSysEx(MidiAdrs.ERASE_SYSTEM_CMD, 0x7f);      // << All Reset (FMT + FanSel)
                SceneModified(false);
                EchoModified(false);
                SystemModified(false);

                // Reads everything back from the device after the reset.
                ReadFromKSPAll();
            }
        }

        private void eraseSCENEResetEChoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Built without a file path, this FormLoadAll does the erase and reset. The name lists
            // are rebuilt afterwards either way.
            FormLoadAll fpl = new FormLoadAll();
            fpl.StartPosition = FormStartPosition.Manual;
            fpl.Location = new Point(this.Location.X, this.Location.Y);

            fpl.ShowDialog();
            fpl.Dispose();

            ResetSceneName();
            ResetEchoName();

            FormEfctEditBase ActiveForm = (FormEfctEditBase)ActiveMdiChild;
            ActiveForm.UpdateAll();
        }

        private void loadMICEffectOnlyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "KSP-100 Setting File(*.kspset)|*.kspset";

            if (openFileDialog1.ShowDialog() == DialogResult.OK
                && File.Exists(openFileDialog1.FileName)
                && PrmDataBass.LoadParam(openFileDialog1.FileName, PrmDataBass.BLOCK_GROUP.SCENE_MIC))
            {
                // Only the mic part of the scene is replaced. The scene no longer matches its
                // stored slot, so it is marked modified.
                PrmDataBass.PutMidiByBlock(PrmDataBass.BLOCK_GROUP.SCENE_MIC, 0, false);
                FormEfctEditBase ActiveForm = ((FormEfctEditBase)ActiveMdiChild);
                ActiveForm.UpdateAll();

                SceneModified(true);
            }
        }

        private void loadMusicEffectOnlyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "KSP-100 Setting File(*.kspset)|*.kspset";

            if (openFileDialog1.ShowDialog() == DialogResult.OK
                && File.Exists(openFileDialog1.FileName)
                && PrmDataBass.LoadParam(openFileDialog1.FileName, PrmDataBass.BLOCK_GROUP.SCENE_MUSIC))
            {
                PrmDataBass.PutMidiByBlock(PrmDataBass.BLOCK_GROUP.SCENE_MUSIC, 0, false);
                FormEfctEditBase ActiveForm = ((FormEfctEditBase)ActiveMdiChild);
                ActiveForm.UpdateAll();

                SceneModified(true);
            }
        }

        private void hANAMICHIEQToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormHanaEQ fhq = new FormHanaEQ();
            fhq.ShowDialog();
            fhq.Dispose();
        }

        private void MICMasterLevel_ValueUpdated(object sender, EventArgs e)
        {
            // The warning from RACButton_Click stays visible until the mic master level rises
            // above 0. Then it is hidden and the active form is redrawn.
            if (MICWaringPanel.Visible == true)
            {
                if (PrmDataBass.GetCurVal(MidiAdrs.MIC_MASTER_LEVEL) > 0)
                {
                    MICWaringPanel.Visible = false;

                    FormEfctEditBase ActiveForm = ((FormEfctEditBase)ActiveMdiChild);
                    ActiveForm.UpdateAll();

                    DelayedRefreshTimer.Enabled = true;
                }
            }
        }

        private void kTVSimToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the device dialog first if the serial port is closed.
            if (serialPort1.IsOpen == false)
            {
                DeviceToolStripMenuItem_Click(sender, e);
            }

            // The output is closed while the simulator dialog runs and reopened once it closes.
            if (MIDIOut.IsOpen() == true)
            {
                MIDIOut.Close();
            }

            FormKTVCtrl fsc = new FormKTVCtrl();
            fsc.ShowDialog();
            fsc.Dispose();

            MIDIOut.Open();
        }

        private void MuteButton_Click(object sender, EventArgs e)
        {
            // Each click flips mfMute. The master slider is disabled while muted, and the level is
            // sent as 0 or 1 to MUTE_SWITCH.
            if (mfMute == true)
            {
                PutMidiOutMsg(MIDIOut.SendSysEx(MidiAdrs.MUTE_SWITCH, 0));
                MasterLevel.Enabled = true;
                MuteButton.BackgroundImage = Properties.Resources.latchButtonOff;
                mfMute = false;
            }
            else
            {
                MuteButton.BackgroundImage = Properties.Resources.latchButtonOn;
                MasterLevel.Enabled = false;
                PutMidiOutMsg(MIDIOut.SendSysEx(MidiAdrs.MUTE_SWITCH, 1));
                mfMute = true;
            }
            // Kept where Form1_Activated and the simple mode read the mute state.
            PrmDataBass.SetCurVal(MidiAdrs.MUTE_SWITCH, mfMute ? 1 : 0);
        }

        private void SceneNameComboBox_MouseEnter(object sender, EventArgs e)
        {
            // With the select-on-mouse option on, hovering gives the combo box focus so the wheel
            // or keys act on it.
            if (Program.mfSelectOnMouse == true)
            {
                SceneNameComboBox.Select();
            }
        }

        private void EchoNameComboBox_MouseEnter(object sender, EventArgs e)
        {
            if (Program.mfSelectOnMouse == true)
            {
                EchoNameComboBox.Select();
            }
        }

        private void SceneOrgButton_Click(object sender, EventArgs e)
        {
            // With nothing edited, there is no original to compare against, so the button stays
            // off.
            if (mfSceneModified == false)
            {
                //--- 編集されていないならOriginalのLEDを点灯させない ---
                SceneOrgButton.BackgroundImage = mOriginalOffBtn;
                mfSceneOriginal = false;
                return;
            }

            if (mfSceneOriginal == true)
            {
                SceneOrgButton.BackgroundImage = mOriginalOffBtn;
                mfSceneOriginal = false;
                // 対象ブロックの状態を戻す
                PrmDataBass.PutMidiByBlock(PrmDataBass.BLOCK_GROUP.SCENE, 0);
                mRoutingForm.AllControlEnable(true);
                mMicEfxForm.AllControlEnable(true);
                mMicEfx34Form.AllControlEnable(true);
                mMusicEfxForm.AllControlEnable(true);

                SceneNameComboBox.Enabled = true;
                SaveSceneButton.Enabled = true;
                SaveSceneButton.BackgroundImage = mSaveEnableBtn;
            }
            else
            {
                SceneOrgButton.BackgroundImage = mOriginalOnBtn;
                mfSceneOriginal = true;

                // Indexes 0 to 8 read the preset area and 9 to 17 the user area. For example,
                // scene 11 sends the block at USER1_AREA + 2 × MEM_AREA_OFST.
                if (mCurSceneNum < 9)
                {
                    PrmDataBass.PutMidiByBlock(PrmDataBass.BLOCK_GROUP.SCENE, MidiAdrs.PRESET1_AREA + mCurSceneNum * MidiAdrs.MEM_AREA_OFST, true);
                }
                else
                {
                    PrmDataBass.PutMidiByBlock(PrmDataBass.BLOCK_GROUP.SCENE, MidiAdrs.USER1_AREA + (mCurSceneNum - 9) * MidiAdrs.MEM_AREA_OFST, true);
                }

                //--- 各UIの模様替え ---
                mRoutingForm.AllControlEnable(false);
                mMicEfxForm.AllControlEnable(false);
                mMicEfx34Form.AllControlEnable(false);
                mMusicEfxForm.AllControlEnable(false);

                // While the original is playing, the scene cannot be switched or saved, so the
                // edit is not lost.
                SceneNameComboBox.Enabled = false;
                SaveSceneButton.Enabled = false;
                SaveSceneButton.BackgroundImage = mSaveDisableBtn;
            }
        }

        private void EchoOrgButton_Click(object sender, EventArgs e)
        {
            // Same toggle for the echo block. It uses mEchoForm and ECHO_PARAM addresses.
            if (mfEchoModified == false)
            {
                //--- 編集されていないならOriginalのLEDを消したままにする ---
                EchoOrgButton.BackgroundImage = mOriginalOffBtn;
                mfEchoOriginal = false;
                return;
            }

            if (mfEchoOriginal == true)
            {
                EchoOrgButton.BackgroundImage = mOriginalOffBtn;
                mfEchoOriginal = false;
                // 対象ブロックの状態を戻す
                PrmDataBass.PutMidiByBlock(PrmDataBass.BLOCK_GROUP.ECHO, 0);
                mEchoForm.AllControlEnable(true);

                EchoNameComboBox.Enabled = true;
                SaveEchoButton.Enabled = true;
                SaveEchoButton.BackgroundImage = mSaveEnableBtn;
            }
            else
            {
                EchoOrgButton.BackgroundImage = mOriginalOnBtn;
                mfEchoOriginal = true;

                // Same preset/user split: indexes below 9 are presets, the rest user slots.
                if (mCurEchoNum < 9)
                {
                    PrmDataBass.PutMidiByBlock(PrmDataBass.BLOCK_GROUP.ECHO, MidiAdrs.PRESET1_AREA + mCurEchoNum * MidiAdrs.MEM_AREA_OFST, true);
                }
                else
                {
                    PrmDataBass.PutMidiByBlock(PrmDataBass.BLOCK_GROUP.ECHO, MidiAdrs.USER1_AREA + (mCurEchoNum - 9) * MidiAdrs.MEM_AREA_OFST, true);
                }

                //--- 各UIの模様替え ---
                mEchoForm.AllControlEnable(false);

                EchoNameComboBox.Enabled = false;
                SaveEchoButton.Enabled = false;
                SaveEchoButton.BackgroundImage = mSaveDisableBtn;
            }
        }

        private void SystemWriteTimer_Tick(object sender, EventArgs e) 
        {
            // Stopped first, so the timer fires once. SaveSystemButton_Click then sends the write
            // and clears the flag.
            SystemWriteTimer.Enabled = false;
            SaveSystemButton_Click(sender,e);
        }

        public void SetMusicLevel(int val)
        {
            // Stores the value first, then makes the slider show it.
            PrmDataBass.SetCurVal(MidiAdrs.MUSIC_MASTER_LEVEL, val);
            MusicMasterLevel.UpdateValue(true);
        }

        private void mIDIDebugToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 受信したSysExはMidiReceiver_MidiReceivedからMIDI_Rxへ渡る
            if (mComTestForm == null)
            {
                mComTestForm = new FormComTest();
                // The field is cleared when the window closes, so the next click creates a new
                // one.
                mComTestForm.FormClosed += (s, a) => mComTestForm = null;
            }
            mComTestForm.Show();
            mComTestForm.Activate();
        }

        private void simpleModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (mSimpleModeForm == null)
            {
                mSimpleModeForm = new FormSimpleMode();
                // Created once and sized to the full bounds of the screen that shows this form.
                mSimpleModeForm.SetBounds(0, 0, Screen.GetBounds(this).Width, Screen.GetBounds(this).Height);
            }

            mSimpleModeForm.Show();
        }

        private void selectOnMouseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With CheckOnClick set, Checked already holds the new state when Click fires.
            Program.mfSelectOnMouse = selectOnMouseToolStripMenuItem.Checked;
        }

        private void noiseCheckToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses the single shared instance. PharseSysEx sends meter replies to it while a check
            // is running.
            FormNoiseCheck.Instance.Show();
            FormNoiseCheck.Instance.Activate();
        }
    }
}
