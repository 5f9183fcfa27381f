/*
 * Draws the frequency-response curve of a 15- or 7-band equalizer onto a copy of a background
 * bitmap and lets the user drag band markers to edit it. InitEqDisp must run first, because it
 * stores the parameter base address and the image-to-control scale that the mouse handlers use.
 * DisplayUpdate reads the switch, the mode and every band's values from PrmDataBass and sums each
 * band's contribution into mCalcY. It then turns those sums into polyline points in mDispP and
 * marker positions in mEqPoints, and swaps in the new background. MouseDown picks a band from
 * mEqPoints, MouseMove writes new values, sends them over MIDI and redraws, and MouseUp releases
 * the band.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;


namespace PelbeBex
{
    public partial class EqDisplay : UserControl
    {
        /// <summary>
        /// Horizontal image pixels per curve sample, so the 250 samples span X 0 to 871 (249 × 3.5
        /// = 871.5, truncated).
        /// </summary>
        private const double DISP_X_MAGNI = 3.5;
        /// <summary>
        /// Image pixels per gain step; it is used for drawing and also, in MouseMove, to turn a
        /// mouse Y back into a gain.
        /// </summary>
        private const int DISP_Y_MAGNI = 2;
        /// <summary>
        /// Image pixels per step of a band's fob value; MouseMove divides by it to recover fob from
        /// a mouse X.
        /// </summary>
        private const int DISP_VS_FREQ = 7;       //7dot1/1octave

        /// <summary>
        /// Band count; DisplayUpdate reads this many bands, and MouseMove edits only when it is 15.
        /// </summary>
        int mBands = 15;  //15または7band

        /// <summary>
        /// Index of the band being dragged, or -1 when none; MouseDown sets it, and a miss or
        /// MouseUp clears it.
        /// </summary>
        int mActiveBand = -1;
        /// <summary>
        /// Base parameter address set by InitEqDisp: offset 0 enables the curve and markers, offset
        /// 1 selects graphic mode, the fob/gain/Q block starts at offset 2 and the graphic gains
        /// start at offset 64.
        /// </summary>
        int mTopAdrs;
        /// <summary>
        /// Marker position of each band in background-image pixels, refreshed by DisplayUpdate and
        /// used by MouseDown for hit testing.
        /// </summary>
        Point[] mEqPoints = new Point[16];  //fob‚²‚Æ‚Ì•`‰æˆÊ’uüsMOUSE_DOWN‚Í16‚Å‚Í‚È‚¢
        /// <summary>
        /// Image row of the zero-gain line; screen Y grows downward, so positive gains are drawn
        /// above it.
        /// </summary>
        int CENTER_Y = PelbeBex.Properties.Resources.EQ15band_back.Size.Height / 2;

        /// <summary>
        /// Summed offset from all bands for each sample; it is cleared at the start of every
        /// DisplayUpdate.
        /// </summary>
        double[] mCalcY = new double[240 + 10];
        Point[] mDispP = new Point[240 + 10];  //X•ûŒü‚Ìoffset‚à‚Â‚¯‚é‚½‚ß‚É10’†‚·

        /// <summary>
        /// Background-image pixels per control pixel, set by InitEqDisp; until then both are 0,
        /// which maps every mouse position to 0.
        /// </summary>
        double magX;
        double magY;

        public EqDisplay()
        {
            InitializeComponent();
        }

        public void InitEqDisp( int topAdrs )
        {
            mTopAdrs = topAdrs;
            magX = (double)PelbeBex.Properties.Resources.EQ15band_back.Size.Width / (double)this.Width;
            magY = (double)PelbeBex.Properties.Resources.EQ15band_back.Size.Height / (double)this.Height;
        }

        public void DisplayUpdate()
        {
            // DesignMode is true only on a control that has its own Site, so the loop also checks
            // each ancestor. This keeps parameter data from being read inside the designer.
            bool fDesign = DesignMode;
            for( Control parent = Parent ; !fDesign && parent != null ; parent = parent.Parent )
            {
                if( parent.Site != null )
                    fDesign |= parent.Site.DesignMode;
            }

            if( fDesign )
                return;

            //解析surfaceを作る
            int prmAdrs;
            {
                int curX;
                int bandNum;
                bool gfxMode = false;

                for( bandNum = 0; bandNum < ( 240 + 10 ) ; bandNum++ )
                    mCalcY[bandNum] = 0;

                // A nonzero value at the base address lets bands add to the curve; gfxMode chooses
                // between the graphic gains at +64 and the fob/gain/Q block at +2.
                bool fEqSw = ( PrmDataBass.GetCurVal( mTopAdrs ) == 0 ) ? false : true;
                gfxMode = ( PrmDataBass.GetCurVal( mTopAdrs + 1 ) == 0 ) ? false : true;
                {
                    if( gfxMode )
                    {
                        prmAdrs = mTopAdrs + 64;
                    }
                    else
                    {
                        prmAdrs = mTopAdrs + 2;  //fob/gain/Q
                    }
                }
                curX = 0;

                if( !gfxMode )
                {
                    for( bandNum = 0; bandNum < mBands; bandNum++ )
                    {
                        int fob_line;
                        int fob;
                        int gain;
                        int Qval;

                        // Bands other than the first and the last have no leading value and are
                        // always drawn as peaking curves.
                        fob_line = 1;  //デフォルトは１

                        //1,2‚ÍŠðù‚è‚ ‚è
                        if( bandNum == 0 || bandNum == mBands - 1 )
                        {
                            // The first and last bands carry one extra leading value, and 0 there
                            // draws the band as a shelf. Because of this value, band n (1 to
                            // mBands-2) has its fob at mTopAdrs + 3 + n*3 and the last band's fob
                            // is one address later, which matches MouseMove.
                            fob_line = PrmDataBass.GetCurVal( prmAdrs );
                            prmAdrs++;
                        }

                        fob = PrmDataBass.GetCurVal( prmAdrs );
                        prmAdrs++;
                        gain = PrmDataBass.GetCurVal( prmAdrs );
                        // The stored gain is centred on 24, so a stored 30 becomes +6 and its
                        // marker sits 12 pixels above CENTER_Y.
                        gain -= 24;
                        // Example: fob 10 puts the marker at X 70, the same place the curve sample
                        // curX 20 lands (20 × 3.5).
                        mEqPoints[bandNum] = new Point( fob * DISP_VS_FREQ , -gain * DISP_Y_MAGNI + CENTER_Y );
                        prmAdrs++;
                        Qval = PrmDataBass.GetCurVal( prmAdrs );
                        prmAdrs++;

                        if( fEqSw != false && gain != 0 )
                        {
                            if( fob_line > 0 )
                            {
                                int calcBegin = 240 - fob * 2;

                                for( curX = 0 ; curX < ( 240 + 10 ) ; curX++ )
                                {
                                    if( calcBegin < 0 )
                                    {
                                        ;
                                    }
                                    else if( calcBegin < 240 )
                                    {
                                        // Sample curX stands for 20 × 1000^(curX/240), which is 20
                                        // at 0 and 20000 at 240, and the band centre is 20 ×
                                        // 1000^(fob/120), so fob 60 gives about 632 on sample 120.
                                        // The calcPkg result for half the gain is scaled by
                                        // DISP_Y_MAGNI and negated so that boosts point upward.
                                        mCalcY[curX] += -( EqControlClass.calcPkg( 20 * Math.Pow( 1000 , ( (double)curX / 240.0 ) ) , 20 * Math.Pow( 1000 , ( (double)fob / 120.0 ) ) , EqControlClass.realQ[Qval] , (double)gain * 0.5 ) * DISP_Y_MAGNI );
                                    }
                                    else if( calcBegin < ( 240 * 2 ) )
                                    {
                                        mCalcY[curX] += -( EqControlClass.calcPkg( 20 * Math.Pow( 1000 , ( (double)curX / 240.0 ) ) , 20 * Math.Pow( 1000 , ( (double)fob / 120.0 ) ) , EqControlClass.realQ[Qval] , (double)gain * 0.5 ) * DISP_Y_MAGNI );
                                    }
                                    calcBegin++;
                                }
                            }
                            else
                            {
                                //Šðù‚è‚ ‚è
                                if( bandNum == 0 )
                                {
                                    // Low shelf: samples before curX = 2*fob - 48 take the full
                                    // gain, the next 136 read mcShelEQCurve backwards, and later
                                    // samples add nothing. Example: fob 10 gives calcBegin 28 at
                                    // curX 0, so curX 0 reads index 107 and curX 107 reads index
                                    // 0.
                                    int calcBegin = 48 - fob * 2;

                                    for( curX = 0 ; curX < ( 240 + 10 ) ; curX++ )
                                    {
                                        if( calcBegin < 0 )
                                        {
                                            mCalcY[curX] += -gain;
                                        }
                                        else if( calcBegin < 136 )
                                        {
                                            mCalcY[curX] += -( EqControlClass.mcShelEQCurve[ 136 - calcBegin - 1 ] * gain );
                                        }
                                        calcBegin++;
                                    }
                                }
                                else
                                {
                                    // High shelf, the mirror of the low shelf: nothing before curX
                                    // = 2*fob - 88, then the table read forward, then the full
                                    // gain once calcBegin reaches 136.
                                    int calcBegin = 88 - fob * 2;

                                    for( curX = 0 ; curX < ( 240 + 10 ) ; curX++ )
                                    {
                                        if( calcBegin >= 0 )
                                        {
                                            if( calcBegin < 136 )
                                            {
                                                mCalcY[curX] += -( EqControlClass.mcShelEQCurve[calcBegin] * gain );
                                            }
                                            else
                                            {
                                                mCalcY[curX] += -gain;
                                            }
                                        }
                                        calcBegin++;
                                    }
                                }
                            }
                        }
                    }  //-for

                }
                else
                {
                    for( bandNum = 0; bandNum < mBands; bandNum++ )
                    {
                        int gain;
                        // In graphic mode each band has only a gain, one per address from mTopAdrs
                        // + 64, and its frequency position comes from mGeq2PeqTbl.
                        gain = PrmDataBass.GetCurVal( prmAdrs ) - 24;
                        prmAdrs++;

                        mEqPoints[bandNum] = new Point( EqControlClass.mGeq2PeqTbl[bandNum] * DISP_VS_FREQ , -gain * DISP_Y_MAGNI + CENTER_Y );

                        if( fEqSw != false && gain != 0 )
                        {
                            // One curve row covers each pair of gain steps: |gain| 1 or 2 gives
                            // row 0, 3 gives row 1 and 24 gives row 11.
                            int curveRow = ( Math.Abs( gain ) + 1 ) / 2 - 1;
                            // measPt reaches 108 at curX = 2 × the table value. Below that point
                            // the row is read mirrored, and above it the row is read forward, so
                            // the shape is symmetric around the marker at 7 × the table value.
                            int measPt = 108 - EqControlClass.mGeq2PeqTbl[bandNum] * 2;

                            for( curX = 0 ; curX < ( 240 + 10 ) ; curX++ )
                            {
                                if( gain != 0 && measPt >= 0 )
                                {
                                    if( measPt < 108 )
                                    {
                                        mCalcY[curX] += -( EqControlClass.mcGEQCurve[curveRow][ 108 - measPt - 1] * gain );
                                    }
                                    else if( measPt < ( 108 * 2 ) )
                                    {
                                        mCalcY[curX] += -( EqControlClass.mcGEQCurve[curveRow][measPt - 108] * gain );
                                    }
                                }
                                measPt++;
                            }
                        }
                    }  //-for
                }

                //“_‚Ì•\Ž¦ˆÊ’u‚É‚·‚éidisplay‚ÌŠî€‚Íãƒmond‚Ì—ö“Ëj
                for( curX = 0 ; curX < ( 240 + 10 ) ; curX++ )
                {
                    // Turns each sample into image pixels: its offset is multiplied by
                    // DISP_Y_MAGNI and added to CENTER_Y.
                    mDispP[curX] = new Point( (int)( curX * DISP_X_MAGNI ) , (int)( mCalcY[curX] * DISP_Y_MAGNI + (double)CENTER_Y ) );
                }
            }

            Bitmap bmp;
            Pen dpen;

            // When the switch is 0, the off background and a grey pen are used; markers are drawn
            // only when the value is exactly 1.
            if( PrmDataBass.GetCurVal( mTopAdrs ) == 0 )
            {
                dpen = new Pen(Color.LightGray, 2f);
                
                Bitmap back = PelbeBex.Properties.Resources.EQ15band_back_off;
                bmp = new Bitmap(back);
                back.Dispose();
            }
            else
            {
                dpen = new Pen(Color.White, 2f);

                Bitmap back = PelbeBex.Properties.Resources.EQ15band_back;
                bmp = new Bitmap( back );
                back.Dispose();
            }

            Graphics g;

            g = Graphics.FromImage( bmp );
            g.DrawLines( dpen , mDispP);

            if( PrmDataBass.GetCurVal( mTopAdrs ) == 1 )
            {
                // Markers are drawn from the last band down, so lower-numbered markers end up on
                // top where they overlap. Each marker is a 16-pixel disc centred on its point,
                // with the 1-based band number inside.
                for( int n = mBands - 1 ; n >= 0 ; n-- )
                {
                    int x_num, x_loc, y_loc;

                    x_num = x_loc = mEqPoints[n].X - 8;
                    y_loc = mEqPoints[n].Y - 8;

                    g.FillEllipse( Brushes.White , x_loc , y_loc , 16 , 16 );
                    // Single-digit labels are shifted 3 pixels right so they sit centred like the
                    // two-digit ones.
                    x_num = ( ( n + 1 ) < 10 ) ? x_num + 3 : x_num;  //1ƒPƒ^‚Ä¶‚­‚·
                    g.DrawString( ( n + 1 ).ToString() , this.Font , Brushes.Black, x_num , y_loc + 3);
                }
            }

            dpen.Dispose();
            g.Dispose();

            // The finished bitmap becomes the control's background, which the designer settings
            // stretch to the control size, and the previous background is released.
            Image oldBack = this.BackgroundImage;
            this.BackgroundImage = bmp;
            oldBack.Dispose();
        }

        private void EqDisplay_MouseDown( object sender , MouseEventArgs e )
        {
            int band;
            int mx = e.X;

            // Mouse X is scaled into image pixels so it can be compared with mEqPoints.
            mx = (int)( mx * magX );

            // The hit test uses only X, within ±15 image pixels, and the lowest-numbered band in
            // range wins.
            for( band = 0 ; band < mBands ; band++ )
            {
                if( ( mx >= ( mEqPoints[band].X - 15 ) ) && ( mx <= ( mEqPoints[band].X + 15 ) ) )
                {
                    mActiveBand = band;
                    break;
                }
            }

            // When no band is in range, the selection is cleared so MouseMove does nothing.
            if( band == mBands )
            {
                mActiveBand = -1;
                return;
            }
        }

        private void EqDisplay_MouseEnter( object sender , EventArgs e )
        {
            if( Program.mfSelectOnMouse )
                Select();
        }

        private void EqDisplay_MouseMove( object sender , MouseEventArgs e )
        {
            int band = mActiveBand;

            if( band < 0 )
                return;

            int theX = e.X, theY = e.Y;

            theX = (int)( theX * magX );
            theY = (int)( theY * magY );

            if( mBands == 15 )
            {
                int newGain;

                // Holding Ctrl snaps the gain to 24, the stored value that DisplayUpdate treats as
                // zero gain.
                if( ( Control.ModifierKeys & Keys.Control ) == Keys.Control )
                {
                    newGain = 24;
                }
                else
                {
                    // This reverses the marker formula, and integer division truncates toward
                    // zero: a mouse 10 pixels above CENTER_Y gives 29, and 3 pixels above gives
                    // 25.
                    newGain = 24 - ( theY - CENTER_Y ) / DISP_Y_MAGNI;
                    newGain = ( newGain < 0 ) ? 0 : ( newGain > 48 ) ? 48 : newGain;
                }

                // X 73 to 79 all give fob 10, and any X below 3 gives 0.
                int newFob = ( theX < 3 ) ? 0 : ( theX - 3 ) / DISP_VS_FREQ;

                newFob = ( newFob < 0 ) ? 0 : ( newFob > 120 ) ? 120 : newFob;

                bool gfxMode = ( PrmDataBass.GetCurVal( mTopAdrs + 1 ) == 1 ) ? true : false;

                // In graphic mode only the gain is edited and horizontal movement is ignored; the
                // value is sent and the display redrawn only when the stored gain changes.
                if( gfxMode )
                {
                    int prmAdrs = mTopAdrs + 64 + band;

                    if( newGain != PrmDataBass.GetCurVal( prmAdrs ) )
                    {
                        PrmDataBass.SetCurVal( prmAdrs , newGain );
                        MIDIOut.SendSysEx( prmAdrs , (byte)newGain );
                        DisplayUpdate();
                    }
                }
                else
                {
                    bool fUpdate = false;
                    // Address of this band's fob, using the same layout as DisplayUpdate: +2 for
                    // the block start, +1 for the first band's leading value, 3 per band, and one
                    // more for the last band. The gain is at the next address.
                    int prmAdrs = mTopAdrs + 2 + 1 + band * 3;

                    if( band == mBands - 1 )
                        prmAdrs++;

                    if( newFob != PrmDataBass.GetCurVal( prmAdrs ) )
                    {
                        PrmDataBass.SetCurVal( prmAdrs , newFob );
                        fUpdate = true;
                    }

                    if( newGain != PrmDataBass.GetCurVal( prmAdrs + 1 ) )
                    {
                        PrmDataBass.SetCurVal( prmAdrs + 1 , newGain );
                        fUpdate = true;
                    }

                    if( fUpdate )
                    {
                        // fob and gain are sent together as two bytes starting at the fob address,
                        // whichever of the two changed.
                        byte[] dat = new byte[2];
                        dat[0] = (byte)newFob;
                        dat[1] = (byte)newGain;
                        MIDIOut.SendSysEx( prmAdrs , dat );

                        DisplayUpdate();
                    }
                }
            }
        }

        private void EqDisplay_MouseUp( object sender , MouseEventArgs e )
        {
            // Releasing the button ends the drag wherever the pointer is.
            mActiveBand = -1;
        }
    }
}
