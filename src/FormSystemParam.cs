/*
 * Edits system parameters on an anti-feedback (AF) screen and draws the AF notch filters as curves
 * over a background image. On load, the form registers its controls and subscribes to MIDI
 * receive. The two AF switches then drive requests to the device: the static switch asks once for
 * the static filter block, and the dynamic switch starts a timer that keeps polling the dynamic
 * block. Replies arrive through RxSysEx. Dynamic replies are copied into the nested EqGraph, and
 * each reply triggers a redraw. That redraw reads static filters from PrmDataBass and dynamic
 * filters from its own buffer, turns each into a notch curve, and paints both onto pictureBox1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PelbeBex
{
    public partial class FormSystemParam : FormEfctEditBase
    {
        #region フィールド

        /// <summary>
        /// Number of dynamic filters. Each filter takes two bytes (position, level), which sizes
        /// the 16-byte dynamic buffer and the 16-byte request.
        /// </summary>
        private const int NUMOF_DYNAMIC = 8;
        protected bool mfAutoSetting;
        /// <summary>
        /// Holds the dynamic filter buffer and the 301 display points between redraws, so it lives
        /// as long as the form.
        /// </summary>
        private EqGraph mGraph = new EqGraph();

        #endregion

        #region---[コンストラクタ]---

        public FormSystemParam()
        {
            InitializeComponent();
            // Init fills the dynamic buffer with 127, a position that FilterCalc never draws. So
            // no dynamic notch appears before the first reply arrives.
            mGraph.Init();
        }
        #endregion

        #region---[イベント関数]---

        //-------------------------------------------------
        //: フォームロードイベント
        //  Arg:   sender	イベント送出者
        //		 e			イベントデータ
        //  Caption: 子画面起動メッセージブロック処理
        //		   フォーム読み込みイベント
        //  Date   : 2008/09/21
        //-------------------------------------------------
        private void FormSystemParam_Load(object sender, System.EventArgs e)
        {
            // コントロールリストを構築
            GetMyCtrlList(this);

            // These handlers enable or disable the dependent controls and start or stop the
            // dynamic polling timer whenever a switch value changes.
            StaticAfSwitch.ValueUpdated += new EventHandler(StaticAfSwitch_ValueUpdated);
            DynamicAfSwitch.ValueUpdated += new EventHandler(DynamicAfSwitch_ValueUpdated);

            // Clicking empty space in any of these panels runs UnselectAll.
            AFPanel.MouseClick += UnselectAll;
            RemotePanel.MouseClick += UnselectAll;
            panel1.MouseClick += UnselectAll;
            panel2.MouseClick += UnselectAll;
            panel3.MouseClick += UnselectAll;
            panel4.MouseClick += UnselectAll;
            panel5.MouseClick += UnselectAll;
			
			// Without this registration, RxSysEx receives no replies, and neither the polling nor
			// the static request has a visible effect.
			Form1.gcForm1Instance.AddMIDIRxForm(this);
        }

        //UserControlBaseでハンドルすると1つ目のコントロールが初期化時に無効に
        //なってしまうため、明示的にハンドルするdefault.spcのNo1は表示しない
        private void StaticAfSwitch_ValueUpdated(object sender, EventArgs e)
        {
            // Any nonzero switch value counts as on. Auto-setting is offered only while static AF
            // is on, and the button loses its background image when disabled.
            bool fenable = (PrmDataBass.GetCurVal(MidiAdrs.STATIC_AF_FILTER_SW) == 0) ? false : true;
            AutoSetButton.Enabled = fenable;
			AutoSetButton.BackgroundImage = fenable ? Properties.Resources.latchButtonOff: null;
            // Requests 24 bytes from the top of the static filter block. The reply reaches
            // RxSysEx, which redraws the graph.
            MIDIOut.SendRQ1(MidiAdrs.STATIC_AF_FILTER_TOP, 24);    //AF波形データリクエスト
        }

        //UserControlBaseでハンドルすると1つ目のコントロールが初期化時に無効に
        //なってしまうため、明示的にハンドルするdefault.spcのNo1は表示しない
        private void DynamicAfSwitch_ValueUpdated(object sender, EventArgs e)
        {
            // When dynamic AF goes off, the timer stops, so no further reply would clear the old
            // dynamic curve. The explicit Redraw draws it flat, because FilterCalc sees the switch
            // as 0.
            bool fenable = (PrmDataBass.GetCurVal(MidiAdrs.DYNAMIC_AF_FITER_SW) == 0) ? false : true;
            ReleaseSlider.Enabled = fenable;
            StrengthSlider.Enabled = fenable;
            ReqestTimer.Enabled = fenable;
            if (fenable == false)
            {
                mGraph.Redraw(pictureBox1);
            }
        }

        //-------------------------------------------------
        //: AllSettingAF
        //  Caption: 全設定画面のAFタブの選択値を更新
        //-------------------------------------------------
        public override void UpdateAll(bool fMidiOut = true)
        {
            // Controls that report not ready are skipped rather than updated.
            foreach (UserControlBase CUR in mCtrl)
            {
                if (CUR.IsReady() == false) continue;
                CUR.UpdateValue(fMidiOut);
            }

            {
                //------------------------
                // Ope Memory情報を更新
                //------------------------
                int dummyval = 0;
                // Only the returned text is used here; the value written through the ref argument
                // is discarded.
                defMasterLabel.Text = GetValueText(MidiAdrs.SYSTEM_DEF_MASTER_LVL, ref dummyval);
                defMicLabel.Text = GetValueText(MidiAdrs.SYSTEM_DEF_MIC_LVL, ref dummyval);
                defEchoLabel.Text = GetValueText(MidiAdrs.SYSTEM_DEF_ECHO_LVL, ref dummyval);
                defMusicLabel.Text = GetValueText(MidiAdrs.SYSTEM_DEF_MUSIC_LVL, ref dummyval);
            }
        }

        //---------------------------------------------
        //: GoToClose
        //  Caption: データの保存せず閉じる時の処理    
        //----------------------------------------------
        public override void GoToClose()
        {
            // Stops dynamic polling before the form is closed without saving.
            ReqestTimer.Enabled = false;

			//タイマ画面を閉じているのでキューイング開始しても
			//ダイナミックAFが送られてこないため、すこし待つ。
            System.Threading.Thread.Sleep(10);
        }

        //---------------------------------------------
        //: AF表示更新
        //----------------------------------------------
        public override void DispReflesh(byte[] dat = null)
        {
        }

        //--------------------------------------------
        //  AutosetButton Click
        //---------------------------------------------
        private void AutoSetButton_Click(object sender, System.EventArgs e)
        {
			// Music is muted for the length of the auto-setting dialog, and the level read here is
			// restored at the end.
			int tmpVal = PrmDataBass.GetCurVal(MidiAdrs.MUSIC_MASTER_LEVEL);
			//オートAFは音を変更するので最初に、ミュージックをmuteにしておく
			Form1.gcForm1Instance.SetMusicLevel(0);

            //AutoスタティックAFの設定
            int tmpAfSw = PrmDataBass.GetCurVal(MidiAdrs.DYNAMIC_AF_FITER_SW);
            // Polling stops during the dialog. The dynamic switch value read just above decides
            // whether polling restarts afterwards, and only a value of exactly 1 restarts it.
            ReqestTimer.Enabled = false;

            // While this flag is set, EqGraph treats dynamic AF as off, so the redraw shows only
            // the static curve.
            mGraph.SetAutoSetting(true);
            mGraph.Redraw(pictureBox1);

            FormAntiFeedback antiFB = new FormAntiFeedback();
            // ShowDialog blocks until the auto-setting dialog closes, so the restore steps below
            // run only afterwards.
            antiFB.ShowDialog();
            antiFB.Dispose();

            // The flag is cleared, but no redraw follows here; the next reply or switch change
            // repaints the graph.
            mGraph.SetAutoSetting(false);

            if (tmpAfSw == 0x01)
            {
                ReqestTimer.Enabled = true;
            }

			Form1.gcForm1Instance.SetMusicLevel(tmpVal);
        }

        //--------------------------------------------
        //  ReqestTimer Tick
        //---------------------------------------------
        private void ReqestTimer_Tick(object sender, System.EventArgs e)
        {
            //アクティブでなければ、処理しない
            if (Form1.gcForm1Instance.ActiveMdiChild != this) return;

            // Polling is skipped unless this form is the active MDI child. The timer keeps
            // running, so polling resumes on the next tick after the form becomes active again.
            MIDIOut.SendRQ1(MidiAdrs.DYNAMIC_AF_FILTER_TOP, 16);    //ダイナミックAF周波数リクエスト
        }

        //----------------------------------------------
        //: SysEx受信
        //	arg1:	受信データ
        //  return: 処理終了->true
        //  caption:
        //----------------------------------------------
        public override void RxSysEx(int adrs, byte[] dat)
        {
            // The dynamic reply is copied starting at byte 10 of dat, taking 16 bytes as 8
            // (position, level) pairs.
            if (adrs == MidiAdrs.DYNAMIC_AF_FILTER_TOP)
            {
				//画面表示
                mGraph.SetDynaBuf(dat, 10);
                mGraph.Redraw(pictureBox1);
            }
            else if (adrs == MidiAdrs.STATIC_AF_FILTER_TOP)     //フィルタON/OFF
            {
                // The static reply is not copied, because FilterCalc reads static values from
                // PrmDataBass. This branch only repaints.
                mGraph.Redraw(pictureBox1);
            }
        }

        //----------------------------------------------
        //  SaveLevelButton Click
        //----------------------------------------------
        private void SaveLevelButton_Click(object sender, System.EventArgs e)
        {
			// Copies each live level (master, mic, echo, music) into its matching default address.
			// For each one, it shows the text, stores the value and queues a SysEx with the value
			// cast to a byte.
			int curVal = 0;
            defMasterLabel.Text = GetValueText(MidiAdrs.MASTER_LEVEL, ref curVal);
            PrmDataBass.SetCurVal(MidiAdrs.SYSTEM_DEF_MASTER_LVL, curVal);
            Form1.gcForm1Instance.PutMidiOutMsg(MIDIOut.SendSysEx(MidiAdrs.SYSTEM_DEF_MASTER_LVL, (byte)curVal));

            defMicLabel.Text = GetValueText(MidiAdrs.MIC_MASTER_LEVEL, ref curVal);
            PrmDataBass.SetCurVal(MidiAdrs.SYSTEM_DEF_MIC_LVL, curVal);
            Form1.gcForm1Instance.PutMidiOutMsg(MIDIOut.SendSysEx(MidiAdrs.SYSTEM_DEF_MIC_LVL, (byte)curVal));

            defEchoLabel.Text = GetValueText(MidiAdrs.ECHO_LEVEL, ref curVal);
            PrmDataBass.SetCurVal(MidiAdrs.SYSTEM_DEF_ECHO_LVL, curVal);
            Form1.gcForm1Instance.PutMidiOutMsg(MIDIOut.SendSysEx(MidiAdrs.SYSTEM_DEF_ECHO_LVL, (byte)curVal));

            defMusicLabel.Text = GetValueText(MidiAdrs.MUSIC_MASTER_LEVEL, ref curVal);
            PrmDataBass.SetCurVal(MidiAdrs.SYSTEM_DEF_MUSIC_LVL, curVal);
            Form1.gcForm1Instance.PutMidiOutMsg(MIDIOut.SendSysEx(MidiAdrs.SYSTEM_DEF_MUSIC_LVL, (byte)curVal));
		}

        //-------------------------------------------------
        //: 表示されるレベルを取得
        //  Args:
        //  Return: なし
        //  Caption: Label表示文字列を返す
        //-------------------------------------------------
        private string GetValueText(int adrs, ref int val)
        {
            // The current value indexes the text table directly, so it must lie within that
            // table's length.
            val = PrmDataBass.GetCurVal(adrs);
            string[] arr = PrmDataBass.GetValueTextTable(adrs);
            return arr[val];
        }

        #endregion

        #region---[Componentの作成]---
        //-------------------------------------------------
        //: Dispose
        //  Args: bool
        //  Caption: 後始末
        //  Date:   2010/08/05
        //-------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer-created container, which holds ReqestTimer, before disposing
            // the base.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 描画設定&優先度計算
        /// <summary>
        /// Draws static and dynamic notch curves on a 301-point polyline. Each point's X is twice
        /// its index, and the baseline Y is 30.
        /// </summary>
        internal class EqGraph
        {
            /// <summary>
            /// mfDrawing and mfDrawRequest work together in Redraw. A call made while a draw is
            /// running only sets the request flag, and the running draw then loops once more.
            /// </summary>
            private bool mfDrawing;
            private bool mfDrawRequest;
            private bool mfAutoSetting;
            public void Init()
            {
                mfDrawing = false;
                mfDrawRequest = false;
                mfAutoSetting = false;

                // A position of 127 fails the position-below-95 test in FilterCalc, so these
                // placeholder entries draw nothing.
                for (int i = 0; i < 16; i++)
                {
                    mDynaBuf[i] = 127;
                }

                for (int i = 0; i <= 300; i++)
                {
                    //Notchと右端Yが30なので逆算して左端を0に
                    mDispP[i] = new Point((i * 2), 30);

                    tmpP[i] = 0.0;
                }
            }

            /// <summary>
            /// Expects sysEx to hold at least topIdx + 16 bytes. The copy length is fixed, not
            /// taken from the array length.
            /// </summary>
            public void SetDynaBuf(byte[] sysEx, int topIdx)
            {
                int sysExIdx = topIdx;

                for (int i = 0; i < NUMOF_DYNAMIC * 2; i++)
                {
                    mDynaBuf[i] = sysEx[sysExIdx];

                    sysExIdx++;
                }
            }

            public void SetAutoSetting(bool flg)
            {
                mfAutoSetting = flg;
            }

            /// <summary>
            /// A call arriving while a draw is running returns at once and leaves a request behind.
            /// </summary>
            public void Redraw(PictureBox pictBox)
            {
                if (mfDrawing)
                {
                    mfDrawRequest = true;
                    return;
                }
                
                do
                {
                    mfDrawing = true;
                    mfDrawRequest = false;

                    // The stored filter number is zero-based and counted in pairs. For example, a
                    // stored 0 gives 2 static filters, and a stored 3 gives 8.
                    int tmpNfNum = (PrmDataBass.GetCurVal(MidiAdrs.STATIC_AF_FILTER_NUM) + 1) * 2;

                    FilterCalc(false, tmpNfNum);   //Static
                    Pen pen = new Pen(Color.Yellow, 2);
                    // The background is copied into a fresh bitmap so the curves are drawn on the
                    // copy. The yellow static curve goes first, then the white dynamic curve on
                    // top.
                    Bitmap back = Properties.Resources.AF_back;
                    Bitmap bm = new Bitmap(back);
                    back.Dispose();
                    Graphics gg = Graphics.FromImage(bm);
                    gg.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    gg.DrawLines(pen, mDispP);
                    pen.Dispose();

                    FilterCalc(true, NUMOF_DYNAMIC);    //Dyna
                    pen = new Pen(Color.White, 2);
                    gg.DrawLines(pen, mDispP);
                    pen.Dispose();
                    gg.Dispose();

                    // The finished bitmap replaces the picture box background.
                    pictBox.BackgroundImage = bm;

                } while (mfDrawRequest);

                mfDrawing = false;
            }

            /// <summary>
            /// Rebuilds mDispP.Y from scratch. Every notch is added into tmpP starting from zero,
            /// so overlapping notches sum. Each offset is then added to the baseline of 30, which
            /// pushes the line downward.
            /// </summary>
            private void FilterCalc(bool fDyna, int numofFilter)
            {
                //Notch処理
                for (int x = 0; x <= 300; x++)
                {
                    tmpP[x] = 0.0;
                }

                int fOn;	//AF ON flag
                if (fDyna)
                {
                    //Dynamicの場合
                    if (mfAutoSetting)
                    {
                        // During auto-setting, the dynamic curve is forced flat regardless of the
                        // switch.
                        fOn = 0;
                    }
                    else
                    {
                        fOn = PrmDataBass.GetCurVal(MidiAdrs.DYNAMIC_AF_FITER_SW);
                    }
                }
                else
                {
                    //Staticの場合
                    fOn = PrmDataBass.GetCurVal(MidiAdrs.STATIC_AF_FILTER_SW);
                }

                if (fOn != 0)
                {
                    for (int i = 0; i < numofFilter; i++)
                    {
                        int soct = 127;
                        int level = 127;
                        if (fDyna)
                        {
                            soct = mDynaBuf[(i * 2) + 0];
                            level = mDynaBuf[(i * 2) + 1];
                        }
                        else
                        {
                            soct = PrmDataBass.GetCurVal(MidiAdrs.STATIC_AF_FILTER_TOP + (i * 2) + 0);
                            level = PrmDataBass.GetCurVal(MidiAdrs.STATIC_AF_FILTER_TOP + (i * 2) + 1);
                        }

                        // Only levels 0 to 9 are drawn, since both reduction tables hold 10
                        // entries. Positions of 95 and above, including the placeholder 127, are
                        // skipped.
                        if (level < 10 && (soct < 95))
                        {
                            //10oct幅の場合
                            double[] notch = Notch10oct;
                            // The 60-entry table (Notch20oct) replaces the 68-entry table
                            // (Notch10oct) only for static filters at positions 35 to 65.
                            if (fDyna == false && (35 <= soct && soct <= 65))
                            {
                                //Staticかつ35~65の時はwを片側に広げる
                                notch = Notch20oct;
                            }

                            // The reduction scales a notch's peak value of 120. Dynamic levels
                            // reach 1.0, which is 120 pixels deep, while static levels cap at 0.5,
                            // which is 60.
                            double reduction = DynaLevel[level];
                            if (fDyna == false)
                            {
                                //staticの場合は優先度高いので0.5が最大
                                reduction = AutoLevel[level];
                            }

                            // Maps a position to a point index. For example, position 40 becomes
                            // index 136, and position 94 becomes 298.
                            soct = (soct * 3) + 16;
                            int tmpx = 0;
                            int tmpy = 0;

                            // With the 68-entry table at index 136, the rising side covers indices
                            // 68 to 135 using table entries 0 to 67, so it peaks just left of 136.
                            // At index 46, the start goes negative, so it clamps to 0 and the
                            // table starts at entry 22.
                            int tmpSt = soct - notch.Length;
                            if (tmpSt < 0)
                            {
                                tmpSt = 0;
                                tmpy = notch.Length - soct;
                            }
                            tmpx = tmpSt;
                            for (; tmpx < soct; tmpx++)
                            {
                                tmpP[tmpx] += notch[tmpy] * reduction;
                                tmpy++;
                            }


                            // The falling side mirrors the rising side, starting one entry below
                            // the peak. At index 136, indices 136 to 202 take entries 66 down to
                            // 0. The end is capped at 300, so a notch near the right edge is cut
                            // off.
                            tmpy = notch.Length - 2;
                            int tmpEnd = notch.Length + soct - 1;
                            if (tmpEnd > 300)
                            {
                                tmpEnd = 300;
                            }
                            for (tmpx = soct; tmpx < tmpEnd; tmpx++)
                            {
                                tmpP[tmpx] += notch[tmpy] * reduction;
                                tmpy--;
                            }
                        }
                    }
                }

                for (int x = 0; x <= 300; x++)
                {
                    // Casting to int truncates the offset. For example, an offset of 0.9 still
                    // draws on the baseline of 30.
                    mDispP[x].Y = (int)tmpP[x] + 30;
                }
            }

            //Notch buffer
            private readonly double[] Notch20oct = new double[]{
							0.094,0.106,0.118,0.13,0.141,0.153,0.165,0.177,0.188,0.2,0.212,0.224,0.236,0.247,0.259,0.271,0.283,0.294,0.306,0.318,0.33,
							0.341,0.353,0.365,0.377,0.388,0.404,0.42,0.44,0.463,0.493,0.533,0.581,0.638,0.706,0.782,0.87,0.968,1.074,1.195,1.331,1.486,1.663,1.873,2.115,
							2.422,2.787,3.243,3.854,4.612,5.598,6.92,8.735,11.304,15.063,20.789,29.931,45.472,74.667,120.0
						};
            private readonly double[] Notch10oct = new double[]{
							0.091,0.097,0.104,0.11,0.117,0.125,0.133,0.141,0.151,0.16,0.171,0.182,0.193,0.206,0.219,0.233,0.248,0.264,0.281,0.299,0.318,
							0.338,0.36,0.383,0.408,0.434,0.462,0.492,0.53,0.56,0.592,0.63,0.675,0.745,0.8,0.887,0.965,1.045,1.121,1.201,1.285,1.384,1.5,1.642,1.823,
							2.01,2.234,2.489,2.782,3.104,3.475,3.911,4.423,5.067,5.821,6.741,7.883,9.319,11.15,13.515,16.622,20.785,26.472,34.456,46.033,63.655,92.158,120.0
						};
            //Dynamic buffer
            private readonly double[] DynaLevel = new double[]
				{
					0.025, 0.050, 0.075, 0.100, 0.150, 0.200, 0.275, 0.350, 0.500, 1.000
				};
            private readonly double[] AutoLevel = new double[]{
							0.05, 0.1, 0.15, 0.20, 0.25, 0.3, 0.35, 0.4, 0.45, 0.5
						};

            /// <summary>
            /// Index 300 is included, so both arrays hold 301 elements. Their X values run from 0
            /// to 600.
            /// </summary>
            private Point[] mDispP = new Point[301];
            private double[] tmpP = new double[301];
            /// <summary>
            /// Stores the 8 (position, level) pairs in received order: an even index holds a
            /// position and the following odd index holds its level.
            /// </summary>
            byte[] mDynaBuf = new byte[NUMOF_DYNAMIC * 2];

            public EqGraph() { }
        }

        #endregion
        #endregion
    }
}
