/*
 * Checks the Astro calls the chart relies on against fixed expected values with stated tolerances:
 * Julian date conversion and its round trip, the sun's position at J2000, sun event times for
 * Copenhagen and for 80° north, moon phase searches, and the Util time helpers. Event times come
 * back as hours of the day in doubles and are compared to within Minutes. DateTime results go
 * through AssertNear, which takes its allowance in hours.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Astro;
using Xunit;

namespace SunGraph.Tests
{
    /// <summary>
    /// The Astro calls that the chart rests on, against published values.
    /// </summary>
    public class AstroTests
    {
        static readonly TimeZoneInfo Copenhagen = TimeZoneInfo.FindSystemTimeZoneById("Europe/Copenhagen");

        /// <summary>A few minutes, in hours.</summary>
        const double Minutes = 5 / 60.0;

        static void AssertNear(DateTime expected, DateTime actual, double hours)
        {
            // The check passes when actual lies within the given hours either side of expected; 3
            // / 60.0 allows three minutes early or late.
            Assert.InRange((actual - expected).TotalHours, -hours, hours);
        }

        [Fact]
        public void JulianDateOfJ2000AndBack()
        {
            DateTime noon = new DateTime(2000, 1, 1, 12, 0, 0);
            JulianDate jd = new JulianDate(noon);
            // 2451545.0 is the Julian date of J2000, noon on 1 January 2000, and the library's T
            // equals exactly 1 at that instant.
            Assert.Equal(2451545.0, jd.jd, 1e-6);
            Assert.Equal(1.0, jd.T, 1e-9);
            Assert.Equal(noon, jd.GetDateTime());
            // The year, month, day constructor is checked through its Theta, which must be 6.6645
            // to within 0.001.
            Assert.Equal(6.6645, new JulianDate(2000, 1, 1).Theta, 0.001);
        }

        [Fact]
        public void DefaultJulianDateIsNowInUtc()
        {
            // jd counts days, so 5 / 86400.0 is five seconds. The parameterless constructor must
            // agree with one built from DateTime.UtcNow taken just after it.
            Assert.InRange(new JulianDate().jd - new JulianDate(DateTime.UtcNow).jd, -5 / 86400.0, 5 / 86400.0);
        }

        [Fact]
        public void SunPositionAtJ2000()
        {
            RaDec raDec = new Sun().GetRaDec(new DateTime(2000, 1, 1, 12, 0, 0));
            // ra comes back in radians on the negative side, so 281.29 degrees is expected as
            // 281.29 - 360 = -78.71.
            Assert.Equal(281.29 - 360, Util.Rad2Deg(raDec.ra), 0.05);
            Assert.Equal(-23.01, Util.Rad2Deg(raDec.dec), 0.05);
        }

        [Fact]
        public void SunTimesInCopenhagen()
        {
            double astronomicalStart, nauticalStart, civilStart, rise, transit, set, civilEnd, nauticalEnd, astronomicalEnd;
            // With true and no zone, the expected times are UTC hours: 2:25 is 4:25 summer time in
            // Copenhagen. The December call passes false with the zone and expects Copenhagen
            // local hours.
            new Sun().GetSunTimes(2026, 6, 21, 55.676, 12.568, true, null,
                out astronomicalStart, out nauticalStart, out civilStart, out rise, out transit, out set, out civilEnd, out nauticalEnd, out astronomicalEnd);
            Assert.Equal(2 + 25 / 60.0, rise, Minutes);
            Assert.Equal(19 + 57 / 60.0, set, Minutes);

            new Sun().GetSunTimes(2026, 12, 21, 55.676, 12.568, false, Copenhagen,
                out astronomicalStart, out nauticalStart, out civilStart, out rise, out transit, out set, out civilEnd, out nauticalEnd, out astronomicalEnd);
            Assert.Equal(8 + 37 / 60.0, rise, Minutes);
            Assert.Equal(15 + 38 / 60.0, set, Minutes);
        }

        [Fact]
        public void SunTimesInPolarNightAndMidnightSun()
        {
            double astronomicalStart, nauticalStart, civilStart, rise, transit, set, civilEnd, nauticalEnd, astronomicalEnd;
            new Sun().GetSunTimes(2027, 1, 3, 80, 10, true, null,
                out astronomicalStart, out nauticalStart, out civilStart, out rise, out transit, out set, out civilEnd, out nauticalEnd, out astronomicalEnd);
            // In polar night the sun never rises, and the call reports rise as 24 and set as 0.
            Assert.Equal(new[] { 24.0, 0.0 }, new[] { rise, set });

            new Sun().GetSunTimes(2026, 6, 21, 80, 10, true, null,
                out astronomicalStart, out nauticalStart, out civilStart, out rise, out transit, out set, out civilEnd, out nauticalEnd, out astronomicalEnd);
            // Under the midnight sun the sun never sets, and both rise and set come back as NaN.
            Assert.True(double.IsNaN(rise) && double.IsNaN(set));
        }

        [Fact]
        public void NextMoonPhases()
        {
            DateTime newYear = new DateTime(2026, 1, 1);
            // New moon and first quarter must fall within three minutes of the expected instants;
            // last quarter and full moon only within twelve hours.
            AssertNear(new DateTime(2026, 1, 18, 19, 52, 0), Moon.GetNextUTCWithMoonFase(newYear, Moon.MoonFase.NewMoon), 3 / 60.0);
            AssertNear(new DateTime(2026, 3, 25, 19, 18, 0), Moon.GetNextUTCWithMoonFase(new DateTime(2026, 3, 20), Moon.MoonFase.FirstQuater), 3 / 60.0);
            AssertNear(new DateTime(2026, 1, 10, 15, 48, 0), Moon.GetNextUTCWithMoonFase(newYear, Moon.MoonFase.LastQuater), 12);
            AssertNear(new DateTime(2026, 6, 29, 23, 57, 0), Moon.GetNextUTCWithMoonFase(new DateTime(2026, 6, 17), Moon.MoonFase.FullMoon), 12);
        }

        [Fact]
        public void FullMoonsInARangeComeOnceEachInOrder()
        {
            DateTime end = new DateTime(2027, 7, 6);
            List<DateTime> fullMoons = Moon.GetNextUTCsWithMoonFase(new DateTime(2026, 6, 17), end, Moon.MoonFase.FullMoon);
            Assert.Equal(13, fullMoons.Count);
            // Comparing the list with its own sorted, distinct copy fails on any duplicate or
            // out-of-order instant.
            Assert.Equal(fullMoons.OrderBy(d => d).Distinct(), fullMoons);
            Assert.True(fullMoons.Last() < end);
        }

        [Fact]
        public void UtilHelpers()
        {
            Assert.Equal("13:30:00", Util.hhmmss(13.5));
            // Negative hours wrap into the day: -1.5 becomes 22.5, shown as 22:30:00.
            Assert.Equal("22:30:00", Util.hhmmss(-1.5));
            // FMod gives 23 for -1, where C#'s % operator would give -1.
            Assert.Equal(23.0, Util.FMod(-1, 24));
            // Copenhagen is UTC+2 in July and UTC+1 in January, so 10:00 UTC becomes 12 and 11.
            Assert.Equal(12.0, Util.UTC2Local(2026, 7, 1, 10.0, Copenhagen));
            Assert.Equal(11.0, Util.UTC2Local(2026, 1, 1, 10.0, Copenhagen));
            // NaN, as GetSunTimes reports when the sun never sets, passes through unchanged.
            Assert.True(double.IsNaN(Util.UTC2Local(2026, 1, 1, double.NaN, Copenhagen)));
            // Without a zone argument, the conversion uses the machine's local zone.
            Assert.Equal(Util.UTC2Local(2026, 7, 1, 10.0, TimeZoneInfo.Local), Util.UTC2Local(2026, 7, 1, 10.0));
        }
    }
}
