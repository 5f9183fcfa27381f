/*
 * Checks the running program after start-up, a slider edit sent to the unit, and connecting when
 * the unit is off or switched on later, all through TheProgram's helpers on the UI thread. Items
 * reads only the first nine combo entries, the preset slots, and Slots builds the text expected
 * for them. Tests that switch the unit off end with UnitOff(false) and a read from the unit, so
 * later tests in the shared collection still find it connected.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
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
            // For "ECHO" this gives "P1: ECHO 0|P2: ECHO 1|…|P9: ECHO 8": labels count from 1 and
            // names from 0.
            return string.Join("|", Enumerable.Range(0, 9).Select(n => "P" + (n + 1) + ": " + kind + " " + n));
        }

        [Fact]
        public void StartFindsUnitAndReadsWhatItHolds()
        {
            // A splash count of 0 means the splash form has closed by the time the UI thread is
            // free; 0x2A is the value expected at 0x6121.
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
                // The slider is found by its Tag, the same hex address that is passed to GetCurVal
                // and OnUnit.
                Control slider = ByTag(Main.MdiChildren.OfType<FormEcho>().Single(), "5221");
                int before = PrmDataBass.GetCurVal(0x5221);
                // 上キー
                typeof(VSliderClass).GetMethod("Class_PreviewKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(slider, new object[] { slider, new PreviewKeyDownEventArgs(Keys.Up) });
                // One Up key press adds one, so the local value and the unit's value should both
                // equal before + 1, and the echo save button should be enabled.
                return new[] { before + 1, PrmDataBass.GetCurVal(0x5221), OnUnit(0x5221), F<PictureBox>("SaveEchoButton").Enabled ? 1 : 0 };
            });
            Assert.Equal(new[] { r[0], r[0], r[0], 1 }, r);
        }

        static object[] Menus()
        {
            // Returns the read menu's text, then the Enabled state of four menus; these are
            // expected to be false offline and true once connected.
            return new object[] { F<ToolStripMenuItem>("readFromKSPToolStripMenuItem").Text }.Concat(
                new[] { "saveALLToolStripMenuItem", "saveCurrentToolStripMenuItem", "factoryResetResetAllToolStripMenuItem", "eraseSCENEResetEChoToolStripMenuItem" }
                .Select(n => (object)F<ToolStripMenuItem>(n).Enabled)).ToArray();
        }

        // Form1_Load's ConnectToKSP with the unit switched off; the unit on again afterwards.
        [Fact]
        public void UnitThatDoesNotAnswerGivesCannotConnectAndOfflineMenus()
        {
            var r = (object[])Ui(() =>
            {
                UnitOff(true);
                // The finally block turns the unit back on and reconnects even if the probe
                // throws.
                try
                {
                    Main.CloseMidi();
                    // ConnectToKSP is private, so it is invoked by reflection; Answered collects
                    // the message-box texts, and only StrCannotConnect is expected.
                    var boxes = Answered(true, () => typeof(Form1).GetMethod("ConnectToKSP", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Main, null));
                    return new object[] { string.Join("|", boxes) }.Concat(Menus()).ToArray();
                }
                finally
                {
                    UnitOff(false);
                    Handler("readFromKSPToolStripMenuItem_Click");
                }
            });
            Assert.Equal(new object[] { Properties.Resources.StrCannotConnect, Properties.Resources.StrConnectToKSP, false, false, false, false }, r);
        }

        // Offline with the unit off, then the unit on and Option > Connect to the unit
        [Fact]
        public void ConnectFindsTheUnitSwitchedOnLaterAndReadsIt()
        {
            var r = (object[])Ui(() =>
            {
                MIDIOut.SendSysEx(0x6122, 0x2B);
                // The local value is cleared to 0 further down, so reading 0x2B after reconnecting
                // proves it was read from the unit.
                UnitByte(0x6122);   // written before the unit goes off
                UnitOff(true);
                Main.CloseMidi();
                Answered(true, () => Handler("readFromKSPToolStripMenuItem_Click"));
                PrmDataBass.SetCurVal(0x6122, 0);
                UnitOff(false);
                // The version shown from the identity reply is set on the UI thread.
                var version = F<ToolStripStatusLabel>("VersionLabel");
                // Clearing the label ensures TextChanged fires even if the same version text comes
                // back.
                version.Text = "";
                int shownOn = 0;
                version.TextChanged += (s, e) => shownOn = Thread.CurrentThread.ManagedThreadId;
                // A reconnect that succeeds should show no message boxes, so a count of 0 is
                // expected.
                int boxes = Answered(true, () => Handler("readFromKSPToolStripMenuItem_Click")).Count;
                // WaitFor blocks until the identity reply has set the label, and only then are the
                // thread IDs compared.
                WaitFor(() => shownOn != 0);
                return new object[] { boxes, PrmDataBass.GetCurVal(0x6122), MIDIOut.IsOpen(), shownOn == Thread.CurrentThread.ManagedThreadId }.Concat(Menus()).ToArray();
            });
            Assert.Equal(new object[] { 0, 0x2B, true, true, Properties.Resources.StrReadFromKSP, true, true, true, true }, r);
        }

        /// <summary>
        /// Read returns true when every request is answered; adding one that nothing answers makes
        /// it return false.
        /// </summary>
        [Fact]
        public void ReadWithUnansweredRequestIsNotAllDone()
        {
            // xx80-xxFF do not exist on the unit: nothing answers 0x5280.
            Assert.Equal(new[] { true, false }, (bool[])Ui(() => new[] { Read(0x5220, 11), Read(0x5220, 11, 0x5280, 1) }));
        }
    }
}
