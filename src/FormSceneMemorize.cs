using System;
using System.Windows.Forms;

namespace PelbeBex
{
    /// <summary>
    /// 現在のシーンをユーザーシーンに名前を付けて保存するダイアログ
    /// On OK the live scene stands in the chosen user slot, locally and on the unit, and 24576
    /// selects it (slot + 9). The caller then refreshes the list and resends 24576.
    /// </summary>
    public partial class FormSceneMemorize : Form
    {
        public FormSceneMemorize()
        {
            InitializeComponent();
            NameLabel.Text = Properties.Resources.StrSceneName;

            //--- ユーザーシーン ---
            for (int i = 0; i < 9; ++i)
            {
                SlotListBox.Items.Add("U" + (i + 1).ToString() + ": " + PrmDataBass.GetName(0x02000000 + i * 0x10000, 12));
            }
            // The current user scene is offered first; a preset offers U1.
            int cur = PrmDataBass.GetCurVal(24576);
            SlotListBox.SelectedIndex = (cur >= 9) ? cur - 9 : 0;

            string name = PrmDataBass.GetName(0, 12);
            NameTextBox.Text = (name == PrmDataBass.EMPTY_NAME) ? "" : name.Trim();
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            // An empty name is refused and nothing is stored.
            string name = NameTextBox.Text.Trim();
            if (name == "")
            {
                MessageBox.Show("The name is empty.", Properties.Resources.StrSceneName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            int n = SlotListBox.SelectedIndex;
            int blockAdrs = 0x02000000 + n * 0x10000;

            // The name goes into the live scene, which is then copied into the slot and sent to
            // the slot's address on the unit, followed by the scene write command.
            PrmDataBass.SetName(name, 0, 12);
            PrmDataBass.SceneEchoSave(n, false);
            PrmDataBass.PutMidiByBlock(PrmDataBass.BLOCK_GROUP.SCENE, blockAdrs, false);
            MIDIOut.SendSysEx(0x7000, 0);

            PrmDataBass.SetCurVal(24576, n + 9);

            DialogResult = DialogResult.OK;
        }
    }
}
