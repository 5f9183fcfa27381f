/*
 * Base class for noise-check steps, plus one concrete step. Subclasses override Start, Finish, Set
 * and Clear to change device parameters through PutMIDI. Every message sent through PutMIDI is
 * recorded in a 256-byte log shared by all instances, which GetMIDILog formats as hexadecimal
 * text.
 */
namespace PelbeBex
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// ノイズチェック開始系
    /// </summary>
    class NoiseCheck
    {
        private static byte[] gMIDILog = new byte[256];
        /// <summary>
        /// Being a byte, the pointer wraps from 255 to 0. That makes gMIDILog a ring buffer that
        /// keeps the last 256 bytes sent.
        /// </summary>
        private static byte gWrPtr = 0;

        protected int mTopAdrs;
        protected string mTitle;
        protected List<PrmDataBass.PARAMETER> mCheckPrms = new List<PrmDataBass.PARAMETER>();
        protected int mInLevAdrs = -1;
        protected int mOutLevAdrs = -1;

        public NoiseCheck()
        {
            this.mTitle = "";
        }
        public virtual string GetTitle()
        {
            return this.mTitle;
        }
        /// <summary>チェック開始時下準備メソッド</summary>
        public virtual void Start()
        {
            this.mCheckPrms.Clear();
        }
        /// <summary>チェック終了時後処理メソッド</summary>
        public virtual void Finish()
        {
            this.Clear();
        }
        /// <summary>パラメータ変更のメインルーチン</summary>
        public virtual double Set(Random rnd)
        {
            return 0.0;
        }
        public virtual double SetSub(Random rnd)
        {
            return 0.0;
        }
        /// <summary>チェック終了時クリアメソッド</summary>
        public virtual void Clear()
        {
        }
        public virtual int GetCheckPeriod()
        {
            // Default check period. Subclasses may override it.
            return 5;
        }
        private void LogOut(byte[] msg)
        {
            for (int i = 0; i < msg.Length; i++)
            {
                gMIDILog[gWrPtr] = msg[i];
                gWrPtr++;
            }
        }
        protected void PutMIDI(int adrs, byte val)
        {
            LogOut(MIDIOut.SendSysEx(adrs, val));
        }
        protected void PutMIDI(int adrs, byte val1, byte val2)
        {
            LogOut(MIDIOut.SendSysEx(adrs, val1, val2));
        }
        protected void PutMIDI(int adrs, byte[] dat)
        {
            LogOut(MIDIOut.SendSysEx(adrs, dat));
        }
        public string GetMIDILog()
        {
            string str = "";
            bool valid = false;
            // Reading starts at the write pointer, which is the oldest byte, and goes once around
            // the ring. Bytes before the first 0xF0 are dropped, so a message cut off at the
            // oldest end is not shown. Each 0xF7 ends a line.
            byte i = gWrPtr;

            do
            {
                if (gMIDILog[i] == 0xF0)
                    valid = true;
                if (valid)
                {
                    str += gMIDILog[i].ToString("X2") + " ";
                    if (gMIDILog[i] == 0xF7)
                        str += System.Environment.NewLine;
                }

                i++;
            } while (i != gWrPtr);

            return str;
        }
        public int GetInLevAdrs()
        {
            return this.mInLevAdrs;
        }
        public int GetOutLevAdrs()
        {
            return this.mOutLevAdrs;
        }
    }

    class NoiseCheck_MIC : NoiseCheck
    {
        public NoiseCheck_MIC()
        {
        }

        public override void Start()
        {
        }
    }

    class NoiseCheck_AF_Dyna : NoiseCheck
    {
        public NoiseCheck_AF_Dyna()
        {
            this.mTopAdrs = MidiAdrs.DYNAMIC_AF_FITER_SW;
            this.mTitle = "AF Dynamic filters";
        }
        public override void Start()
        {
            // The switch is turned on and the echo level set to 0 before base.Start clears the
            // check list. Finish turns the switch off again.
            PutMIDI(this.mTopAdrs, 1);
            PutMIDI(MidiAdrs.ECHO_LEVEL, 0);
            base.Start();
        }
        public override void Finish()
        {
            PutMIDI(this.mTopAdrs, 0);
            base.Finish();
        }
    }
}
