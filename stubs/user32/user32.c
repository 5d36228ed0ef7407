/* Stand-in of user32 for the BCF Manager palette under Mono on this machine (mapped in
 * BCF_Manager.dll.config). It is linked to Mono's own Win32 support library, which serves the
 * other user32 functions as it does without the map, and adds the per-window DPI the palette's
 * controls scale their gaps by: an X display here has no per-window DPI, so every window reports
 * the baseline of 96 that WinForms under Mono lays out with. */
#include <stdint.h>

uint32_t GetDpiForWindow(void *hwnd)
{
	(void)hwnd;
	return 96;
}
