/*
 * Bit flags named after the WinMM MIDIHDR flags, each one a distinct bit.
 */
namespace PelbeBex
{
    class MidiHdrFlag
    {
        public const int MHDR_DONE = 0x00000001;
        public const int MHDR_PREPARED = 0x00000002;
        public const int MHDR_INQUEUE = 0x00000004;
        public const int MHDR_ISSTRM = 0x00000008;
    }
}
