/*
 * Stand-in for the Windows DLLs that Mono lacks: user32.dll (ReleaseCapture, SendMessage) and
 * shlwapi.dll (StrCmpLogicalW). A plain replacement written from the project's callers
 * (NativeMethods / Giris.cs window drag, CueComboBox.cs cue text, SafeNativeMethods /
 * AlphanumComparatorFast.cs natural order); it is not the vendor's code.
 * Built into libwinstub.so by native.targets; the desktop program's .config maps
 * user32.dll and shlwapi.dll to it with <dllmap>.
 */
#include <stdint.h>
#include <stddef.h>

#if defined(__GNUC__)
#define EXPORT __attribute__((visibility("default")))
#else
#define EXPORT
#endif

/* Nothing holds the mouse without a Windows window manager: report success (TRUE). */
EXPORT int ReleaseCapture(void) { return 1; }

/* No Windows window procedure receives the message (drag-by-caption, cue banner): do nothing,
 * answer 0. Exported under both names Mono may look up for CharSet.Unicode. */
EXPORT intptr_t SendMessageW(void *hwnd, int msg, intptr_t wparam, intptr_t lparam)
{
    (void)hwnd; (void)msg; (void)wparam; (void)lparam;
    return 0;
}
EXPORT intptr_t SendMessage(void *hwnd, int msg, intptr_t wparam, intptr_t lparam)
{
    return SendMessageW(hwnd, msg, wparam, lparam);
}

/* Simple case folding of one UTF-16 unit: ASCII, Latin-1, Latin Extended-A (Turkish letters
 * included), basic Greek and Cyrillic. */
static uint32_t fold(uint16_t c)
{
    if (c >= 'A' && c <= 'Z') return c + 32;
    if (c < 0x80) return c;
    if (c >= 0xC0 && c <= 0xDE && c != 0xD7) return c + 32;
    if (c == 0x130) return 'i';                               /* İ */
    if (c == 0x131) return 'i';                               /* ı */
    if ((c >= 0x100 && c <= 0x12F) || (c >= 0x132 && c <= 0x137) ||
        (c >= 0x14A && c <= 0x177))
        return c | 1;                                         /* even upper, odd lower */
    if ((c >= 0x139 && c <= 0x148) || (c >= 0x179 && c <= 0x17E))
        return (c & 1) ? c + 1 : c;                           /* odd upper, even lower */
    if (c == 0x178) return 0xFF;                              /* Ÿ */
    if (c >= 0x391 && c <= 0x3AB && c != 0x3A2) return c + 32; /* Greek */
    if (c >= 0x410 && c <= 0x42F) return c + 32;              /* Cyrillic */
    if (c >= 0x400 && c <= 0x40F) return c + 80;
    return c;
}

static int is_digit(uint16_t c) { return c >= '0' && c <= '9'; }

/* Natural comparison: runs of digits compare as numbers, everything else case-insensitively.
 * Returns -1, 0 or 1. A NULL string sorts before any other. */
EXPORT int StrCmpLogicalW(const uint16_t *a, const uint16_t *b)
{
    if (a == b) return 0;
    if (a == NULL) return -1;
    if (b == NULL) return 1;

    while (*a && *b) {
        if (is_digit(*a) && is_digit(*b)) {
            const uint16_t *sa, *sb;
            size_t la, lb, i;
            while (*a == '0') a++;                 /* leading zeros do not count */
            while (*b == '0') b++;
            sa = a; sb = b;
            while (is_digit(*a)) a++;
            while (is_digit(*b)) b++;
            la = (size_t)(a - sa); lb = (size_t)(b - sb);
            if (la != lb) return la < lb ? -1 : 1; /* more significant digits: larger */
            for (i = 0; i < la; i++)
                if (sa[i] != sb[i]) return sa[i] < sb[i] ? -1 : 1;
            continue;                              /* equal numbers: go on */
        }
        {
            uint32_t ca = fold(*a), cb = fold(*b);
            if (ca != cb) return ca < cb ? -1 : 1;
        }
        a++; b++;
    }
    if (*a) return 1;
    if (*b) return -1;
    return 0;
}
