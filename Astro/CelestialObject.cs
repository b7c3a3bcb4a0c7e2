using System;

namespace Astro
{
    /// <summary>
    /// Base for bodies that supply right ascension and declination for a time in Julian centuries
    /// T.
    /// </summary>
    public abstract class CelestialObject
    {
        /// <summary>
        /// Textual indentification for the celestial object.
        /// </summary>
        /// <returns>The name of the object.</returns>
        public abstract string Name();
        public abstract RaDec _GetRaDec(double T);
        public RaDec GetRaDec(DateTime dt)
        {
            // Converts through JulianDate, which uses the DateTime fields as given without a UTC
            // conversion.
            return GetRaDec(new JulianDate(dt));
        }
        public RaDec GetRaDec(JulianDate jd)
        {
            return GetRaDec(jd.T);
        }
        public RaDec GetRaDec(double T)
        {
            // All overloads end here, so subclasses implement only _GetRaDec.
            return _GetRaDec(T);
        }
    }
}
