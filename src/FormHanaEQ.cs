using System;
using System.Windows.Forms;

namespace PelbeBex
{
    /// <summary>
    /// The hanamichi EQ, 14 values for the left from 0x3021 and 14 for the right from 0x3051
    /// (the addresses PrmDataBass.SaveHanaEqParam writes): read from the unit and written back
    /// as FormHanamichiEdit does for the whole detail area.
    /// </summary>
    public class FormHanaEQ : FormHanamichiEdit
    {
        public FormHanaEQ() : base(false)
        {
            // A modal dialog over the base form's layout
            ClientSize = new System.Drawing.Size(735, 90);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            Name = "FormHanaEQ";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "HANAMICHI EQ";
            for (int i = 0; i < 14; ++i)
            {
                AddLabel((i + 1).ToString(), i, -1);
            }
            AddRow("L", MidiAdrs.HANAMICHI_EQ_L_TOP, 0, 14, 0);
            AddRow("R", MidiAdrs.HANAMICHI_EQ_R_TOP, 0, 14, 1);
        }
    }
}
