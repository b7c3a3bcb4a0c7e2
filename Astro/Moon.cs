using System;
using System.Collections.Generic;

namespace Astro
{
    /// <summary>
    /// Compute moon fase DateTimes for until a certain end DateTime base on a <see cref="Moon.MoonFase"/>
    /// </summary>
    public class Moon
    {
        /// <summary>
        /// Indication for the requested MoonFase
        /// </summary>
        public enum MoonFase {
            /// <summary>New or dark Moon</summary>
            NewMoon = 0,
            /// <summary>Waxing moon</summary>
            FirstQuater = 1,
            /// <summary>Full or light Moon</summary>
            FullMoon = 2,
            /// <summary>Waning Moon</summary>
            LastQuater = 3
        }
        /// <summary>
        /// Calculate UTC DateTimes for a certain MoonFase in the given range.
        /// </summary>
        /// <param name="startUTC">Start UTC time for the search range.</param>
        /// <param name="endUTC">End UTC time for the search range.</param>
        /// <param name="moonFase">Requested Moon fase for the search.</param>
        /// <returns>List<DateTime> with DateTimes in the requested range.</returns>
        public static List<DateTime> GetNextUTCsWithMoonFase(DateTime startUTC, DateTime endUTC, MoonFase moonFase)
        {
            List<DateTime> rval = new List<DateTime>();
            // Each search starts half a lunation after the phase found before, so it finds the
            // next one; an empty range returns an empty list.
            for (DateTime dt = GetNextUTCWithMoonFase(startUTC, moonFase); dt < endUTC; dt = GetNextUTCWithMoonFase(dt.AddDays(15), moonFase))
            {
                rval.Add(dt);
            }
            return rval;
        }
        public Moon(){}
        /// <summary>
        /// Calculate the UTC DateTime of the requested moon fase following the given DateTime.
        /// </summary>
        /// <param name="afterUTC">the first DateTime this function finds after this DateTime value</param>
        /// <param name="moonFase">The moonfase to be calculated</param>
        /// <returns>DateTime of the moon fase</returns>
        public static DateTime GetNextUTCWithMoonFase(DateTime afterUTC, MoonFase moonFase)
        {
            // Approximate lunation count since 1900 at 12.3685 lunations per year; e.g. mid-2000
            // gives about 100.5 * 12.3685 = 1243.0.
            double nouvcount = (afterUTC.Year + afterUTC.DayOfYear / 365.25 - 1900.0) * 12.3685;
            // Rounding up picks a whole lunation number, less the phase's quarter offset that is
            // added below as a fraction of it, so the phase found is the first after afterUTC.
            nouvcount = Math.Round(nouvcount + 0.5 - (int)moonFase / 4.0);
            switch (moonFase)
            {
                case MoonFase.NewMoon: // New moon
                    break;
                case MoonFase.FirstQuater: // First Quarter
                    nouvcount += 0.25;
                    break;
                case MoonFase.FullMoon: // Full moon
                    nouvcount += 0.5;
                    break;
                case MoonFase.LastQuater: // Last Quarter
                    nouvcount += 0.75;
                    break;
            }
            // Julian centuries since 1900, since 1236.85 = 12.3685 * 100.
            double nouv_k = nouvcount / 1236.85;
            double nouv_k2 = nouv_k * nouv_k;
            double nouv_k3 = nouv_k2 * nouv_k;


            // Mean phase time as a Julian date: a base epoch plus mean lunations of 29.53058868
            // days.
            JulianDate JD = new JulianDate(2415020.75933 + 
                    29.53058868 * nouvcount + 0.0001178 * nouv_k2 - 0.000000155 * nouv_k3 +
                    0.00033 * Math.Sin(Util.Deg2Rad(166.56 + 132.87 * nouv_k - 0.009173 * nouv_k2))
                );
            // Mean anomalies and argument of latitude in degrees, converted to radians below.
            double SunAnomaly = 359.2242 + 29.10535608 * nouvcount - 0.0000333 * nouv_k2 + 0.00001236 * nouv_k3;
            double MoonAnomaly = 306.0253 + 385.81691806 * nouvcount + 0.0107306 * nouv_k2 + 0.00001236 * nouv_k3;
            double MoonArgLat = 21.2964 + 390.67050646 * nouvcount - 0.0016528 * nouv_k2 - 0.00000239 * nouv_k3; // (1.1)

            SunAnomaly = Util.Deg2Rad(SunAnomaly);
            MoonAnomaly = Util.Deg2Rad(MoonAnomaly);
            MoonArgLat = Util.Deg2Rad(MoonArgLat);
            double corJD = 0;

            switch (moonFase)
            {
                case MoonFase.NewMoon:
                case MoonFase.FullMoon:
                    // Periodic correction in days; new and full moon share one series, the
                    // quarters another.
                    corJD =
                        (0.1734 - 0.000393 * nouv_k) * Math.Sin(SunAnomaly) +
                        0.0021 * Math.Sin(2 * SunAnomaly) -
                        0.4068 * Math.Sin(MoonAnomaly) +
                        0.0161 * Math.Sin(2 * MoonAnomaly) -
                        0.0004 * Math.Sin(3 * MoonAnomaly) +
                        0.0104 * Math.Sin(2 * MoonArgLat) -
                        0.0051 * Math.Sin(SunAnomaly + MoonAnomaly) - 0.0074 * Math.Sin(SunAnomaly - MoonAnomaly) +
                        0.0004 * Math.Sin(2 * MoonArgLat + SunAnomaly) -
                        0.0004 * Math.Sin(2 * MoonArgLat - SunAnomaly) -
                        0.0006 * Math.Sin(2 * MoonArgLat + MoonAnomaly) +
                        0.0010 * Math.Sin(2 * MoonArgLat - MoonAnomaly) +
                        0.0005 * Math.Sin(SunAnomaly + 2 * MoonAnomaly);
                    break;
                case MoonFase.FirstQuater:
                case MoonFase.LastQuater:
                    corJD =
                        (0.1721 - 0.0004 * nouv_k) * Math.Sin(SunAnomaly) +
                        0.0021 * Math.Sin(2 * SunAnomaly) -
                        0.6280 * Math.Sin(MoonAnomaly) + 0.0089 * Math.Sin(2 * MoonAnomaly) -
                        0.0004 * Math.Sin(3 * MoonAnomaly) +
                        0.0079 * Math.Sin(2 * MoonArgLat) -
                        0.0119 * Math.Sin(SunAnomaly + MoonAnomaly) - 0.0047 * Math.Sin(SunAnomaly - MoonAnomaly) +
                        0.0003 * Math.Sin(2 * MoonArgLat + SunAnomaly) -
                        0.0004 * Math.Sin(2 * MoonArgLat - SunAnomaly) -
                        0.0006 * Math.Sin(2 * MoonArgLat + MoonAnomaly) + 0.0021 * Math.Sin(2 * MoonArgLat - MoonAnomaly) +
                        0.0003 * Math.Sin(SunAnomaly + 2 * MoonAnomaly) +
                        0.0004 * Math.Sin(SunAnomaly - 2 * MoonAnomaly) -
                        0.0003 * Math.Sin(2 * SunAnomaly + MoonAnomaly);
                    break;
            }
            switch (moonFase)
            {
                case MoonFase.FirstQuater:
                    // The quarters get an extra term of opposite sign: added for first quarter,
                    // subtracted for last.
                    corJD += 0.0028 - 0.0004 * Math.Cos(SunAnomaly) + 0.0003 * Math.Cos(MoonAnomaly);
                    break;
                case MoonFase.LastQuater:
                    corJD -= 0.0028 - 0.0004 * Math.Cos(SunAnomaly) + 0.0003 * Math.Cos(MoonAnomaly);
                    break;
            }

            // A new instance, so the cached T and Theta of the mean-phase date are not reused.
            JD = new JulianDate(JD.jd + corJD);

            // Time scale differences are not applied; the result has DateTimeKind.Unspecified.
            return JD.GetDateTime();

        }
    }
}
