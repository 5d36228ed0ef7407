/* Stand-in of the Windows kernel32 functions that CALROREX calls, for Mono on this machine
 * (mapped in CALROREX.dll.config): GetPrivateProfileStringW reading one key of an INI file,
 * LoadLibraryW and FreeLibrary over dlopen. Texts come as UTF-16 (CharSet.Unicode). */
#include <ctype.h>
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef uint16_t WCHAR;

/* UTF-16 to UTF-8 (BMP and surrogate pairs); the caller frees the result. */
static char *to_utf8(const WCHAR *w)
{
	size_t n = 0, i = 0, o = 0;
	if (!w)
		return NULL;
	while (w[n])
		n++;
	char *s = malloc(4 * n + 1);
	for (; i < n; i++) {
		uint32_t c = w[i];
		if (c >= 0xD800 && c < 0xDC00 && i + 1 < n) {
			c = 0x10000 + ((c - 0xD800) << 10) + (w[i + 1] - 0xDC00);
			i++;
		}
		if (c < 0x80)
			s[o++] = (char)c;
		else if (c < 0x800) {
			s[o++] = (char)(0xC0 | c >> 6);
			s[o++] = (char)(0x80 | (c & 0x3F));
		} else if (c < 0x10000) {
			s[o++] = (char)(0xE0 | c >> 12);
			s[o++] = (char)(0x80 | (c >> 6 & 0x3F));
			s[o++] = (char)(0x80 | (c & 0x3F));
		} else {
			s[o++] = (char)(0xF0 | c >> 18);
			s[o++] = (char)(0x80 | (c >> 12 & 0x3F));
			s[o++] = (char)(0x80 | (c >> 6 & 0x3F));
			s[o++] = (char)(0x80 | (c & 0x3F));
		}
	}
	s[o] = 0;
	return s;
}

/* UTF-8 to UTF-16 into out (size characters with the closing zero); returns the count copied. */
static uint32_t to_utf16(const char *s, WCHAR *out, uint32_t size)
{
	const unsigned char *p = (const unsigned char *)s;
	uint32_t o = 0;
	if (size == 0)
		return 0;
	while (*p) {
		uint32_t c = *p++;
		if (c >= 0xF0) {
			c = (c & 0x07) << 18 | (p[0] & 0x3F) << 12 | (p[1] & 0x3F) << 6 | (p[2] & 0x3F);
			p += 3;
		} else if (c >= 0xE0) {
			c = (c & 0x0F) << 12 | (p[0] & 0x3F) << 6 | (p[1] & 0x3F);
			p += 2;
		} else if (c >= 0xC0) {
			c = (c & 0x1F) << 6 | (p[0] & 0x3F);
			p += 1;
		}
		if (c >= 0x10000) {
			if (o + 2 > size - 1)
				break;
			c -= 0x10000;
			out[o++] = (WCHAR)(0xD800 + (c >> 10));
			out[o++] = (WCHAR)(0xDC00 + (c & 0x3FF));
		} else {
			if (o + 1 > size - 1)
				break;
			out[o++] = (WCHAR)c;
		}
	}
	out[o] = 0;
	return o;
}

static char *trim(char *s)
{
	char *e;
	while (isspace((unsigned char)*s))
		s++;
	e = s + strlen(s);
	while (e > s && isspace((unsigned char)e[-1]))
		*--e = 0;
	return s;
}

/* Looks up Key in [Section] (names without regard to case); the value is trimmed and loses one
 * pair of surrounding quotes. Missing file, section or key give the default. */
uint32_t GetPrivateProfileStringW(const WCHAR *section, const WCHAR *key, const WCHAR *def,
	WCHAR *ret, uint32_t size, const WCHAR *file)
{
	char *sec = to_utf8(section), *k = to_utf8(key), *name = to_utf8(file);
	char line[4096], *found = NULL;
	int in_section = 0;
	FILE *f = name ? fopen(name, "r") : NULL;
	uint32_t n;

	while (f && sec && k && !found && fgets(line, sizeof line, f)) {
		char *l = trim(line), *eq;
		if (*l == '[') {
			char *end = strchr(l, ']');
			if (end)
				*end = 0;
			in_section = strcasecmp(trim(l + 1), sec) == 0;
		} else if (in_section && *l != ';' && (eq = strchr(l, '=')) != NULL) {
			*eq = 0;
			if (strcasecmp(trim(l), k) == 0) {
				char *v = trim(eq + 1);
				size_t len = strlen(v);
				if (len >= 2 && (v[0] == '"' || v[0] == '\'') && v[len - 1] == v[0]) {
					v[len - 1] = 0;
					v++;
				}
				found = strdup(v);
			}
		}
	}
	if (f)
		fclose(f);
	if (found)
		n = to_utf16(found, ret, size);
	else {
		char *d = to_utf8(def);
		n = to_utf16(d ? trim(d) : "", ret, size);
		free(d);
	}
	free(found);
	free(sec);
	free(k);
	free(name);
	return n;
}

void *LoadLibraryW(const WCHAR *file)
{
	char *name = to_utf8(file);
	void *h = name ? dlopen(name, RTLD_NOW | RTLD_GLOBAL) : NULL;
	free(name);
	return h;
}

int FreeLibrary(void *module)
{
	return module && dlclose(module) == 0;
}
