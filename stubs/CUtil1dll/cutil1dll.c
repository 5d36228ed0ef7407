/* Stand-in of the CAD program's native utility library CUtil1dll for Mono on this machine
 * (Mono finds it as libCUtil1dll.so next to the program): the preview of a drawing file. The
 * drawing renderer is not rebuilt, so no file has a preview bitmap or a description; callers
 * then show their default icon and the file name. */
#include <stddef.h>
#include <stdint.h>

typedef uint16_t WCHAR;
typedef struct { int32_t cx, cy; } SIZE;

void *GetEliteFileBitmap(const WCHAR *fileName)
{
	(void)fileName;
	return NULL;
}

void *GetEliteFileBitmapAndDescription(const WCHAR *fileName, SIZE size, WCHAR *description)
{
	(void)fileName;
	(void)size;
	if (description)
		description[0] = 0;
	return NULL;
}
