/*
 * Drives the effect screens opened from the main window's buttons, and checks both what each
 * screen shows and what reaches the unit. Each test collects its results on the UI side and
 * returns them as one array that a single Assert compares, so a failure shows every checked value
 * together. Dialogs that block the calling handler are worked from Application.Idle handlers that
 * are hooked before the call and unhooked after it. Each handler acts only once the dialog is
 * visible and then closes it, which lets the blocked call return. The Program collection makes
 * xUnit run these tests one after another, never alongside the other tests that share the main
 * window and the parameter table.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static PelbeBex.Tests.TheProgram;

namespace PelbeBex.Tests
{
    // MIC 効果、システム (オートAF)、集音器 (RAC): Form1 のボタンで開く画面
    [Collection("Program")]
    public class EffectScreenTests
    {
        [Fact]
        public void MicCopyGoesToTheOtherPairWhoseScreenShowsIt()
        {
            // Comp 1 of MIC1/2 is set to 77 and copied, then the other pair's screen is brought
            // up. Both the label tagged "1119" and the unit's 0x1119 must read 77, which shows the
            // copy reached the screen as well as the unit.
            var r = (object[])Ui(() =>
            {
                Main.MicEfxSelect();
                PrmDataBass.SetCurVal(0x1019, 77);      // MIC1/2 Comp 1
                C<Button>(Main.ActiveMdiChild, "CopyButton").PerformClick();
                Main.MicEfxSelect(true);
                // The value is read from the label inside the control whose Tag is "1119", so the
                // check covers what the screen draws and not only the table.
                string shown = C<Label>(ByTag(Main.ActiveMdiChild, "1119"), "valueLabel").Text;
                return new object[] { shown, OnUnit(0x1119) };
            });
            Assert.Equal(new object[] { "77", 77 }, r);
        }

        [Fact]
        public void RoutingMetersPollTheUnitOnlyWhileRoutingIsInFront()
        {
            // lit reports whether the lowest segment of meter 0 differs from the unlit DarkGray,
            // which is the only sign of a meter reading that the test uses.
            var r = (bool[])Ui(() =>
            {
                Handler("RoutingButton_Click");
                Form routing = Main.ActiveMdiChild;
                CheckBox meterSw = C<CheckBox>(routing, "LevelCheckSw");
                Label lowest = C<Label>(C<LevelMeter>(routing, "levelMeter0"), "Indicator0");
                Func<bool> lit = () => lowest.BackColor != Color.DarkGray;
                // Fourteen 0x7F meter bytes at 0x7010 make the first poll light the meter.
                MIDIOut.SendSysEx(0x7010, Enumerable.Repeat((byte)0x7F, 14).ToArray());
                meterSw.Checked = true;
                bool shown = WaitFor(lit);
                // ECHO chosen with the focus in the main window, as after a scene is chosen
                F<ComboBox>("SceneNameComboBox").Select();
                Main.MicEchoSelect();
                // A wait that can never succeed always runs to its full timeout, which gives the
                // switch to the ECHO screen time to settle before the meters are lowered.
                WaitFor(() => false);
                // ユニットのメータが下がっても、他の画面の間は問い合わせない
                MIDIOut.SendSysEx(0x7010, new byte[14]);
                // elsewhere is true only if the segment stays lit for the whole wait, meaning no
                // new reading arrived while routing was behind.
                bool elsewhere = !WaitFor(() => !lit());
                Handler("RoutingButton_Click");
                // Once routing is in front again, polling resumes, the zero bytes are read, and
                // the segment goes dark.
                bool back = WaitFor(() => !lit());
                meterSw.Checked = false;
                return new[] { shown, elsewhere, back };
            });
            Assert.Equal(new[] { true, true, true }, r);
        }

        [Fact]
        public void MusicEqEditSendsItsDT1AndTheCurveFollows()
        {
            var r = (double[])Ui(() =>
            {
                Handler("MusicEfxButton_Click");
                EqControlClass eq = C<EqControlClass>(Main.ActiveMdiChild, "eqControlClass1");
                VSliderClass gain = EqTests.Find(eq, 0x2029);   // band 8 gain
                // The same array reference is held across the key press, so the change is seen
                // only if the control recalculates into this array.
                double[] curve = Field<double[]>(eq, typeof(EqControlClass), "mCalcY");
                // EQ on
                PrmDataBass.SetCurVal(0x2010, 1);
                Main.PutMidiOutMsg(MIDIOut.SendSysEx(0x2010, 1));
                // x is the curve index for band 8's frequency: two curve points per frequency
                // step, so a frequency value of 70 maps to index 140.
                int before = PrmDataBass.GetCurVal(0x2029), x = PrmDataBass.GetCurVal(0x2028) * 2;
                double at = curve[x];
                // 上キー
                typeof(VSliderClass).GetMethod("Class_PreviewKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(gain, new object[] { gain, new PreviewKeyDownEventArgs(Keys.Up) });
                // Rounding to 6 places keeps floating-point residue from failing the exact
                // comparison with -1.
                double moved = Math.Round(curve[x] - at, 6);
                return new double[] { OnUnit(0x2029) - before, moved };
            });
            // 0.5 dB up: the curve (0.5 dB steps, downward) one step up at the band's frequency
            Assert.Equal(new double[] { 1, -1 }, r);
        }

        [Fact]
        public void AutoSetStartsTheUnitAndShowsItsResultWhenItIsDone()
        {
            var r = (object[])Ui(() =>
            {
                Handler("SystemButton_Click");
                // freq is the display text for frequency value 5, the value the unit reports
                // below, so the screen must show exactly this string.
                string freq = PrmDataBass.GetValueTextTable(0x6210)[5], status = null;
                int start = -1;
                bool shown = false;
                // AutoSetButton_Click returns only after FormAntiFeedback closes, so the dialog is
                // worked from Idle while that call waits.
                Application.Idle += AutoSet;
                typeof(FormSystemParam).GetMethod("AutoSetButton_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(Main.ActiveMdiChild, new object[] { null, EventArgs.Empty });
                Application.Idle -= AutoSet;
                return new object[] { start, status, shown };

                void AutoSet(object s, EventArgs e)
                {
                    FormAntiFeedback af = Application.OpenForms.OfType<FormAntiFeedback>().FirstOrDefault(f => f.Visible);
                    // Idle fires many times; setting start to 0 before anything else makes every
                    // later call return at once.
                    if (af == null || start >= 0) return;
                    start = 0;
                    C<Button>(af, "NormalStartButton").PerformClick();
                    // After NormalStartButton, the unit's byte at 0x7100 must read 1.
                    start = UnitByte(0x7100);
                    // ユニット: 1つ目のフィルタは周波数 5 レベル 3、それから完了
                    MIDIOut.SendSysEx(0x6210, 5, 3);
                    shown = WaitFor(() => af.Controls.OfType<Label>().Any(l => l.Text == freq));
                    // 0x7101 set to 1 is the completion report, after which the status box must
                    // show StrDone.
                    MIDIOut.SendSysEx(0x7101, 1);
                    Label box = C<Label>(af, "StatusBox");
                    WaitFor(() => box.Text == Properties.Resources.StrDone);
                    status = box.Text;
                    // Closing the dialog lets the invoked click handler return.
                    af.Close();
                }
            });
            Assert.Equal(new object[] { 1, Properties.Resources.StrDone, true }, r);
        }

        [Fact]
        public void RoomMeasureStartsTheUnitForTheChosenSpeakersAndEndsOnTheChannelEq()
        {
            var r = (int[])Ui(() =>
            {
                // MIC MASTER starts at 50 on the unit; the result expects 0 there once the
                // measurement has ended.
                MIDIOut.SendSysEx(0x6004, 50);          // MIC MASTER
                int start = -1, front = -1, kept = -1;
                // Hooked before RACButton_Click because that handler returns only when its message
                // box and FormRAC have been dealt with.
                Application.Idle += Measure;
                Handler("RACButton_Click");
                Application.Idle -= Measure;
                return new[] { start, front, kept, OnUnit(0x6004), Main.ActiveMdiChild is FormEQEdit ? 1 : 0 };

                void Measure(object s, EventArgs e)
                {
                    // The message box is found by its type name and answered with its accept
                    // button; FormRAC is handled only while no box is open.
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    FormRAC rac = Application.OpenForms.OfType<FormRAC>().FirstOrDefault(f => f.Visible);
                    if (box != null)
                    {
                        ((Button)box.AcceptButton).PerformClick();
                    }
                    else if (rac != null && start < 0)
                    {
                        start = 0;
                        // Front speakers are chosen, so the unit's 0x7208 must read 1 once
                        // StartButton has sent the start.
                        C<CheckBox>(rac, "FrontSw").Checked = true;
                        C<Button>(rac, "StartButton").PerformClick();
                        // 測定中の Ctrl+クリック (Ctrl は Mono の X11 キー状態で押す) は 40Hz を既定値に戻さない
                        object kb = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                        byte[] keys = (byte[])kb.GetType().GetField("key_state_table", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(kb);
                        // 0x7220 is set to 30 first, so kept shows whether the Ctrl+click reset
                        // it; the assertion expects it unchanged.
                        PrmDataBass.SetCurVal(0x7220, 30);
                        // Index 0x11 is the Control key code; setting the high bit 0x80 marks it
                        // held, and the next statement clears it again.
                        keys[0x11] = 0x80;
                        typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                            .Invoke(Field<List<RacMeterSlider>>(rac, typeof(FormRAC), "mBar")[0], new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 100, 0) });
                        keys[0x11] = 0;
                        kept = PrmDataBass.GetCurVal(0x7220);
                        // 24 is written back after the check.
                        PrmDataBass.SetCurVal(0x7220, 24);
                        start = UnitByte(0x7200);
                        front = UnitByte(0x7208);
                        rac.Close();
                    }
                }
            });
            // The last value is 1 only if the active MDI child is FormEQEdit, meaning the
            // measurement ended on the channel EQ.
            Assert.Equal(new[] { 1, 1, 30, 0, 1 }, r);
        }
    }
}
