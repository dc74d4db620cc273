/*
 * Reads and sets the machine's local clock through the Kernel32 GetLocalTime and SetLocalTime
 * calls, passing a SYSTEMTIME struct by reference. The getters format its fields as zero-padded
 * text, time as hh:mm:ss and date as mm.dd.yyyy. The setters first read the current local time,
 * change only the requested fields, and write the whole struct back.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;

namespace SysTime
{
    public class SysTime
    {
        /// <summary>
        /// Keep the field order as it is, because native code reads the fields of this struct in
        /// this sequence.
        /// </summary>
        public struct SYSTEMTIME
        {
            public short wYear;
            public short wMonth;
            public short wDayOfWeek;
            public short wDay;
            public short wHour;
            public short wMinute;
            public short wSecond;
            public short wMilliseconds;
        }

        [DllImport("Kernel32.dll")]

        private static extern bool GetLocalTime(ref SYSTEMTIME time);

        /// <summary>
        /// SetLastError lets the setters read the failure code through Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("Kernel32.dll", SetLastError = true)]

        private static extern bool SetLocalTime(ref SYSTEMTIME time);

        public string GetTime()
        {
            SYSTEMTIME time = default(SYSTEMTIME);
            GetLocalTime(ref time);
            // Prefixing "0" and keeping the last two characters pads the value: 7 gives "07", and
            // 12 gives "012", which becomes "12".
            string hh = Strings.Right("0" + time.wHour, 2);
            string mm = Strings.Right("0" + time.wMinute, 2);
            string ss = Strings.Right("0" + time.wSecond, 2);
            return hh + ":" + mm + ":" + ss;
        }

        public string GetDate()
        {
            SYSTEMTIME time = default(SYSTEMTIME);
            GetLocalTime(ref time);
            string mm = Strings.Right("0" + time.wMonth, 2);
            string dd = Strings.Right("0" + time.wDay, 2);
            // The year 2024 gives "0002024", whose last four characters are "2024".
            string yyyy = Strings.Right("000" + time.wYear, 4);
            return mm + "." + dd + "." + yyyy;
        }

        public void SetTime(int Hour, int Minute, int Second)
        {
            SYSTEMTIME time = default(SYSTEMTIME);
            GetLocalTime(ref time);
            // A negative value or one above 32767 throws OverflowException in one of the two
            // conversions.
            time.wHour = Convert.ToInt16(Convert.ToUInt16(Hour));
            time.wMinute = Convert.ToInt16(Convert.ToUInt16(Minute));
            time.wSecond = Convert.ToInt16(Convert.ToUInt16(Second));
            // A refused time (no privilege, or an hour, minute or second out of range) throws.
            if (!SetLocalTime(ref time))
                throw new Win32Exception(Marshal.GetLastWin32Error());
        }

        public void SetDate(int Month, int Day, int Year)
        {
            SYSTEMTIME time = default(SYSTEMTIME);
            GetLocalTime(ref time);
            // These conversions accept the same 0 to 32767 range as in SetTime.
            time.wMonth = Convert.ToInt16(Convert.ToUInt16(Month));
            time.wDay = Convert.ToInt16(Convert.ToUInt16(Day));
            time.wYear = Convert.ToInt16(Convert.ToUInt16(Year));
            // A refused date (no privilege, or a day the month does not have) throws.
            if (!SetLocalTime(ref time))
                throw new Win32Exception(Marshal.GetLastWin32Error());
        }

    }
}
