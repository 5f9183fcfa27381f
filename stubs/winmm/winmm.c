/*
 * Stands in for Windows' winmm.dll (built as libwinmm.so beside the exe; Mono loads it for
 * [DllImport("winmm.dll")]). Only the midiIn*, midiOut* and waveIn* functions the program imports.
 * One MIDI in and one MIDI out port, both wired to the unit's stand-in (unit.c); one wave input
 * that never records anything (there is no sound card).
 * Structures are laid out as the program marshals them under Mono on 64-bit Linux: handles are
 * 32-bit ints for MIDI, MidiHdr/WAVEHDR (MMTypes.cs) start with lpData, dwBufferLength,
 * dwBytesRecorded (12), dwUser, dwFlags (20).
 * MIDI input is delivered to a CALLBACK_FUNCTION from this library's own thread, which runs
 * while the input port is open.
 */
#include <pthread.h>
#include <stdint.h>
#include <string.h>
#include "unit.h"

#define EXPORT __attribute__((visibility("default")))

#define MMSYSERR_BADDEVICEID 2
#define MMSYSERR_ALLOCATED   4
#define MMSYSERR_INVALHANDLE 5
#define WAVERR_UNPREPARED    34
#define MIDIERR_UNPREPARED   64
#define CALLBACK_TYPEMASK    0x70000
#define CALLBACK_FUNCTION    0x30000
#define MIM_LONGDATA         0x3C4
#define MHDR_DONE            1
#define MHDR_PREPARED        2
#define MHDR_INQUEUE         4
#define IN_HANDLE            1
#define OUT_HANDLE           2

typedef struct {                 /* the part of MidiHdr / WAVEHDR used here */
    unsigned char *lpData;
    uint32_t dwBufferLength;
    uint32_t dwBytesRecorded;
    uint32_t dwUser;
    volatile uint32_t dwFlags;
} HDR;

typedef struct { uint16_t wMid, wPid; uint32_t vDriverVersion; char szPname[32]; } MIDIINCAPS;
typedef struct {
    uint16_t wMid, wPid; uint32_t vDriverVersion; char szPname[32];
    uint16_t wTechnology, wVoices, wNotes, wChannelMask; uint32_t dwSupport;
} MIDIOUTCAPS;
typedef struct {
    uint16_t wMid, wPid; uint32_t vDriverVersion; char szPname[32];
    uint32_t dwFormats; uint16_t wChannels, wReserved1;
} WAVEINCAPS;

typedef void (*MIDIINPROC)(uint32_t h, uint32_t msg, intptr_t inst, intptr_t p1, intptr_t p2);

static pthread_mutex_t mtx = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t cond = PTHREAD_COND_INITIALIZER;
static pthread_t in_thr;
static int in_open, in_started, in_busy;
static MIDIINPROC in_proc;
static intptr_t in_inst;
static HDR *in_queue[64];        /* buffers given by midiInAddBuffer, filled in this order */
static int in_qn;
static unsigned char in_data[1 << 20];   /* bytes from the unit not yet delivered */
static size_t in_len;

static void caps(void *dst, int size, int want, const char *name)
{
    char buf[64] = {0};
    strcpy(buf + 8, name);       /* szPname follows wMid, wPid, vDriverVersion */
    memset(dst, 0, size);
    memcpy(dst, buf, size < want ? size : want);
}

/* ---- MIDI in ---- */

/* Fills the oldest queued buffer with the next message (a long one takes several buffers) and
   hands it to the callback, without holding the lock so that the callback may add buffers. */
static void *in_thread(void *arg)
{
    pthread_mutex_lock(&mtx);
    for (;;) {
        while (in_open && !(in_started && in_len > 0 && in_qn > 0))
            pthread_cond_wait(&cond, &mtx);
        if (!in_open) break;
        HDR *h = in_queue[0];
        memmove(in_queue, in_queue + 1, --in_qn * sizeof(HDR *));
        size_t n = 0;
        while (n < h->dwBufferLength && n < in_len) {
            unsigned char b = in_data[n];
            h->lpData[n++] = b;
            if (b == 0xF7) break;      /* a buffer ends with its message, as in winmm */
        }
        in_len -= n;
        memmove(in_data, in_data + n, in_len);
        h->dwBytesRecorded = n;
        h->dwFlags = (h->dwFlags & ~MHDR_INQUEUE) | MHDR_DONE;
        in_busy = 1;
        pthread_mutex_unlock(&mtx);
        if (in_proc) in_proc(IN_HANDLE, MIM_LONGDATA, in_inst, (intptr_t)h, 0);
        pthread_mutex_lock(&mtx);
        in_busy = 0;
        pthread_cond_broadcast(&cond);
    }
    pthread_mutex_unlock(&mtx);
    return arg;
}

void midi_in_put(const unsigned char *p, int n)
{
    pthread_mutex_lock(&mtx);
    if (in_started && in_len + n <= sizeof in_data) {
        memcpy(in_data + in_len, p, n);
        in_len += n;
        pthread_cond_broadcast(&cond);
    }
    pthread_mutex_unlock(&mtx);
}

EXPORT int midiInGetNumDevs(void) { return 1; }

EXPORT int midiInGetDevCaps(int id, void *c, int size)
{
    if (id != 0) return MMSYSERR_BADDEVICEID;
    caps(c, size, sizeof(MIDIINCAPS), "Stand-in MIDI In");
    return 0;
}

EXPORT int midiInOpen(uint32_t *ph, int id, intptr_t cb, intptr_t inst, int flags)
{
    if (id != 0) return MMSYSERR_BADDEVICEID;
    pthread_mutex_lock(&mtx);
    if (in_open) { pthread_mutex_unlock(&mtx); return MMSYSERR_ALLOCATED; }
    in_proc = (flags & CALLBACK_TYPEMASK) == CALLBACK_FUNCTION ? (MIDIINPROC)cb : NULL;
    in_inst = inst;
    in_open = 1;
    in_started = in_qn = 0;
    in_len = 0;
    *ph = IN_HANDLE;
    pthread_create(&in_thr, NULL, in_thread, NULL);
    pthread_mutex_unlock(&mtx);
    return 0;
}

EXPORT int midiInPrepareHeader(uint32_t h, HDR *hdr, int size)
{
    if (h != IN_HANDLE) return MMSYSERR_INVALHANDLE;
    hdr->dwFlags |= MHDR_PREPARED;
    return 0;
}

EXPORT int midiInUnprepareHeader(uint32_t h, HDR *hdr, int size)
{
    if (h != IN_HANDLE) return MMSYSERR_INVALHANDLE;
    hdr->dwFlags &= ~MHDR_PREPARED;
    return 0;
}

EXPORT int midiInAddBuffer(uint32_t h, HDR *hdr, int size)
{
    if (h != IN_HANDLE || !in_open) return MMSYSERR_INVALHANDLE;
    if (!(hdr->dwFlags & MHDR_PREPARED)) return MIDIERR_UNPREPARED;
    pthread_mutex_lock(&mtx);
    int r = in_qn < 64 ? 0 : MMSYSERR_ALLOCATED;
    if (r == 0) {
        hdr->dwFlags = (hdr->dwFlags & ~MHDR_DONE) | MHDR_INQUEUE;
        in_queue[in_qn++] = hdr;
        pthread_cond_broadcast(&cond);
    }
    pthread_mutex_unlock(&mtx);
    return r;
}

EXPORT int midiInStart(uint32_t h)
{
    if (h != IN_HANDLE || !in_open) return MMSYSERR_INVALHANDLE;
    pthread_mutex_lock(&mtx);
    in_started = 1;
    pthread_cond_broadcast(&cond);
    pthread_mutex_unlock(&mtx);
    return 0;
}

/* Once this returns, no callback is running (unless called from the callback itself). */
EXPORT int midiInStop(uint32_t h)
{
    if (h != IN_HANDLE || !in_open) return MMSYSERR_INVALHANDLE;
    pthread_mutex_lock(&mtx);
    in_started = 0;
    while (in_busy && !pthread_equal(pthread_self(), in_thr))
        pthread_cond_wait(&cond, &mtx);
    pthread_mutex_unlock(&mtx);
    return 0;
}

/* Stops input and returns every queued buffer, empty, through the callback. */
EXPORT int midiInReset(uint32_t h)
{
    HDR *back[64];
    int n;
    if (midiInStop(h) != 0) return MMSYSERR_INVALHANDLE;
    pthread_mutex_lock(&mtx);
    n = in_qn;
    memcpy(back, in_queue, n * sizeof(HDR *));
    in_qn = 0;
    in_len = 0;
    pthread_mutex_unlock(&mtx);
    for (int i = 0; i < n; i++) {
        back[i]->dwBytesRecorded = 0;
        back[i]->dwFlags = (back[i]->dwFlags & ~MHDR_INQUEUE) | MHDR_DONE;
        if (in_proc) in_proc(IN_HANDLE, MIM_LONGDATA, in_inst, (intptr_t)back[i], 0);
    }
    return 0;
}

EXPORT int midiInClose(uint32_t h)
{
    if (h != IN_HANDLE || !in_open) return MMSYSERR_INVALHANDLE;
    midiInStop(h);
    pthread_mutex_lock(&mtx);
    in_open = in_qn = 0;
    in_len = 0;
    in_proc = NULL;
    pthread_cond_broadcast(&cond);
    pthread_mutex_unlock(&mtx);
    if (pthread_equal(pthread_self(), in_thr)) pthread_detach(in_thr);
    else pthread_join(in_thr, NULL);   /* Mono waits at exit for a thread that ran managed code */
    return 0;
}

/* ---- MIDI out: everything goes to the unit at once ---- */

EXPORT int midiOutGetNumDevs(void) { return 1; }

EXPORT int midiOutGetDevCaps(int id, void *c, int size)
{
    if (id != 0) return MMSYSERR_BADDEVICEID;
    caps(c, size, sizeof(MIDIOUTCAPS), "Stand-in MIDI Out");
    return 0;
}

EXPORT int midiOutOpen(int32_t *ph, int id, int cb, int inst, int flags)
{
    if (id != 0) return MMSYSERR_BADDEVICEID;
    *ph = OUT_HANDLE;
    return 0;
}

EXPORT int midiOutClose(int32_t h) { return h == OUT_HANDLE ? 0 : MMSYSERR_INVALHANDLE; }

EXPORT int midiOutReset(int32_t h) { return h == OUT_HANDLE ? 0 : MMSYSERR_INVALHANDLE; }

EXPORT int midiOutShortMsg(int32_t h, uint32_t msg)
{
    unsigned char b[3] = { msg & 0xFF, (msg >> 8) & 0xFF, (msg >> 16) & 0xFF };
    if (h != OUT_HANDLE) return MMSYSERR_INVALHANDLE;
    unit_receive(b, b[0] >= 0xF8 ? 1 : 3);
    return 0;
}

EXPORT int midiOutPrepareHeader(int32_t h, HDR *hdr, int size)
{
    if (h != OUT_HANDLE) return MMSYSERR_INVALHANDLE;
    hdr->dwFlags |= MHDR_PREPARED;
    return 0;
}

EXPORT int midiOutUnprepareHeader(int32_t h, HDR *hdr, int size)
{
    if (h != OUT_HANDLE) return MMSYSERR_INVALHANDLE;
    hdr->dwFlags &= ~MHDR_PREPARED;
    return 0;
}

EXPORT int midiOutLongMsg(int32_t h, HDR *hdr, int size)
{
    if (h != OUT_HANDLE) return MMSYSERR_INVALHANDLE;
    if (!(hdr->dwFlags & MHDR_PREPARED)) return MIDIERR_UNPREPARED;
    unit_receive(hdr->lpData, hdr->dwBufferLength);
    hdr->dwFlags |= MHDR_DONE;
    return 0;
}

/* ---- Wave in: one device, accepted calls, no audio (no sound card, no window messages) ---- */

EXPORT int waveInGetNumDevs(void) { return 1; }

EXPORT int waveInGetDevCaps(int id, void *c, int size)
{
    if (id != 0) return MMSYSERR_BADDEVICEID;
    caps(c, size, sizeof(WAVEINCAPS), "Stand-in Wave In");
    return 0;
}

EXPORT int waveInOpen(intptr_t *ph, int id, const void *fmt, intptr_t cb, intptr_t inst, int flags)
{
    if (id != 0) return MMSYSERR_BADDEVICEID;
    *ph = 3;
    return 0;
}

EXPORT int waveInPrepareHeader(intptr_t h, HDR *hdr, int size) { hdr->dwFlags |= MHDR_PREPARED; return 0; }
EXPORT int waveInUnprepareHeader(intptr_t h, HDR *hdr, int size) { hdr->dwFlags &= ~MHDR_PREPARED; return 0; }
EXPORT int waveInAddBuffer(intptr_t h, HDR *hdr, int size) { return hdr->dwFlags & MHDR_PREPARED ? 0 : WAVERR_UNPREPARED; }
EXPORT int waveInStart(intptr_t h) { return 0; }
EXPORT int waveInStop(intptr_t h) { return 0; }
EXPORT int waveInReset(intptr_t h) { return 0; }
EXPORT int waveInClose(intptr_t h) { return 0; }
