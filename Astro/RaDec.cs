/*
 * Holds one sun position as declination and right ascension, set once by the constructor, then
 * read-only.
 */
namespace Astro
{
    /// <summary>
    /// Right Ascension and Declination
    /// </summary>
    public class RaDec
    {
        /// <summary>
        /// Declination comes before right ascension here, so swapped arguments swap the angles
        /// without any error.
        /// </summary>
        public RaDec(double dec_i, double ra_i)
        {
            dec = dec_i;
            ra = ra_i;
        }
        public double dec { get; private set; }
        public double ra { get; private set; }
    }
}
