using System;

namespace Astro
{
    /// <summary>
    /// Calculate the rise/set times of the sun.
    /// </summary>
    public class Sun : CelestialObject
    {
        public override string Name()
        {
            return "Sun";
        }
        /// <summary>
        /// Calculate the Ra and Dec angles of the sun.
        /// </summary>
        /// <param name="T">Input variable</param>
        /// <returns>a RaDec the ascension and declination angle.</returns>
        public override RaDec _GetRaDec(double T)
        {
            // Step 1
            double RA;     // right Ascensation
            double DEC;    // Declination
            double L0;     // Mittlere Laenge der Sonne
            double M;      // Mittlere Anomalie
            double C;      // Equation of the Center
            double S;      // Lange bis zum nebenbahnknoten
            double l_strich;
            // Step 2
            L0 = (36000.76892 * T + 279.69668 + 0.0003025 * T * T) % 360;


            // Mean anomaly in degrees; % can leave it negative, which the sines below accept.
            M = (35999.04975 * T + 358.47583 - 0.00015 * T * T - 0.0000033 * T * T * T) % 360;
            double M2 = (M / 180.0 ) * Math.PI;
            C = (1.919460 - 0.004789 * T - 0.000014 * T * T) * Math.Sin(M2) +
                       (0.020094 - 0.000100 * T) * Math.Sin(2.0 * M2) + 0.000293 * Math.Sin(3.0 * M2);
            // Obliquity of the ecliptic in degrees, about 23.45 at T = 0.
            double ea_e = ((0.000000503 * T - 0.00000164) * T - 0.0130125) * T + 23.452294;
            // Longitude of the Moon's ascending node in degrees; it is used for the nutation terms
            // below.
            S = 259.18 - 1934.142 * T;
            S = (S % 360) / 180.0 * Math.PI;
            ea_e = ea_e + 0.00256 * Math.Cos(S);
            double ea_e2 = (ea_e / 180.0) * Math.PI;

            // Apparent longitude: true longitude corrected for aberration (-0.00569) and nutation.
            l_strich = (L0 + C - 0.00569 - 0.00479 * Math.Sin(S));
            double l_strich2 = (l_strich / 180.0) * Math.PI;
            double u = Math.Cos(l_strich2);
            double v = Math.Cos(ea_e2)* Math.Sin(l_strich2);
            // Atan2 keeps the quadrant; RA lies in (-pi, pi] radians.
            RA = Math.Atan2(v, u);
            // Declination in radians, within [-pi/2, pi/2].
            DEC = Math.Asin(Math.Sin(l_strich2) * Math.Sin(ea_e2));
            return new RaDec(DEC, RA);
        }
        /// <summary>
        /// Calculate the local rise and set time in the requested time zone for the sun within the next 24 hours.
        /// </summary>
        /// <param name="year">DateTime.Year: Local year of type GregorianCalendar, year to be calculated.</param>
        /// <param name="month">DateTime.Month: Local month of type GregorianCalendar, month to be calculated.</param>
        /// <param name="day">DateTime.Day: Local day of type GregorianCalendar, day to be calculated.</param>
        /// <param name="lat">Latitude in degrees, find by entering the local address in http://www.gpsvisualizer.com/geocode or
        /// asking a friend to show you it on his top model GPS monitor.</param>
        /// <param name="lon">Longitude in degrees, the same story as above.</param>
        /// <param name="timeInUTC">if your lazy, return the output in UTC and you handle the rest. Otherwise it's more
        /// comfortable to have a true(and assert the correct timeZoneInfo, otherwise local timezone is used).</param>
        /// <param name="timeZoneInfo">Optional, but required when timeInUTC is false. Use the correct time Zone for the event place.</param>
        /// <param name="astronomicalStart">Then astronomical day begins: return value in timetype indicated by timeInUTC</param>
        /// <param name="nauticalStart">Then nautical day begins: return value in timetype indicated by timeInUTC</param>
        /// <param name="civilStart">Then civil day begins: return value in timetype indicated by timeInUTC</param>
        /// <param name="rise">The sun rises: return value in timetype indicated by timeInUTC</param>
        /// <param name="transit">The sun is highest: return value in timetype indicated by timeInUTC</param>
        /// <param name="set">The sun sets: return value in timetype indicated by timeInUTC</param>
        /// <param name="civilEnd">Then civil day ends: return value in timetype indicated by timeInUTC</param>
        /// <param name="nauticalEnd">Then nautical day ends: return value in timetype indicated by timeInUTC</param>
        /// <param name="astronomicalEnd">Then astronomical day ends: return value in timetype indicated by timeInUTC</param>
        public void GetSunTimes(
            int year, int month, int day,
            double lat, double lon, bool timeInUTC, TimeZoneInfo timeZoneInfo,
            out double astronomicalStart, out double nauticalStart, out double civilStart, 
            out double rise, out double transit, out double set,
            out double civilEnd, out double nauticalEnd, out double astronomicalEnd)
        {
            // From here on lat and lon are in radians; lon is subtracted below, so this form takes
            // east as negative.
            lat = Util.Deg2Rad(lat);
            lon = Util.Deg2Rad(lon);
            // Positions are taken at midnight of the given date, so the sun's coordinates are held
            // fixed over that day.
            JulianDate jd = new JulianDate(year, month, day);
            // Greenwitch Mean Sidereal Theta
            double Theta = jd.Theta / 12.0 * Math.PI;
            RaDec raDec = this.GetRaDec(jd.T);
            // UTC hour of transit in [0, 24): the angle difference taken as a fraction of a full
            // turn, times 24.
            transit = (Util.FMod(((raDec.ra - lon - Theta) / Math.PI) / 2.0, 1.0) * 24.0);
            // -0.8333 degrees allows for refraction and the sun's radius; -6, -12 and -18 are the
            // civil, nautical and astronomical twilight depressions.
            this.CalcRiseSetEvents("rise/set:", Util.Deg2Rad(-0.8333),transit, lat, lon, raDec, out rise, out set);
            this.CalcRiseSetEvents("civil start/end:", Util.Deg2Rad(-6.0), transit, lat, lon, raDec, out civilStart, out civilEnd);
            this.CalcRiseSetEvents("nautical start/end", Util.Deg2Rad(-12.0), transit, lat, lon, raDec, out nauticalStart, out nauticalEnd);
            this.CalcRiseSetEvents("astronomical start/end:", Util.Deg2Rad(-18.0), transit, lat, lon, raDec, out astronomicalStart, out astronomicalEnd);
            // When conversion is requested, timeZoneInfo must be non-null or UTC2Local throws.
            if (!timeInUTC)
            {
                astronomicalStart = Util.UTC2Local(year, month, day, astronomicalStart, timeZoneInfo);
                nauticalStart = Util.UTC2Local(year, month, day, nauticalStart, timeZoneInfo);
                civilStart = Util.UTC2Local(year, month, day, civilStart, timeZoneInfo);

                rise = Util.UTC2Local(year, month, day, rise, timeZoneInfo);
                transit = Util.UTC2Local(year, month, day, transit, timeZoneInfo);
                set = Util.UTC2Local(year, month, day, set, timeZoneInfo);

                civilEnd = Util.UTC2Local(year, month, day, civilEnd, timeZoneInfo);
                nauticalEnd = Util.UTC2Local(year, month, day, nauticalEnd, timeZoneInfo);
                astronomicalEnd = Util.UTC2Local(year, month, day, astronomicalEnd, timeZoneInfo);
            }
        }

        /// <summary>
        /// Calculate the occurrence of sun rise and set events.
        /// </summary>
        /// <param name="whichEvent">for identification: name this event</param>
        /// <param name="h0">Angle of the rise or set events</param>
        /// <param name="transit">Is the highest of the sun, the in-between value</param>
        /// <param name="latRad">Latitude in radians</param>
        /// <param name="lonRad">Longitude in radians</param>
        /// <param name="raDec">RaDec values of the sun</param>
        /// <param name="rise">Time of the sun rise</param>
        /// <param name="set">Time of the sun set</param>
        private void CalcRiseSetEvents(string whichEvent, double h0, double transit, double latRad, double lonRad, RaDec raDec, out double rise, out double set)
        {
            // FM5 - equ.14.6
            double u1 = Math.Sin(h0) - Math.Sin(latRad) * Math.Sin(raDec.dec);
            // At a pole Cos(latRad) is 0, so v1 is 0 and cosValue becomes infinite or NaN.
            double v1 = Math.Cos(latRad) * Math.Cos(raDec.dec);
            // Ratio above 1 means the sun stays below h0 all day; below -1 means it stays above
            // and Acos yields NaN.
            double cosValue = u1 / v1; // if this number is greater than 1, the sun doesn't reach this angle, then the return values will be 24 and 0.
            // The whichEvent argument is not used in this method.
            if (1 < cosValue)
            {
                // The sun doesn't reach this angle, no event should be displayed.
                rise = 24;
                // Rise 24 and set 0 mark "no event"; callers must treat rise > set as no event.
                set = 0;
                return;
            }
            double cosH0 = Math.Acos(cosValue);
            // Hour angle to hours: pi radians = 12 h. Results can leave [0, 24) when transit is
            // near midnight.
            rise = transit - ((cosH0 / Math.PI) / 2.0) * 24.0;
            set = transit + ((cosH0 / Math.PI) / 2.0) * 24.0;
        }
    }
}
