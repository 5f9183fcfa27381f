/*
 * Opens three windows through the main menu's click handlers, whose names are passed to Handler,
 * and checks what each window shows, sends or writes. Each test works the window's controls,
 * closes it and returns a small array, so one Assert.Equal checks every result together. The
 * Program collection keeps these tests from running in parallel with other tests in that
 * collection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static PelbeBex.Tests.TheProgram;

namespace PelbeBex.Tests
{
    // Effect edit メニューの試験用の窓: MIDI Debug, Noise Check, HANAMICHI DEMO
    [Collection("Program")]
    public class DebugWindowTests
    {
        // The window reads and writes its files in the working folder: a folder of its own.
        static object InTemp(Func<object> f)
        {
            // The old folder is kept so finally can restore it. The new folder's name carries 32
            // hex digits from a fresh GUID, so separate runs don't share a folder.
            string cwd = Directory.GetCurrentDirectory();
            string dir = Path.Combine(Path.GetTempPath(), "pelbebex-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Directory.SetCurrentDirectory(dir);
            try
            {
                return f();
            }
            finally
            {
                Directory.SetCurrentDirectory(cwd);
                // Deleted with everything the window wrote, and only after the old folder is
                // restored, because removing the current folder can fail.
                Directory.Delete(dir, true);
            }
        }

        // A typed character, as the window's focused control gets it.
        static void Key(Form form, char c)
        {
            Control focus = form.ActiveControl;
            // ProcessKeyMessage is protected, so it is called by reflection. The character then
            // goes through the control's key handling without a message loop. Reading Handle
            // creates the control's window if it has none yet.
            typeof(Control).GetMethod("ProcessKeyMessage", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(focus, new object[] { Message.Create(focus.Handle, 0x0102, (IntPtr)c, IntPtr.Zero) });
        }

        [Fact]
        public void ComTestGetsIdentityReply()
        {
            var r = (object[])Ui(() =>
            {
                Handler("mIDIDebugToolStripMenuItem_Click");
                Form form = Application.OpenForms.OfType<FormComTest>().Single();
                // shown on the UI thread
                var box = C<Control>(form, "MIDIMessageBox");
                int shownOn = 0;
                // Records the thread that sets the text to Inquily. The assert compares it with
                // the thread running this lambda, so a reply set from any other thread fails.
                box.TextChanged += (s, e) => shownOn = box.Text == "Inquily" ? Thread.CurrentThread.ManagedThreadId : shownOn;
                C<Button>(form, "TestMIDIButton").PerformClick();
                WaitFor(() => box.Text == "Inquily");
                string shown = box.Text;
                form.Close();
                return new object[] { shown, shownOn == Thread.CurrentThread.ManagedThreadId };
            });
            Assert.Equal(new object[] { "Inquily", true }, r);
        }

        [Fact]
        public void NoiseCheckSendsItsSetAndLogsIt()
        {
            var r = (object[])InTemp(() => Ui(() =>
            {
                // MIC1/2 の入力 0x10, Front L の出力 0x7F: 入力より大きいので NG
                byte[] meters = new byte[14];
                meters[0] = 0x10;
                meters[8] = 0x7F;
                // The meter values are written to the unit before the window opens, so its first
                // reading gives the NG result.
                MIDIOut.SendSysEx(0x7010, meters);
                Handler("noiseCheckToolStripMenuItem_Click");
                Form form = FormNoiseCheck.Instance;
                C<Button>(form, "StartButton").PerformClick();
                WaitFor(() => C<Control>(form, "LogBox").Text.Contains("F7"));
                string log = C<Control>(form, "LogBox").Text;
                // Read while checking runs: the value at 0x6202 is expected to be 1 here, and 0
                // after Stop.
                int during = OnUnit(0x6202);
                C<Button>(form, "StopButton").PerformClick();
                form.Close();
                // The meters are zeroed again so later tests start from zeroed values.
                MIDIOut.SendSysEx(0x7010, new byte[14]);
                // Both messages must appear in the log exactly as written, with spaced hex bytes.
                return new object[] { log.Contains("F0 41 10 00 5A 12 00 00 62 02 01 1B F7"), log.Contains("F0 41 10 00 5A 12 00 00 60 05 00 1B F7"), during, OnUnit(0x6202) };
            }));
            Assert.Equal(new object[] { true, true, 1, 0 }, r);
        }

        [Fact]
        public void HanamichiDemoNumberKeySelectsChannelMode()
        {
            var r = (int[])InTemp(() =>
            {
                // パッチ n = チャンネルモード * 4 + 花道モード: 0x3000 に花道モード, 0x3001 にチャンネルモード
                File.WriteAllLines("patch.csv", Enumerable.Range(0, 16).SelectMany(n => new[] { "<<<<<,P" + n, "3000,1," + n % 4, "3001,1," + n / 4 }));
                return Ui(() =>
                {
                    Handler("hANAMICHIDEMOToolStripMenuItem_Click");
                    Form form = Application.OpenForms.OfType<FormPatchChange>().Single();
                    // Key '2' is expected to leave 2 at 0x3001 and 0 at 0x3000, which are the
                    // values of patch 8 under the formula above.
                    Key(form, '2');
                    int[] got = { OnUnit(0x3001), OnUnit(0x3000) };
                    Key(form, '0');
                    form.Close();
                    return got;
                });
            });
            Assert.Equal(new[] { 2, 0 }, r);
        }
    }
}
