/* Stand-in for the unit behind the winmm replacement: what winmm.c and unit.c tell each other. */
#ifndef UNIT_H
#define UNIT_H

/* Bytes the program sends out of the MIDI out port reach the unit here. */
void unit_receive(const unsigned char *p, int n);

/* Bytes the unit sends go to the MIDI in port here (winmm.c). */
void midi_in_put(const unsigned char *p, int n);

#endif
