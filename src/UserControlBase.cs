/*
 * Base control that binds itself at load time to the parameter whose hex address is stored in Tag.
 * Derived controls override InitParam, UpdateValue and GetMyAddress. They call PutMIDI to send a
 * value as SysEx, which is also copied to a linked address when SetLink gave a nonzero offset.
 */
using System;
using System.Windows.Forms;

namespace PelbeBex
{
    public partial class UserControlBase : UserControl
    {
        /// <summary>
        /// Set only when the Tag address matched a parameter and InitParam has run. IsReady reports
        /// it.
        /// </summary>
        protected bool mfPrmSet;
        private int mLinkAdrsOfst = 0;

        public UserControlBase()
        {
            InitializeComponent();
        }

        protected virtual void UserControlBase_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, where the parameter lookup is not wanted.
            if (DesignMode)
                return;

            if (Tag != null)
            {
                // Tag is expected to be a hex string, for example "1A00" gives 0x1A00.
                int iadrs = Convert.ToInt32((string)Tag, 16);
                var prm = PrmDataBass.SearchPrm(iadrs);
                // A negative address from SearchPrm means no match, so the control stays unbound.
                if (prm.adrs >= 0)
                {
                    InitParam(prm);
                    mfPrmSet = true;
                }
            }
        }

        public virtual void InitParam(PrmDataBass.PARAMETER prm)
        {

        }

        public virtual void UpdateValue(bool fMidiOut = true)
        {
            ValueUpdated?.Invoke(this, EventArgs.Empty);
        }

        protected void PutMIDI(int val, int adrs, int size)
        {
            byte[] bData = new byte[size];
            if (size == 2)
            {
                // Two-byte values are split into high and low 7-bit bytes, as ChangeScene does.
                bData[0] = (byte)(val >> 7 & 0x7f);
                bData[1] = (byte)(val & 0x7f);
            }
            else
            {
                bData[0] = (byte)(val);
            }
            Form1.gcForm1Instance.PutMidiOutMsg(
                MIDIOut.SendSysEx(adrs, bData)
              );
            // With a link set, the same bytes also go to adrs + offset, and that address's current
            // value is updated too.
            if (mLinkAdrsOfst != 0)
            {
                PrmDataBass.SetCurVal(adrs + mLinkAdrsOfst, val);
                Form1.gcForm1Instance.PutMidiOutMsg(
                  MIDIOut.SendSysEx(adrs + mLinkAdrsOfst, bData)
                 );
            }
        }

        public bool IsReady()
        {
            return mfPrmSet;
        }

        public event EventHandler ValueUpdated;

        public virtual void SetLink(int ofset)
        {
            mLinkAdrsOfst = ofset;
        }

        /// <summary>
        /// -1 means no address, unless a derived control overrides this.
        /// </summary>
        public virtual int GetMyAddress()
        {
            return -1;
        }
    }
}
