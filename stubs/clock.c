/*
 * Stands in for Kernel32.dll's GetLocalTime and SetLocalTime, which SysTime calls, on Linux.
 * SysTime.dll.config maps Kernel32.dll to this library under Mono. GetLocalTime gives the local
 * time; SetLocalTime never changes the machine's clock: it keeps the difference between the time
 * set and the machine's, so later GetLocalTime calls in the same process tell the time that was
 * set. Both return 1 (TRUE) as Win32 does on success; SetLocalTime refuses a time or date out of
 * range (such as 31 April) with 0 (FALSE) and ERROR_INVALID_PARAMETER as the last error.
 */
#include <errno.h>
#include <sys/time.h>
#include <time.h>

/* The Win32 SYSTEMTIME layout: eight 16-bit fields. */
typedef struct
{
    short wYear;
    short wMonth;
    short wDayOfWeek;
    short wDay;
    short wHour;
    short wMinute;
    short wSecond;
    short wMilliseconds;
} SYSTEMTIME;

/* Milliseconds the set clock is ahead of the machine's. */
static long long offset;

static long long now_ms(void)
{
    struct timeval tv;
    gettimeofday(&tv, 0);
    return (long long)tv.tv_sec * 1000 + tv.tv_usec / 1000;
}

int GetLocalTime(SYSTEMTIME *time)
{
    long long ms = now_ms() + offset;
    time_t seconds = (time_t)(ms / 1000);
    struct tm tm;
    localtime_r(&seconds, &tm);
    time->wYear = tm.tm_year + 1900;
    time->wMonth = tm.tm_mon + 1;
    time->wDayOfWeek = tm.tm_wday;
    time->wDay = tm.tm_mday;
    time->wHour = tm.tm_hour;
    time->wMinute = tm.tm_min;
    time->wSecond = tm.tm_sec;
    time->wMilliseconds = ms % 1000;
    return 1;
}

int SetLocalTime(const SYSTEMTIME *time)
{
    static const int days[] = { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
    int y = time->wYear, leap = (y % 4 == 0 && y % 100 != 0) || y % 400 == 0;
    if (y < 1601 || y > 30827 || time->wMonth < 1 || time->wMonth > 12 || time->wDay < 1
        || time->wDay > days[time->wMonth - 1] + (time->wMonth == 2 && leap) || time->wHour > 23
        || time->wMinute > 59 || time->wSecond > 59 || time->wMilliseconds > 999)
    {
        /* Mono reads errno back as the last error: Win32's ERROR_INVALID_PARAMETER. */
        errno = 87;
        return 0;
    }
    struct tm tm = { 0 };
    tm.tm_year = time->wYear - 1900;
    tm.tm_mon = time->wMonth - 1;
    tm.tm_mday = time->wDay;
    tm.tm_hour = time->wHour;
    tm.tm_min = time->wMinute;
    tm.tm_sec = time->wSecond;
    /* Lets mktime decide whether daylight saving time applies on that date. */
    tm.tm_isdst = -1;
    offset = (long long)mktime(&tm) * 1000 + time->wMilliseconds - now_ms();
    return 1;
}
