using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PelbeBex
{
    /// <summary>
    /// ユニットからパラメータを RQ1 で読み込む進捗ダイアログ
    /// Requests go out one at a time; a request counts as answered when a DT1 arrives at its
    /// start address (Form1 has already stored the data). The dialog closes when every request
    /// is answered or has timed out.
    /// </summary>
    public partial class FormRQ1Dialog : FormEfctEditBase
    {
        // 1回の応答待ち時間 (FormLoadAll の1ステップと同じ)
        private const int TIME_OUT = 300;
        // 1つの要求を送る最大回数。これで応答がなければ読めなかったことにする
        private const int MAX_TRY = 3;

        /// <summary>
        /// Pairs of start address and size in bytes, in the order they are sent.
        /// </summary>
        private List<int> mRequest = new List<int>();
        private int mReqIdx = 0;
        private int mTryCount = 0;
        private int mAnswerCount = 0;
        private DateTime mSentTime = DateTime.MinValue;

        /// <summary>
        /// RxSysEx runs on the receiving thread: it only compares the address with mReqAdrs and
        /// sets mfAnswered, which timer1 picks up.
        /// </summary>
        private volatile int mReqAdrs = -1;
        private volatile bool mfAnswered = false;

        /// <summary>
        /// 全パラメータの読み込み: CONTROL 以外の全ブロックと、18 スロットのシーン・エコー
        /// </summary>
        public FormRQ1Dialog()
        {
            InitializeComponent();
            AddBlocks(false, 0);
            for (int i = 0; i < 18; ++i)
            {
                AddBlocks(true, SlotOffset(i));
            }
        }

        /// <summary>
        /// スロット num (0..8 プリセット, 9..17 ユーザー) のシーンとエコーの読み込み
        /// </summary>
        public FormRQ1Dialog(int num)
        {
            InitializeComponent();
            AddBlocks(true, SlotOffset(num));
        }

        /// <summary>
        /// table の {アドレス, サイズ} の組を読み込む (FormRAC は fPair に true を渡す)
        /// </summary>
        public FormRQ1Dialog(int[] table, bool fPair)
        {
            InitializeComponent();
            mRequest.AddRange(table);
        }

        /// <summary>
        /// The slot numbering of PrmDataBass.SceneEchoChange: 0..8 preset, 9..17 user.
        /// </summary>
        private static int SlotOffset(int num)
        {
            if (num < 9)
            {
                return MidiAdrs.PRESET1_AREA + num * MidiAdrs.MEM_AREA_OFST;
            }
            return MidiAdrs.USER1_AREA + (num - 9) * MidiAdrs.MEM_AREA_OFST;
        }

        /// <summary>
        /// Adds one request per block, from its first parameter to the end of its last, for the
        /// blocks PutMidiByBlock sends. fSlot takes only the SCENE and ECHO blocks, moved by ofst.
        /// </summary>
        private void AddBlocks(bool fSlot, int ofst)
        {
            List<PrmDataBass.BLOCK_INFO> info = PrmDataBass.mBlockInfo;
            List<PrmDataBass.PARAMETER> prm = PrmDataBass.mPrmList;

            // CONTROL ブロックは最後にまとまっている
            for (int i = 0; i < info.Count && info[i].group != "CONTROL"; ++i)
            {
                int end = (i + 1 < info.Count) ? info[i + 1].prmIdx : prm.Count;
                if (end <= info[i].prmIdx || (fSlot && info[i].group != "SCENE" && info[i].group != "ECHO"))
                {
                    continue;
                }
                int top = prm[info[i].prmIdx].adrs;
                mRequest.Add(top + ofst);
                mRequest.Add(prm[end - 1].adrs + prm[end - 1].size - top);
            }
        }

        private void FormRQ1Dialog_Load(object sender, EventArgs e)
        {
            progressBar1.Maximum = mRequest.Count / 2;
            Form1.gcForm1Instance.AddMIDIRxForm(this);
            timer1.Enabled = true;
        }

        private void FormRQ1Dialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            StopRequest();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (mfAnswered)
            {
                ++mAnswerCount;
                mReqIdx += 2;
                mTryCount = 0;
            }
            else if ((DateTime.Now - mSentTime).TotalMilliseconds < TIME_OUT)
            {
                return;     // 応答待ち
            }
            else if (mTryCount >= MAX_TRY)
            {   // 応答なし: 次の要求へ
                mReqIdx += 2;
                mTryCount = 0;
            }

            progressBar1.Value = mReqIdx / 2;
            if (mReqIdx >= mRequest.Count)
            {
                StopRequest();
                Close();
                return;
            }

            // The address is set before the flag is cleared, so a late answer to the previous
            // request cannot count for this one.
            mReqAdrs = mRequest[mReqIdx];
            mfAnswered = false;
            ++mTryCount;
            mSentTime = DateTime.Now;
            // The size goes out in 7-bit bytes like the address: 128 bytes are 00 00 01 00.
            int size = mRequest[mReqIdx + 1];
            MIDIOut.SendRQ1(mReqAdrs, ((size >> 7) << 8) | (size & 0x7f));
        }

        /// <summary>
        /// 受信スレッドから呼ばれる
        /// </summary>
        public override void RxSysEx(int adrs, byte[] dat)
        {
            if (adrs == mReqAdrs)
            {
                mfAnswered = true;
            }
        }

        /// <summary>
        /// 要求を止めて受信登録を外す
        /// </summary>
        public void StopRequest()
        {
            timer1.Enabled = false;
            Form1.gcForm1Instance.RemoveMIDIRxForm(this);
        }

        /// <summary>
        /// 全ての要求に応答があったか
        /// </summary>
        public bool IsAllDone()
        {
            return mAnswerCount * 2 >= mRequest.Count;
        }
    }
}
