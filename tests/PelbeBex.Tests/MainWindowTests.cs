/*
 * Tests the main window itself: the master slider and mute, refusal of an empty echo slot, scene
 * choice from the simple mode, the original-scene toggle, select-on-mouse, closing with unsaved
 * edits, and the delayed system write. Private Form1 and control members are reached by reflection
 * with Own. Questions are answered through Answered, and its count of boxes is compared along with
 * the state that follows. 24576 and 24577 are 0x6000 and 0x6001 written in decimal, so the local
 * table and the unit are read at the same addresses.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static PelbeBex.Tests.TheProgram;

namespace PelbeBex.Tests
{
    // メイン画面: panel1 の音量とミュート、エコー選択、システム保存
    [Collection("Program")]
    public class MainWindowTests
    {
        const BindingFlags Own = BindingFlags.NonPublic | BindingFlags.Instance;

        [Fact]
        public void MasterLevelShowsItsValueSendsItsDT1AndMuteIsKept()
        {
            var r = (object[])Ui(() =>
            {
                VSliderClass master = F<VSliderClass>("MasterLevel");
                var label = (Label)typeof(VSliderClass).GetField("valueLabel", Own).GetValue(master);
                // The value texts for 0x6002, so the label can be compared with the entry at the
                // current value and at the next one.
                string[] texts = PrmDataBass.GetValueTextTable(PrmDataBass.SearchPrm(0x6002).prmTblName);
                int before = PrmDataBass.GetCurVal(0x6002);
                string shown = label.Text;
                // 上キー
                typeof(VSliderClass).GetMethod("Class_PreviewKeyDown", Own).Invoke(master, new object[] { master, new PreviewKeyDownEventArgs(Keys.Up) });
                // The first press sets the mute at 0x6007 to 1; the second sends 0, which the unit
                // must hold at the end.
                Handler("MuteButton_Click");
                int muted = PrmDataBass.GetCurVal(0x6007);
                Handler("MuteButton_Click");
                return new object[] { shown == texts[before], label.Text == texts[before + 1], OnUnit(0x6002) - before, muted, OnUnit(0x6007) };
            });
            Assert.Equal(new object[] { true, true, 1, 1, 0 }, r);
        }

        [Fact]
        public void EmptyEchoSlotIsRefused()
        {
            var r = (int[])Ui(() =>
            {
                // The echo is marked unmodified, so the only box expected is the refusal of the
                // empty slot.
                typeof(Form1).GetMethod("EchoModified", Own).Invoke(Main, new object[] { false });
                // U9 のエコーは空き
                PrmDataBass.SetCurVal(0x02085000, 0);
                ComboBox box = F<ComboBox>("EchoNameComboBox");
                int cur = box.SelectedIndex;
                // Index 17 is U9, that is 9 + 8. The selection, the local 0x6001 and the unit's
                // 0x6001 must all stay where they were.
                int boxes = Answered(true, () => box.SelectedIndex = 17).Count;
                return new[] { boxes, box.SelectedIndex - cur, PrmDataBass.GetCurVal(24577) - cur, OnUnit(0x6001) - cur };
            });
            Assert.Equal(new[] { 1, 0, 0, 0 }, r);
        }

        // U2 chosen in the simple mode, the main window's question answered OK or Cancel: the
        // boxes shown, the scene the main window holds, the simple mode's choice, the unsaved flag
        static object[] SimpleModeChoice(bool ok)
        {
            // Index 10 is U2 (9 + 1).
            ComboBox box = C<ComboBox>(Application.OpenForms.OfType<FormSimpleMode>().Single(), "SceneComboBox");
            int boxes = Answered(ok, () => box.SelectedIndex = 10).Count;
            return new object[] { boxes, PrmDataBass.GetCurVal(24576), box.SelectedIndex, F<bool>("mfSceneModified") };
        }

        [Fact]
        public void SceneChosenInSimpleModeGoesThroughTheMainWindowsQuestion()
        {
            var r = (object[])Ui(() =>
            {
                // Scene 0 is chosen first, with OK answered, so both runs start from a known
                // scene.
                Answered(true, () => F<ComboBox>("SceneNameComboBox").SelectedIndex = 0);
                Handler("simpleModeToolStripMenuItem_Click");
                // The scene is marked modified, so choosing in the simple mode asks the question.
                // Cancel must keep scene 0, while OK must move to 10 and clear the flag.
                typeof(Form1).GetMethod("SceneModified", Own).Invoke(Main, new object[] { true });
                object[] cancel = SimpleModeChoice(false), ok = SimpleModeChoice(true);
                Application.OpenForms.OfType<FormSimpleMode>().Single().Close();
                return cancel.Concat(ok).Concat(new object[] { UnitByte(24576) }).ToArray();
            });
            Assert.Equal(new object[] { 1, 0, 0, true, 1, 10, 10, false, 10 }, r);
        }

        [Fact]
        public void OriginalPlaysTheStoredSceneAndGreysTheEditScreensUntilOffAgain()
        {
            var r = (object[])Ui(() =>
            {
                int cur = PrmDataBass.GetCurVal(24576);
                // Address of this scene's stored copy of 0x2029: presets 0–8 sit under 0x01000000
                // and user scenes under 0x02000000, 0x10000 apart. For example, cur = 10 gives
                // 0x02012029.
                int stored = (cur < 9 ? 0x01000000 + cur * 0x10000 : 0x02000000 + (cur - 9) * 0x10000) + 0x2029;
                PrmDataBass.SetCurVal(stored, 10);
                // 編集: MUSIC EQ band 8 gain
                PrmDataBass.SetCurVal(0x2029, 20);
                Main.PutMidiOutMsg(MIDIOut.SendSysEx(0x2029, 20));
                CheckBox routing = C<CheckBox>(Main.MdiChildren.OfType<FormRouting>().Single(), "LevelCheckSw");
                // While Original is on, the unit plays the stored 10 and the routing switch is
                // disabled; turning it off restores the edit of 20 and re-enables the switch.
                Handler("SceneOrgButton_Click");
                object[] on = { UnitByte(0x2029), routing.Enabled };
                // The read stored the unit's value locally: the edit is put back.
                PrmDataBass.SetCurVal(0x2029, 20);
                Handler("SceneOrgButton_Click");
                return on.Concat(new object[] { UnitByte(0x2029), routing.Enabled }).ToArray();
            });
            Assert.Equal(new object[] { 10, false, 20, true }, r);
        }

        [Fact]
        public void SelectOnMouseGivesTheHoveredSliderTheFocus()
        {
            var r = (bool[])Ui(() =>
            {
                ToolStripMenuItem item = F<ToolStripMenuItem>("selectOnMouseToolStripMenuItem");
                VSliderClass slider = F<VSliderClass>("MusicMasterLevel");
                bool before = slider.ContainsFocus;
                // The option is turned on, the pointer enters the slider, and the option is turned
                // off again; only the focus gained in between is checked.
                item.PerformClick();
                typeof(Control).GetMethod("OnMouseEnter", Own).Invoke(slider, new object[] { EventArgs.Empty });
                item.PerformClick();
                return new[] { before, slider.ContainsFocus };
            });
            Assert.Equal(new[] { false, true }, r);
        }

        [Fact]
        public void ClosingWithAnUnsavedEditAsksAndCancelKeepsTheProgram()
        {
            var r = (object[])Ui(() =>
            {
                typeof(Form1).GetMethod("SceneModified", Own).Invoke(Main, new object[] { true });
                // Cancel is answered: exactly one StrCaution box must appear, and the main window
                // must be neither disposed nor hidden.
                var boxes = Answered(false, Main.Close);
                return new object[] { string.Join("|", boxes), Main.IsDisposed, Main.Visible };
            });
            Assert.Equal(new object[] { Properties.Resources.StrCaution, false, true }, r);
        }

        // An editor screen stays on a user's close, not on the main window's or the application's.
        [Fact]
        public void EditorScreenKeepsItselfOnlyAgainstAUsersClose()
        {
            var r = (bool[])Ui(() => new[] { CloseReason.UserClosing, CloseReason.MdiFormClosing, CloseReason.ApplicationExitCall }.Select(reason =>
            {
                var e = new FormClosingEventArgs(reason, false);
                // Calls the first MDI child's closing handler once for each reason; only
                // UserClosing may set Cancel.
                typeof(Form).GetMethod("OnFormClosing", Own).Invoke(Main.MdiChildren[0], new object[] { e });
                return e.Cancel;
            }).ToArray());
            Assert.Equal(new[] { true, false, false }, r);
        }

        [Fact]
        public void SystemEditIsWrittenOnTheUnitFiveSecondsLater()
        {
            var r = (int[])Ui(() =>
            {
                // 0x7001 on the unit: anything but the 0 that a system write sends
                MIDIOut.SendSysEx(0x7001, 0x55);
                // Flipping the lowest bit of 0x6115 guarantees a changed system value, which the
                // main window treats as an unsaved system edit.
                Main.PutMidiOutMsg(MIDIOut.SendSysEx(0x6115, (byte)(PrmDataBass.GetCurVal(0x6115) ^ 1)));
                // Read at once: the write has not happened yet, so the unit still holds 0x55.
                int soon = UnitByte(0x7001);
                WaitFor(() => false);
                // The full wait first, then a wait for mfSystemModified to clear, after which the
                // unit's 0x7001 must read 0.
                WaitFor(() => !F<bool>("mfSystemModified"));
                return new[] { soon, UnitByte(0x7001) };
            });
            Assert.Equal(new[] { 0x55, 0 }, r);
        }
    }
}
