using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PelbeBex.Tests
{
    // Effect edit メニューの窓: 本体 (Form1) をユニットの代役につないだまま使う
    public class EffectEditMenuTests
    {
        // Program.Main と同じ順で本体を一度だけ起こす
        static void Started()
        {
            if (Form1.gcForm1Instance == null)
            {
                PrmDataBass.Init();
                new Form1().Show();
            }
        }

        static IEnumerable<T> Find<T>(Control top) where T : Control
        {
            foreach (Control c in top.Controls)
            {
                if (c is T t) yield return t;
                foreach (T k in Find<T>(c)) yield return k;
            }
        }

        static bool WaitFor(Func<bool> cond)
        {
            for (int i = 0; i < 300 && !cond(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return cond();
        }

        [Fact]
        public void AllParameterRowSendsItsDT1()
        {
            Started();
            FormEffectEdit form = new FormEffectEdit();
            form.Show();
            // 最初のブロックの最初の行
            PrmDataBass.PARAMETER prm = PrmDataBass.mPrmList[PrmDataBass.mBlockInfo[0].prmIdx];
            TrackBar bar = Find<TrackBar>(Find<PrmSliderClass>(form).First()).Single();
            int old = bar.Value;
            int val = (old == bar.Minimum) ? bar.Minimum + 1 : bar.Minimum;

            bar.Value = val;
            typeof(TrackBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bar, new object[] { EventArgs.Empty });

            // ユニットが覚えた値を読み戻す
            PrmDataBass.SetCurVal(prm.adrs, old);
            MIDIOut.SendRQ1(prm.adrs, prm.size);
            Assert.True(WaitFor(() => PrmDataBass.GetCurVal(prm.adrs) == val));
            form.Dispose();
        }

        [Fact]
        public void HanaEQShowsUnitValuesAndWritesEditBack()
        {
            Started();
            MIDIOut.SendSysEx(0x3051, 0x21);
            FormHanaEQ eq = new FormHanaEQ();
            eq.Show();
            NumericUpDown box = Find<NumericUpDown>(eq).Single(b => (int)b.Tag == 0x3051);
            Assert.True(WaitFor(() => box.Value == 0x21));

            box.Value = 0x2A;
            eq.Close();

            // 開き直すとユニットから読み直す
            FormHanaEQ again = new FormHanaEQ();
            again.Show();
            NumericUpDown box2 = Find<NumericUpDown>(again).Single(b => (int)b.Tag == 0x3051);
            Assert.True(WaitFor(() => box2.Value == 0x2A));
            again.Close();
            again.Dispose();
            eq.Dispose();
        }
    }
}
