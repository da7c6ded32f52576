/* Stand-in for the Windows API (kernel32/user32/winmm/ole32/shell32) functions the player reaches, for Mono on Linux. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef struct {
    uint32_t dwOSVersionInfoSize;
    uint32_t dwMajorVersion;
    uint32_t dwMinorVersion;
    uint32_t dwBuildNumber;
    uint32_t dwPlatformId;
    char szCSDVersion[128];
} OSVERSIONINFOA;

/* kernel32 */
int32_t MulDiv(int32_t a, int32_t b, int32_t c)
{
    if (c == 0) return -1;
    int64_t p = (int64_t)a * b;
    int neg = (p < 0) != (c < 0);
    uint64_t n = p < 0 ? (uint64_t)(-p) : (uint64_t)p;
    uint64_t d = c < 0 ? (uint64_t)(-(int64_t)c) : (uint64_t)c;
    uint64_t q = (n + d / 2) / d;      /* round half away from zero, like Windows */
    if (q > 0x7fffffffu) return -1; /* overflow */
    return neg ? (int32_t)(-(int64_t)q) : (int32_t)q;
}

void ExitProcess(uint32_t code) { exit((int)code); }

int32_t GetVersionExA(OSVERSIONINFOA *v)
{
    if (!v) return 0;
    v->dwMajorVersion = 10;
    v->dwMinorVersion = 0;
    v->dwBuildNumber = 19045;
    v->dwPlatformId = 2; /* VER_PLATFORM_WIN32_NT */
    memset(v->szCSDVersion, 0, sizeof v->szCSDVersion);
    return 1;
}

/* user32 */
int32_t UnhookWindowsHookEx(void *hook) { (void)hook; return 1; }
int32_t MessageBeep(uint32_t type) { (void)type; return 1; }
int32_t GetWindowLongA(void *hwnd, int32_t index) { (void)hwnd; (void)index; return 0; }
int32_t IsWindow(void *hwnd) { return hwnd != NULL; }
int32_t IsChild(void *parent, void *hwnd) { (void)parent; (void)hwnd; return 0; }
void *GetParent(void *hwnd) { (void)hwnd; return NULL; }
int64_t CallNextHookEx(void *hook, int32_t code, uint64_t wparam, int64_t lparam)
{
    (void)hook; (void)code; (void)wparam; (void)lparam;
    return 0;
}

/* winmm */
int32_t PlaySoundW(const uint16_t *sound, void *hmod, uint32_t flags)
{
    (void)sound; (void)hmod; (void)flags;
    return 1;
}
