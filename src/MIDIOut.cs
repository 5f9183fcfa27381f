/*
 * Sends MIDI output through winmm from static state. Short messages go straight to the device.
 * Long messages and the SysEx frames built by SendSysEx and SendRQ1 are written into a 64 KiB ring
 * buffer, which a background thread splits into chunks and hands to the send function. By default
 * that function prepares a header, sends it and polls for completion. ThreadStart must run for
 * queued bytes to leave the buffer, and Open or SetSendFuncAndOpen must set the open flag before
 * the default sender transmits. Close clears that flag, retries the device close and waits for the
 * buffer to drain.
 */
using System.Runtime.InteropServices;
using System;
using System.Threading;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PelbeBex
{
    //
    //  MIDI OUT操作クラス
    //      静的クラスとして定義しているため、起動直後にデバイスの設定を行っておき
    //      いつでもデバイス操作ができるように設計しています。
    //
    internal class MIDIOut
    {
        /// <summary>
        /// The sequential layout mirrors the winmm output capabilities record; only szPname is read
        /// here.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct MIDIOUTCAPS
        {
            public ushort wMid;
            public ushort wPid;
            public uint vDriverVersion;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szPname;
            public ushort wTechnology;
            public ushort wVoices;
            public ushort wNotes;
            public ushort wChannelMask;
            public uint dwSupport;
        } ;

        [DllImport("winmm.dll", EntryPoint = "midiOutGetNumDevs")]
        static extern short midiOutGetNumDevs();

        [DllImport("winmm.dll", EntryPoint = "midiOutGetDevCaps")]
        static extern int midiOutGetDevCaps(int uDeviceID, out MIDIOUTCAPS lpCaps, int uSize);

        [DllImport("winmm.dll", EntryPoint = "midiOutClose")]
        static extern int midiOutClose(int hMidiOut);

        [DllImport("winmm.dll", EntryPoint = "midiOutOpen")]
        static extern int midiOutOpen(ref int lphMidiOut, int uDeviceID, int dwCallback, int dwInstance, int dwFlags);

        [DllImport("winmm.dll", EntryPoint = "midiOutReset")]
        static extern int midiOutReset(int hMidiOut);

        [DllImport("winmm.dll", EntryPoint = "midiOutShortMsg")]
        static extern int midiOutShortMsg(int hMidiOut, int dwMsg);

        [DllImport("winmm.dll", EntryPoint = "midiOutLongMsg")]
        static extern int midiOutLongMsg(int hMidiOut, ref MidiHdr lpMidiOutHdr, int uSize);

        [DllImport("winmm.dll", EntryPoint = "midiOutPrepareHeader")]
        static extern int midiOutPrepareHeader(int hMidiOut, ref MidiHdr lpMidiOutHdr, int uSize);

        [DllImport("winmm.dll", EntryPoint = "midiOutUnprepareHeader")]
        static extern int midiOutUnprepareHeader(int hMidiOut, ref MidiHdr lpMidiOutHdr, int uSize);

        /// <summary>
        /// Receives one whole chunk of bytes; SetSendFuncAndOpen can put one of these in place of
        /// the default sender.
        /// </summary>
        public delegate void SendFunction(byte[] dat);

        public const int MMSYSERR_NOERROR = 0;
        /// <summary>
        /// Device ID that winmm treats as the MIDI mapper rather than a numbered port.
        /// </summary>
        public const int MIDI_MAPPER = -1;

        static Thread mSendThread = null;
        static bool mfThreadActive = true;
        /// <summary>
        /// The ring buffer's 65536 size matches the ushort range of both pointers, so incrementing
        /// a pointer past 65535 wraps it to 0 and it stays a valid index. One slot is kept free to
        /// tell full from empty, so at most 65535 bytes can wait.
        /// </summary>
        static byte[] mFIFO = new byte[65536];
        /// <summary>
        /// Written by PutFIFO callers and read by the send thread, hence volatile; equal pointers
        /// mean the buffer is empty.
        /// </summary>
        static volatile ushort mReadPtr = 0;
        static volatile ushort mWritePtr = 0;
        /// <summary>
        /// Once CloseFIFO clears this, PutFIFO drops all data; no method in this class sets it back
        /// to true.
        /// </summary>
        static bool mfFifoOpen = true;
        /// <summary>
        /// When true, the send thread pauses 1 ms after each chunk.
        /// </summary>
        static bool mfUseWait = false;
        /// <summary>
        /// Serialises writers so the bytes of two messages are not interleaved in the buffer.
        /// </summary>
        static Object semaFIFO = new Object();

        //
        // 送信スレッド開始
        //
        public static void ThreadStart(bool fWait)
        {
            mReadPtr = 0;
            mWritePtr = 0;
            // A previous thread is told to stop and is joined first, so two send threads do not
            // read the buffer at once.
            if (mSendThread != null)
            {
                mfThreadActive = false;
                mSendThread.Join();
            }

            mSendThread = new Thread(new ThreadStart(SendOutPolling));
            mSendThread.Priority = ThreadPriority.BelowNormal;

            mfThreadActive = true;
            mfUseWait = fWait;
            mSendThread.Start();
        }

        //
        // 送信スレッドのストップ
        //
        public static void ThreadStop()
        {
            // Stops the thread by flag only, without joining; mSendThread stays set, so the next
            // ThreadStart joins it. Clearing mfIsOpen also makes the default sender drop data.
            mfIsOpen = false;
            mfThreadActive = false;
            ThreadClear();
        }

        //
        // 送信スレッドのクリア
        //
        public static void ThreadClear()
        {
            mReadPtr = 0;
            mWritePtr = 0;
        }

        //
        // FIFOへの書き込み停止
        //
        public static void CloseFIFO()
        {
            mfFifoOpen = false;
        }

        //
        // FIFOにデータを設定
        //
        private static void PutFIFO(byte[] dat)
        {
            lock (semaFIFO)
            {
                if (mfFifoOpen == false) return;

                for (int i = 0; i < dat.Length; i++)
                {
                    // A full FIFO waits for the running sender, so unsent bytes are not overwritten.
                    while (mSendThread != null && mfThreadActive && (ushort)(mWritePtr + 1) == mReadPtr) Thread.Sleep(1);
                    mFIFO[mWritePtr++] = dat[i];
                }
            }
        }

        //
        // FIFOの状態取得
        //
        public static bool IsFIFOEmpty()
        {
            return (mReadPtr == mWritePtr);
        }

        //
        // 送信処理スレッド
        //
        static void SendOutPolling()
        {
            while (mfThreadActive)
            {
                // Bytes are cut into messages that end at 0xF7; if 0xF7 has not arrived yet, the
                // loop waits 1 ms at a time for the rest, and a stop ends the wait.
                if (mReadPtr != mWritePtr)
                {
                    // Start of this chunk, kept so its bytes can be read from the buffer again
                    // below.
                    ushort readBackup = mReadPtr;
                    List<byte> dat = new List<byte>();
                    while (true)
                    {
                        if (mReadPtr == mWritePtr)
                        {
                            if (mfThreadActive == false) return;
                            Thread.Sleep(1);        // 後続データ待ち 1ms
                            continue;
                        }
						dat.Add(mFIFO[mReadPtr]);
						// A chunk is cut after 301 bytes even without 0xF7: the 301st byte is
						// added, the count exceeds 300 and the pointer is moved past it. Long
						// SysEx data therefore leaves in several pieces.
						if(dat.Count > 300)
						{
							mReadPtr++;
							break;
						}
                        // 0xF7 ends a system exclusive message; it is added to the chunk before
                        // the loop stops.
                        if (mFIFO[mReadPtr++] == 0xf7)
                            break;
                    }

                    // A chunk that does not begin with the 0xF0 SysEx start is refilled from the
                    // saved start position and then sent as one long message like any other chunk.
                    if (dat[0] != 0xf0)
                    {
                        // メッセージ化できないデータは一括送信
                        for (int i = 0; i < dat.Count; i++)
                        {
                            dat[i] = mFIFO[readBackup];
                            ++readBackup;
                        }
                    }
                    // Goes through pSendFunc, so a sender set by SetSendFuncAndOpen receives every
                    // chunk.
                    SendLongMsg(dat.ToArray());
                    if (mfUseWait)
                        Thread.Sleep(1);        //  送出後の待ち(大ロングメッセージ向け)
                } else {
                    //  送信データなし
                    Thread.Sleep(5);
                }
            }
        }

        /// <summary>
        /// MIDI送信方法の設定
        /// </summary>
        /// <param name="func">SendLongMsg送信方法</param>
        public static void SetSendFuncAndOpen(SendFunction func)
        {
            // Marks output open without calling midiOutOpen; from then on, SendLongMsg passes each
            // chunk to func.
            pSendFunc = func;
            mfIsOpen = true;
        }

        //
        //	MIDI OUTデバイス数の取得
        //
        public static int GetNumDevs()
        {
            return midiOutGetNumDevs();
        }

        //
        // デバイス名の取得
        //
        public static string GetDevName(int devId)
        {
            MIDIOUTCAPS myCaps = new MIDIOUTCAPS();
            midiOutGetDevCaps(devId, out myCaps, Marshal.SizeOf(typeof(MIDIOUTCAPS)));

            return (myCaps.szPname);
        }

        //
        //	MIDI OUTデバイス名の取得
        //
        public static string GetCurDevName()
        {
            MIDIOUTCAPS myCaps = new MIDIOUTCAPS();
            midiOutGetDevCaps(mDevNum, out myCaps, Marshal.SizeOf(typeof(MIDIOUTCAPS)));

            return (myCaps.szPname);
        }

        //
        // デバイス番号の設定
        //
        public static void SetDeviceNo(int num)
        {
            mDevNum = num;
        }

        //
        // デバイスオープン
        //
        public static int Open()
        {
            // Open
            int rV = midiOutOpen(ref hMidiOut, mDevNum, 0, 0, 0);
            // On success, the handle is written into hMidiOut through the ref argument. Any other
            // MMRESULT is returned unchanged and leaves the open flag as it was.
            if (rV == MMSYSERR_NOERROR) mfIsOpen = true;
            return rV;
        }

        //
        // デバイスクローズ
        //
        public static int Close()
        {
            // Cleared first so the default sender drops new chunks at once, which also lets the
            // send thread empty the buffer during the wait below.
            mfIsOpen = false;
            int rV = 0;
            int count = 0;
            // Each failed close resets the device and retries 100 ms later. After the eleventh
            // failure (count 11 > 10), -1 is returned without waiting for the buffer.
            while (midiOutClose(hMidiOut) != 0)
            {
                // 全チャンネルオフ
                midiOutReset(hMidiOut);
                Thread.Sleep(100);
                // DoEvents keeps the caller's window messages flowing during the waits.
                Application.DoEvents();
                count++;

                if (count > 10)
                {
                    return (-1);
                }
            }

            //  Send FIFOが空になるまで待ち
            count = 0;
            while (!IsFIFOEmpty())
            {
                Thread.Sleep(1);
                Application.DoEvents();
                count++;
                // Gives up with -1 after about 1000 sleeps of 1 ms if queued bytes remain.
                if(count > 1000)
                {
                    return (-1);
                }
            }
            return (rV);
        }

        //
        // オープン状態の判定
        //  戻り値：true = オープン中
        //          false = クローズ中
        //
        public static bool IsOpen()
        {
            return mfIsOpen;
        }

        private static bool mfIsOpen = false;
        private static int mDevNum = 0;
        private static int hMidiOut = 0;
        /// <summary>
        /// Default sender; SetSendFuncAndOpen can replace it.
        /// </summary>
        private static SendFunction pSendFunc = MySendLongMsg;
        static Object semaSendMsg = new Object();

        /// <summary>
        /// ショートメッセージ送信
        /// </summary>
        public static int OutShortMsg(int msg)
        {
            // Returns -1 while closed and the winmm status otherwise. The message is sent at once,
            // not queued behind bytes still waiting in the ring buffer.
            if (mfIsOpen == false) return (-1);

            return (midiOutShortMsg(hMidiOut, msg));
        }

        //
        // 可変長メッセージ送信
        //
        public static void SendLongMsg(byte[] dat)
        {
            pSendFunc(dat);
        }

        //
        // 可変長メッセージ送信
        //
        private static void MySendLongMsg(byte[] data)
        {
            // Returns quietly while closed, so chunks that arrive after Close are dropped.
            if (mfIsOpen == false) return;

            // 65536 bytes is the largest message accepted; longer input throws before any native
            // call.
            if (65536 < data.Length) throw (new ArgumentOutOfRangeException());

            bool fOk = true;
            // The lock allows only one header to be prepared and in flight at a time, whether the
            // caller is the send thread or another thread.
            lock (semaSendMsg)
            {
                //
                //  バッファの長さを取得
                //
                int uSize = Marshal.SizeOf(typeof(MidiHdr));

                //
                //	ロングメッセージ用構造体
                //
                byte[] longMsgHeaderBuffer = new byte[8];
                MidiHdr longMsgHeader = new MidiHdr();

                //
                //	マネージメモリをアンマネージド・メモリにピン留め
                //
                GCHandle gc = GCHandle.Alloc(data, GCHandleType.Pinned);
                GCHandle gcLongMsg = GCHandle.Alloc(longMsgHeaderBuffer, GCHandleType.Pinned);

                // data is pinned so the address given to winmm stays valid until the handles are
                // freed at the end.
                longMsgHeader.lpData = gc.AddrOfPinnedObject();
                longMsgHeader.dwBufferLength = (uint)(data.Length);
                longMsgHeader.dwFlags = 0;

                //
                // 送信データ作成
                //
                midiOutPrepareHeader(hMidiOut, ref longMsgHeader, uSize);

                // 送信バッファの準備完了待ち
                DateTime backup = DateTime.Now; 
                // midiOutPrepareHeader updates dwFlags through the ref argument. If the prepared
                // flag is missing, polling gives up after 2 s and marks failure.
                if ((longMsgHeader.dwFlags & MidiHdrFlag.MHDR_PREPARED) != MidiHdrFlag.MHDR_PREPARED)
                {
                    while ((longMsgHeader.dwFlags & MidiHdrFlag.MHDR_PREPARED) != MidiHdrFlag.MHDR_PREPARED)
                    {
                        TimeSpan ts = DateTime.Now - backup;
                        if( 2.0 < ts.TotalSeconds)
                        {
                            fOk = false;   // Time out!! Critical Error
                            break;
                        }
                        Thread.Sleep(1);
                        // Not on the send thread: under Mono, DoEvents there handles the UI thread's windows.
                        if (Thread.CurrentThread != mSendThread) Application.DoEvents();
                    }
                }

                //
                // 可変長メッセージ送信
                //    
                if (fOk)
                {
                    // Skipped after a prepare timeout. The completion wait reuses the same start
                    // time, so its 4 s limit covers prepare and send together: for example, 1.5 s
                    // spent preparing leaves 2.5 s for the done flag.
                    midiOutLongMsg(hMidiOut, ref longMsgHeader, uSize);
                    // 送信完了待ち
                    if ((longMsgHeader.dwFlags & MidiHdrFlag.MHDR_DONE) != MidiHdrFlag.MHDR_DONE)
                    {
                        while ((longMsgHeader.dwFlags & MidiHdrFlag.MHDR_DONE) != MidiHdrFlag.MHDR_DONE)
                        {
                            TimeSpan ts = DateTime.Now - backup;
                            if( 4.0 < ts.TotalSeconds)
                            {
                                fOk = false;   // Time out!! Critical Error
                                break;
                            }
                            Thread.Sleep(1);
                            if (Thread.CurrentThread != mSendThread) Application.DoEvents();
                        }
                    }
                }

                //  送信バッファデアロケート
                if (fOk)
                {
                    // The header is unprepared only on success; a timeout instead shows an error
                    // box, empties the ring buffer and closes the device.
                    midiOutUnprepareHeader(hMidiOut, ref longMsgHeader, uSize);
                }
                else
                {
                    // タイムアウト！
                    // デバイスが対応していない！
                    MessageBox.Show("Can not open MIDI device.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ThreadClear();
                    // ThreadClear has just emptied the ring buffer, so Close does not wait on
                    // bytes queued behind the failed message.
                    Close();
                }

                // The pins are released on success and on timeout alike.
                gc.Free();
                gcLongMsg.Free();
                if (Thread.CurrentThread != mSendThread) Application.DoEvents();
            }
        }

        /// <summary>
        /// 可変長メッセージ送信
        /// </summary>
        /// <param name="msg"></param>
        public static void SendLongMsgWithFifo(byte[] msg)
        {
            PutFIFO(msg);
        }

        /// <summary>
        /// 可変長メッセージ送信(KSP100専用)
        /// </summary>
        /// <param name="adrs"></param>
        /// <param name="val"></param>
        public static byte[] SendSysEx(int adrs, byte val)
        {
            // Frame layout is 0xF0, five fixed bytes, four address bytes, the value, a checksum
            // slot and 0xF7, 13 bytes in all. The frame is queued rather than sent at once, and it
            // is also returned.
            byte[] sysEx = new byte[13];
            sysEx[0] = 0xf0;
            sysEx[1] = 0x41;
            sysEx[2] = 0x10;
            sysEx[3] = 0x00;
            sysEx[4] = 0x5a;
            sysEx[5] = 0x12;
            // Each address byte keeps only its low 7 bits so every data byte stays below 0x80; an
            // octet holding 0x80 becomes 0x00.
            sysEx[6] = (byte)((adrs >> 24) & 0x7f);
            sysEx[7] = (byte)((adrs >> 16) & 0x7f);
            sysEx[8] = (byte)((adrs >> 8) & 0x7f);
            sysEx[9] = (byte)((adrs >> 0) & 0x7f);
            sysEx[10] = val;
            sysEx[11] = 0x00;
            sysEx[12] = 0xf7;

            byte CheckSum = 0x00;
            // Sums bytes 6 through the checksum slot, which is still 0x00. For address 0x00010000
            // and value 0x05, the sum is 0x06 and 0x80 - 0x06 = 0x7A, so address, value and
            // checksum add to a multiple of 128. A sum of 0 gives 0x80, which the mask turns into
            // 0x00.
            for (int i = 6; i < sysEx.Length - 1; i++) CheckSum += sysEx[i];	// Checksum
            CheckSum &= 0x7f;
            CheckSum = (byte)(0x80 - CheckSum);
            CheckSum &= 0x7f;
            sysEx[sysEx.Length - 2] = CheckSum;

            PutFIFO(sysEx);

            return (sysEx);
        }

        /// <summary>
        /// 可変長メッセージ送信(KSP100専用)
        /// </summary>
        /// <param name="adrs"></param>
        /// <param name="val1"></param>
        /// <param name="val2"></param>
        public static byte[] SendSysEx(int adrs, byte val1, byte val2)
        {
            // Same frame with two value bytes, 14 bytes long.
            byte[] sysEx = new byte[14];
            sysEx[0] = 0xf0;
            sysEx[1] = 0x41;
            sysEx[2] = 0x10;
            sysEx[3] = 0x00;
            sysEx[4] = 0x5a;
            sysEx[5] = 0x12;
            sysEx[6] = (byte)((adrs >> 24) & 0x7f);
            sysEx[7] = (byte)((adrs >> 16) & 0x7f);
            sysEx[8] = (byte)((adrs >> 8) & 0x7f);
            sysEx[9] = (byte)((adrs >> 0) & 0x7f);
            sysEx[10] = val1;
            sysEx[11] = val2;
            sysEx[12] = 0x00;
            sysEx[13] = 0xf7;

            byte CheckSum = 0x00;
            for (int i = 6; i < sysEx.Length - 1; i++) CheckSum += sysEx[i];	// Checksum
            CheckSum &= 0x7f;
            CheckSum = (byte)(0x80 - CheckSum);
            CheckSum &= 0x7f;
            sysEx[sysEx.Length - 2] = CheckSum;

            PutFIFO(sysEx);

            return (sysEx);
        }

        /// <summary>
        /// 可変長メッセージ送信(KSP100専用)
        /// </summary>
        /// <param name="adrs"></param>
        /// <param name="val"></param>
        public static byte[] SendSysEx(int adrs, byte[] val)
        {
            // Frame length is 12 plus the value count; an empty array gives 12 bytes whose
            // checksum covers only the address.
            byte[] sysEx = new byte[12 + val.Length];
            sysEx[0] = 0xf0;
            sysEx[1] = 0x41;
            sysEx[2] = 0x10;
            sysEx[3] = 0x00;
            sysEx[4] = 0x5a;
            sysEx[5] = 0x12;
            sysEx[6] = (byte)((adrs >> 24) & 0x7f);
            sysEx[7] = (byte)((adrs >> 16) & 0x7f);
            sysEx[8] = (byte)((adrs >> 8) & 0x7f);
            sysEx[9] = (byte)((adrs >> 0) & 0x7f);
            int i;
            for (i = 0; i < val.Length; i++)
            {
                sysEx[10 + i] = val[i];
            }
            sysEx[10 + val.Length] = 0x00;
            sysEx[11 + val.Length] = 0xf7;

            byte CheckSum = 0x00;
            for (i = 6; i < sysEx.Length - 1; i++) CheckSum += sysEx[i];	// Checksum
            CheckSum &= 0x7f;
            CheckSum = (byte)(0x80 - CheckSum);
            CheckSum &= 0x7f;
            sysEx[sysEx.Length - 2] = CheckSum;

            PutFIFO(sysEx);

            return (sysEx);
        }

        static Object semaRQ1 = new Object();

        /// <summary>
        /// RQ1送信(KSP100専用)
        /// </summary>
        /// <param name="adrs"></param>
        /// <param name="size"></param>
        public static bool SendRQ1(int adrs, int size)
        {
            // The lock stops two RQ1 frames from being built and queued at the same time; the
            // result is true in every case.
            lock (semaRQ1)
            {
                byte[] sysEx = new byte[16];
                sysEx[0] = 0xf0;
                sysEx[1] = 0x41;
                sysEx[2] = 0x10;
                sysEx[3] = 0x00;
                sysEx[4] = 0x5a;
                sysEx[5] = 0x11; // RQ1
                sysEx[6] = (byte)((adrs >> 24) & 0x7f);
                sysEx[7] = (byte)((adrs >> 16) & 0x7f);
                sysEx[8] = (byte)((adrs >> 8) & 0x7f);
                sysEx[9] = (byte)((adrs >> 0) & 0x7f);
                // The requested size is split into four 7-bit bytes, the same way as the address.
                sysEx[10] = (byte)((size >> 24) & 0x7f);
                sysEx[11] = (byte)((size >> 16) & 0x7f);
                sysEx[12] = (byte)((size >> 8) & 0x7f);
                sysEx[13] = (byte)((size >> 0) & 0x7f);
                sysEx[14] = 0x00;
                sysEx[15] = 0xf7;

                byte CheckSum = 0x00;
                for (int i = 6; i < sysEx.Length - 1; i++) CheckSum += sysEx[i];	// Checksum
                CheckSum &= 0x7f;
                CheckSum = (byte)(0x80 - CheckSum);
                CheckSum &= 0x7f;
                sysEx[sysEx.Length - 2] = CheckSum;

                PutFIFO(sysEx);
                return (true);
            }
        }
    }
}
