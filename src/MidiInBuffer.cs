/*
 * Keeps sixteen pinned 256-byte receive buffers and their headers for a winmm input handle and
 * cycles through them as a ring. After SystemHandle is set, ResetHeaderAll prepares and queues all
 * buffers. GetData and GetDataLength then read the buffer at mBufIdx, and ResetHeader requeues
 * that buffer and advances the index, so a buffer must be read before ResetHeader is called for
 * it. The unprepare methods release prepared headers, and Clear frees the pins.
 */
using System.Runtime.InteropServices;
using System;

namespace PelbeBex
{
    /// <summary>
    /// MIDI受信バッファ クラスです。WinMM申請用の構造体と事前確保したバッファを提供します。
    /// </summary>
    internal class MidiInBuffer : IDisposable
    {
        /// <summary>
        /// Ring index of the buffer to read next; ResetHeader's mask keeps it between 0 and 15.
        /// </summary>
        public int mBufIdx;                               //  割り込みと別スレッドでアクセスするのでpublicでいい

        public const int NUMOF_BUFFER = 16;
        public const int SIZEOF_BUFFER = 256;
        private uint systemHandle;                      //  midiInOpen()が返すシステムハンドル

        MidiHdr[] dataHeader = new MidiHdr[NUMOF_BUFFER];
        GCHandle[] dataHandle = new GCHandle[NUMOF_BUFFER];
        GCHandle headerHandle;                          //  ドライバがヘッダのアドレスを保持するので配列ごとピン留め

        private object lockTarget = new object();

        /// <summary>
        /// プリミティブクラス MidiInBuffer のデフォルトコンストラクタです。
        /// </summary>
        internal MidiInBuffer()
        {
            headerHandle = GCHandle.Alloc(dataHeader, GCHandleType.Pinned);
            for (int i = 0; i < NUMOF_BUFFER; i++)
            {
                // Each data buffer is pinned separately, and its fixed address goes into the
                // header with the same index.
                dataHandle[i] = GCHandle.Alloc(new byte[SIZEOF_BUFFER], GCHandleType.Pinned);

                {
                    dataHeader[i].lpData = dataHandle[i].AddrOfPinnedObject();
                    dataHeader[i].dwBufferLength = SIZEOF_BUFFER;
                }
            }
        }

        #region [WIN32API定義]

        // 【 WIN32API 】準備・割り当て解除の扱い
        [DllImport("winmm.dll")]
        static extern int midiInPrepareHeader(uint hMidiIn, ref MidiHdr lpMidiInHdr, int uSize);
        [DllImport("winmm.dll")]
        static extern int midiInUnprepareHeader(uint hMidiIn, ref MidiHdr lpMidiInHdr, int uSize);

        //
        // MIDI-InバッファをMIDI-INデバイスに転送
        //
        [DllImport("winmm.dll")]
        static extern int midiInAddBuffer(uint hMidiIn, ref MidiHdr lpMidiInHdr, int uSize);

        #endregion
        /// <summary>
        /// ピン留めしたメモリを解放し、MidiInBufferクラスを破棄します。
        /// </summary>
        internal void Clear()
        {
            lock (lockTarget)
            {
                for (int i = 0; i < NUMOF_BUFFER; i++)
                {
                    // Free marks each array element unallocated in place, so GetData returns null
                    // afterwards.
                    dataHandle[i].Free();
                }
                headerHandle.Free();
            }
        }

        /// <summary>
        /// IDisposableの定義です。
        /// </summary>
        public void Dispose()
        {
            this.Clear();
        }

        internal void ResetHeaderAll()
        {
            mBufIdx = 0;            //  ポインタを進めながら使っているので元に戻しておかぬとNG

            for (int i = 0; i < NUMOF_BUFFER; i++ )
            {
                byte[] retBuffer = (byte[])dataHandle[i].Target;
                // Index 255 is the last byte only while SIZEOF_BUFFER is 256.
                retBuffer[255] = 0x00;

                midiInPrepareHeader(systemHandle, ref dataHeader[i], Marshal.SizeOf(typeof(MidiHdr)));
                midiInAddBuffer(systemHandle, ref dataHeader[i], Marshal.SizeOf(typeof(MidiHdr)));
            }
        }

        internal int ResetHeader()
        {
            // Returns the index being requeued, taken before the increment.
            int currIdx = mBufIdx;                  //  戻り値は現インデックスで

            //  割り込みでハンドルを参照しない様にあれこれグチャグチャ。
            lock (lockTarget)
            {
                midiInPrepareHeader(systemHandle, ref dataHeader[mBufIdx], Marshal.SizeOf(typeof(MidiHdr)));
                midiInAddBuffer(systemHandle, ref dataHeader[mBufIdx], Marshal.SizeOf(typeof(MidiHdr)));

                mBufIdx++;
                // Index 15 becomes 16 & 15 = 0; any other NUMOF_BUFFER value that is not a power
                // of two would need a different wrap.
                mBufIdx &= (NUMOF_BUFFER-1);    //16BUF固定ならこれでOK
            }
            return currIdx;
        }

        internal void UnprepareHeaderAll()
        {
            lock (lockTarget)
            {
                for (int i = 0; i < NUMOF_BUFFER; i++ )
                {
                    // Only headers still marked prepared are unprepared, so a second call skips
                    // them.
                    if ((dataHeader[i].dwFlags & MidiHdrFlag.MHDR_PREPARED) == MidiHdrFlag.MHDR_PREPARED)
                    {
                        midiInUnprepareHeader(systemHandle, ref dataHeader[i], Marshal.SizeOf(typeof(MidiHdr)));
                    }
                }
            }
        }

        // 開放
        internal void UnprepareHeader(int bufId)
        {
            lock (lockTarget)
            {
                if ((dataHeader[bufId].dwFlags & MidiHdrFlag.MHDR_PREPARED) == MidiHdrFlag.MHDR_PREPARED)
                {
                    midiInUnprepareHeader(systemHandle, ref dataHeader[bufId], Marshal.SizeOf(typeof(MidiHdr)));
                }
            }
        }

        /// <summary>
        /// MidiInBufで保持しているデータがバッファ長さの異常なため、PtrToStringAnsiで異常終了しないように対応
		/// </summary>
		internal byte[] GetData()
		{
			byte[] retBuffer;
            lock (lockTarget)
            {
                if (dataHandle[mBufIdx].IsAllocated == false)
                {
                    return null;
                }

                // A recorded count larger than the buffer length means the header is inconsistent,
                // so the method throws instead of returning the data.
                if (dataHeader[mBufIdx].dwBufferLength < dataHeader[mBufIdx].dwBytesRecorded)
                {
                    throw new InvalidOperationException();
                }
                // The whole 256-byte array is returned, not a copy; GetDataLength tells how many
                // of its bytes are valid.
                retBuffer = (byte[])dataHandle[mBufIdx].Target;
            }

			return (retBuffer);
		}

        internal int GetDataLength()
        {
            return ((int)dataHeader[mBufIdx].dwBytesRecorded);
        }

        /// <summary>
        /// MIDI入力デバイスハンドルを取得・設定します。
        /// </summary>
        internal uint SystemHandle
        {
            get
            {
                return this.systemHandle;
            }
            set
            {
                lock (lockTarget)
                {
                    this.systemHandle = value;
                }
            }
        }

        public uint GetDwFlags()
        {
            return dataHeader[mBufIdx].dwFlags;
        }
    }
}
