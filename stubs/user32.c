/* Stand-in for Windows' user32.dll, built into libuser32.so, which Mono loads for
 * DllImport("user32.dll"). Holds only OpenInputDesktop and CloseDesktop. While the input desktop
 * is open, the handle is an open file descriptor plus one, so it is never zero and stays open
 * until CloseDesktop; NULL stands for the lock screen while INPUT_DESKTOP_LOCKED is set. */
#include <fcntl.h>
#include <stdlib.h>
#include <stdint.h>
#include <unistd.h>

void *OpenInputDesktop(uint32_t dwFlags, int fInherit, uint32_t dwDesiredAccess)
{
    int fd;
    if (getenv("INPUT_DESKTOP_LOCKED"))
        return NULL;
    fd = open("/dev/null", O_RDONLY);
    return fd < 0 ? NULL : (void *)(intptr_t)(fd + 1);
}

int CloseDesktop(void *hDesktop)
{
    return close((int)(intptr_t)hDesktop - 1) == 0;
}
