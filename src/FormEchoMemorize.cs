using System;
using System.Windows.Forms;

namespace PelbeBex
{
    /// <summary>
    /// 現在のエコーをユーザーエコーに名前を付けて保存するダイアログ
    /// On OK the live echo stands in the chosen user slot, locally and on the unit, and 24577
    /// selects it (slot + 9). The caller then refreshes the list and resends 24577.
    /// </summary>
    public partial class FormEchoMemorize : Form
    {
        public FormEchoMemorize()
        {
            InitializeComponent();
            NameLabel.Text = Properties.Resources.StrEchoName;

            //--- ユーザーエコー ---
            for (int i = 0; i < 9; ++i)
            {
                SlotListBox.Items.Add("U" + (i + 1).ToString() + ": " + PrmDataBass.GetName(0x02000000 + i * 0x10000 + 0x5000, 8));
            }
            int cur = PrmDataBass.GetCurVal(24577);
            SlotListBox.SelectedIndex = (cur >= 9) ? cur - 9 : 0;

            string name = PrmDataBass.GetName(0x5000, 8);
            NameTextBox.Text = (name == PrmDataBass.EMPTY_NAME) ? "" : name.Trim();
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            string name = NameTextBox.Text.Trim();
            if (name == "")
            {
                MessageBox.Show("The name is empty.", Properties.Resources.StrEchoName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            int n = SlotListBox.SelectedIndex;
            int blockAdrs = 0x02000000 + n * 0x10000;

            // The echo lives at +0x5000 in the same slot; its write command is 0x7002.
            PrmDataBass.SetName(name, 0x5000, 8);
            PrmDataBass.SceneEchoSave(n, true);
            PrmDataBass.PutMidiByBlock(PrmDataBass.BLOCK_GROUP.ECHO, blockAdrs, false);
            MIDIOut.SendSysEx(0x7002, 0);

            PrmDataBass.SetCurVal(24577, n + 9);

            DialogResult = DialogResult.OK;
        }
    }
}
