using System;
using System.IO;
using System.Windows.Forms;

namespace PelbeBex
{
    /// <summary>
    /// 設定ファイルのシーンまたはエコーをユーザーの番号に読み込むダイアログ
    /// On OK the file's scene or echo stands in the chosen user slot, locally and on the unit, and
    /// SCENE_NUMBER or ECHO_TYPE selects it (slot + 9). The caller then refreshes the list and resends it.
    /// </summary>
    public partial class FormLoadTarget : Form
    {
        public enum TARGET_TYPE
        {
            SCENE,
            ECHO,
        };

        // 読み込むブロックと、その名前のアドレス・長さ・現在番号のアドレス
        PrmDataBass.BLOCK_GROUP mGroup;
        int mNameOfst;
        int mNameLen;
        int mCurNumAdrs;

        public FormLoadTarget(TARGET_TYPE t)
        {
            InitializeComponent();

            if (t == TARGET_TYPE.ECHO)
            {
                mGroup = PrmDataBass.BLOCK_GROUP.ECHO;
                mNameOfst = MidiAdrs.ECHO_PARAM_TOP;
                mNameLen = 8;
                mCurNumAdrs = MidiAdrs.ECHO_TYPE;
                Text = Properties.Resources.StrLoadEcho;
            }
            else
            {
                mGroup = PrmDataBass.BLOCK_GROUP.SCENE;
                mNameOfst = 0;
                mNameLen = 12;
                mCurNumAdrs = MidiAdrs.SCENE_NUMBER;
                Text = Properties.Resources.StrLoadScene;
            }

            for (int i = 0; i < 9; ++i)
            {
                SlotListBox.Items.Add("U" + (i + 1).ToString() + ": " + PrmDataBass.GetName(MidiAdrs.USER1_AREA + i * MidiAdrs.MEM_AREA_OFST + mNameOfst, mNameLen));
            }
            SlotListBox.SelectedIndex = 0;
            OKButton.Enabled = false;
        }

        private void FileButton_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "Setting File(*.kspset)|*.kspset";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                FileTextBox.Text = openFileDialog1.FileName;
            }
        }

        private void FileTextBox_TextChanged(object sender, EventArgs e)
        {
            // The name inside the file is shown once the file exists; OK waits for a name.
            BlockNameLabel.Text = "";
            if (File.Exists(FileTextBox.Text))
            {
                BlockNameLabel.Text = PrmDataBass.GetFileBlockName(FileTextBox.Text, mGroup);
            }
            OKButton.Enabled = (BlockNameLabel.Text != "");
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            int n = SlotListBox.SelectedIndex;
            int blockAdrs = MidiAdrs.USER1_AREA + n * MidiAdrs.MEM_AREA_OFST;

            // The file's block goes straight into the slot, then to the slot's address on the
            // unit, followed by the write command.
            if (PrmDataBass.LoadParam(FileTextBox.Text, mGroup, blockAdrs) == false)
            {
                return;
            }
            PrmDataBass.PutMidiByBlock(mGroup, blockAdrs, false);
            MIDIOut.SendSysEx((mGroup == PrmDataBass.BLOCK_GROUP.ECHO) ? MidiAdrs.WRITE_ECHO_CMD : MidiAdrs.WRITE_SCENE_CMD, 0);

            PrmDataBass.SetCurVal(mCurNumAdrs, n + 9);

            DialogResult = DialogResult.OK;
        }
    }
}
