/* Stand-in for Windows' user32.dll, built into libuser32.so, which Mono loads for
 * DllImport("user32.dll"). Holds only OpenInputDesktop: a non-zero handle while the input desktop
 * is open, and NULL, standing for the lock screen, while INPUT_DESKTOP_LOCKED is set. */
#include <stdlib.h>
#include <stdint.h>

void *OpenInputDesktop(uint32_t dwFlags, int fInherit, uint32_t dwDesiredAccess)
{
    return getenv("INPUT_DESKTOP_LOCKED") ? NULL : (void *)1;
}
