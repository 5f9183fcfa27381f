/*
 * Opens Effect edit windows through Form1's menu handlers and checks that edits made in them reach
 * the unit, and that values from the unit show up in them. Find walks the control tree, and
 * reflection or Application.Idle stand in for user input where no public call exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static PelbeBex.Tests.TheProgram;

namespace PelbeBex.Tests
{
    // Effect edit メニューの窓: Form1 のメニューから開く
    [Collection("Program")]
    public class EffectEditMenuTests
    {
        /// <summary>
        /// Depth-first search. Each match is yielded before its own children are searched, so
        /// nested matches are found too.
        /// </summary>
        static IEnumerable<T> Find<T>(Control top) where T : Control
        {
            foreach (Control c in top.Controls)
            {
                if (c is T t) yield return t;
                foreach (T k in Find<T>(c)) yield return k;
            }
        }

        [Fact]
        public void AllParameterRowSendsItsDT1()
        {
            var r = (int[])Ui(() =>
            {
                Handler("allParameterToolStripMenuItem_Click");
                FormEffectEdit form = Application.OpenForms.OfType<FormEffectEdit>().Single();
                // 最初のブロックの最初の行
                PrmDataBass.PARAMETER prm = PrmDataBass.mPrmList[PrmDataBass.mBlockInfo[0].prmIdx];
                // Takes the first PrmSliderClass in depth-first order. Single throws unless that
                // slider holds exactly one TrackBar.
                TrackBar bar = Find<TrackBar>(Find<PrmSliderClass>(form).First()).Single();
                // Picks a value different from the current one so that a change is seen. For
                // example, Minimum 0 and Value 0 give 1, and any other Value gives 0.
                int val = (bar.Value == bar.Minimum) ? bar.Minimum + 1 : bar.Minimum;
                bar.Value = val;
                // Setting Value does not raise Scroll, so the protected OnScroll is called by
                // reflection, as a drag by the user would call it.
                typeof(TrackBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bar, new object[] { EventArgs.Empty });
                form.Close();
                return new[] { val, OnUnit(prm.adrs) };
            });
            Assert.Equal(r[0], r[1]);
        }

        [Fact]
        public void ActiveSensingGoesOutOnlyWhileChecked()
        {
            var r = (int[])Ui(() =>
            {
                ToolStripMenuItem item = F<ToolStripMenuItem>("activeSensingToolStripMenuItem");
                int[] sent = new int[2];
                for (int i = 0; i < 2; i++)
                {
                    // Each pass first zeroes the byte at 0x707F, then waits 1.5 s, then reads it
                    // back. The first pass runs with the item checked and expects 0x5A; the second
                    // runs unchecked and expects 0.
                    MIDIOut.SendSysEx(0x707F, 0);
                    DateTime until = DateTime.Now.AddSeconds(1.5);
                    // The condition only turns true once the clock passes the deadline, so this
                    // acts as a 1.5 s wait.
                    WaitFor(() => DateTime.Now > until);
                    sent[i] = UnitByte(0x707F);
                    item.Checked = false;
                }
                // Restored so later tests find the item checked.
                item.Checked = true;
                return sent;
            });
            Assert.Equal(new[] { 0x5A, 0 }, r);
        }

        [Fact]
        public void HanaEQShowsUnitValuesAndWritesEditBack()
        {
            var r = (int[])Ui(() =>
            {
                // Sets the unit value to 0x21 before the first opening, so the window has a known
                // value to show.
                MIDIOut.SendSysEx(0x3051, 0x21);
                int shown = 0;
                // 開くとユニットから読み、編集は書き戻す; 開き直すと読み直す
                Application.Idle += Edit;
                Handler("hANAMICHIEQToolStripMenuItem_Click");
                Application.Idle -= Edit;
                int again = 0;
                Application.Idle += Look;
                Handler("hANAMICHIEQToolStripMenuItem_Click");
                Application.Idle -= Look;
                return new[] { shown, again };

                void Edit(object s, EventArgs e)
                {
                    FormHanaEQ eq = Application.OpenForms.OfType<FormHanaEQ>().FirstOrDefault(f => f.Visible);
                    NumericUpDown box = eq == null ? null : Find<NumericUpDown>(eq).Single(b => (int)b.Tag == 0x3051);
                    // Returns early and tries again on a later idle until a visible FormHanaEQ
                    // exists and its box tagged 0x3051 shows 0x21.
                    if (box == null || !WaitFor(() => box.Value == 0x21)) return;
                    shown = (int)box.Value;
                    // Writes 0x2A. The second opening reads 0x2A back only if the edit was written
                    // to the unit and then read again.
                    box.Value = 0x2A;
                    eq.Close();
                }
                void Look(object s, EventArgs e)
                {
                    FormHanaEQ eq = Application.OpenForms.OfType<FormHanaEQ>().FirstOrDefault(f => f.Visible);
                    NumericUpDown box = eq == null ? null : Find<NumericUpDown>(eq).Single(b => (int)b.Tag == 0x3051);
                    if (box == null || !WaitFor(() => box.Value == 0x2A)) return;
                    again = (int)box.Value;
                    eq.Close();
                }
            });
            Assert.Equal(new[] { 0x21, 0x2A }, r);
        }
    }
}
