/*
 * Stands in for the unit (the audio processor) behind the one MIDI in and one MIDI out port of
 * the winmm replacement (winmm.c). It answers the identity request (version 1.10), answers each
 * RQ1 with DT1 messages from its memory, stores DT1 writes (active sensing, a DT1 to 0x707F, is
 * stored like any other) and ignores everything else.
 * Addresses are (a3<<24)|(a2<<16)|(a1<<8)|a0 of 7-bit bytes; the data of one message goes to
 * successive addresses. Memory: 0x0000-0x7FFF and the slot areas 0x01000000 + n*0x10000 and
 * 0x02000000 + n*0x10000 (n 0-8); it starts at zero.
 * STUB_UNIT_LOG names a file where every received message is appended as one line of hex.
 * STUB_UNIT_ALL names a file in the program's ALL-file format (PrmDataBass.SaveALLParam: a
 * 16-byte header, then 6-byte records of address and 16-bit value) that fills the memory at start.
 * STUB_UNIT_OFF names a file: while that file exists, the unit is switched off and answers and
 * stores nothing.
 */
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <unistd.h>
#include "unit.h"

static unsigned char mem[3][9][0x8000];
static unsigned char msg[0x10000];
static int msg_len = -1;          /* -1: outside a SysEx */
static FILE *logf;
static pthread_mutex_t unit_mtx = PTHREAD_MUTEX_INITIALIZER;

static unsigned char *cell(unsigned adrs)
{
    unsigned a3 = adrs >> 24, a2 = (adrs >> 16) & 0xFF, low = adrs & 0xFFFF;
    if (a3 > 2 || a2 > 8 || low >= 0x8000 || (a3 == 0 && a2 != 0)) return NULL;
    return &mem[a3][a2][low];
}

static void put(unsigned adrs, unsigned char v)
{
    unsigned char *c = cell(adrs);
    if (c) *c = v & 0x7F;
}

static unsigned get(const unsigned char *p) { return (p[0] << 24) | (p[1] << 16) | (p[2] << 8) | p[3]; }

/* One DT1 of n bytes from adrs. */
static void send_dt1(unsigned adrs, unsigned n)
{
    unsigned char out[12 + 0x100] = { 0xF0, 0x41, 0x10, 0x00, 0x5A, 0x12 };
    unsigned sum = 0, i;
    for (i = 0; i < 4; i++) out[6 + i] = (adrs >> (24 - 8 * i)) & 0x7F;
    for (i = 0; i < n; i++) {
        unsigned char *c = cell(adrs + i);
        out[10 + i] = c ? *c : 0;
    }
    for (i = 6; i < 10 + n; i++) sum += out[i];
    out[10 + n] = (0x80 - (sum & 0x7F)) & 0x7F;
    out[11 + n] = 0xF7;
    midi_in_put(out, 12 + n);
}

/* The answer to an RQ1: one DT1 per 0x100 addresses, so that each starts at an address the
   7-bit address bytes can carry (as the program reads them, a0 0x80-0xFF are no parameters). */
static void answer(unsigned adrs, unsigned size)
{
    while (size > 0) {
        unsigned n = 0x100 - (adrs & 0xFF);
        if (n > size) n = size;
        send_dt1(adrs, n);
        adrs += n;
        size -= n;
    }
}

static void handle(const unsigned char *m, int n)
{
    static const unsigned char id_reply[] = {
        0xF0, 0x7E, 0x10, 0x06, 0x02, 0x41, 0x5A, 0x01, 0x01, 0x00, 0x01, 0x10, 0x00, 0x00, 0xF7
    };
    const char *off = getenv("STUB_UNIT_OFF");
    if (off && *off && access(off, F_OK) == 0) return;
    if (n == 6 && m[1] == 0x7E && m[3] == 0x06 && m[4] == 0x01) {
        midi_in_put(id_reply, sizeof id_reply);
    } else if (n >= 12 && m[1] == 0x41 && m[3] == 0x00 && m[4] == 0x5A) {
        if (m[5] == 0x12) {
            for (int i = 10; i < n - 2; i++) put(get(m + 6) + i - 10, m[i]);
        } else if (m[5] == 0x11 && n == 16) {
            answer(get(m + 6), get(m + 10));
        }
    }
}

void unit_receive(const unsigned char *p, int n)
{
    pthread_mutex_lock(&unit_mtx);
    if (logf) {
        for (int i = 0; i < n; i++) fprintf(logf, "%02X%c", p[i], i + 1 < n ? ' ' : '\n');
        fflush(logf);
    }
    for (int i = 0; i < n; i++) {
        if (p[i] == 0xF0) msg_len = 0;
        if (msg_len < 0 || p[i] >= 0xF8) continue;     /* outside a SysEx, or real time */
        if (msg_len < (int)sizeof msg) msg[msg_len++] = p[i];
        if (p[i] == 0xF7) {
            handle(msg, msg_len);
            msg_len = -1;
        }
    }
    pthread_mutex_unlock(&unit_mtx);
}

/* Loads STUB_UNIT_ALL. A record's value is a parameter of two bytes (high 7 bits at the address,
   low 7 bits after it) when it is above 0x7F, or when the next record is at the address + 2. */
static void load_all(const char *name)
{
    FILE *f = fopen(name, "rb");
    if (!f) return;
    unsigned char r[12];
    size_t got = fread(r, 1, 16, f) == 16 ? fread(r, 1, 6, f) : 0;
    while (got == 6) {
        unsigned adrs = get(r), v = (r[4] << 8) | r[5];
        got = fread(r + 6, 1, 6, f);
        if (v > 0x7F || (got == 6 && get(r + 6) == adrs + 2)) {
            put(adrs, v >> 7);
            put(adrs + 1, v);
        } else {
            put(adrs, v);
        }
        for (int i = 0; i < 6; i++) r[i] = r[6 + i];
    }
    fclose(f);
}

__attribute__((constructor)) static void unit_start(void)
{
    const char *log = getenv("STUB_UNIT_LOG"), *all = getenv("STUB_UNIT_ALL");
    if (log && *log) logf = fopen(log, "a");
    if (all && *all) load_all(all);
}
