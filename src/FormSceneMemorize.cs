using System;
using System.Windows.Forms;

namespace PelbeBex
{
    /// <summary>
    /// 現在のシーン(エコー)をユーザースロットに名前を付けて保存するダイアログ
    /// On OK the live scene stands in the chosen user slot, locally and on the unit, and SCENE_NUMBER
    /// selects it (slot + 9). The caller then refreshes the list and resends SCENE_NUMBER.
    /// FormEchoMemorize does the same for the echo.
    /// </summary>
    public partial class FormSceneMemorize : Form
    {
        readonly bool mfEcho;
        readonly int mNameAdrs;         //  スロット内の名前の位置
        readonly int mNameLen;
        readonly int mCurAdrs;          //  現在のシーン(エコー)番号

        public FormSceneMemorize() : this(false)
        {
        }

        protected FormSceneMemorize(bool fEcho)
        {
            InitializeComponent();
            mfEcho = fEcho;
            mNameAdrs = fEcho ? MidiAdrs.ECHO_PARAM_TOP : 0;
            mNameLen = fEcho ? 8 : 12;
            mCurAdrs = fEcho ? MidiAdrs.ECHO_TYPE : MidiAdrs.SCENE_NUMBER;
            NameTextBox.MaxLength = mNameLen;
            Text = fEcho ? "ECHO SAVE" : "SCENE SAVE";
            NameLabel.Text = fEcho ? Properties.Resources.StrEchoName : Properties.Resources.StrSceneName;

            //--- ユーザースロット ---
            for (int i = 0; i < 9; ++i)
            {
                SlotListBox.Items.Add("U" + (i + 1).ToString() + ": " + PrmDataBass.GetName(MidiAdrs.USER1_AREA + i * MidiAdrs.MEM_AREA_OFST + mNameAdrs, mNameLen));
            }
            // The current user slot is offered first; a preset offers U1.
            int cur = PrmDataBass.GetCurVal(mCurAdrs);
            SlotListBox.SelectedIndex = (cur >= 9) ? cur - 9 : 0;

            string name = PrmDataBass.GetName(mNameAdrs, mNameLen);
            NameTextBox.Text = (name == PrmDataBass.EMPTY_NAME) ? "" : name.Trim();
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            // An empty name is refused and nothing is stored.
            string name = NameTextBox.Text.Trim();
            if (name == "")
            {
                MessageBox.Show("The name is empty.", NameLabel.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            int n = SlotListBox.SelectedIndex;
            int blockAdrs = MidiAdrs.USER1_AREA + n * MidiAdrs.MEM_AREA_OFST;

            // The name goes into the live scene (echo), which is then copied into the slot and sent
            // to the slot's address on the unit, followed by the write command (0x7000 / 0x7002).
            PrmDataBass.SetName(name, mNameAdrs, mNameLen);
            PrmDataBass.SceneEchoSave(n, mfEcho);
            PrmDataBass.PutMidiByBlock(mfEcho ? PrmDataBass.BLOCK_GROUP.ECHO : PrmDataBass.BLOCK_GROUP.SCENE, blockAdrs, false);
            MIDIOut.SendSysEx(mfEcho ? MidiAdrs.WRITE_ECHO_CMD : MidiAdrs.WRITE_SCENE_CMD, 0);

            PrmDataBass.SetCurVal(mCurAdrs, n + 9);

            DialogResult = DialogResult.OK;
        }
    }
}
