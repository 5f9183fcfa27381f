using System.Threading;
using Xunit;

// MIDIOut, PrmDataBass and Form1 hold static state: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PelbeBex.Tests
{
    public class MidiOutTests
    {
        // DT1: アドレスは8bitごとに下位7bit、アドレス+データ+チェックサムが128の倍数
        [Fact]
        public void SysExCarriesAddressDataAndChecksum()
        {
            Assert.Equal(new byte[] { 0xf0, 0x41, 0x10, 0x00, 0x5a, 0x12, 0x00, 0x00, 0x01, 0x00, 0x40, 0x3f, 0xf7 },
                         MIDIOut.SendSysEx(0x100, 0x40));
            Assert.Equal(new byte[] { 0xf0, 0x41, 0x10, 0x00, 0x5a, 0x12, 0x00, 0x00, 0x60, 0x00, 0x01, 0x02, 0x1d, 0xf7 },
                         MIDIOut.SendSysEx(0x6000, 0x01, 0x02));
            Assert.Equal(new byte[] { 0xf0, 0x41, 0x10, 0x00, 0x5a, 0x12, 0x02, 0x01, 0x00, 0x00, 0x40, 0x3d, 0x00, 0xf7 },
                         MIDIOut.SendSysEx(0x02010000, new byte[] { 0x40, 0x3d }));
            MIDIOut.ThreadClear();
        }

        // 送信スレッドは F7 を待つ途中でも止まり、次の ThreadStart が待ちきれる
        [Fact]
        public void SenderWaitingForTheRestOfAMessageStops()
        {
            MIDIOut.ThreadStart(false);
            MIDIOut.SendLongMsgWithFifo(new byte[] { 0xf0, 0x41 });
            Thread.Sleep(50);
            var restart = new Thread(() => MIDIOut.ThreadStart(false)) { IsBackground = true };
            restart.Start();
            bool joined = restart.Join(3000);
            // the rest, should the old sender still wait for it
            MIDIOut.SendLongMsgWithFifo(new byte[] { 0xf7 });
            restart.Join();
            MIDIOut.ThreadStop();
            Assert.True(joined);
        }
    }
}
