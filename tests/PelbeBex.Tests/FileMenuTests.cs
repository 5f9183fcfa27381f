/*
 * Runs Form1's save-all, load-all and erase menu handlers, filling in their dialogs the way a user
 * would. Every handler here blocks until its dialog closes, so a WinForms Timer is started before
 * the call. Its Tick runs inside the dialog's loop, polls until the dialog is visible, stops
 * itself and then acts. Give types a path into Mono's file dialog through its private fields. The
 * other timers work FormLoadAll by reading its mNum step counter and clicking its labels and
 * buttons.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static PelbeBex.Tests.TheProgram;

namespace PelbeBex.Tests
{
    // File メニューの ALL 保存・読込と Option メニューの消去: Form1's own handlers, with their
    // dialogs filled by a timer as a user would.
    [Collection("Program")]
    public class FileMenuTests
    {
        /// <summary>
        /// Flags for the private instance members reached by reflection.
        /// </summary>
        const BindingFlags Own = BindingFlags.NonPublic | BindingFlags.Instance;

        // Once Form1's file dialog fd shows, the path is typed into it and accepted (Mono's dialog).
        static void Give(FileDialog fd, string path)
        {
            // Mono's dialog opens in the Desktop folder and stops on a message box where it is missing.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop, Environment.SpecialFolderOption.DoNotVerify));
            // A Forms timer, so Tick runs on the UI thread while the file dialog's modal loop is
            // running.
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                var name = (ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Own).GetValue(fd);
                // Ticks that arrive before the dialog's form is visible do nothing.
                if (name.FindForm() == null || !name.FindForm().Visible)
                {
                    return;
                }
                // Stopped before acting, so a later tick can never type the path or press the
                // button a second time.
                t.Stop();
                name.Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", Own).GetValue(fd)).PerformClick();
            };
            t.Start();
        }

        [Fact]
        public void SaveAllThenLoadAllRestoresValuesAndSendsThemToTheUnit()
        {
            // A fixed name in the temp folder, deleted first so no file left by an earlier run is
            // in the way.
            string file = Path.Combine(Path.GetTempPath(), "roundtrip.kspall");
            File.Delete(file);
            var r = (object[])Ui(() =>
            {
                // User scene U8 is list index 9 + 7 = 16, and its name sits at 0x02000000 + 7 ×
                // 0x10000 = 0x02070000.
                PrmDataBass.SetName("ALL U8", 0x02070000, 12);
                // The saved value is 0x33; it is changed to 0x11 before loading, so reading 0x33
                // afterwards proves the load restored it.
                PrmDataBass.SetCurVal(0x6111, 0x33);
                Give(F<SaveFileDialog>("saveFileDialog1"), file);
                Handler("saveALLToolStripMenuItem_Click");

                PrmDataBass.SetName("OTHER", 0x02070000, 12);
                PrmDataBass.SetCurVal(0x6111, 0x11);
                Give(F<OpenFileDialog>("openFileDialog1"), file);
                // U1 clicked late in the upload (step 18 and on) selects nothing
                string click = null;
                var t = new Timer { Interval = 50 };
                t.Tick += (s, e) =>
                {
                    FormLoadAll d = Application.OpenForms.OfType<FormLoadAll>().FirstOrDefault(f => f.Visible);
                    // Waits until the upload has reached step 18, the late stage where a click on
                    // U1 must select nothing.
                    if (d == null || Field<int>(d, typeof(FormLoadAll), "mNum") < 18)
                    {
                        return;
                    }
                    t.Stop();
                    try
                    {
                        typeof(Control).GetMethod("OnClick", Own).Invoke(d.Controls.Find("label1", true)[0], new object[] { EventArgs.Empty });
                        // "kept" means mNum is still at 18 or more after the click, so the upload
                        // was not restarted.
                        click = Field<int>(d, typeof(FormLoadAll), "mNum") >= 18 ? "kept" : "restarted";
                    }
                    catch (TargetInvocationException ex)
                    {
                        // An exception thrown by the click is reported by its type name, so the
                        // assertion shows what failed.
                        click = ex.InnerException.GetType().Name;
                    }
                };
                t.Start();
                Handler("loadALLToolStripMenuItem_Click");

                string item = F<ComboBox>("SceneNameComboBox").Items[16].ToString().TrimEnd();
                // The local name is cleared before Read, so the name compared next cannot be the
                // one left in the local table.
                PrmDataBass.SetName("", 0x02070000, 12);
                Read(0x02070000, 12);
                return new object[] { item, PrmDataBass.GetName(0x02070000, 12).Trim(), PrmDataBass.GetCurVal(0x6111), OnUnit(0x6111), click };
            });
            Assert.Equal(new object[] { "U8: ALL U8", "ALL U8", 0x33, 0x33, "kept" }, r);
        }

        [Fact]
        public void EraseSendsTheChosenEchoSlot()
        {
            var r = (int)Ui(() =>
            {
                // Once FormLoadAll is visible, the second echo slot is chosen, EraseButton is
                // pressed and the form is closed, which lets the menu handler return.
                var t = new Timer { Interval = 100 };
                t.Tick += (s, e) =>
                {
                    FormLoadAll d = Application.OpenForms.OfType<FormLoadAll>().FirstOrDefault(f => f.Visible);
                    if (d == null)
                    {
                        return;
                    }
                    t.Stop();
                    typeof(Control).GetMethod("OnClick", Own).Invoke(d.Controls.Find("CEchoLabel2", true)[0], new object[] { EventArgs.Empty });
                    ((Button)d.Controls.Find("EraseButton", true)[0]).PerformClick();
                    d.Close();
                };
                t.Start();
                Handler("eraseSCENEResetEChoToolStripMenuItem_Click");
                // The erase sends the chosen slot number, so the unit's 0x700A must read 2.
                return UnitByte(0x700A);
            });
            Assert.Equal(2, r);
        }
    }
}
