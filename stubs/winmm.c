/* Stand-in for the Windows sound API (winmm's PlaySound), which this machine lacks.
 * Mono loads it as libwinmm.so from beside Walleye.exe. It plays nothing: each call
 * writes one line to stderr and reports success. */
#include <stdio.h>

int PlaySound(const char *sound, const void *module, unsigned int flags)
{
	if (sound == NULL)
		fprintf(stderr, "winmm stand-in: PlaySound stops the sound\n");
	else
		fprintf(stderr, "winmm stand-in: PlaySound %s flags 0x%x\n", sound, flags);
	fflush(stderr);
	return 1;
}
