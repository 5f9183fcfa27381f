/*
 * Hosts two 7-band equalizer editors, one bound to the system mic EQ parameters and one to the
 * music EQ parameters, and can reload them from a settings file. On load each editor is bound to
 * its block's parameter index, and UpdateAll and DispReflesh copy the stored values back into the
 * controls. A file load replaces the SYSTEM_EQ block, puts it out, refreshes the controls and then
 * sends a write command.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace PelbeBex
{
    public partial class FormSys7bandEQ : FormEfctEditBase
    {
        public FormSys7bandEQ()
        {
            InitializeComponent();
        }

        private void FormSys7bandEQ_Load(object sender, EventArgs e)
        {
            GetMyCtrlList( this );

            eq7bandClass1.InitPrm( PrmDataBass.SearchPrmIdx( MidiAdrs.SYS_MIC_EQ ) , 0 , 0 );
            eq7bandClass2.InitPrm( PrmDataBass.SearchPrmIdx( MidiAdrs.SYS_MUSIC_EQ ) , 0 , 0 );

            eq7bandClass1.MouseClick += new MouseEventHandler( UnselectAll );
            eq7bandClass2.MouseClick += new MouseEventHandler( UnselectAll );
        }

        public override void UpdateAll( bool fMidiOut = true )
        {
            // Controls whose IsReady returns false are skipped.
            foreach( UserControlBase ctrl in mCtrl )
            {
                if( ctrl.IsReady() != false )
                {
                    ctrl.UpdateValue( fMidiOut );
                }
            }
        }

        public override void DispReflesh( byte[] dat = null)
        {
            eq7bandClass1.DispReflesh();
            eq7bandClass2.DispReflesh();
        }

        private void FileLoadButton_Click( object sender , EventArgs e )
        {
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "KSP-100 Setting File(*.kspset)|*.kspset|Old Ver. Setting File(*.set)|*.set";

            if( openFileDialog1.ShowDialog() == DialogResult.OK )
            {
                if( File.Exists( openFileDialog1.FileName ) != false )
                {
                    // Only a successful load of SYSTEM_EQ block 0 goes on to send and refresh;
                    // after a failed load nothing else happens here.
                    if( PrmDataBass.LoadParam( openFileDialog1.FileName , PrmDataBass.BLOCK_GROUP.SYSTEM_EQ , 0 ) != false )
                    {
                        PrmDataBass.PutMidiByBlock( PrmDataBass.BLOCK_GROUP.SYSTEM_EQ , 0 , false );
                        // Controls are refreshed with fMidiOut false, so they do not send their
                        // values one by one.
                        UpdateAll( false );
                        MIDIOut.SendSysEx(MidiAdrs.WRITE_SYSTEM_CMD, (byte)0);
                    }
                }
            }
        }
    }
}
