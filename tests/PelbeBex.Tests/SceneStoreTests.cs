/*
 * Checks Form1's scene save and its load from a file by filling each modal dialog through Drive,
 * calling the handler by name, and then reading the scene combo box, the current value at 24576
 * and the name the unit itself reports. All work runs on the UI thread through Ui. Slot-list index
 * 1 shows up as combo item 10 labelled U2, and index 2 as item 11 labelled U3.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static PelbeBex.Tests.TheProgram;

namespace PelbeBex.Tests
{
    // シーンの保存と読込: Form1's SAVE button and File menu handler, with their dialogs filled
    // by a timer as a user would (TheProgram.Drive).
    [Collection("Program")]
    public class SceneStoreTests
    {
        // The name in slot num as the unit holds it: the local copy is blanked, then read back.
        static string NameOnUnit(int num)
        {
            return (string)Ui(() =>
            {
                // For num 10 this gives 0x02010000 and for 11 it gives 0x02020000; 0x02040000 in
                // EmptyNameStoresNothing is num 13 by the same formula.
                int adrs = 0x02000000 + (num - 9) * 0x10000;
                PrmDataBass.SetName("", adrs, 12);
                var rq = new FormRQ1Dialog(num);
                rq.ShowDialog();
                rq.Dispose();
                // Blanking before the dialog means a non-empty name here came from this request,
                // not from a copy left by an earlier save.
                return PrmDataBass.GetName(adrs, 12).Trim();
            });
        }

        static string SceneItem(int i)
        {
            // TrimEnd makes trailing spaces compare equal to the bare text in the asserts.
            return F<ComboBox>("SceneNameComboBox").Items[i].ToString().TrimEnd();
        }

        [Fact]
        public void SaveStoresLiveSceneInUserSlot2()
        {
            var r = (object[])Ui(() =>
            {
                Drive<FormSceneMemorize>(d =>
                {
                    C<Control>(d, "NameTextBox").Text = "STORED U2";
                    C<ListBox>(d, "SlotListBox").SelectedIndex = 1;
                });
                Handler("SaveSceneButton_Click");
                // After a save into U2 the value at 24576 equals that slot's combo index, 10.
                return new object[] { SceneItem(10), PrmDataBass.GetCurVal(24576) };
            });
            Assert.Equal("U2: STORED U2", r[0]);
            Assert.Equal(10, r[1]);
            // NameOnUnit is a separate Ui call after the save, so this checks the unit and not
            // just the local list.
            Assert.Equal("STORED U2", NameOnUnit(10));
        }

        [Fact]
        public void LoadPutsFileSceneInUserSlot3()
        {
            string file = Path.Combine(Path.GetTempPath(), "scene-u3.kspset");
            var r = (object[])Ui(() =>
            {
                // The file holds "FROM FILE", and the live name is then changed to "LIVE", so r[2]
                // can only read "FROM FILE" if the load replaced the live scene.
                PrmDataBass.SetName("FROM FILE", 0, 12);
                PrmDataBass.SaveCurrentParam(file);
                PrmDataBass.SetName("LIVE", 0, 12);
                Drive<FormLoadTarget>(d =>
                {
                    C<Control>(d, "FileTextBox").Text = file;
                    C<ListBox>(d, "SlotListBox").SelectedIndex = 2;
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
                    // A single space counts as no name: the handler is expected to show one
                    // message box and leave slot 13's name and the value at 24576 unchanged.
                    C<Control>(d, "NameTextBox").Text = " ";
                    C<ListBox>(d, "SlotListBox").SelectedIndex = 4;
                });
                Handler("SaveSceneButton_Click");
                return new object[] { Boxes, PrmDataBass.GetName(0x02040000, 12) == before, PrmDataBass.GetCurVal(24576) == cur };
            });
            Assert.Equal(new object[] { 1, true, true }, r);
        }
    }
}
