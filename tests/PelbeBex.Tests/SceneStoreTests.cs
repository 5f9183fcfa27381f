using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PelbeBex.Tests
{
    // シーンの保存と読込: Form1's SAVE button and File menu handler, with their dialogs filled
    // by a timer as a user would, against the unit's stand-in.
    public class SceneStoreTests
    {
        static Form1 sMain;
        static int sBoxes;

        // Form1 runs on a UI thread of its own, started as Program.Main starts it.
        static object Ui(Func<object> f)
        {
            if (sMain == null)
            {
                var ready = new ManualResetEvent(false);
                var th = new Thread(() =>
                {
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

        static void Handler(string name)
        {
            typeof(Form1).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(sMain, new object[] { sMain, EventArgs.Empty });
        }

        static Control C(Form f, string name)
        {
            return f.Controls.Find(name, true)[0];
        }

        // Once a T is shown: fill it, press OK, and cancel it if it stays open. Message boxes
        // meanwhile are closed and counted in sBoxes.
        static void Drive<T>(Action<T> fill) where T : Form
        {
            sBoxes = 0;
            var boxes = new System.Windows.Forms.Timer { Interval = 100 };
            boxes.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    sBoxes++;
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
                ((Button)C(d, "OKButton")).PerformClick();
                if (d.DialogResult == DialogResult.None)
                {
                    d.Close();
                }
                boxes.Stop();
            };
            boxes.Start();
            dlg.Start();
        }

        // The name in slot num as the unit holds it: the local copy is blanked, then read back.
        static string NameOnUnit(int num)
        {
            return (string)Ui(() =>
            {
                int adrs = 0x02000000 + (num - 9) * 0x10000;
                PrmDataBass.SetName("", adrs, 12);
                var rq = new FormRQ1Dialog(num);
                rq.ShowDialog();
                rq.Dispose();
                return PrmDataBass.GetName(adrs, 12).Trim();
            });
        }

        static string SceneItem(int i)
        {
            return ((ComboBox)sMain.Controls.Find("SceneNameComboBox", true)[0]).Items[i].ToString().TrimEnd();
        }

        [Fact]
        public void SaveStoresLiveSceneInUserSlot2()
        {
            var r = (object[])Ui(() =>
            {
                Drive<FormSceneMemorize>(d =>
                {
                    C(d, "NameTextBox").Text = "STORED U2";
                    ((ListBox)C(d, "SlotListBox")).SelectedIndex = 1;
                });
                Handler("SaveSceneButton_Click");
                return new object[] { SceneItem(10), PrmDataBass.GetCurVal(24576) };
            });
            Assert.Equal("U2: STORED U2", r[0]);
            Assert.Equal(10, r[1]);
            Assert.Equal("STORED U2", NameOnUnit(10));
        }

        [Fact]
        public void LoadPutsFileSceneInUserSlot3()
        {
            string file = Path.Combine(Path.GetTempPath(), "scene-u3.kspset");
            var r = (object[])Ui(() =>
            {
                PrmDataBass.SetName("FROM FILE", 0, 12);
                PrmDataBass.SaveCurrentParam(file);
                PrmDataBass.SetName("LIVE", 0, 12);
                Drive<FormLoadTarget>(d =>
                {
                    C(d, "FileTextBox").Text = file;
                    ((ListBox)C(d, "SlotListBox")).SelectedIndex = 2;
                });
                Handler("loadASCENEToolStripMenuItem_Click");
                return new object[] { SceneItem(11), PrmDataBass.GetCurVal(24576), PrmDataBass.GetName(0, 12).Trim() };
            });
            Assert.Equal("U3: FROM FILE", r[0]);
            Assert.Equal(11, r[1]);
            Assert.Equal("FROM FILE", r[2]);
            Assert.Equal("FROM FILE", NameOnUnit(11));
        }

        [Fact]
        public void EmptyNameStoresNothing()
        {
            var r = (object[])Ui(() =>
            {
                string before = PrmDataBass.GetName(0x02040000, 12);
                int cur = PrmDataBass.GetCurVal(24576);
                Drive<FormSceneMemorize>(d =>
                {
                    C(d, "NameTextBox").Text = " ";
                    ((ListBox)C(d, "SlotListBox")).SelectedIndex = 4;
                });
                Handler("SaveSceneButton_Click");
                return new object[] { sBoxes, PrmDataBass.GetName(0x02040000, 12) == before, PrmDataBass.GetCurVal(24576) == cur };
            });
            Assert.Equal(new object[] { 1, true, true }, r);
        }
    }
}
