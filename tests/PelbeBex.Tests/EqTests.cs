/*
 * Checks the EQ curve two ways: directly through calcPkg and a freshly built control, and through
 * the running program's channel and system EQ screens. EqCurveTests needs no main window: it
 * reloads the parameter table and reads the computed curve through a subclass. EqTests opens
 * screens with Form1's handlers and reads back what the unit stored. It answers the link question
 * from Application.Idle, and it provides Find, which EffectScreenTests also uses to locate a
 * slider by its address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static PelbeBex.Tests.TheProgram;

namespace PelbeBex.Tests
{
    public class EqCurveTests
    {
        // 描画した曲線 (0.5dB単位、下向き正) を読むため
        class CurveProbe : EqControlClass
        {
            /// <summary>
            /// Gives the tests access to mCalcY without reflection.
            /// </summary>
            public double[] Curve { get { return mCalcY; } }
        }

        [Fact]
        public void PeakingFilterGivesItsGainAtTheCentreOnly()
        {
            // At the centre frequency the filter returns exactly the set gain for both signs; at
            // 20 kHz, far from 1 kHz, it stays below 0.1.
            Assert.Equal(6.0, EqControlClass.calcPkg(1000, 1000, 2.0, 6.0), 6);
            Assert.Equal(-6.0, EqControlClass.calcPkg(1000, 1000, 2.0, -6.0), 6);
            Assert.InRange(EqControlClass.calcPkg(20000, 1000, 2.0, 6.0), 0.0, 0.1);
            // 狭いQほど1オクターブ離れた所への影響は小さい
            Assert.True(EqControlClass.calcPkg(2000, 1000, 4.0, 6.0) < EqControlClass.calcPkg(2000, 1000, 0.5, 6.0));
        }

        [Fact]
        public void BoostedBandIsDrawnPeakingAtItsOwnFrequency()
        {
            // Init reloads the table, so no value left by another test changes the curve.
            PrmDataBass.Init();
            PrmDataBass.SetCurVal(0x6300, 1);       // FL EQ on, PEQ
            PrmDataBass.SetCurVal(0x6318, 70);      // band 8 frequency: fob 70
            // 24 + 12: twelve 0.5 dB steps above 24, which is (36 − 24) × 0.5 = +6 dB.
            PrmDataBass.SetCurVal(0x6319, 24 + 12); // band 8 gain: +6 dB
            CurveProbe eq = new CurveProbe();
            eq.InitPrm(PrmDataBass.SearchPrmIdx(0x6300), 0x6350, 0);

            double[] curve = eq.Curve;
            // The curve is positive downward, so a boost's peak is its minimum; fob 70 at two
            // points per step gives index 140.
            int peak = Array.IndexOf(curve, curve.Min());
            Assert.Equal(70 * 2, peak);
            // +6 dB in 0.5 dB units, negated for the downward axis, gives −12.
            Assert.Equal(-12.0, curve[peak], 1);
        }

    }

    [Collection("Program")]
    public class EqTests
    {
        // 出力チャンネル EQ: Form1 の ChEq ボタンで開く画面、ユニットが覚えた値を読み戻す
        [Fact]
        public void EditedBandSendsItsDT1_AndWhenLinkedThePartnersToo()
        {
            var r = (int[])Ui(() =>
            {
                Handler("ChEqButton_Click");
                FormEQEdit form = Main.MdiChildren.OfType<FormEQEdit>().Single();
                VSliderClass gain = Find(form, 0x6307);  // FL band 2 gain
                PrmDataBass.SetCurVal(0x6307, 30);
                // UpdateValue pushes the edited value out. FL must read 30 on the unit, while FR
                // must not yet be 30 while the pair is unlinked.
                gain.UpdateValue();
                int fl = OnUnit(0x6307), fr = OnUnit(0x6407);

                // Link FL/FR and answer OK: FR becomes FL's copy, then edits go to both.
                Application.Idle += ClickOK;
                C<CheckBox>(form, "LinkSw1").Checked = true;
                Application.Idle -= ClickOK;
                int copied = OnUnit(0x6407);
                PrmDataBass.SetCurVal(0x6307, 40);
                gain.UpdateValue();
                return new[] { fl, fr == 30 ? 1 : 0, copied, OnUnit(0x6307), OnUnit(0x6407) };
            });
            Assert.Equal(new[] { 30, 0, 30, 40, 40 }, r);
        }

        // システムEQ: MIC パネル, band 4 at +3.0 dB (0.1 dB steps), the other bands at 0 dB
        [Fact]
        public void SystemEqBandPeaksAtTheHeightOfItsDb()
        {
            var r = (int[])Ui(() =>
            {
                Handler("sYSTEMEQToolStripMenuItem_Click");
                Eq7bandClass eq = C<Eq7bandClass>(Main.ActiveMdiChild, "eq7bandClass1");
                PrmDataBass.SetCurVal(0x6130, 1);
                // These bands are set to 30, which the comment above gives as 0 dB, leaving band 4
                // as the only non-flat band.
                foreach (int adrs in new[] { 0x6133, 0x6136, 0x6139, 0x613F, 0x6142, 0x6146 })
                    PrmDataBass.SetCurVal(adrs, 30);
                // 0x3C is 60, which is 30 steps of 0.1 dB above the 0 dB value of 30, giving +3.0
                // dB.
                PrmDataBass.SetCurVal(0x613C, 0x3C);
                Main.PutMidiOutMsg(MIDIOut.SendSysEx(0x613C, 0x3C));

                double[] curve = Field<double[]>(eq, typeof(EqControlClass), "mCalcY");
                // Converts the curve minimum to the window's pixel row: scaled by mDispYMagni,
                // offset by mCenterY, then shifted by the picture box parent's Top so it shares
                // the label's coordinates.
                int peak = (int)Math.Round(curve.Min() * Field<int>(eq, typeof(EqControlClass), "mDispYMagni")) + Field<int>(eq, typeof(EqControlClass), "mCenterY")
                    + Field<PictureBox>(eq, typeof(EqControlClass), "pictureBox1").Parent.Top;
                Label plus3 = eq.Controls.OfType<Label>().Single(l => l.Text == "+3dB");
                // The middle of the "+3dB" label is the row the peak must land on.
                return new[] { peak, plus3.Top + plus3.Height / 2 };
            });
            Assert.Equal(r[1], r[0]);
        }

        static void ClickOK(object sender, EventArgs e)
        {
            // Does nothing while no FormLinkConfirm is open, so it is harmless on the other Idle
            // calls.
            Form dlg = Application.OpenForms.OfType<FormLinkConfirm>().FirstOrDefault();
            if (dlg != null)
                ((Button)dlg.AcceptButton).PerformClick();
        }

        public static VSliderClass Find(Control top, int adrs)
        {
            // Depth-first search. A VSliderClass with a different address is not searched inside,
            // because ?? recurses only into controls that are not sliders. The result is null when
            // nothing matches.
            foreach (Control c in top.Controls)
            {
                VSliderClass s = (c as VSliderClass) ?? Find(c, adrs);
                if (s != null && s.GetMyAddress() == adrs)
                    return s;
            }
            return null;
        }
    }
}
