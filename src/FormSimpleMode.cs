using System;
using System.Windows.Forms;

namespace PelbeBex
{
    /// <summary>
    /// Full-screen simple operating window over the remote-control block 0x6000-0x6007: scene,
    /// echo, master/music/MIC/echo level, input select and mute. It reads the values again each
    /// time it comes to the front, and a scene or echo chosen here is shown by the main window's
    /// combo boxes too.
    /// </summary>
    public partial class FormSimpleMode : FormEfctEditBase
    {
        private bool mfUpdating = false;

        public FormSimpleMode()
        {
            InitializeComponent();
        }

        private void FormSimpleMode_Load(object sender, EventArgs e)
        {
            GetMyCtrlList(this);

            // The same maximum-level parameters as the main window's sliders.
            MasterLevel.SetMaxValPrmAdrs(24865);
            MusicLevel.SetMaxValPrmAdrs(24866);
            MICLevel.SetMaxValPrmAdrs(24867);
        }

        private void FormSimpleMode_VisibleChanged(object sender, EventArgs e)
        {
            // Shown again with the values of now, also where no activation follows the Show.
            if (Visible)
            {
                UpdateAll(false);
            }
        }

        public override void UpdateAll(bool fMidiOut = true)
        {
            mfUpdating = true;
            SetNames(SceneComboBox, 0, 12, MidiAdrs.SCENE_NUMBER);
            SetNames(EchoComboBox, 0x5000, 8, MidiAdrs.ECHO_TYPE);
            mfUpdating = false;

            foreach (UserControlBase ctrl in mCtrl)
            {
                if (ctrl.IsReady())
                {
                    ctrl.UpdateValue(fMidiOut);
                }
            }

            bool mute = (PrmDataBass.GetCurVal(MidiAdrs.MUTE_SWITCH) != 0);
            MasterLevel.Enabled = !mute;
            MuteButton.BackgroundImage = mute ? Properties.Resources.latchButtonOn : Properties.Resources.latchButtonOff;
        }

        /// <summary>
        /// Presets P1-P9 and users U1-U9 with their names, as the main window lists them.
        /// </summary>
        private void SetNames(ComboBox box, int nameOfst, int length, int numAdrs)
        {
            box.Items.Clear();
            for (int i = 0; i < 18; ++i)
            {
                int top = (i < 9) ? MidiAdrs.PRESET1_AREA + i * MidiAdrs.MEM_AREA_OFST : MidiAdrs.USER1_AREA + (i - 9) * MidiAdrs.MEM_AREA_OFST;
                box.Items.Add(((i < 9) ? "P" + (i + 1) : "U" + (i - 8)) + ": " + PrmDataBass.GetName(top + nameOfst, length));
            }
            box.SelectedIndex = PrmDataBass.GetCurVal(numAdrs);
        }

        private void SceneComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ChangeSceneEcho(SceneComboBox.SelectedIndex, false))
            {
                Form1.gcForm1Instance.ResetSceneName();
            }
        }

        private void EchoComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ChangeSceneEcho(EchoComboBox.SelectedIndex, true))
            {
                Form1.gcForm1Instance.ResetEchoName();
            }
        }

        /// <summary>
        /// As the main window changes them: an empty slot is refused, otherwise the slot is
        /// recalled locally and its number sent.
        /// </summary>
        private bool ChangeSceneEcho(int num, bool fEcho)
        {
            int adrs = fEcho ? MidiAdrs.ECHO_TYPE : MidiAdrs.SCENE_NUMBER;
            if (mfUpdating || num == PrmDataBass.GetCurVal(adrs))
            {
                return false;
            }
            if (PrmDataBass.SceneEchoChange(num, fEcho) == false)
            {
                MessageBox.Show(fEcho ? Properties.Resources.StrEchoNotExist : Properties.Resources.StrSceneNotExist,
                                fEcho ? Properties.Resources.StrEchoEmpty : Properties.Resources.StrSceneEmpty,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                UpdateAll(false);
                return false;
            }
            PrmDataBass.SetCurVal(adrs, num);
            Form1.gcForm1Instance.PutMidiOutMsg(MIDIOut.SendSysEx(adrs, (byte)num));
            return true;
        }

        private void MuteButton_Click(object sender, EventArgs e)
        {
            // Kept in PrmDataBass, where the main window reads the mute state when it comes back.
            int mute = (PrmDataBass.GetCurVal(MidiAdrs.MUTE_SWITCH) == 0) ? 1 : 0;
            PrmDataBass.SetCurVal(MidiAdrs.MUTE_SWITCH, mute);
            Form1.gcForm1Instance.PutMidiOutMsg(MIDIOut.SendSysEx(MidiAdrs.MUTE_SWITCH, (byte)mute));
            UpdateAll(false);
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            // FormEfctEditBase hides the window instead of closing it.
            Close();
        }
    }
}
