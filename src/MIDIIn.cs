/*
 * Wraps winmm MIDI input in static state: device counts and names come from midiInGetNumDevs and
 * midiInGetDevCaps, and SetDeviceNo stores the chosen device. Open builds one MIDIReceiver for
 * that device and forwards its MidiReceived event to the caller's handler. The device number must
 * be set before Open, because the constructor reads it. Close tears down the receiver and clears
 * the singleton, so a later Open can run again.
 */
using System.Runtime.InteropServices;
using System;

namespace PelbeBex
{
    public class MidiInCallBackFlag
    {
        /// <summary>
        /// ウィンドウコールバック指定
        /// </summary>
        public const int callBack_Window = 0x00010000;
    }

    //
    //  MIDI IN操作クラス
    //      静的クラスとして定義しているため、起動直後にデバイスの設定を行っておき
    //      いつでもデバイス操作ができるように設計しています。
    //  
    internal class MIDIIn
    {
        /// <summary>
        /// MIDI IN操作に関わるWIN32API群で使用される構造体です。
        /// 基本的には構造体を使用者が意識して使うところはないので、公開は行いません。
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct MIDIINCAPS
        {
            public ushort wMid;
            public ushort wPid;
            public uint vDriverVersion;
            /// <summary>
            /// ByValTStr with SizeConst 32 marshals the native record's fixed 32-character name
            /// buffer into a string.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szPname;
        };

        [DllImport("winmm.dll", EntryPoint = "midiInGetNumDevs")]
        static extern short midiInGetNumDevs();

        [DllImport("winmm.dll", EntryPoint = "midiInGetDevCaps")]
        static extern int midiInGetDevCaps(int uDeviceID, ref MIDIINCAPS lpCaps, int uSize);
 
        /// <summary>
        /// MIDI IN 入力デバイス番号
        /// </summary>
        public static int mDevNum;
        /// <summary>
        /// MIDI IN 入力デバイスハンドル
        /// </summary>
        public static int hMidiIn;

        //
        //	MIDI INデバイス数の取得
        //
        public static int GetNumDevs()
        {
            return (int)(midiInGetNumDevs());
        }

        //
        // MIDI-IN デバイス名を取得
        //
        public static string GetDevName(int devId)
        {
            MIDIINCAPS myCaps = new MIDIINCAPS();
            midiInGetDevCaps(devId, ref myCaps, Marshal.SizeOf(typeof(MIDIINCAPS)));

            return (myCaps.szPname);
        }

        //
        //	MIDI-IN カレントデバイス名の取得
        //
        public static string GetCurDevName()
        {
            MIDIINCAPS myCaps = new MIDIINCAPS();
            midiInGetDevCaps(mDevNum, ref myCaps, Marshal.SizeOf(typeof(MIDIINCAPS)));

            return (myCaps.szPname);
        }

        //
        // デバイス番号の設定
        //
        public static void SetDeviceNo(int num)
        {
            mDevNum = num;
        }

        static MIDIReceiver mReceiver;

        /// <summary>
        /// MIDI INデバイスを選択してオープンする
        /// </summary>
        /// <param name="evHandle"></param>
        public static void Open(EventHandler<MidiInNativeEventArgs> evHandle)
        {
            // While gcObj is set, a second Open does nothing, so a new handler is not attached
            // until Close has run.
            if (gcObj == null)
            {
                gcObj = new MIDIIn(evHandle);
            }
        }

        /// <summary>
        /// 開いているかどうかを判定する
        /// </summary>
        public static bool IsOpen()
        {
            // Counts as open only when both the singleton and its receiver exist.
            if (gcObj == null) return (false);

            if (mReceiver == null)
            {
                return (false);
            }

            return (true);
        }

        static MIDIIn gcObj;
		/// <summary>
		/// MIDI IN操作クラスのデフォルトコンストラクタです。
		/// </summary>
        public MIDIIn()
        {
        }

		/// <summary>
		/// MIDI IN操作クラスのコンストラクタです。
		/// </summary>
        public MIDIIn(EventHandler<MidiInNativeEventArgs> evHandle)
        {
            // If the current device name is empty, no receiver is made but gcObj is still set, so
            // IsOpen stays false and later Open calls are ignored until Close.
            if (GetCurDevName() != "")
            {
                mReceiver = new MIDIReceiver(mDevNum);
                // The caller's handler is wrapped in a new delegate, so the receiver holds a
                // reference to it for as long as mReceiver lives.
                mReceiver.MidiReceived += new EventHandler<MidiInNativeEventArgs>(evHandle.Invoke);
            }
        }

		/// <summary>
		/// インスタンスの破棄処理です。
		/// </summary>
		public void Dispose()
        {
        }

        /// <summary>
        /// 本コンストラクタで生成したストリームのリソースを解放します。
        /// </summary>
        public static void Close()
        {
            // The port is closed before the receiver is disposed, and the field is cleared so
            // IsOpen reports false afterwards.
            if (mReceiver != null)
            {
                mReceiver.ClosePort();
                mReceiver.Dispose();
                mReceiver = null;
            }
            if (gcObj != null)
            {
                gcObj.Dispose();
            }
            // Cleared in every case so the next Open can create a fresh instance.
            gcObj = null;
        }
    }
}
