using System;
using System.Windows.Forms;

namespace PelbeBex
{
    /// <summary>
    /// Full-screen simple operating window over the remote-control block 0x6000-0x6007: scene,
    /// echo, master/music/MIC/echo level, input select and mute. It reads the values again each
    /// time it comes to the front, and a scene or echo chosen here is chosen through the main
    /// window's combo boxes.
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
            MasterLevel.SetMaxValPrmAdrs(MidiAdrs.SYSTEM_MAX_MASTER_LVL);
            MusicLevel.SetMaxValPrmAdrs(MidiAdrs.SYSTEM_MAX_MUSIC_LVL);
            MICLevel.SetMaxValPrmAdrs(MidiAdrs.SYSTEM_MAX_MIC_LVL);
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
            SetNames(EchoComboBox, MidiAdrs.ECHO_PARAM_TOP, 8, MidiAdrs.ECHO_TYPE);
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
            ChangeSceneEcho(SceneComboBox.SelectedIndex, false);
        }

        private void EchoComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeSceneEcho(EchoComboBox.SelectedIndex, true);
        }

        /// <summary>
        /// The main window's own choice makes the change (its unsaved-edit question, the refusal
        /// of an empty slot, the send and the modified flags); this window then shows what the
        /// main window holds.
        /// </summary>
        private void ChangeSceneEcho(int num, bool fEcho)
        {
            if (mfUpdating)
            {
                return;
            }
            Form1.gcForm1Instance.SelectSceneEcho(num, fEcho);
            UpdateAll(false);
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
