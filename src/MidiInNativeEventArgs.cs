/*
 * Carries a received byte array and its valid length to MIDI input event handlers.
 */
using System;

namespace PelbeBex
{
    /// <summary>
    /// MIDI受信時に発生するイベントから渡されるデータです。
    /// </summary>
    public class MidiInNativeEventArgs : EventArgs
    {
        private byte[] data;
        private int size;

        /// <summary>
        /// MidiInNativeEventArgsのデフォルトコンストラクタ。受け取ったデータを設定。
        /// </summary>
        /// <param name="data">受け取ったデータバイト配列</param>
        /// <param name="size">受け取ったデータバイト配列の有効長さ</param>
        public MidiInNativeEventArgs(byte[] data, int size)
        {
            // The array is stored by reference, not copied, so later changes to it are visible
            // through ReceiveData and only the first size bytes are meaningful.
            this.data = data;
            this.size = size;
        }

        /// <summary>
        /// 受信したデータを取得します。
        /// </summary>
        public byte[] ReceiveData
        {
            get { return this.data; }
        }

        /// <summary>
        /// 受信したデータの有効長さを取得します。
        /// </summary>
        public int ReceiveSize
        {
            get { return this.size; }
        }
    }
}
