/*
 * Tests the MIDI and RS-232C links by sending the same SysEx request on each and classifying
 * whatever comes back. Load enables each test button only if its port is available, and enables
 * the start button only if both are. Serial bytes arrive on the port's event thread into a 64 KB
 * ring buffer. timer1 ticks every 10 ms on the UI thread, drains that buffer, cuts out F0…F7
 * messages and classifies them with CheckSysEx, as MIDI_Rx does for MIDI input. The same tick
 * counts down the indicators that clear messages and flag timeouts, and after START it fires the
 * serial and MIDI tests in turn every 200 ticks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;


namespace PelbeBex
{
	public class FormComTest : System.Windows.Forms.Form
	{

        /// <summary>
        /// Cleared when a request is sent and set when any reply arrives; read when the countdown
        /// expires to decide whether a timeout is shown.
        /// </summary>
        bool	mfRxMIDI;
        bool    mfRx232C;
        /// <summary>
        /// Exactly 65536 bytes, so each UInt16 read, write and start pointer wraps to 0 on its own
        /// when incremented past 65535 and stays inside the array.
        /// </summary>
        byte[]  mBuf232C = new byte[65536];
        UInt16  mRp232C;
        UInt16  mWp232C;
        /// <summary>
        /// Index of the most recent 0xF0, where the message being framed starts.
        /// </summary>
        UInt16  mSp232C;


        /// <summary>
        /// Templates for CheckSysEx; MsgIDReq is also the request both test buttons send.
        /// </summary>
        readonly byte[] MsgIDReq    = new byte[] { 0xF0, 0x7E, 0x10, 0x06, 0x01,0xF7 };
        readonly byte[] MsgACK      = new byte[] { 0xF0, 0x7E, 0x10, 0x7F, 0x00,0xF7 };
        readonly byte[] MsgInquily  = new byte[] { 0xF0, 0x7E, 0x10, 0x06, 0x02,0x41,0x5A,0x01,0x01,0x00,0x00,0x00,0x00,0x00,0xF7 };

        /// <summary>
        /// Tick countdowns: 100 after a request is sent, 80 after a reply, and at 0 the message box
        /// is cleared.
        /// </summary>
        int mIndTimerMIDI;
        int mIndTimer232C;
        /// <summary>
        /// Ticks left before the ACK number box turns white again.
        /// </summary>
        int mIndTimerRemo;
        /// <summary>
        /// Position in the automatic test cycle: 0 or below means stopped, 1 to 200 means running.
        /// </summary>
        int mTimerCount;
        private System.Windows.Forms.Button StartButton;
        private System.Windows.Forms.Button TestMIDIButton;
        private System.Windows.Forms.Button Test232CButton;
        private System.Windows.Forms.TextBox RS232CMessageBox;
        private System.Windows.Forms.TextBox RemoconDataBox;
        private System.Windows.Forms.TextBox RS232CTimeOutBox;
        private System.Windows.Forms.TextBox RS232CErrorBox;
        private System.Windows.Forms.TextBox MIDITimeOutBox;
        private System.Windows.Forms.TextBox MIDIErrorBox;
        private System.Windows.Forms.TextBox MIDIMessageBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer timer1;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		public FormComTest()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
        }
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.StartButton = new System.Windows.Forms.Button();
            this.TestMIDIButton = new System.Windows.Forms.Button();
            this.Test232CButton = new System.Windows.Forms.Button();
            this.RS232CMessageBox = new System.Windows.Forms.TextBox();
            this.RemoconDataBox = new System.Windows.Forms.TextBox();
            this.RS232CTimeOutBox = new System.Windows.Forms.TextBox();
            this.RS232CErrorBox = new System.Windows.Forms.TextBox();
            this.MIDITimeOutBox = new System.Windows.Forms.TextBox();
            this.MIDIErrorBox = new System.Windows.Forms.TextBox();
            this.MIDIMessageBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // StartButton
            // 
            this.StartButton.Enabled = false;
            this.StartButton.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.StartButton.Location = new System.Drawing.Point(232, 158);
            this.StartButton.Name = "StartButton";
            this.StartButton.Size = new System.Drawing.Size(100, 30);
            this.StartButton.TabIndex = 33;
            this.StartButton.TabStop = false;
            this.StartButton.Text = "START";
            this.StartButton.UseVisualStyleBackColor = true;
            this.StartButton.Click += new System.EventHandler(this.StartButton_Click);
            // 
            // TestMIDIButton
            // 
            this.TestMIDIButton.Enabled = false;
            this.TestMIDIButton.Location = new System.Drawing.Point(212, 24);
            this.TestMIDIButton.Name = "TestMIDIButton";
            this.TestMIDIButton.Size = new System.Drawing.Size(56, 20);
            this.TestMIDIButton.TabIndex = 31;
            this.TestMIDIButton.TabStop = false;
            this.TestMIDIButton.Text = "Test";
            this.TestMIDIButton.UseVisualStyleBackColor = true;
            this.TestMIDIButton.Click += new System.EventHandler(this.TestMIDIButton_Click);
            // 
            // Test232CButton
            // 
            this.Test232CButton.Enabled = false;
            this.Test232CButton.Location = new System.Drawing.Point(509, 24);
            this.Test232CButton.Name = "Test232CButton";
            this.Test232CButton.Size = new System.Drawing.Size(56, 20);
            this.Test232CButton.TabIndex = 32;
            this.Test232CButton.TabStop = false;
            this.Test232CButton.Text = "Test";
            this.Test232CButton.UseVisualStyleBackColor = true;
            this.Test232CButton.Click += new System.EventHandler(this.Test232CButton_Click);
            // 
            // RS232CMessageBox
            // 
            this.RS232CMessageBox.BackColor = System.Drawing.Color.White;
            this.RS232CMessageBox.Font = new System.Drawing.Font("MS UI Gothic", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.RS232CMessageBox.ForeColor = System.Drawing.Color.Black;
            this.RS232CMessageBox.Location = new System.Drawing.Point(313, 44);
            this.RS232CMessageBox.Name = "RS232CMessageBox";
            this.RS232CMessageBox.Size = new System.Drawing.Size(252, 39);
            this.RS232CMessageBox.TabIndex = 28;
            this.RS232CMessageBox.TabStop = false;
            // 
            // RemoconDataBox
            // 
            this.RemoconDataBox.BackColor = System.Drawing.Color.White;
            this.RemoconDataBox.Font = new System.Drawing.Font("MS UI Gothic", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.RemoconDataBox.ForeColor = System.Drawing.Color.Black;
            this.RemoconDataBox.Location = new System.Drawing.Point(496, 150);
            this.RemoconDataBox.Name = "RemoconDataBox";
            this.RemoconDataBox.Size = new System.Drawing.Size(69, 39);
            this.RemoconDataBox.TabIndex = 29;
            this.RemoconDataBox.TabStop = false;
            this.RemoconDataBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // RS232CTimeOutBox
            // 
            this.RS232CTimeOutBox.BackColor = System.Drawing.Color.LightGray;
            this.RS232CTimeOutBox.Font = new System.Drawing.Font("MS UI Gothic", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.RS232CTimeOutBox.ForeColor = System.Drawing.Color.Silver;
            this.RS232CTimeOutBox.Location = new System.Drawing.Point(436, 98);
            this.RS232CTimeOutBox.Name = "RS232CTimeOutBox";
            this.RS232CTimeOutBox.Size = new System.Drawing.Size(129, 39);
            this.RS232CTimeOutBox.TabIndex = 30;
            this.RS232CTimeOutBox.TabStop = false;
            this.RS232CTimeOutBox.Text = "TimeOut";
            // 
            // RS232CErrorBox
            // 
            this.RS232CErrorBox.BackColor = System.Drawing.Color.LightGray;
            this.RS232CErrorBox.Font = new System.Drawing.Font("MS UI Gothic", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.RS232CErrorBox.ForeColor = System.Drawing.Color.Silver;
            this.RS232CErrorBox.Location = new System.Drawing.Point(313, 98);
            this.RS232CErrorBox.Name = "RS232CErrorBox";
            this.RS232CErrorBox.Size = new System.Drawing.Size(110, 39);
            this.RS232CErrorBox.TabIndex = 27;
            this.RS232CErrorBox.TabStop = false;
            this.RS232CErrorBox.Text = "ERROR";
            // 
            // MIDITimeOutBox
            // 
            this.MIDITimeOutBox.BackColor = System.Drawing.Color.LightGray;
            this.MIDITimeOutBox.Font = new System.Drawing.Font("MS UI Gothic", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MIDITimeOutBox.ForeColor = System.Drawing.Color.Silver;
            this.MIDITimeOutBox.Location = new System.Drawing.Point(139, 98);
            this.MIDITimeOutBox.Name = "MIDITimeOutBox";
            this.MIDITimeOutBox.Size = new System.Drawing.Size(129, 39);
            this.MIDITimeOutBox.TabIndex = 24;
            this.MIDITimeOutBox.TabStop = false;
            this.MIDITimeOutBox.Text = "TimeOut";
            // 
            // MIDIErrorBox
            // 
            this.MIDIErrorBox.BackColor = System.Drawing.Color.LightGray;
            this.MIDIErrorBox.Font = new System.Drawing.Font("MS UI Gothic", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MIDIErrorBox.ForeColor = System.Drawing.Color.Silver;
            this.MIDIErrorBox.Location = new System.Drawing.Point(16, 98);
            this.MIDIErrorBox.Name = "MIDIErrorBox";
            this.MIDIErrorBox.Size = new System.Drawing.Size(110, 39);
            this.MIDIErrorBox.TabIndex = 25;
            this.MIDIErrorBox.TabStop = false;
            this.MIDIErrorBox.Text = "ERROR";
            // 
            // MIDIMessageBox
            // 
            this.MIDIMessageBox.BackColor = System.Drawing.Color.White;
            this.MIDIMessageBox.Font = new System.Drawing.Font("MS UI Gothic", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MIDIMessageBox.ForeColor = System.Drawing.Color.Black;
            this.MIDIMessageBox.Location = new System.Drawing.Point(16, 44);
            this.MIDIMessageBox.Name = "MIDIMessageBox";
            this.MIDIMessageBox.Size = new System.Drawing.Size(252, 39);
            this.MIDIMessageBox.TabIndex = 26;
            this.MIDIMessageBox.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(367, 163);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(123, 21);
            this.label1.TabIndex = 21;
            this.label1.Text = "ACK Number";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(309, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(178, 21);
            this.label3.TabIndex = 22;
            this.label3.Text = "RS-232C Message";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(12, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(134, 21);
            this.label2.TabIndex = 23;
            this.label2.Text = "MIDI Message";
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 38400;
            this.serialPort1.PortName = "COM5";
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 10;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormComTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(589, 214);
            this.Controls.Add(this.StartButton);
            this.Controls.Add(this.TestMIDIButton);
            this.Controls.Add(this.Test232CButton);
            this.Controls.Add(this.RS232CMessageBox);
            this.Controls.Add(this.RemoconDataBox);
            this.Controls.Add(this.RS232CTimeOutBox);
            this.Controls.Add(this.RS232CErrorBox);
            this.Controls.Add(this.MIDITimeOutBox);
            this.Controls.Add(this.MIDIErrorBox);
            this.Controls.Add(this.MIDIMessageBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Name = "FormComTest";
            this.Text = "Communication Test";
            this.Load += new System.EventHandler(this.FormComTest_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private void FormComTest_Load(object sender, EventArgs e)
        {
            bool fOut = false;
            bool fIn = false;

            // The MIDI test needs both input and output, since it sends a request and waits for
            // the reply.
            fOut = MIDIOut.IsOpen();
            fIn = MIDIIn.IsOpen();
            if (fIn)
            {
                if (fOut)
                {
                    TestMIDIButton.Enabled = true;
                }
            } 

            String[] PortList = SerialPort.GetPortNames();
            foreach (String PortName in PortList)
            {
                if (PortName == Program.appconfig.ComPort)
                {
                    serialPort1.PortName = Program.appconfig.ComPort;
                    serialPort1.BaudRate = 38400;
                    // Opened only if the configured port exists; otherwise, or if the port is in
                    // use, the serial test stays disabled and the start button is never enabled.
                    try
                    {
                        serialPort1.Open();
                        Test232CButton.Enabled = true;
                    }
                    catch (UnauthorizedAccessException)
                    {
                    }
                    break;
                }
            }
            // The automatic cycle runs both tests, so both must be usable.
            if (TestMIDIButton.Enabled && Test232CButton.Enabled)
            {
                StartButton.Enabled = true;
            }
        }
        private void Test232CButton_Click(object sender, EventArgs e)
        {
            // Clears the reply flag and arms a 100-tick countdown, nominally 1 s at the 10 ms
            // interval, before the request is written.
            mfRx232C = false;
            RS232CMessageBox.Text = "ID Request";
            mIndTimer232C = 100;
            serialPort1.Write(MsgIDReq, 0, MsgIDReq.Length);

        }

        private void TestMIDIButton_Click(object sender, EventArgs e)
        {
            mfRxMIDI = false;
            MIDIMessageBox.Text = "ID Request";
            mIndTimerMIDI = 100;
            MIDIOut.SendLongMsg(MsgIDReq);
        }
        /// <summary>
        /// An unrecognized message turns the error box red, and it stays red until START resets it.
        /// Setting the countdown to 80 keeps the reply on screen for 80 ticks before it is cleared.
        /// </summary>
        public void MIDI_Rx(byte[] dat, int size)
        {
            MIDIMessageBox.Text = CheckSysEx(dat, size);
            if (MIDIMessageBox.Text == "UNKNOWN")
            {
                MIDIErrorBox.BackColor = Color.Red;
                MIDIErrorBox.ForeColor = Color.Black;
            }
            mIndTimerMIDI = 80;
            mfRxMIDI = true;
        }

        /// <summary>
        /// Only this handler advances the write pointer, and only timer1_Tick on the UI thread
        /// advances the read pointer.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            while(serialPort1.BytesToRead > 0)
            {
            	mBuf232C[mWp232C] = (byte)serialPort1.ReadByte();
            	mWp232C++;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            byte dat;
            List<byte>  Msg;
            
            // Any new serial byte counts as a reply for the timeout check, even before a complete
            // message has been framed.
            if(mRp232C != mWp232C)
            {
                mfRx232C = true;
                while(mRp232C != mWp232C)
                {
                    dat = mBuf232C[mRp232C];
                    // 0xF0 marks a message start; a second 0xF0 before 0xF7 restarts the frame,
                    // and bytes outside a frame are passed over.
                    if(dat == 0xF0)
                    {
                        mSp232C = mRp232C;
                    }
                    else if(dat == 0xf7)
                    {
                        // Copies from the last start through this 0xF7, wrapping with the buffer.
                        // For a message at 65533 to 2, the loop copies 65533, 65534, 65535, 0 and
                        // 1, then index 2 is added.
                        Msg = new List<byte>();
                        while(mSp232C != mRp232C)
                        {
                            Msg.Add(mBuf232C[mSp232C++]);
                        }
                        Msg.Add(mBuf232C[mRp232C]);
                        RS232CMessageBox.Text = CheckSysEx(Msg.ToArray(), Msg.Count);
                        if (RS232CMessageBox.Text == "UNKNOWN")
                        {
                            RS232CErrorBox.BackColor = Color.Red;
                            RS232CErrorBox.ForeColor = Color.Black;
                        }
                        else if (RS232CMessageBox.Text == "ACK")
                        {
                            // Byte 4 is the one CheckSysEx ignores for an ACK, so it is shown as
                            // the ACK number and highlighted orange for 5 ticks.
                            RemoconDataBox.Text = Msg[4].ToString();
                            RemoconDataBox.BackColor = Color.Orange;
                            mIndTimerRemo = 5;
                        }
                        mIndTimer232C = 80;
                    }
                    mRp232C++;
                }
            }
            // At 0 the message is cleared. If no reply arrived since the request, the timeout box
            // turns yellow and stays so until START resets it.
            if(mIndTimerMIDI >0)
            {
                mIndTimerMIDI--;
                if(mIndTimerMIDI == 0)
                {
                    MIDIMessageBox.Text = "";
                    if(!mfRxMIDI)
                    {
                        MIDITimeOutBox.BackColor = Color.Yellow;
                        MIDITimeOutBox.ForeColor = Color.Black;
                    }
                }                 
            }
            if(mIndTimer232C >0)
            {
                mIndTimer232C--;
                if(mIndTimer232C == 0)
                {
                    RS232CMessageBox.Text = "";
                    if (!mfRx232C)
                    {
                        RS232CTimeOutBox.BackColor = Color.Yellow;
                        RS232CTimeOutBox.ForeColor = Color.Black;
                    }
                }
            }
            if(mIndTimerRemo >0)
            {
                mIndTimerRemo--;
                if (mIndTimerRemo == 0)
                {
                    RemoconDataBox.BackColor = Color.White;
                }
            }
            // After START sets 1, the serial test fires on this tick and the MIDI test at 101. At
            // 200 the count is reset and incremented back to 1, so the cycle repeats every 200
            // ticks. STOP's -100 fails the > 0 check and freezes the count.
            if(mTimerCount >0)
            {
                if (mTimerCount == 1)
                {
                    Test232CButton_Click(this, EventArgs.Empty);
                }
                if (mTimerCount == 101)
                {
                    TestMIDIButton_Click(this, EventArgs.Empty);
                }
                if (mTimerCount == 200)
                {
                    mTimerCount = 0;
                }
                mTimerCount++;
            }
        }

        /// <summary>
        /// Picks a template only when size equals its length, then compares byte by byte. The ACK
        /// check skips byte 4, and the Inquily check compares only bytes 0 to 9, so its last five
        /// bytes may hold anything. For example, F0 7E 10 7F 05 F7 gives "ACK".
        /// </summary>
        private string CheckSysEx(byte[] msg, int size)
        {
            int i;
            bool fRes = false;

            if(size == MsgIDReq.Length)
            {
                fRes = true;
                for(i=0; i<MsgIDReq.Length; ++i)
                {
                    if (msg[i] != MsgIDReq[i])
                    {
                        fRes = false;
                        break;
                    }
                }
                if(fRes)
                {
                    return "ID Request";
                }
            }
            if (size == MsgACK.Length)
            {
                fRes = true;
                for (i = 0; i < MsgACK.Length; ++i)
                {
                    if ((msg[i] != MsgACK[i]) && (i != 4))
                    {
                        fRes = false;
                        break;
                    }
                }
                if (fRes)
                {
                    return "ACK";
                }
            }
            if (size == MsgInquily.Length)
            {
                fRes = true;
                for (i = 0; i < MsgInquily.Length; ++i)
                {
                    if ((msg[i] != MsgInquily[i]) && (i<10))
                    {
                        fRes = false;
                        break;
                    }
                }
                if (fRes)
                {
                    return "Inquily";
                }
            }
            return "UNKNOWN";
        }

        private void StartButton_Click(object sender, EventArgs e)
        {
            // The button text doubles as the run state.
            if (StartButton.Text == "START")
            {
                mTimerCount = 1;
                StartButton.Text = "STOP";
                // Returns the latched error and timeout indicators to idle gray so each run starts
                // unmarked.
                MIDIErrorBox.BackColor = Color.LightGray;
                MIDITimeOutBox.BackColor = Color.LightGray;
                RS232CErrorBox.BackColor = Color.LightGray;
                RS232CTimeOutBox.BackColor = Color.LightGray;
                MIDIErrorBox.ForeColor = Color.Silver;
                MIDITimeOutBox.ForeColor = Color.Silver;
                RS232CErrorBox.ForeColor = Color.Silver;
                RS232CTimeOutBox.ForeColor = Color.Silver;
            }
            else
            {
                mTimerCount = -100;
                StartButton.Text = "START";
            }
        }
    }
}
