using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PelbeBex.Tests
{
    public class EqTests
    {
        // 描画した曲線 (0.5dB単位、下向き正) を読むため
        class CurveProbe : EqControlClass
        {
            public double[] Curve { get { return mCalcY; } }
        }

        // Form1.PutMidiOutMsg が送信した DT1 ごとに呼ぶ DispReflesh でアドレスを記録する
        class RecordingEQEdit : FormEQEdit
        {
            public List<int> Sent = new List<int>();
            public override void DispReflesh(byte[] dat = null)
            {
                if (dat != null && dat[5] == 0x12)
                    Sent.Add((dat[8] << 8) | dat[9]);
                base.DispReflesh(dat);
            }
        }

        // 主画面: Load (ユニットとの接続、子画面の生成) は行わない
        class MainWithoutLoad : Form1
        {
            protected override void OnLoad(EventArgs e)
            {
            }
        }

        [Fact]
        public void PeakingFilterGivesItsGainAtTheCentreOnly()
        {
            Assert.Equal(6.0, EqControlClass.calcPkg(1000, 1000, 2.0, 6.0), 6);
            Assert.Equal(-6.0, EqControlClass.calcPkg(1000, 1000, 2.0, -6.0), 6);
            Assert.InRange(EqControlClass.calcPkg(20000, 1000, 2.0, 6.0), 0.0, 0.1);
            // 狭いQほど1オクターブ離れた所への影響は小さい
            Assert.True(EqControlClass.calcPkg(2000, 1000, 4.0, 6.0) < EqControlClass.calcPkg(2000, 1000, 0.5, 6.0));
        }

        [Fact]
        public void BoostedBandIsDrawnPeakingAtItsOwnFrequency()
        {
            PrmDataBass.Init();
            PrmDataBass.SetCurVal(0x6300, 1);       // FL EQ on, PEQ
            PrmDataBass.SetCurVal(0x6318, 70);      // band 8 frequency: fob 70
            PrmDataBass.SetCurVal(0x6319, 24 + 12); // band 8 gain: +6 dB
            CurveProbe eq = new CurveProbe();
            eq.InitPrm(PrmDataBass.SearchPrmIdx(0x6300), 0x6350, 0);

            double[] curve = eq.Curve;
            int peak = Array.IndexOf(curve, curve.Min());
            Assert.Equal(70 * 2, peak);
            Assert.Equal(-12.0, curve[peak], 1);
        }

        [Fact]
        public void EditedBandSendsItsDT1_AndWhenLinkedThePartnersToo()
        {
            PrmDataBass.Init();
            Form1 main = new MainWithoutLoad();
            RecordingEQEdit form = new RecordingEQEdit();
            form.MdiParent = main;
            main.Show();
            form.Show();
            VSliderClass gain = Find(form, 0x6307);  // FL band 2 gain

            PrmDataBass.SetCurVal(0x6307, 30);
            gain.UpdateValue();
            Assert.Equal(new[] { 0x6307 }, form.Sent);

            // Link FL/FR and answer OK: FR becomes FL's copy, then edits go to both.
            Application.Idle += ClickOK;
            Find<CheckBox>(form, "LinkSw1").Checked = true;
            Application.Idle -= ClickOK;
            Assert.Equal(30, PrmDataBass.GetCurVal(0x6407));

            form.Sent.Clear();
            PrmDataBass.SetCurVal(0x6307, 40);
            gain.UpdateValue();
            Assert.Equal(new[] { 0x6307, 0x6407 }, form.Sent);
            Assert.Equal(40, PrmDataBass.GetCurVal(0x6407));
            form.Dispose();
            main.Dispose();
        }

        static void ClickOK(object sender, EventArgs e)
        {
            Form dlg = Application.OpenForms.OfType<FormLinkConfirm>().FirstOrDefault();
            if (dlg != null)
                ((Button)dlg.AcceptButton).PerformClick();
        }

        static VSliderClass Find(Control top, int adrs)
        {
            foreach (Control c in top.Controls)
            {
                VSliderClass s = (c as VSliderClass) ?? Find(c, adrs);
                if (s != null && s.GetMyAddress() == adrs)
                    return s;
            }
            return null;
        }

        static T Find<T>(Control top, string name) where T : Control
        {
            return (T)top.Controls.Find(name, true)[0];
        }
    }
}
