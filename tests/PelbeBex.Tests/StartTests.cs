using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static PelbeBex.Tests.TheProgram;

namespace PelbeBex.Tests
{
    // 起動: the program started as Program.Main starts it (TheProgram)
    [Collection("Program")]
    public class StartTests
    {
        // The preset slots (other tests store into the user slots)
        static string Items(string combo)
        {
            return string.Join("|", F<ComboBox>(combo).Items.Cast<object>().Take(9).Select(o => o.ToString().TrimEnd()));
        }

        static string Slots(string kind)
        {
            return string.Join("|", Enumerable.Range(0, 9).Select(n => "P" + (n + 1) + ": " + kind + " " + n));
        }

        [Fact]
        public void StartFindsUnitAndReadsWhatItHolds()
        {
            var r = (object[])Ui(() => new object[] {
                F<ToolStripStatusLabel>("VersionLabel").Text.EndsWith("Version : 1.10"), Items("SceneNameComboBox"), Items("EchoNameComboBox"),
                PrmDataBass.GetCurVal(0x6121), Application.OpenForms.OfType<SplashForm>().Count() });

            Assert.Equal(new object[] { true, Slots("SCENE"), Slots("ECHO"), 0x2A, 0 }, r);
        }

        [Fact]
        public void EditedEchoParameterSendsItsDT1()
        {
            var r = (int[])Ui(() =>
            {
                Main.MicEchoSelect();
                Control slider = ByTag(Main.MdiChildren.OfType<FormEcho>().Single(), "5221");
                int before = PrmDataBass.GetCurVal(0x5221);
                // 上キー
                typeof(VSliderClass).GetMethod("Class_PreviewKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(slider, new object[] { slider, new PreviewKeyDownEventArgs(Keys.Up) });
                return new[] { before + 1, PrmDataBass.GetCurVal(0x5221), OnUnit(0x5221), F<PictureBox>("SaveEchoButton").Enabled ? 1 : 0 };
            });
            Assert.Equal(new[] { r[0], r[0], r[0], 1 }, r);
        }

        [Fact]
        public void ReadWithUnansweredRequestIsNotAllDone()
        {
            // xx80-xxFF do not exist on the unit: nothing answers 0x5280.
            Assert.Equal(new[] { true, false }, (bool[])Ui(() => new[] { Read(0x5220, 11), Read(0x5220, 11, 0x5280, 1) }));
        }
    }
}
