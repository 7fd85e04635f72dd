/*
 * Stand-in for Winmm.dll, which this machine does not have. It exports PlaySound, the one
 * function the program imports from it, and answers success without playing anything, as on a
 * machine with no sound device. Mono loads it as libWinmm.so for the DllImport of "Winmm.dll".
 */
int PlaySound(const void *sound, void *module, unsigned int flags)
{
	(void)sound;
	(void)module;
	(void)flags;
	return 1;
}
