using System;
using System.Windows.Forms;

/// <summary>
/// Callback type flags for the winmm open functions. Only CALLBACK_TYPEMASK bits select the type.
/// </summary>
public enum CALLBACK_DEFINE {
    CALLBACK_TYPEMASK = 0x70000,
    CALLBACK_NULL = 0,
    CALLBACK_WINDOW = 0x10000,
    CALLBACK_TASK = 0x20000,
    CALLBACK_FUNCTION = 0x30000,
    /// <summary>
    /// This shares the value of CALLBACK_TASK, so the two names are interchangeable when tested.
    /// </summary>
    CALLBACK_THREAD = (0x20000),
    CALLBACK_EVENT = 0x50000,
}

public enum MMRESULT {
    MMSYSERR_NOERROR = 0,                  // no error
    MMSYSERR_ERROR = (MMSYSERR_NOERROR+1), // unspecified error
    MMSYSERR_BADDEVICEID = (MMSYSERR_NOERROR+2), // device ID out of range
    MMSYSERR_NOTENABLED = (MMSYSERR_NOERROR+3), // driver failed enable
    MMSYSERR_ALLOCATED = (MMSYSERR_NOERROR+4), // device already allocated
    MMSYSERR_INVALHANDLE = (MMSYSERR_NOERROR+5), // device handle is invalid
    MMSYSERR_NODRIVER = (MMSYSERR_NOERROR+6), // no device driver present
    MMSYSERR_NOMEM = (MMSYSERR_NOERROR+7), // memory allocation error
    MMSYSERR_NOTSUPPORTED = (MMSYSERR_NOERROR+8), // function isn't supported
    MMSYSERR_BADERRNUM = (MMSYSERR_NOERROR+9), // error value out of range
    MMSYSERR_INVALFLAG = (MMSYSERR_NOERROR+10), // invalid flag passed
    MMSYSERR_INVALPARAM = (MMSYSERR_NOERROR+11),// invalid parameter passed
    /// <summary>
    /// The handle is in use at the same moment on another thread, for example inside a callback.
    /// </summary>
    MMSYSERR_HANDLEBUSY = (MMSYSERR_NOERROR+12),// handle being used// simultaneously on another// thread (eg callback)
    MMSYSERR_INVALIDALIAS = (MMSYSERR_NOERROR+13),// specified alias not found
    MMSYSERR_BADDB = (MMSYSERR_NOERROR+14),     // bad registry database
    MMSYSERR_KEYNOTFOUND = (MMSYSERR_NOERROR+15),// registry key not found
    MMSYSERR_READERROR = (MMSYSERR_NOERROR+16), // registry read error
    MMSYSERR_WRITEERROR = (MMSYSERR_NOERROR+17),// registry write error
    MMSYSERR_DELETEERROR = (MMSYSERR_NOERROR+18),// registry delete error
    MMSYSERR_VALNOTFOUND = (MMSYSERR_NOERROR+19),// registry value not found
    MMSYSERR_NODRIVERCB = (MMSYSERR_NOERROR+20), // driver does not call DriverCallback
    MMSYSERR_MOREDATA = (MMSYSERR_NOERROR+21),   // more data to be returned
    /// <summary>
    /// This shares its value with MMSYSERR_MOREDATA and marks the top of the general range. Codes
    /// from 32 are wave-specific.
    /// </summary>
    MMSYSERR_LASTERROR = (MMSYSERR_NOERROR+21),  // last error in range

    WAVERR_BADFORMAT = 32,      // unspecified format
    WAVERR_STILLPLAYING = 33,   // still something playing
    WAVERR_UNPREPARED = 34,     // header not prepared
    WAVERR_SYNC = 35,           // device is synchronous
    WAVERR_LASTERROR = 35,      // last error in range
}

/// <summary>
/// Window message numbers sent to a window callback for wave and MIDI device events.
/// </summary>
public enum MM_DEFINES {
    MM_WOM_OPEN = 0x3BB,
    MM_WOM_CLOSE = 0x3BC,
    MM_WOM_DONE = 0x3BD,
    MM_WIM_OPEN = 0x3BE,
    MM_WIM_CLOSE = 0x3BF,
    MM_WIM_DATA = 0x3C0,
    MM_MIM_OPEN = 0x3C1,
    MM_MIM_CLOSE = 0x3C2,
    MM_MIM_DATA = 0x3C3,
    MM_MIM_LONGDATA = 0x3C4,
    MM_MIM_ERROR = 0x3C5,
    MM_MIM_LONGERROR = 0x3C6,
    MM_MOM_OPEN = 0x3C7,
    MM_MOM_CLOSE = 0x3C8,
    MM_MOM_DONE = 0x3C9,
}

/// <summary>
/// Field order and sizes must match the native layout, because the struct is passed by value to
/// native code.
/// </summary>
public struct WAVEFORMATEX {
    public ushort wFormatTag;
    public ushort nChannels;
    public UInt32 nSamplesPerSec;
    public UInt32 nAvgBytesPerSec;
    public ushort nBlockAlign;
    public ushort wBitsPerSample;
    public ushort cbSize;
}

/// <summary>
/// The fields are volatile because the driver updates dwFlags and dwBytesRecorded while the buffer
/// is queued. The layout must match the native WAVEHDR.
/// </summary>
public struct WAVEHDR {
    public volatile IntPtr lpData;
    public volatile UInt32 dwBufferLength;
    public volatile UInt32 dwBytesRecorded;
    public volatile UInt32 dwUser;
    public volatile UInt32 dwFlags;
    public volatile UInt32 dwLoops;
    public volatile IntPtr lpNext;
    public UInt32 reserved;
}

namespace PelbeBex {
    /// <summary>
    /// Native MIDIHDR layout. The offset comments hold only for 32-bit pointers, and on 64-bit the
    /// IntPtr fields widen, so the offsets shift.
    /// </summary>
    internal struct MidiHdr {
        public IntPtr   lpData;           // 00
        public UInt32   dwBufferLength;   // 04
        public UInt32   dwBytesRecorded;  // 08
        public UInt32   dwUser;           // 0c
        public volatile UInt32 dwFlags;   // 10
        public IntPtr   lpNext;           // 14
        public IntPtr   reserved;         // 18
        public UInt32   dwOffset;         // 1c
        public IntPtr   dwReserved;       // 20
    }
}
