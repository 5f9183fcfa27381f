using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PelbeBex.Tests
{
    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<TheProgram>
    {
    }

    // The program as Program.Main starts it, on a UI thread of its own, against the unit's
    // stand-in, which holds the names "SCENE n" and "ECHO n" in slot n beforehand.
    public class TheProgram : IDisposable
    {
        public static Form1 Main;

        // The unit's stand-in is switched off while this file exists (STUB_UNIT_OFF).
        static readonly string OffFile = Path.Combine(Path.GetTempPath(), "pelbebex-unit-off-" + Guid.NewGuid().ToString("N"));

        public TheProgram()
        {
            Environment.SetEnvironmentVariable("STUB_UNIT_OFF", OffFile);
            Seed();
            var ready = new ManualResetEvent(false);
            var th = new Thread(() =>
            {
                SplashForm.ShowSplash();
                Program.appconfig = new AppConfig();
                PrmDataBass.Init();
                var form = new Form1();
                form.Shown += (s, e) => { Main = form; ready.Set(); };
                Application.Run(form);
            });
            th.SetApartmentState(ApartmentState.STA);
            th.IsBackground = true;
            th.Start();
            Assert.True(ready.WaitOne(120000), "Form1 not shown");
        }

        // Afterwards Form1 goes without its closing question (an edit is unsaved), and the send
        // thread stops, or the runner waits for them.
        public void Dispose()
        {
            Main.Invoke((Action)(() => { Main.CloseMidi(); Main.Dispose(); }));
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

        // Runs f on the UI thread.
        public static object Ui(Func<object> f)
        {
            return Main.Invoke(f);
        }

        // Form1's own control (a private field)
        public static T F<T>(string name)
        {
            return Field<T>(Main, typeof(Form1), name);
        }

        // Form1's own handler of a button or menu item
        public static void Handler(string name)
        {
            typeof(Form1).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Main, new object[] { Main, EventArgs.Empty });
        }

        // A control of a window by its name
        public static T C<T>(Control top, string name) where T : Control
        {
            return (T)top.Controls.Find(name, true)[0];
        }

        public static Control ByTag(Control top, string tag)
        {
            return top.Controls.Cast<Control>().Select(c => c.Tag as string == tag ? c : ByTag(c, tag)).FirstOrDefault(c => c != null);
        }

        // A read of the given {address, size} pairs from the unit: IsAllDone afterwards.
        public static bool Read(params int[] table)
        {
            var rq = new FormRQ1Dialog(table, true);
            rq.ShowDialog();
            rq.StopRequest();
            bool done = rq.IsAllDone();
            rq.Dispose();
            return done;
        }

        // What the unit holds at adrs: the local copy is changed, then read back.
        public static int OnUnit(int adrs)
        {
            PrmDataBass.SetCurVal(adrs, PrmDataBass.GetCurVal(adrs) ^ 1);
            Read(adrs, 1);
            return PrmDataBass.GetCurVal(adrs);
        }

        // What the unit holds at a command address (Form1 keeps no copy of 0x7000 and above).
        class Rx : FormEfctEditBase
        {
            public int Adrs;
            public volatile int Val = -1;

            public override void RxSysEx(int adrs, byte[] dat)
            {
                if (adrs == Adrs)
                {
                    Val = dat[10];
                }
            }
        }

        public static int UnitByte(int adrs)
        {
            var rx = new Rx { Adrs = adrs };
            Main.AddMIDIRxForm(rx);
            MIDIOut.SendRQ1(adrs, 1);
            WaitFor(() => rx.Val >= 0);
            Main.RemoveMIDIRxForm(rx);
            rx.Dispose();
            return rx.Val;
        }

        public static void UnitOff(bool off)
        {
            if (off)
            {
                File.WriteAllText(OffFile, "");
            }
            else
            {
                File.Delete(OffFile);
            }
        }

        // Runs f, answering each message box it shows with OK (its AcceptButton) or Cancel (its
        // CancelButton); the captions of the boxes come back.
        public static List<string> Answered(bool ok, Action f)
        {
            var captions = new List<string>();
            var t = new System.Windows.Forms.Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(b => b.GetType().Name == "MessageBoxForm").ToArray())
                {
                    captions.Add(box.Text);
                    ((Button)(ok ? box.AcceptButton : box.CancelButton)).PerformClick();
                }
            };
            t.Start();
            f();
            t.Stop();
            return captions;
        }

        // A private field of one of the program's objects
        public static T Field<T>(object o, Type type, string name)
        {
            return (T)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        public static int Boxes;

        // Once a T is shown: fill it, press OK, and cancel it if it stays open. Message boxes
        // meanwhile are closed and counted in Boxes.
        public static void Drive<T>(Action<T> fill) where T : Form
        {
            Boxes = 0;
            var boxes = new System.Windows.Forms.Timer { Interval = 100 };
            boxes.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    Boxes++;
                    f.Close();
                }
            };
            var dlg = new System.Windows.Forms.Timer { Interval = 100 };
            dlg.Tick += (s, e) =>
            {
                T d = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (d == null)
                {
                    return;
                }
                dlg.Stop();
                fill(d);
                ((Button)d.AcceptButton).PerformClick();
                if (d.DialogResult == DialogResult.None)
                {
                    d.Close();
                }
                boxes.Stop();
            };
            boxes.Start();
            dlg.Start();
        }

        // Lets the UI thread run until cond holds (3 s at most).
        public static bool WaitFor(Func<bool> cond)
        {
            for (int i = 0; i < 300 && !cond(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return cond();
        }
    }
}
