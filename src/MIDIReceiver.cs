using System.Runtime.InteropServices;
using System.Collections.Generic;
using System;

namespace PelbeBex
{
    /// <summary>
    /// MIDI受信クラスです。MIDI INデバイスをコールバック関数指定でオープンし、受信したSysExを
    /// MidiReceivedイベントで通知します。
    /// </summary>
    internal class MIDIReceiver : IDisposable
    {
        /// <summary>
        /// Called by the driver on its own thread. A window callback is never delivered under Mono,
        /// so the input is opened with CALLBACK_FUNCTION.
        /// </summary>
        delegate void MidiInProc(uint hMidiIn, uint wMsg, IntPtr dwInstance, IntPtr dwParam1, IntPtr dwParam2);

        #region [WIN32API定義]

        [DllImport("winmm.dll")]
        static extern int midiInOpen(out uint lphMidiIn, int uDeviceID, MidiInProc dwCallback, IntPtr dwInstance, int dwFlags);
        [DllImport("winmm.dll")]
        static extern int midiInStart(uint hMidiIn);
        [DllImport("winmm.dll")]
        static extern int midiInStop(uint hMidiIn);
        [DllImport("winmm.dll")]
        static extern int midiInReset(uint hMidiIn);
        [DllImport("winmm.dll")]
        static extern int midiInClose(uint hMidiIn);

        #endregion

        const uint MIM_LONGDATA = (uint)MM_DEFINES.MM_MIM_LONGDATA;

        /// <summary>
        /// 受信したSysExを1メッセージずつ通知します(受信スレッドから呼ばれます)。
        /// </summary>
        public event EventHandler<MidiInNativeEventArgs> MidiReceived;

        MidiInBuffer mBuffer = new MidiInBuffer();
        MidiInProc mProc;                       //  ドライバが保持するのでGCに回収させない
        List<byte> mSysEx = new List<byte>();   //  バッファをまたぐSysExをつなぐ
        volatile bool mfClosing = false;
        bool mfOpen = false;

        /// <summary>
        /// MIDI INデバイスをオープンし、受信バッファを登録して受信を開始します。
        /// </summary>
        public MIDIReceiver(int devNum)
        {
            uint handle;
            mProc = new MidiInProc(MidiInCallback);
            if (midiInOpen(out handle, devNum, mProc, IntPtr.Zero, (int)CALLBACK_DEFINE.CALLBACK_FUNCTION) != 0)
            {
                return;
            }
            mfOpen = true;
            mBuffer.SystemHandle = handle;
            mBuffer.ResetHeaderAll();
            midiInStart(handle);
        }

        void MidiInCallback(uint hMidiIn, uint wMsg, IntPtr dwInstance, IntPtr dwParam1, IntPtr dwParam2)
        {
            // During ClosePort the driver hands back the buffers empty; they are not queued again.
            if (wMsg != MIM_LONGDATA || mfClosing)
            {
                return;
            }

            byte[] data = mBuffer.GetData();
            if (data == null)
            {
                return;
            }
            int len = mBuffer.GetDataLength();

            // winmm splits a SysEx longer than one buffer; the parts are joined until F7.
            if (len > 0 && data[0] == 0xf0)
            {
                mSysEx.Clear();
            }
            for (int i = 0; i < len; i++)
            {
                mSysEx.Add(data[i]);
            }
            if (len > 0 && data[len - 1] == 0xf7)
            {
                byte[] msg = mSysEx.ToArray();
                mSysEx.Clear();
                MidiReceived?.Invoke(this, new MidiInNativeEventArgs(msg, msg.Length));
            }

            mBuffer.ResetHeader();
        }

        /// <summary>
        /// 受信を止め、バッファを返してもらってからデバイスをクローズします。
        /// </summary>
        public void ClosePort()
        {
            if (mfOpen == false)
            {
                return;
            }
            mfClosing = true;
            midiInStop(mBuffer.SystemHandle);
            midiInReset(mBuffer.SystemHandle);
            mBuffer.UnprepareHeaderAll();
            midiInClose(mBuffer.SystemHandle);
            mfOpen = false;
        }

        /// <summary>
        /// IDisposableの定義です。
        /// </summary>
        public void Dispose()
        {
            ClosePort();
            mBuffer.Dispose();
        }
    }
}
