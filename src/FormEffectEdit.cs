using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PelbeBex
{
    /// <summary>
    /// Every parameter of PrmDataBass, one block at a time: the list holds the blocks of
    /// mBlockInfo without the CONTROL ones, and the panel one PrmSliderClass row for each
    /// parameter of the chosen block. A row sends its own DT1 when moved.
    /// </summary>
    public partial class FormEffectEdit : FormEfctEditBase
    {
        /// <summary>
        /// mBlockInfo index of each list entry.
        /// </summary>
        private List<int> mBlockIdx = new List<int>();

        public FormEffectEdit()
        {
            InitializeComponent();
        }

        private void FormEffectEdit_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < PrmDataBass.mBlockInfo.Count; ++i)
            {
                if (PrmDataBass.mBlockInfo[i].group != "CONTROL")
                {
                    mBlockIdx.Add(i);
                    BlockListBox.Items.Add(PrmDataBass.mBlockInfo[i].group + " : " + PrmDataBass.mBlockInfo[i].name);
                }
            }
            if (BlockListBox.Items.Count > 0)
            {
                BlockListBox.SelectedIndex = 0;
            }
        }

        private void BlockListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The rows of the block shown before are thrown away.
            while (PrmPanel.Controls.Count > 0)
            {
                PrmPanel.Controls[0].Dispose();
            }
            mCtrl.Clear();

            // A block runs up to the first parameter of the next one, as SaveCurrentParam reads it.
            int blk = mBlockIdx[BlockListBox.SelectedIndex];
            int end = (blk + 1 < PrmDataBass.mBlockInfo.Count) ? PrmDataBass.mBlockInfo[blk + 1].prmIdx : PrmDataBass.mPrmList.Count;
            PrmPanel.AutoScrollPosition = new System.Drawing.Point(0, 0);
            for (int i = PrmDataBass.mBlockInfo[blk].prmIdx; i < end; ++i)
            {
                PrmSliderClass row = new PrmSliderClass();
                row.Location = new System.Drawing.Point(0, (i - PrmDataBass.mBlockInfo[blk].prmIdx) * row.Height);
                row.InitParam(PrmDataBass.mPrmList[i]);
                PrmPanel.Controls.Add(row);
                mCtrl.Add(row);
            }
        }

        public override void UpdateAll(bool fMidiOut = true)
        {
            // Values changed elsewhere are shown again when the window comes to the front.
            foreach (UserControlBase ctrl in mCtrl)
            {
                ctrl.UpdateValue(fMidiOut);
            }
        }
    }
}
