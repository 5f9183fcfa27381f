/*
 * Connects the editor to the hardware and handles the SysEx traffic in both directions. InitMidi
 * pairs a MIDI input with a MIDI output and keeps the pair only when VerCheck sees KSPVer set.
 * KSPVer is set by PharseSysEx, which is fed by two sources: the MIDI input callback, and the
 * serial receive handler once it has cut a whole F0…F7 frame out of the byte stream. PharseSysEx
 * stores parameter writes in PrmDataBass and passes each write to every edit form registered
 * through AddMIDIRxForm; the sema lock guards that list. Outgoing messages go through
 * PutMidiOutMsg, which shows them as hex, redraws the active MDI child and sets the scene, echo or
 * system modified flags. The menu buttons switch the active child form, and ActiveSensTimer sends
 * the active sensing message while the output is open.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Drawing;
using System.Collections.Generic;

namespace PelbeBex
{
    public partial class Form1 : Form
    {
        //---------------------------------------------------------
        // MIDI関係のデータ処理
        //---------------------------------------------------------
        private void Form1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The form sets KeyPreview, so it sees this key before any child control does.
            // Pressing 'q' redraws the active edit window.
            if (e.KeyChar == 'q')
            {
                FormEfctEditBase ActiveForm = (FormEfctEditBase)ActiveMdiChild;
                ActiveForm.DispReflesh();
            }
        }

		/********************************************************************
         * COMMのデータ送信
         */
		public void SerialDataOut(byte[] dat)
        {
            // While the port is closed, the data is dropped without any error.
            if (serialPort1.IsOpen == true)
            {
                // Waits while more than 3 × 1024 = 3072 bytes are still queued in the 4096-byte
                // write buffer set up in DeviceToolStripMenuItem_Click. DoEvents keeps the UI
                // responsive during the wait.
                while (serialPort1.BytesToWrite > (3 * 1024))
                {
                    System.Threading.Thread.Sleep(1);
                    Application.DoEvents();
                }
                serialPort1.Write(dat, 0, dat.Length);
            }
        }

        //------------------------------------------------------------------
        // MIDI ポートを見つけてアタッチする
        //------------------------------------------------------------------
        public void InitMidi()
        {
            // Runs in two phases. The first phase looks for devices by name prefix. The second
            // phase tries every input/output pair until one answers the ID request. On success,
            // both ports are left open and registered with MidiReceiver_MidiReceived.
            int idxO, idxI;
            bool midiDevExist = false;

            //--- デバイスの列挙 ---
            int midiInDevNum = MIDIIn.GetNumDevs();
            string strMidiInDev = "";
            int midiOutDevNum = MIDIOut.GetNumDevs();
            string strMidiOutDev = "";

            // VerCheck waits for this value to turn non-negative, so it must be reset to -1 before
            // any probe starts.
            KSPVer = -1;

            //=== 最初に "KSP-100" から始まるデバイスを探す ===
            for (idxI = 0; idxI < midiInDevNum; ++idxI)
            {
                strMidiInDev = MIDIIn.GetDevName(idxI);
                // The length test keeps Substring(0, 7) from throwing on names shorter than seven
                // characters.
                if (strMidiInDev.Length >= 7)
                {
                    if (strMidiInDev.Substring(0, 7) == "KSP-100")
                    {
                        for (idxO = 0; idxO < midiOutDevNum; ++idxO)
                        {
                            strMidiOutDev = MIDIOut.GetDevName(idxO);
                            if (strMidiOutDev.Length >= 7)
                            {
                                if (strMidiOutDev.Substring(0, 7) == "KSP-100")
                                {
                                    // Up to 10 tries, each waiting up to 1000 ms for the version
                                    // reply. A failed try closes both ports before the next one.
                                    for (int i = 0; i < 10; ++i)
                                    {
                                        MIDIIn.SetDeviceNo(idxI);
                                        MIDIIn.Open(MidiReceiver_MidiReceived);
                                        MIDIOut.SetDeviceNo(idxO);
                                        MIDIOut.Open();
                                        if (VerCheck(tTimeOut: 1000) == true)
                                        {
                                            midiDevExist = true;
                                            break;
                                        }
                                        else
                                        {
                                            MIDIIn.Close();
                                            MIDIOut.Close();
                                        }
                                    }
                                    // Once an input and an output both carry the prefix, the
                                    // method returns here, whether or not any of the 10 tries
                                    // succeeded. The full search below then does not run.
                                    return;
                                }
                            }
                        }
                    }
                }
            }

            //=== 次は全てのデバイスの組み合わせを順に試す ===
            for (idxI = 0; idxI < midiInDevNum; ++idxI)
            {
                // Second phase: each input is opened in turn, and every output is tried against
                // it.
                strMidiInDev = MIDIIn.GetDevName(idxI);

                //--- MIDI-IN のオープン ---
                MIDIIn.SetDeviceNo(idxI);
                MIDIIn.Open(MidiReceiver_MidiReceived);
                // A failed open of an input shows a message and ends the process.
                if (MIDIIn.IsOpen() == false)
                {   // MIDI-INが実行失敗
                    MessageBox.Show("Cannot open.");
                    this.Close();
                    System.Environment.Exit(0);
                    return;
                }

                for (idxO = 0; idxO < midiOutDevNum; ++idxO)
                {
                    strMidiOutDev = MIDIOut.GetDevName(idxO);

                    //--- MIDI-OUT のオープン ---
                    MIDIOut.SetDeviceNo(idxO);
                    // Open returns 0 on success. Any other value also shows a message and ends the
                    // process.
                    int openRes = MIDIOut.Open();
                    if (openRes != 0)
                    {   // MIDI-OUTが実行失敗
                        MessageBox.Show("Can not connect.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Close();
                        System.Environment.Exit(0);
                        return;
                    }

                    // Two probes of 100 ms each. The whole scan therefore costs about 200 ms for
                    // each pair that does not answer, plus the 200 ms pause after each input.
                    for (int i = 0; i < 2; ++i)
                    {   // 2回あたる
                        if (VerCheck(tTimeOut: 100) == true)
                        {   // 両方ともつながっていた
                            midiDevExist = true;
                            break;
                        }
                    }

                    if (midiDevExist == true)
                    {
                        // Breaks out with this output still open, so the next check can leave the
                        // input open too.
                        break;      // strMidiOutDev は捨てていない
                    }
                    MIDIOut.Close();
                }
                if (midiDevExist == true)
                {
                    break;          // strMidiInDev は捨てていない
                }
                // No output answered on this input. The input is closed, and after a 200 ms pause
                // the next one is tried.
                MIDIIn.Close();
                System.Threading.Thread.Sleep(200);
            }
        }

		/********************************************************************
         * MIDI-INの受信イベントディスパッチ
         */
		public void MidiReceiver_MidiReceived(object sender, MidiInNativeEventArgs e)
        {
            // Messages of 3 bytes or fewer are not parsed or forwarded.
            if (e.ReceiveSize > 3)
            {
                byte[] rdata = e.ReceiveData;
                PharseSysEx(rdata, e.ReceiveSize);

                if (mComTestForm != null)
                {
                    // BeginInvoke runs MIDI_Rx on the debug form's own UI thread. The debug window
                    // therefore gets the same bytes without this callback waiting on it.
                    mComTestForm.BeginInvoke(new Action<byte[], int>(mComTestForm.MIDI_Rx), rdata, e.ReceiveSize);
                }
            }
        }

        //------------------------------------------------------
        // COMポートから受け取ったデータを　SysExのと同じように
        //　解析していくことになっている。
        // 違うのは……
        // 　１度に受け取れるバイト数が、下手をするとSyaxExサイズ超え
        //　ということと
        // 　SysExを連なって受け取れてしまう
        // 　MIDIで言うとDataMessage相当式別子まではみ出してしまうと
        // 　「ステータスバイト」で受け取らないと判定できない動作になっている
        // というわけで まとめて受け取って 大まかに SyxEx単位まで切ってから
        // 解析をしていくことにする。
        // 久しぶりにステートマシンを使うことになる。
        //------------------------------------------------------
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // SerialPort raises DataReceived on a worker thread, and one event may deliver part of
            // a frame or several frames. The buffer m232cSysEx and the flag mf232cSysExRx persist
            // between events, so a frame split across events is joined back together.
            while (serialPort1.BytesToRead > 0)
            {
                byte a = (byte)serialPort1.ReadByte();

                // An F0 always starts a new frame. Any frame still open is dropped. For example,
                // F0 41 F0 41 … F7 keeps only the second frame.
                if (a == 0xf0)
                {
                    m232cSysEx.Clear();
                    m232cSysEx.Add(a);
                    mf232cSysExRx = true;
                }
                else if (a == 0xf7 && mf232cSysExRx == true)
                {
                    // F7 closes an open frame, and the whole frame from F0 to F7 is parsed. An F7
                    // with no frame open is dropped below.
                    m232cSysEx.Add(a);
                    mf232cSysExRx = false;

                    //--- SysEx でスプールされた --
                    PharseSysEx(m232cSysEx.ToArray(), m232cSysEx.Count);
                }
                else
                {
                    // Bytes that arrive while no frame is open are discarded.
                    if (mf232cSysExRx == true)
                    {
                        m232cSysEx.Add(a);
                    }
                }
            }

        }

        /*
         * ChEQで必要なのでつくっとく
         */
        public void AddMIDIRxForm(FormEfctEditBase frm)
        {
            // Uses the same lock that PharseSysEx holds while looping over the list. A form added
            // or removed from another thread therefore never changes the list during that loop.
            lock (sema)
            {
                mMIDIRxForms.Add(frm);
            }
        }

        public void RemoveMIDIRxForm(FormEfctEditBase frm)
        {
            lock (sema)
            {
                mMIDIRxForms.Remove(frm);
            }
        }

        /*
         * SysEx 受信を解析する
         */
        List<FormEfctEditBase> mMIDIRxForms = new List<FormEfctEditBase>();
        /// <summary>
        /// Lock object shared by PharseSysEx and the two methods that change mMIDIRxForms.
        /// </summary>
        private object sema = new object();

        private void PharseSysEx(byte[] dat, int size)
        {
            lock (sema)
            {
                // Copies exactly size bytes. The caller's array may be longer than the received
                // message.
                byte[] rdata = new byte[size];
                for(int i = 0;i < size;++i)
                {
                    rdata[i] = dat[i];
                }

                // This branch handles replies to the ID request. VerCheck and InitMidi wait on the
                // KSPVer value set here.
                if (rdata[1] == 126)
                {
                    if (size > 11)
                    {
                        if (rdata[3] == 6 && rdata[4] == 2)
                        {
                            // The first 10 bytes must match MsgInquily byte for byte before the
                            // version bytes are accepted.
                            bool ksp_check = true;
                            for (int i = 0; i < 10; ++i)
                            {
                                if (rdata[i] != MsgInquily[i])
                                {
                                    ksp_check = false;
                                }
                            }

                            if (ksp_check == true)
                            {   // KSP-100の確認OK
                                // Builds the version from bytes 10 and 11. For example, 0x01 and
                                // 0x23 give 0x0123 = 291. Any value of 0 or more ends the wait in
                                // VerCheck.
                                KSPVer = (rdata[10] * 0x100 + rdata[11]);       // KSPのバージョンを更新
                                // This can run on the MIDI or serial thread, so the label is
                                // updated through BeginInvoke. The same example shows "1.23",
                                // because byte 11 is printed with two hex digits.
                                BeginInvoke(new Action(() => VersionLabel.Text = "KSP-100 Version : " + rdata[10].ToString("X") + "." + rdata[11].ToString("X2")));
                            }
                        }
                    }
                }
                else if (rdata[1] == 0x41)
                {
                    // A frame must hold at least the header, the 4-byte address, a data byte, the
                    // checksum and F7, which is 12 bytes.
                    if (size < 12)
                    {
                        return;
                    }

                    // Only frames with byte 3 = 0, byte 4 = 90 and command byte 0x12 are decoded
                    // further. Others are ignored.
                    if (rdata[3] == 0 && rdata[4] == 90 && rdata[5] == 0x12)
                    {
                        //------------------------------------------------------
                        // 受信に対する状態の把握
                        //------------------------------------------------------
                        int prmAdr = (rdata[6] << 24) + (rdata[7] << 16) + (rdata[8] << 8) + rdata[9];

                        // The address is bytes 6 to 9, read big-endian. For example, 00 01 02 03
                        // gives 0x00010203. pa moves forward with each byte read, while prmAdr
                        // keeps the start address for the forms.
                        int pa = prmAdr;
                        // Values are stored only for addresses below CONTROL_BLOCK_TOP or at
                        // PRESET1_AREA and above. Writes into the block between them still reach
                        // the forms below.
                        if ((pa < MidiAdrs.CONTROL_BLOCK_TOP) || (pa >= MidiAdrs.PRESET1_AREA))
                        {
                            int idx = 10;                           // ここでXXが10

                            // The last two bytes, checksum and F7, are excluded from the data. In
                            // a 14-byte frame, idx covers 10 and 11, which is two data bytes.
                            while (idx < size - 2)
                            {     // 最後に{XX SUM F7}がある
                                if (PrmDataBass.IsDataExist(pa) == true)
                                {
                                    if (PrmDataBass.SearchPrm(pa).size == 2)
                                    {   // 2Byterのときはここで判別
                                        // Two-byte parameters combine two 7-bit bytes. For
                                        // example, 01 05 gives 1 × 128 + 5 = 133. Both idx and pa
                                        // then advance by 2.
                                        int data = rdata[idx] * 128 + rdata[idx + 1];
                                        PrmDataBass.SetCurVal(pa, data);

                                        idx += 2;
                                        pa += 2;
                                    }
                                    else
                                    {   // それ以外はここで格納
                                        int data = rdata[idx];
                                        PrmDataBass.SetCurVal(pa, data);

                                        idx += 1;
                                        pa += 1;
                                    }
                                }
                                else
                                {
                                    // A byte with no database entry at that address is skipped.
                                    // idx and pa stay in step, so the following values still land
                                    // at the right addresses.
                                    ++idx;
                                    ++pa;
                                }
                            }
                        }

                        // Every registered form receives every write frame, whatever its address.
                        // Each form checks for itself whether prmAdr concerns it.
                        foreach (FormEfctEditBase form in mMIDIRxForms)
                        {
                            form.RxSysEx(prmAdr, rdata);
                        }
                        // ノイズチェック中はメータの応答を渡す(データは10バイト目から)
                        if (FormNoiseCheck.IsChecking())
                        {
                            FormNoiseCheck.Instance.RxSysEx(prmAdr, 10, rdata);
                        }
                    }

                    return;
                }
            }
        }

        //------------------------------------------------------
        // KSPののアクティブセンシング開始にあわせて、KSPのCheckを行う
        //------------------------------------------------------
        private bool VerCheck(int tTimeOut = 100)
        {
            // Returns false at once if no output is open. No request is sent in that case.
            if (MIDIOut.IsOpen() == false)
            {   // MIDIポートが接続されていない
                return false;
            }

            // The reply arrives on the input callback. PharseSysEx then sets KSPVer, and the loop
            // below watches for that.
            MIDIOut.SendLongMsg(MsgIDReq);

            DateTime time0 = DateTime.Now;
            // Polls with DoEvents until KSPVer turns non-negative or tTimeOut milliseconds pass.
            // Only InitMidi resets KSPVer, so after a version has been received once, later calls
            // return true immediately.
            while (KSPVer < 0)
            {
                if ((DateTime.Now - time0).TotalMilliseconds > tTimeOut)
                {
                    return false;
                }
                Application.DoEvents();
            }

            return true;
        }

        //------------------------------------------------------------------
        // 非同期認定
        //------------------------------------------------------------------
        private void ReadFromKSPAll()
        {
            // Needs either the MIDI output or the serial port to be open.
            if (MIDIOut.IsOpen() == false && serialPort1.IsOpen == false)
            {
                return;
            }

            FormRQ1Dialog formRq1Dialog = new FormRQ1Dialog();
            // The modal dialog reads the data. After it closes, StopRequest is called, and
            // completion is read before Dispose.
            formRq1Dialog.ShowDialog();
            formRq1Dialog.StopRequest();
            bool done = formRq1Dialog.IsAllDone();
            formRq1Dialog.Dispose();

            // The name lists are rebuilt even after a partial read, because the slot names may
            // have changed.
            ResetSceneName();
            ResetEchoName();

            // Only after a complete read are the modified flags set, by comparing the current
            // scene and echo with their stored slots.
            if (done == true)
            {
                SceneModified(PrmDataBass.CheckSceneEchoModify(PrmDataBass.GetCurVal(MidiAdrs.SCENE_NUMBER), false));     // シーンは全面合致
                EchoModified(PrmDataBass.CheckSceneEchoModify(PrmDataBass.GetCurVal(MidiAdrs.ECHO_TYPE), true));     // エコーも...
            }

            // The active screen and the level sliders: Windows raises Activated as the dialog
            // closes, Mono without a window manager does not.
            Form1_Activated(this, EventArgs.Empty);
        }

        //------------------------------------------------------------------
        // ポートのクローズ
        //------------------------------------------------------------------
        public void CloseMidi()
        {
            // Each port is closed only if it is open. ThreadStop is called in every case.
            if (MIDIOut.IsOpen() == true)
            {
                MIDIOut.Close();
            }
            if (MIDIIn.IsOpen() == true)
            {
                MIDIIn.Close();
            }
            MIDIOut.ThreadStop();
        }

        /// <summary>
        /// MIDI OUT 内容表示
        /// </summary>
        /// <param name="dat">MIDI OUTに出力したデータ</param>
        public void PutMidiOutMsg(byte[] dat)
        {
            //--- 強制表示 ---
            String msg = "";
            // Builds a hex dump, for example { 0xF0, 0x41 } becomes "F0 41 ".
            for (int i = 0; i < dat.Length; ++i)
            {
                msg = msg + dat[i].ToString("X2") + " ";
            }
            MidiOutBox.Text = msg;

            // Messages shorter than 4 bytes are only displayed.
            if (dat.Length < 4)
            {
                return;
            }

            // The active edit window is given the sent bytes so it can redraw to match.
            FormEfctEditBase ActiveForm = (FormEfctEditBase)ActiveMdiChild;
            ActiveForm.DispReflesh(dat);

            //--- シーンまたはエフェクトの状態を反映させる ---
            if (dat[5] == 0x12)
            {
                // Same address layout as on receive: bytes 6 to 9, big-endian.
                int prmAdr = (dat[6] << 24) + (dat[7] << 16) + (dat[8] << 8) + dat[9];
                // The scene and echo ranges include both ends. The system range stops just before
                // CONTROL_BLOCK_TOP, so control-block writes set no modified flag.
                if (prmAdr >= MidiAdrs.SCENE_PARAM_TOP && prmAdr <= MidiAdrs.SCENE_PARAM_END)
                {   // SCENE
                    SceneModified(true);
                }
                else if (prmAdr >= MidiAdrs.ECHO_PARAM_TOP && prmAdr <= MidiAdrs.ECHO_PARAM_END)
                {   // ECHO
                    EchoModified(true);
                }
                else if (prmAdr >= MidiAdrs.SYSTEM_BLOCK_TOP && prmAdr < MidiAdrs.CONTROL_BLOCK_TOP)
                {   // SYSTEM
                    SystemModified(true);

                    // VolControlBox 連携
                    int valChanged = dat[10];
                    // Lowering a maximum pulls the current level down to it. For example, a master
                    // level of 100 with a new maximum of 80 becomes 80, and the slider is redrawn.
                    if (prmAdr == MidiAdrs.SYSTEM_MAX_MASTER_LVL)
                    {   // Master の最大値
                        if (PrmDataBass.GetCurVal(MidiAdrs.MASTER_LEVEL) > valChanged)
                        {   // 現在値が新しい最大値を超えていたら
                            PrmDataBass.SetCurVal(MidiAdrs.MASTER_LEVEL, valChanged);
                            MasterLevel.UpdateValue(false);
                        }
                    }
                    else if (prmAdr == MidiAdrs.SYSTEM_MAX_MUSIC_LVL)
                    {   // Music の最大値
                        if (PrmDataBass.GetCurVal(MidiAdrs.MUSIC_MASTER_LEVEL) > valChanged)
                        {   // 現在値が新しい最大値を超えていたら
                            PrmDataBass.SetCurVal(MidiAdrs.MUSIC_MASTER_LEVEL, valChanged);
                            MusicMasterLevel.UpdateValue(false);
                        }
                    }
                    else if (prmAdr == MidiAdrs.SYSTEM_MAX_MIC_LVL)
                    {   // MIC の最大値
                        if (PrmDataBass.GetCurVal(MidiAdrs.MIC_MASTER_LEVEL) > valChanged)
                        {   // 現在値が新しい最大値を超えていたら
                            PrmDataBass.SetCurVal(MidiAdrs.MIC_MASTER_LEVEL, valChanged);
                            MICMasterLevel.UpdateValue(false);
                        }
                    }
                }
            }
        }

		/********************************************************************
         * シーンメニューボタンのUI
         */
		private void ClearOtherButtonChecked(Object me)
        {
            // Exactly one menu button, the one passed in, shows the blue image. All others in
            // mMenuButtons show gray.
            foreach (Label btn in mMenuButtons)
            {
                if (btn.Equals(me))
                {
                    btn.Image = PelbeBex.Properties.Resources.menu_button_blue;
                }
                else
                {
                    btn.Image = PelbeBex.Properties.Resources.menu_button_gray;
                }
            }
        }

        private void RoutingButton_Click(object sender, EventArgs e)
        {
            ClearOtherButtonChecked(RoutingButton);
            mRoutingForm.Activate();
        }

        private void MicEfxButton_Click(object sender, EventArgs e)
        {
            // Both mic effect buttons share this handler. The sender decides which of the two
            // forms is activated.
            if (sender.Equals(Mic34EfxButton))
            {
                ClearOtherButtonChecked(Mic34EfxButton);
                mMicEfx34Form.Activate();
            }
            else
            {
                ClearOtherButtonChecked(MicEfxButton);
                mMicEfxForm.Activate();
            }

            // The WinForms default interval of 100 ms is used. DelayedRefreshTimer_Tick then
            // redraws the newly activated form once and stops the timer.
            DelayedRefreshTimer.Enabled = true;
        }

        public void MicEfxSelect(bool fMic34 = false)
        {
            // Calls the click handler with the matching button as sender, so the handler picks the
            // right form.
            if(fMic34 == false)
            {
                MicEfxButton_Click(MicEfxButton, EventArgs.Empty);
            }
            else
            {
                MicEfxButton_Click(Mic34EfxButton, EventArgs.Empty);
            }
        }

        private void MicEchoButton_Click(object sender, EventArgs e)
        {
            ClearOtherButtonChecked(MicEchoButton);
            mEchoForm.Activate();
        }

        public void MicEchoSelect()
        {
            // Passing this as sender is enough here, because the handler does not look at the
            // sender.
            MicEchoButton_Click(this, EventArgs.Empty);
        }

        private void MusicEfxButton_Click(object sender, EventArgs e)
        {
            ClearOtherButtonChecked(MusicEfxButton);
            mMusicEfxForm.Activate();

            DelayedRefreshTimer.Enabled = true;
        }

        public void MusicEfxSelect()
        {
            MusicEfxButton_Click(this, EventArgs.Empty);
        }

        private void ChEqButton_Click(object sender, EventArgs e)
        {
            ClearOtherButtonChecked(ChEqButton);
            mChEqForm.Activate();

            DelayedRefreshTimer.Enabled = true;
        }

        public void ChEqSelect(int blk)
        {
            // ModeMenuのイベント処理でアクティブになる
            ChEqButton_Click(this, EventArgs.Empty);

            // アクティブになったウインドウに対してブロック要求を行う
            FormEQEdit eqForm = (FormEQEdit)mChEqForm;
            // The cast expects mChEqForm to be a FormEQEdit. The block is changed only after the
            // click has made that form active.
            eqForm.ChangeCurBlock(blk);
        }

        private void RACButton_Click(object sender, EventArgs e)
        {
            // 集音器リファレンスレベルの設定
            PrmDataBass.SetCurVal(MidiAdrs.RAC_INPUT_SENS, 2);
            // The two reference values are stored before the dialog runs.
            PrmDataBass.SetCurVal(MidiAdrs.RAC_OSC_LEVEL, 20);

            // This 3-byte payload goes to RAC_MODE_IN. The 0 sent at the end of the method undoes
            // it.
            byte[] prmRefLevel = new byte[] { 0x01, 0x02, 20 };
            MIDIOut.SendSysEx(MidiAdrs.RAC_MODE_IN, prmRefLevel);

            // ユーザのアクションを促すダイアログを出す
            DialogResult res = MessageBox.Show(Properties.Resources.StrExchangeToMeasure + Environment.NewLine + Properties.Resources.StrIfReadyClickOK, Properties.Resources.StrCaution, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            // Cancel skips the measurement but still reaches the RAC_MODE_IN 0 below.
            if (res == System.Windows.Forms.DialogResult.OK)
            {
                FormRAC fr = new FormRAC();
                fr.ShowDialog();

                // 集音器ダイアログが閉じたらMIC MASTERを0にする
                PrmDataBass.SetCurVal(MidiAdrs.MIC_MASTER_LEVEL, 0);         // MIC Master
                MIDIOut.SendSysEx(MidiAdrs.MIC_MASTER_LEVEL, 0);

                // ユーザのアクションを促すダイアログを出す
                res = MessageBox.Show(Properties.Resources.StrExchangeToSing + Environment.NewLine + Properties.Resources.StrIfReadyClickOK, Properties.Resources.StrCaution, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The panel stays visible until MICMasterLevel_ValueUpdated sees the mic master
                // level above 0. The level was set to 0 just above.
                MICWaringPanel.Visible = true;

                // 音量バランステーブルが破壊されているので
                SystemModified(true);

                // Shows the channel EQ page after the measurement.
                ChEqButton_Click(sender, e);
            }

            // 集音器リファレンスレベルの解除
            MIDIOut.SendSysEx(MidiAdrs.RAC_MODE_IN, 0);
        }

        private void SystemButton_Click(object sender, EventArgs e)
        {
            ClearOtherButtonChecked(SystemButton);
            mSystemEditForm.Activate();
        }

        private void hANAMICHICURVEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The window is created once and reused on each later open.
            if (mHanamichiEditForm == null)
            {
                mHanamichiEditForm = new FormHanamichiEdit();
            }

            mHanamichiEditForm.Show();
            mHanamichiEditForm.Activate();
        }

        private void allParameterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (mEditAllForm == null)
            {
                mEditAllForm = new FormEffectEdit();
            }

            mEditAllForm.Show();
            mEditAllForm.Activate();
        }

        private void readFromKSPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MIDIOut.IsOpen() == false)
            {
                if (ConnectToKSP() == true)
                {
                    // Starts the output thread and active sensing only after a connection is made,
                    // then reads all data.
                    MIDIOut.ThreadStart(mWindowsVer < 6);
                    ActiveSensTimer.Enabled = true;
                    ReadFromKSPAll();
                }
                else
                {
                    MessageBox.Show(Properties.Resources.StrNotConnectKSP);
                }
            }
            else
            {
                ReadFromKSPAll();
            }
        }

        private void hANAMICHIDEMOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (mPatchChangeForm == null)
            {
                mPatchChangeForm = new FormPatchChange();
            }

            mPatchChangeForm.Show();
            mPatchChangeForm.Activate();
        }

		/********************************************************************
         * KSP-100 Active Sensingの実施
         */
		private static bool mfNowSensing = false;
        /// <summary>
        /// Runs every 500 ms. mfNowSensing is static, so a tick that starts while a send is still
        /// running returns without sending.
        /// </summary>
        private void ActiveSensTimer_Tick(object sender, EventArgs e)
        {
            if (mfNowSensing == true)
            {
                return;
            }
            mfNowSensing = true;

            if (MIDIOut.IsOpen() == true)
            {
                // Sends the value 0x5a to ACTIVE_SENS.
                MIDIOut.SendSysEx(MidiAdrs.ACTIVE_SENS, 0x5a);     // << Active Sensing送信  
            }
            else
            {
                // Once the output has closed, the timer turns itself off. Checking the menu item
                // again turns it back on.
                ActiveSensTimer.Enabled = false;
            }

            mfNowSensing = false;
        }
    }
}
