/*
 * Opens MIDIIn and MIDIOut on device 0 in the same steps that Form1 uses, and talks to the unit
 * with no window involved. Received stores a copy of each incoming message in mRx under a lock,
 * and the tests scan that list. WaitDT1 polls for up to 300 × 10 ms for the DT1 whose address
 * matches. Dispose closes both ports and then stops the output thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Xunit;

namespace PelbeBex.Tests
{
    // MIDIIn/MIDIOut を Form1 (InitMidi, CloseMidi) と同じ手順で開き、ユニットの代役と話す
    public class MidiInTests : IDisposable
    {
        readonly List<byte[]> mRx = new List<byte[]>();

        public MidiInTests()
        {
            MIDIIn.SetDeviceNo(0);
            MIDIIn.Open(Received);
            MIDIOut.SetDeviceNo(0);
            Assert.Equal(0, MIDIOut.Open());
            MIDIOut.ThreadStart(false);
        }

        public void Dispose()
        {
            MIDIOut.Close();
            MIDIIn.Close();
            MIDIOut.ThreadStop();
        }

        void Received(object sender, MidiInNativeEventArgs e)
        {
            // Only ReceiveSize bytes are copied, because the event's buffer can be longer than the
            // message.
            lock (mRx) mRx.Add(e.ReceiveData.Take(e.ReceiveSize).ToArray());
        }

        // 受信した DT1 のうち adrs から始まるもの
        byte[] WaitDT1(int adrs)
        {
            for (int i = 0; i < 300; i++)
            {
                lock (mRx)
                {
                    // Byte 5 is the command, and 0x12 is DT1; bytes 6 to 9 hold the address, most
                    // significant byte first.
                    byte[] m = mRx.FirstOrDefault(r => r[5] == 0x12 && (r[6] << 24 | r[7] << 16 | r[8] << 8 | r[9]) == adrs);
                    if (m != null) return m;
                }
                Thread.Sleep(10);
            }
            return null;
        }

        [Fact]
        public void IdentityRequestBringsReply()
        {
            MIDIOut.SendLongMsg(new byte[] { 0xF0, 0x7E, 0x10, 0x06, 0x01, 0xF7 });
            for (int i = 0; i < 300 && mRx.Count == 0; i++) Thread.Sleep(10);

            byte[] r = mRx.Single();
            Assert.Equal(new byte[] { 0xF0, 0x7E, 0x10, 0x06, 0x02, 0x41, 0x5A, 0x01, 0x01, 0x00 }, r.Take(10));
            // Bytes 10 and 11 form a 16-bit number that must be at least 0x0110.
            Assert.True(r[10] * 0x100 + r[11] >= 0x0110);
        }

        [Fact]
        public void WrittenValueComesBackOnRQ1()
        {
            MIDIOut.SendSysEx(0x6121, 0x2A);
            MIDIOut.SendRQ1(0x6121, 1);

            Assert.Equal(0x2A, WaitDT1(0x6121)[10]);
        }

        [Fact]
        public void SysExLongerThanOneBufferArrivesWhole()
        {
            // 256 bytes, each masked to 7 bits because MIDI SysEx data bytes must stay below 0x80.
            byte[] data = Enumerable.Range(0, 0x100).Select(i => (byte)(i & 0x7F)).ToArray();
            MIDIOut.SendSysEx(0x0100, data);
            MIDIOut.SendRQ1(0x0100, data.Length);

            byte[] r = WaitDT1(0x0100);
            // The reply must be longer than one input buffer, yet arrive as a single message
            // ending in 0xF7.
            Assert.True(r.Length > MidiInBuffer.SIZEOF_BUFFER);
            Assert.Equal(data, r.Skip(10).Take(data.Length));
            Assert.Equal(0xF7, r[r.Length - 1]);
        }
    }
}
