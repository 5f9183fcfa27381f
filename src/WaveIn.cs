/*
 * Wraps the winmm wave-in API to record in Format into eight unmanaged buffers that the driver
 * fills in turn. The order of calls is: construct with a device number and a window handle, then
 * PrepareRecording to allocate and queue the buffers, then StartRecording. After that, for each
 * MM_WIM_DATA message, the window passes its lParam to ChangeBuf, which returns the filled data
 * and queues the header again. StopRecording halts the device and hands back every queued buffer,
 * and Close frees all memory and the device. mHeader and mfRecording are the state these calls
 * share.
 */
using System.Runtime.InteropServices;
using System;

namespace PelbeBex
{
    //
    //  WAVE IN操作クラス
    //      録音済みバッファはオープン時に指定したウィンドウへ MM_WIM_DATA で通知されるので、
    //      受け取ったウィンドウが ChangeBuf を呼んでデータを取り出します。
    //
    internal class WaveIn
    {
        /// <summary>
        /// Sequential layout matches the native struct, so Marshal.SizeOf gives the uSize the call
        /// expects.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct WAVEINCAPS
        {
            public ushort wMid;
            public ushort wPid;
            public uint vDriverVersion;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szPname;
            public uint dwFormats;
            public ushort wChannels;
            public ushort wReserved1;
        };

        [DllImport("winmm.dll", EntryPoint = "waveInGetNumDevs")]
        static extern int waveInGetNumDevs();

        [DllImport("winmm.dll", EntryPoint = "waveInGetDevCaps")]
        static extern int waveInGetDevCaps(int uDeviceID, ref WAVEINCAPS lpCaps, int uSize);

        [DllImport("winmm.dll", EntryPoint = "waveInOpen")]
        static extern int waveInOpen(out IntPtr phwi, int uDeviceID, ref WAVEFORMATEX pwfx, IntPtr dwCallback, IntPtr dwInstance, int fdwOpen);

        [DllImport("winmm.dll", EntryPoint = "waveInPrepareHeader")]
        static extern int waveInPrepareHeader(IntPtr hwi, IntPtr pwh, int cbwh);

        [DllImport("winmm.dll", EntryPoint = "waveInUnprepareHeader")]
        static extern int waveInUnprepareHeader(IntPtr hwi, IntPtr pwh, int cbwh);

        [DllImport("winmm.dll", EntryPoint = "waveInAddBuffer")]
        static extern int waveInAddBuffer(IntPtr hwi, IntPtr pwh, int cbwh);

        [DllImport("winmm.dll", EntryPoint = "waveInStart")]
        static extern int waveInStart(IntPtr hwi);

        [DllImport("winmm.dll", EntryPoint = "waveInStop")]
        static extern int waveInStop(IntPtr hwi);

        [DllImport("winmm.dll", EntryPoint = "waveInReset")]
        static extern int waveInReset(IntPtr hwi);

        [DllImport("winmm.dll", EntryPoint = "waveInClose")]
        static extern int waveInClose(IntPtr hwi);

        /// <summary>
        /// Each 4096-byte buffer holds 1024 frames of 4 bytes, about 23 ms at 44100 Hz, so the
        /// eight together queue roughly 186 ms of audio.
        /// </summary>
        public const int NUMOF_BUFFER = 8;
        /// <summary>
        /// FormNoiseCheck copies 4096 bytes from each filled buffer.
        /// </summary>
        public const int SIZEOF_BUFFER = 4096;

        /// <summary>
        /// 録音フォーマット 44.1kHz 16bit ステレオ(WAVFileも同じ形式で書き出す)
        /// </summary>
        public static readonly WAVEFORMATEX Format = new WAVEFORMATEX
        {
            wFormatTag = 1, nChannels = 2, nSamplesPerSec = 44100, nAvgBytesPerSec = 44100 * 4,
            nBlockAlign = 4, wBitsPerSample = 16, cbSize = 0
        };

        IntPtr hWaveIn;
        /// <summary>
        /// Headers and their data live in unmanaged memory, because the driver keeps their addresses.
        /// </summary>
        IntPtr[] mHeader = new IntPtr[NUMOF_BUFFER];
        bool mfRecording = false;

        //
        //	WAVE INデバイス数の取得
        //
        public static int GetNumDevs()
        {
            return waveInGetNumDevs();
        }

        //
        // WAVE IN デバイス名を取得
        //
        public static string GetDevName(int devId)
        {
            WAVEINCAPS myCaps = new WAVEINCAPS();
            // The name is read from the fixed 32-character szPname field. The call's return value
            // is not checked.
            waveInGetDevCaps(devId, ref myCaps, Marshal.SizeOf(typeof(WAVEINCAPS)));

            return (myCaps.szPname);
        }

        /// <summary>
        /// デバイスをオープンします。バッファの通知先は hwnd のウィンドウです。
        /// </summary>
        public WaveIn(int dev, IntPtr hwnd)
        {
            // Copied to a local because a static readonly field cannot be passed by ref outside
            // the static constructor.
            WAVEFORMATEX fmt = Format;
            // With CALLBACK_WINDOW the driver posts its notifications to hwnd, so filled buffers
            // are only handled while that window's message loop runs.
            waveInOpen(out hWaveIn, dev, ref fmt, hwnd, IntPtr.Zero, (int)CALLBACK_DEFINE.CALLBACK_WINDOW);
        }

        //
        // 録音バッファを確保してデバイスに渡す
        //
        public void PrepareRecording()
        {
            int size = Marshal.SizeOf(typeof(WAVEHDR));
            for (int i = 0; i < NUMOF_BUFFER; i++)
            {
                WAVEHDR hdr = new WAVEHDR();
                hdr.lpData = Marshal.AllocHGlobal(SIZEOF_BUFFER);
                hdr.dwBufferLength = SIZEOF_BUFFER;
                // The header block is separate from its data block. StructureToPtr with false
                // writes into fresh memory without freeing an old structure there.
                mHeader[i] = Marshal.AllocHGlobal(size);
                Marshal.StructureToPtr(hdr, mHeader[i], false);
                // A header must be prepared before waveInAddBuffer queues it. All eight are queued
                // before StartRecording, so the driver has room from the start.
                waveInPrepareHeader(hWaveIn, mHeader[i], size);
                waveInAddBuffer(hWaveIn, mHeader[i], size);
            }
        }

        public void StartRecording()
        {
            waveInStart(hWaveIn);
            mfRecording = true;
        }

        public bool IsRecording()
        {
            return mfRecording;
        }

        public void StopRecording()
        {
            // Cleared before the reset because waveInReset hands back every queued buffer, and
            // ChangeBuf must not queue those again.
            mfRecording = false;
            waveInStop(hWaveIn);
            waveInReset(hWaveIn);
        }

        /// <summary>
        /// MM_WIM_DATA の lParam(録音済みヘッダ)のデータを返し、録音中ならバッファを再登録します。
        /// 返したデータは他のバッファが埋まるまで上書きされません。
        /// </summary>
        public IntPtr ChangeBuf(IntPtr lParam)
        {
            // A message may still arrive for a header already freed by Close.
            if (lParam == IntPtr.Zero || Array.IndexOf(mHeader, lParam) < 0)
            {
                return IntPtr.Zero;
            }
            // Read before the header is queued again, so dwBytesRecorded and lpData describe the
            // finished recording and not a header the driver may already be refilling.
            WAVEHDR hdr = (WAVEHDR)Marshal.PtrToStructure(lParam, typeof(WAVEHDR));
            if (mfRecording)
            {
                waveInAddBuffer(hWaveIn, lParam, Marshal.SizeOf(typeof(WAVEHDR)));
            }
            // An empty buffer, such as one handed back by a reset, gives IntPtr.Zero.
            return (hdr.dwBytesRecorded > 0) ? hdr.lpData : IntPtr.Zero;
        }

        //
        // デバイスをクローズしてバッファを解放する
        //
        public void Close()
        {
            mfRecording = false;
            // Reset first so the driver returns all buffers before they are unprepared and freed.
            waveInReset(hWaveIn);
            for (int i = 0; i < NUMOF_BUFFER; i++)
            {
                // An entry is zero if PrepareRecording never filled it, or if an earlier Close
                // already freed it.
                if (mHeader[i] == IntPtr.Zero)
                {
                    continue;
                }
                waveInUnprepareHeader(hWaveIn, mHeader[i], Marshal.SizeOf(typeof(WAVEHDR)));
                // The data pointer is read back from the unmanaged header, because only that copy
                // of it is kept.
                Marshal.FreeHGlobal(((WAVEHDR)Marshal.PtrToStructure(mHeader[i], typeof(WAVEHDR))).lpData);
                Marshal.FreeHGlobal(mHeader[i]);
                // Zeroing the entry is what makes ChangeBuf's lookup reject late messages for this
                // header.
                mHeader[i] = IntPtr.Zero;
            }
            waveInClose(hWaveIn);
        }
    }
}
