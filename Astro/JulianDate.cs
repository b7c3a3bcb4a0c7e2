using System;

namespace Astro
{
    /// <summary>
    /// Holds a Julian date and lazily caches the century count T and Greenwich mean sidereal time
    /// derived from it.
    /// </summary>
    public class JulianDate
    {
        /// <summary>
        /// Cache flags; every write to jd must reset both, as calc does, or T and Theta keep values
        /// from an earlier date.
        /// </summary>
        private bool T_calculated = false;
        private double _T;

        private bool Theta_calculated = false;
        private double _Theta;

        #region Convertions methods
        /// <summary>
        /// Default constructor
        /// </summary>
        public JulianDate()
        {
            // A Julian date counts Universal Time, so the UTC clock is read.
            setDateTime(DateTime.UtcNow);
        }
        /// <summary>
        /// Constructor with the Julian Date as parameter
        /// </summary>
        /// <param name="_jd"></param>
        public JulianDate(double _jd)
        {
            jd = _jd;
        }
        /// <summary>
        /// Constructor with a DateTime variable
        /// </summary>
        /// <param name="dt"></param>
        public JulianDate(DateTime dt)
        {
            setDateTime(dt);
        }
        /// <summary>
        /// Constructor for a JulianDate based on the year, month and day
        /// </summary>
        /// <param name="year">GregorianCalendar Year</param>
        /// <param name="month">GregorianCalendar Month</param>
        /// <param name="day">GregorianCalendar Day</param>
        public JulianDate(int year, int month, int day)
        {
            // Midnight of the given day; the date parts must be valid for DateTime or the
            // constructor throws.
            setDateTime(new DateTime(year, month, day));
        }
        /// <summary>
        /// Constructor for a JulianDate based on the year, month, day and day decimal (dd), 0.0 is midnight.
        /// </summary>
        /// <param name="year">GregorianCalendar Year</param>
        /// <param name="month">GregorianCalendar Month</param>
        /// <param name="day">GregorianCalendar Day</param>
        /// <param name="dd">Decimal value of Day: 0.0 is midnight, 0.5 is midnoon</param>
        public JulianDate(int year, int month, int day, double dd)
        { calc(year, month, day, dd); }
        /// <summary>
        /// Set the Julian date based on a DateTime variable
        /// </summary>
        /// <param name="dt">DateTime variable</param>
        public void setDateTime(DateTime dt)
        {
            // Fraction of the day elapsed, in days: 18:00:00.000 gives 18 / 24 = 0.75.
            double dd =
                (((
                  dt.Hour +
                  dt.Minute / 60.0) +
                  dt.Second / 60.0 / 60.0) +
                  dt.Millisecond / 1000d / 60.0 / 60.0) / 24.0;

            // The DateTime Kind is dropped here; the value is used as given, with no UTC
            // conversion.
            calc(dt.Year, dt.Month, dt.Day, dd);
        }

        /// <summary>
        /// Calculate the Julian Date based on the year, month, day and fact.
        /// </summary>
        /// <param name="year">GregorianCalendar Year</param>
        /// <param name="month">GregorianCalendar Month</param>
        /// <param name="day">GregorianCalendar Day</param>
        /// <param name="dd">Decimal value of Day: 0.0 is midnight, 0.5 is midnoon</param>
        private void calc(int year, int month, int day, double dd)
        {

            // Throws ArgumentOutOfRangeException for an invalid year, month or day.
            DateTime dt = new DateTime(year, month, day);
            dt = dt.AddDays(dd);
            // OLE Automation dates count days from midnight 1899-12-30, which is Julian date
            // 2415018.5; so 1900-01-01 00:00 gives 2 + 2415018.5 = 2415020.5.
            jd = dt.ToOADate() + 2415018.5d;
            // Invalidate the caches so T and Theta are recomputed from the new jd.
            T_calculated = false;
            Theta_calculated = false;
        }

        /// <summary>
        /// Convert the Julian Date to a DateTime variable, assuming that I'm working with the right variables... :-)
        /// </summary>
        /// <returns>The DateTime variable that corresponds with the Julian Date</returns>
        public DateTime GetDateTime()
        {
            // Inverse of calc: the OLE epoch 1899-12-30 is Julian date 2415018.5.
            DateTime oleEpoch = new DateTime(1899, 12, 30);
            // The result has DateTimeKind.Unspecified; AddDays throws if jd lies outside the
            // DateTime range.
            return oleEpoch.AddDays(jd - 2415018.5d);
        }
        /// <summary>
        /// Julian date
        /// </summary>
        public double jd { get; private set; }
        /// <summary>
        /// Get T parameter
        /// </summary>
        public double T
        {
            get
            {
                if (!T_calculated) // only calculate when need
                {
                    // Julian centuries from Julian date 2415020.0; for jd 2451545.0, T = 36525 /
                    // 36525 = 1.0.
                    _T = (jd - 2415020.0) / 36525.0;
                }
                return _T;
            }
        }

        /// <summary>
        /// Greenwich Mean Sidereal Time
        /// </summary>
        public double Theta
        {
            get
            {
                if (!Theta_calculated) // only calculate when needed
                {
                    // Set before computing; T is read below and has its own cache.
                    Theta_calculated = true; // get know that this has been calculated

                    // Sidereal time in hours. C# % keeps the sign of the dividend, so a negative T
                    // can give a negative hour here.
                    _Theta = (6.6460656d + 2400.051262d * T + 0.00002581d * (T * T)) % 24;
                }
                return _Theta;
            }
        }
        #endregion
    }
}
