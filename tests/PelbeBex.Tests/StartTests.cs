using System;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PelbeBex.Tests
{
    // 起動: Form1 started as Program.Main starts it, against the unit's stand-in, which holds
    // the names "SCENE n" and "ECHO n" in slot n beforehand.
    public class StartTests : IClassFixture<StartTests.Shutdown>
    {
        // Afterwards Form1 goes without its closing question (an edit is unsaved), and the send
        // thread stops, or the runner waits for them.
        public class Shutdown : IDisposable
        {
            public void Dispose()
            {
                sMain?.Invoke((Action)(() => { sMain.CloseMidi(); sMain.Dispose(); }));
            }
        }

        static Form1 sMain;

        static object Ui(Func<object> f)
        {
            if (sMain == null)
            {
                Seed();
                var ready = new ManualResetEvent(false);
                var th = new Thread(() =>
                {
                    SplashForm.ShowSplash();
                    Program.appconfig = new AppConfig();
                    PrmDataBass.Init();
                    var form = new Form1();
                    form.Shown += (s, e) => { sMain = form; ready.Set(); };
                    Application.Run(form);
                });
                th.SetApartmentState(ApartmentState.STA);
                th.IsBackground = true;
                th.Start();
                Assert.True(ready.WaitOne(120000), "Form1 not shown");
            }
            return sMain.Invoke(f);
        }

        static void Seed()
        {
            MIDIOut.SetDeviceNo(0);
            MIDIOut.Open();
            for (int n = 0; n < 18; n++)
            {
                int slot = n < 9 ? 0x01000000 + n * 0x10000 : 0x02000000 + (n - 9) * 0x10000;
                MIDIOut.SendLongMsg(MIDIOut.SendSysEx(slot, Encoding.ASCII.GetBytes(("SCENE " + n).PadRight(12))));
                MIDIOut.SendLongMsg(MIDIOut.SendSysEx(slot + 0x5000, Encoding.ASCII.GetBytes(("ECHO " + n).PadRight(8))));
            }
            MIDIOut.SendLongMsg(MIDIOut.SendSysEx(0x6121, 0x2A));
            MIDIOut.ThreadClear();
            MIDIOut.Close();
        }

        // Form1's own control (a private field)
        static T F<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(sMain);
        }

        static Control ByTag(Control top, string tag)
        {
            return top.Controls.Cast<Control>().Select(c => c.Tag as string == tag ? c : ByTag(c, tag)).FirstOrDefault(c => c != null);
        }

        // A read of the given {address, size} pairs: IsAllDone afterwards.
        static bool Read(params int[] table)
        {
            var rq = new FormRQ1Dialog(table, true);
            rq.ShowDialog();
            rq.StopRequest();
            bool done = rq.IsAllDone();
            rq.Dispose();
            return done;
        }

        static string Items(string combo)
        {
            return string.Join("|", F<ComboBox>(combo).Items.Cast<object>().Select(o => o.ToString().TrimEnd()));
        }

        static string Slots(string kind)
        {
            return string.Join("|", Enumerable.Range(0, 18).Select(n => (n < 9 ? "P" + (n + 1) : "U" + (n - 8)) + ": " + kind + " " + n));
        }

        [Fact]
        public void StartFindsUnitAndReadsWhatItHolds()
        {
            var r = (object[])Ui(() => new object[] {
                F<ToolStripStatusLabel>("VersionLabel").Text, Items("SceneNameComboBox"), Items("EchoNameComboBox"),
                PrmDataBass.GetCurVal(0x6121), Application.OpenForms.OfType<SplashForm>().Count() });

            Assert.Equal(new object[] { "KSP-100 Version : 1.10", Slots("SCENE"), Slots("ECHO"), 0x2A, 0 }, r);
        }

        [Fact]
        public void EditedEchoParameterSendsItsDT1()
        {
            var r = (int[])Ui(() =>
            {
                sMain.MicEchoSelect();
                Control slider = ByTag(sMain.MdiChildren.OfType<FormEcho>().Single(), "5221");
                int before = PrmDataBass.GetCurVal(0x5221);
                // 上キー
                typeof(VSliderClass).GetMethod("Class_PreviewKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(slider, new object[] { slider, new PreviewKeyDownEventArgs(Keys.Up) });
                int edited = PrmDataBass.GetCurVal(0x5221);
                // Forgotten here, then read back from the unit.
                PrmDataBass.SetCurVal(0x5221, before);
                Read(0x5221, 1);
                return new[] { before + 1, edited, PrmDataBass.GetCurVal(0x5221), F<PictureBox>("SaveEchoButton").Enabled ? 1 : 0 };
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
