/*
 * Declares the user-scoped settings the program keeps between runs: location, year and time-zone
 * choices, display switches, band and moon colours, moon radius and font. Each property reads and
 * writes the base class's indexer under its own name. A value that was never stored reads as the
 * string in its DefaultSettingValue attribute, converted to the property's type. All code shares
 * the one instance behind Default, so the object the Colors dialog's PropertyGrid edits is the
 * same one the chart reads. The constructor hooks SettingsSaving so that values still at their
 * defaults are written out whole on each save.
 */
namespace SunGraph.Properties
{
    /// <summary>
    /// The user's stored settings, in the form Visual Studio generates for a Settings.settings file.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that access to its members is locked. It is created
        /// once with the class and never replaced, so Reset and Reload in the tests act on the
        /// object every form sees.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        public Settings()
        {
            // Mono saves a setting that still holds its default as an empty value, which reads
            // back as Color.Empty; setting each value again before the save writes it out.
            SettingsSaving += delegate
            {
                foreach (global::System.Configuration.SettingsPropertyValue value in PropertyValues)
                {
                    // Reading PropertyValue yields the current value, or the default if nothing
                    // was stored, and assigning it back marks the entry dirty so the provider
                    // serializes the real value; SettingsPersistAcrossStarts clears DayColor's
                    // stored form to exercise this path.
                    value.PropertyValue = value.PropertyValue;
                }
            };
        }

        /// <summary>
        /// Degrees as a decimal, the type the latitude spinner's Value takes; the tests read the
        /// default 55 back as the text "55.0".
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("55")]
        public decimal Latitude
        {
            get { return ((decimal)(this["Latitude"])); }
            set { this["Latitude"] = value; }
        }

        /// <summary>
        /// The tests show the default 10 as "010.0" and expect the spinner to run from -179.9 to
        /// 180 in steps of 0.1.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public decimal Longitude
        {
            get { return ((decimal)(this["Longitude"])); }
            set { this["Longitude"] = value; }
        }

        /// <summary>
        /// With this default true, the tests' chart day 186 is 3 January of the year after the
        /// chosen one.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool StartWithJuly
        {
            get { return ((bool)(this["StartWithJuly"])); }
            set { this["StartWithJuly"] = value; }
        }

        /// <summary>
        /// When true, the chosen time zone no longer changes the chart, as
        /// TimeZoneAndTimesInUtcMoveTheBands checks.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TimesInUTC
        {
            get { return ((bool)(this["TimesInUTC"])); }
            set { this["TimesInUTC"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int TimeZone
        {
            get { return ((int)(this["TimeZone"])); }
            set { this["TimeZone"] = value; }
        }

        /// <summary>
        /// With the default -1 the window opens on the current year, as OpensWithChartOfDayAndNight
        /// checks; a stored 2020 reopens on 2020.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int Year
        {
            get { return ((int)(this["Year"])); }
            set { this["Year"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowMoon
        {
            get { return ((bool)(this["ShowMoon"])); }
            set { this["ShowMoon"] = value; }
        }

        /// <summary>
        /// Colour defaults are colour names, which the settings system turns into Color values
        /// through the type's converter.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MidnightBlue")]
        public global::System.Drawing.Color NightColor
        {
            get { return ((global::System.Drawing.Color)(this["NightColor"])); }
            set { this["NightColor"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LightYellow")]
        public global::System.Drawing.Color DayColor
        {
            get { return ((global::System.Drawing.Color)(this["DayColor"])); }
            set { this["DayColor"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LightSkyBlue")]
        public global::System.Drawing.Color CivilColor
        {
            get { return ((global::System.Drawing.Color)(this["CivilColor"])); }
            set { this["CivilColor"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SteelBlue")]
        public global::System.Drawing.Color NauticalColor
        {
            get { return ((global::System.Drawing.Color)(this["NauticalColor"])); }
            set { this["NauticalColor"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DarkSlateBlue")]
        public global::System.Drawing.Color AstronomicalColor
        {
            get { return ((global::System.Drawing.Color)(this["AstronomicalColor"])); }
            set { this["AstronomicalColor"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Gray")]
        public global::System.Drawing.Color MoonRimColor
        {
            get { return ((global::System.Drawing.Color)(this["MoonRimColor"])); }
            set { this["MoonRimColor"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Gray")]
        public global::System.Drawing.Color MoonLineColor
        {
            get { return ((global::System.Drawing.Color)(this["MoonLineColor"])); }
            set { this["MoonLineColor"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color MoonFaceColor
        {
            get { return ((global::System.Drawing.Color)(this["MoonFaceColor"])); }
            set { this["MoonFaceColor"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public float MoonRadius
        {
            get { return ((float)(this["MoonRadius"])); }
            set { this["MoonRadius"] = value; }
        }

        /// <summary>
        /// Font is the only setting here with no DefaultSettingValue attribute.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Drawing.Font Font
        {
            get { return ((global::System.Drawing.Font)(this["Font"])); }
            set { this["Font"] = value; }
        }
    }
}
