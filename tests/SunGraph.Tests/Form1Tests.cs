/*
 * Drives Form1 through its named controls as a user would, and checks the result by reading the
 * chart bitmap from pictureBox1. Pixel samples one colour at a chart day and hour, and Chart
 * encodes the whole image so that two states can be compared as strings. Open resets the shared
 * Properties.Settings.Default before each form, because every form reads and writes that one
 * instance and values stored by one test would otherwise carry into the next. Most tests tick
 * checkBoxTimesInUTC before choosing a year, so the bands at the sampled pixels do not depend on
 * the time zone.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SunGraph.Tests
{
    /// <summary>
    /// Each job of the window, tried through its controls as a user would. The chart starts on 1
    /// July 2026, so day 186 of it is 3 January 2027.
    /// </summary>
    public class Form1Tests
    {
        static Form1 Open()
        {
            // Reset puts every setting back to its attribute default, so each test starts at
            // latitude 55, longitude 10 and a July start, whatever an earlier test saved.
            Properties.Settings.Default.Reset();
            Form1 form = new Form1();
            // Show raises the form's Load and creates its handles before a test reads the
            // controls.
            form.Show();
            return form;
        }

        static T Get<T>(Form form, string name) where T : Control
        {
            // Controls[name] finds only direct children of the form; for an unknown name the
            // result is null.
            return (T)form.Controls[name];
        }

        static void Choose(Form1 form, int year, string zone = null)
        {
            // The year box holds boxed ints, matched by value when SelectedItem is set.
            Get<ComboBox>(form, "comboBoxYear").SelectedItem = year;
            if (zone != null)
            {
                ComboBox zones = Get<ComboBox>(form, "comboBoxTimeZone");
                // First throws if no listed zone has the id.
                zones.SelectedItem = zones.Items.Cast<TimeZoneInfo>().First(z => z.Id == zone);
            }
        }

        /// <summary>The chart's colour on the given day of the chart at the given hour (12 to 36).</summary>
        static Color Pixel(Form1 form, int day, double hour)
        {
            Bitmap chart = (Bitmap)Get<PictureBox>(form, "pictureBox1").Image;
            // The arithmetic is integer: on a 730-pixel-wide chart, day 186 is column 730 * 186 /
            // 365 + 1 = 373, and on a 480-pixel-high chart, hour 25.5 (01:30 the next day) is row
            // 480 * 13.5 / 24 = 270.
            return chart.GetPixel(chart.Width * day / 365 + 1, (int)(chart.Height * (hour - 12) / 24));
        }

        static string Chart(Form1 form)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                // Saving as BMP and encoding in Base64 makes two charts compare equal exactly when
                // their pixels do.
                Get<PictureBox>(form, "pictureBox1").Image.Save(stream, ImageFormat.Bmp);
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        [Fact]
        public void OpensWithChartOfDayAndNight()
        {
            using (Form1 form = Open())
            {
                Assert.Equal(DateTime.Now.Year, Get<ComboBox>(form, "comboBoxYear").SelectedItem);
                Get<CheckBox>(form, "checkBoxTimesInUTC").Checked = true;
                Choose(form, 2026);
                // On 3 January 2027 at latitude 55 and longitude 10, 12:30 UTC is daylight and
                // 01:30 UTC is full night.
                Assert.Equal(Properties.Settings.Default.DayColor.ToArgb(), Pixel(form, 186, 12.5).ToArgb());
                Assert.Equal(Properties.Settings.Default.NightColor.ToArgb(), Pixel(form, 186, 25.5).ToArgb());
            }
        }

        [Fact]
        public void LatitudeAndLongitudeEntry()
        {
            using (Form1 form = Open())
            {
                NumericUpDownEx lat = Get<NumericUpDownEx>(form, "numericUpDownLat");
                NumericUpDownEx lon = Get<NumericUpDownEx>(form, "numericUpDownLon");
                Assert.Equal("55.0", lat.Text);
                Assert.Equal("010.0", lon.Text);

                // The longitude spinner wraps: one step up from 180 gives -179.9, and one step
                // down returns to 180.
                lon.Value = 180;
                lon.UpButton();
                Assert.Equal(-179.9m, lon.Value);
                lon.DownButton();
                Assert.Equal(180m, lon.Value);
                Assert.Equal("180.0", lon.Text);

                Get<CheckBox>(form, "checkBoxTimesInUTC").Checked = true;
                lon.Value = 10;
                Choose(form, 2026);
                // Changing the latitude redraws the chart at once; at 80° north, the same 12:30
                // UTC falls in astronomical twilight.
                lat.Value = 80;
                Assert.Equal(Properties.Settings.Default.AstronomicalColor.ToArgb(), Pixel(form, 186, 12.5).ToArgb());
            }
        }

        [Fact]
        public void TimeZoneAndTimesInUtcMoveTheBands()
        {
            using (Form1 form = Open())
            {
                // The full moon of 24 December 2026 (day 176) at 01:29 UTC, 10:29 in Tokyo.
                int moonFace = Properties.Settings.Default.MoonFaceColor.ToArgb();
                Choose(form, 2026, "Asia/Tokyo");
                string tokyo = Chart(form);
                // Hour 34.5 is 10:30 the next day, the full moon's row in Tokyo time; in UTC it
                // moves to 25.5.
                Assert.Equal(moonFace, Pixel(form, 176, 34.5).ToArgb());
                Get<CheckBox>(form, "checkBoxTimesInUTC").Checked = true;
                string utc = Chart(form);
                Assert.Equal(moonFace, Pixel(form, 176, 25.5).ToArgb());
                Assert.NotEqual(tokyo, utc);
                Choose(form, 2026, "America/New_York");
                // With times in UTC, the zone choice no longer changes the chart, so New York
                // draws the same image.
                Assert.Equal(utc, Chart(form));
            }
        }

        [Fact]
        public void YearAndStartWithJulyChangeTheChart()
        {
            using (Form1 form = Open())
            {
                Get<CheckBox>(form, "checkBoxTimesInUTC").Checked = true;
                Choose(form, 2026);
                string july2026 = Chart(form);
                Assert.Equal(Properties.Settings.Default.NightColor.ToArgb(), Pixel(form, 186, 25.5).ToArgb());

                Get<CheckBox>(form, "checkBoxStartJuly").Checked = false;
                // Without the July start, day 186 falls in early July 2026, when 01:30 UTC at
                // latitude 55 is not full night.
                Assert.NotEqual(Properties.Settings.Default.NightColor.ToArgb(), Pixel(form, 186, 25.5).ToArgb());

                Get<CheckBox>(form, "checkBoxStartJuly").Checked = true;
                Choose(form, 2027);
                Assert.NotEqual(july2026, Chart(form));
            }
        }

        [Fact]
        public void FullMoonOffRemovesTheMarkers()
        {
            using (Form1 form = Open())
            {
                string withMoon = Chart(form);
                Get<CheckBox>(form, "checkBoxMoon").Checked = false;
                Assert.NotEqual(withMoon, Chart(form));
            }
        }

        [Fact]
        public void SettingsPersistAcrossStarts()
        {
            // This form is kept outside a using block because it is closed to end the first start;
            // the test expects closing to store the settings that Reload then reads back.
            Form1 form = Open();
            // As on a first start, the day colour has nothing stored and reads its default.
            SettingsPropertyValue stored = Properties.Settings.Default.PropertyValues["DayColor"];
            stored.SerializedValue = null;
            stored.Deserialized = false;
            Get<NumericUpDownEx>(form, "numericUpDownLat").Value = 40.5m;
            Get<NumericUpDownEx>(form, "numericUpDownLon").Value = -3.7m;
            Get<CheckBox>(form, "checkBoxTimesInUTC").Checked = true;
            Get<CheckBox>(form, "checkBoxStartJuly").Checked = false;
            Get<CheckBox>(form, "checkBoxMoon").Checked = false;
            Choose(form, 2020, "Asia/Tokyo");
            // Reading the property here loads the default colour, which the second start must
            // draw.
            int day = Properties.Settings.Default.DayColor.ToArgb();
            form.Close();
            Properties.Settings.Default.Reload();

            using (form = new Form1())
            {
                form.Show();
                Assert.Equal(40.5m, Get<NumericUpDownEx>(form, "numericUpDownLat").Value);
                Assert.Equal(-3.7m, Get<NumericUpDownEx>(form, "numericUpDownLon").Value);
                Assert.True(Get<CheckBox>(form, "checkBoxTimesInUTC").Checked);
                Assert.False(Get<CheckBox>(form, "checkBoxStartJuly").Checked);
                Assert.False(Get<CheckBox>(form, "checkBoxMoon").Checked);
                Assert.Equal(2020, Get<ComboBox>(form, "comboBoxYear").SelectedItem);
                Assert.Equal("Asia/Tokyo", ((TimeZoneInfo)Get<ComboBox>(form, "comboBoxTimeZone").SelectedItem).Id);
                // The daylight pixel must still show the default day colour, so that colour was
                // written out by the save.
                Assert.Equal(day, Pixel(form, 186, 12.5).ToArgb());
            }
        }

        [Fact]
        public void ChartClickOpensColorsAndTheChartUsesTheChangedColour()
        {
            using (Form1 form = Open())
            using (Timer timer = new Timer { Interval = 200 })
            {
                Get<CheckBox>(form, "checkBoxTimesInUTC").Checked = true;
                Choose(form, 2026);
                // The tick runs on the UI thread while the click is still inside the dialog. Until
                // the Colors form appears, the handler returns and waits for the next tick.
                timer.Tick += delegate
                {
                    Colors colors = Application.OpenForms.OfType<Colors>().FirstOrDefault();
                    if (colors == null) return;
                    timer.Stop();
                    object settings = colors.Controls.OfType<PropertyGrid>().Single().SelectedObject;
                    TypeDescriptor.GetProperties(settings)["DayColor"].SetValue(settings, Color.Magenta);
                    colors.Close();
                };
                timer.Start();
                // OnClick is protected, so reflection calls it to raise Click. The assertion right
                // after it needs the dialog already closed and DayColor changed, so this call
                // returns only after the timer's handler has done both.
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(Get<PictureBox>(form, "pictureBox1"), new object[] { EventArgs.Empty });
                Assert.Equal(Color.Magenta.ToArgb(), Pixel(form, 186, 12.5).ToArgb());
            }
        }
    }
}
