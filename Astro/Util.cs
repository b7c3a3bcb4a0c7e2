using System;
using System.Linq;

namespace Astro
{
    /// <summary>
    /// Static helpers for angle conversion, modulo and time formatting.
    /// </summary>
    public class Util
    {
        /// <summary>
        /// Convert degree to radian, by multiplying with pi and deviding /180
        /// </summary>
        /// <param name="deg">Degree</param>
        /// <returns>Radian</returns>
        public static double Deg2Rad(double deg)
        {
            return ((deg / 180.0) * Math.PI);
        }
        /// <summary>
        /// Convert radian to degree by deviding with pi and (pi*/180)
        /// </summary>
        /// <param name="rad"></param>
        /// <returns></returns>
        public static double Rad2Deg(double rad)
        {
            return ((rad / Math.PI) * 180.0);
        }
        /// <summary>
        /// return modules from division
        /// </summary>
        /// <param name="x">divident</param>
        /// <param name="y">divisor</param>
        /// <returns></returns>
        public static double FMod(double x, double y)
        {
            // x // devident
            // y // divisor
            double xmody;
            // C# % keeps the sign of x, e.g. -1 % 24 = -1.
            xmody = x % y;

            // Shift negatives into [0, y): FMod(-1, 24) = 23. Assumes y > 0.
            if (xmody < 0) xmody = xmody + y;
            return xmody;
        }
        /// <summary>
        /// Translate Hour in h:mm:ss format into string
        /// </summary>
        /// <param name="h">Hour, where 13.5 is half past 1 at noon.</param>
        /// <returns>The local time in hh:mm:ss</returns>
        public static string hhmmss(double h)
        {
            // Wrap into [0, 24) so -1.5 prints as 22:30:00.
            h = Util.FMod(h, 24.0);

            double hours = Math.Floor(h);
            double minutes = Math.Floor((h - hours) * 60.0);
            double seconds = Math.Floor((((h - hours) * 60.0) - minutes) * 60.0);
            // Carries guard against rounding pushing seconds or minutes to 60; hours can still
            // reach 24 after a carry.
            if (seconds >= 60)
            {
                seconds -= 60;
                minutes++;
            }
            if (minutes >= 60)
            {
                minutes -= 60;
                hours++;
            }
            // NaN input gives NaN in every field, so callers should test for NaN first.
            return String.Format("{0:00}:{1:00}:{2:00}", hours, minutes, seconds);
        }
        /// <summary>
        /// Convert Universal time in local time form with actual computer time offset
        /// </summary>
        /// <param name="year">Year</param>
        /// <param name="month">Month</param>
        /// <param name="day">Day</param>
        /// <param name="utc">Universal time </param>
        /// <returns>Double for local time</returns>
        public static double UTC2Local(int year, int month, int day, double utc)
        {
            // NaN marks an event that does not occur; pass it through unchanged.
            if (double.IsNaN(utc)) return double.NaN;
            // The offset is taken at the event instant, so a daylight saving change during the day
            // is honoured.
            DateTime utcTime = (new DateTime(year, month, day)).AddHours(utc);
            // A DateTime built this way has Kind Unspecified, which ToLocalTime treats as UTC.
            DateTime localTime = utcTime.ToLocalTime();
            double offset = (localTime - utcTime).TotalHours;
            // The result can fall outside [0, 24); hhmmss wraps it.
            return utc + offset;
        }
        /// <summary>
        /// Convert Universal time in local time form in the specified timezone
        /// </summary>
        /// <param name="year">Year</param>
        /// <param name="month">Month</param>
        /// <param name="day">Day</param>
        /// <param name="utc">Universal time </param>
        /// <param name="timeZoneInfo">The requested timezone time conversion.</param>
        /// <returns>Local time of the requested time zone</returns>
        public static double UTC2Local(int year, int month, int day, double utc, TimeZoneInfo timeZoneInfo)
        {
            if (double.IsNaN(utc)) return double.NaN;
            DateTime utcTime = (new DateTime(year, month, day)).AddHours(utc);
            // A null timeZoneInfo throws NullReferenceException here.
            return utc + timeZoneInfo.GetUtcOffset(utcTime).TotalHours;
        }
    }
}
