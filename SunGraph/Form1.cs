using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using Astro;
using System.Drawing.Imaging;

namespace SunGraph
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Form constructor. It is all the magic every time the program starts.
        /// </summary>
        public Form1()
        {
            InitializeComponent();

            this.Text +=
                " - version " +
                System.Reflection.Assembly.GetCallingAssembly().GetName().Version;

            // Selecting a year can raise SelectedIndexChanged and run PaintGraph before the time
            // zone list is filled. Anything thrown at that point is swallowed by PaintGraph's
            // catch blocks.
            RepopulateYearCombo();

            // ------ populate the combobox with timezone data
            System.Collections.ObjectModel.ReadOnlyCollection<TimeZoneInfo> list = TimeZoneInfo.GetSystemTimeZones();

            // add the timezone objects to the dropdown-list
            foreach (TimeZoneInfo tzi in list)
            {
                comboBoxTimeZone.Items.Add(tzi);
            }

            // tell the combobox to display the currently selected item by its name
            comboBoxTimeZone.SelectedItem = TimeZoneInfo.Local;

            // Settings are applied last, so stored values replace the designer defaults and the
            // local zone chosen above. Each change repaints through its handler.
            loadSettings();
        }

        void loadSettings()
        {
            numericUpDownLat.Value = Properties.Settings.Default.Latitude;
            numericUpDownLon.Value = Properties.Settings.Default.Longitude;
            checkBoxStartJuly.Checked = Properties.Settings.Default.StartWithJuly;
            checkBoxTimesInUTC.Checked = Properties.Settings.Default.TimesInUTC;
            if (-1 != Properties.Settings.Default.TimeZone && Properties.Settings.Default.TimeZone < comboBoxTimeZone.Items.Count)
            {
                // The zone is stored as its position in the system list, so it restores the same
                // zone only while that list keeps its order; a position past its end keeps the
                // local zone. A stored value of -1 means nothing has been saved yet.
                comboBoxTimeZone.SelectedIndex = Properties.Settings.Default.TimeZone;
            }
            if (-1 != Properties.Settings.Default.Year)
            {
                comboBoxYear.SelectedValue = Properties.Settings.Default.Year;
            }
            checkBoxMoon.Checked = Properties.Settings.Default.ShowMoon;
        }

        void saveSettings()
        {
            Properties.Settings.Default.Latitude = numericUpDownLat.Value;
            Properties.Settings.Default.Longitude = numericUpDownLon.Value;
            Properties.Settings.Default.StartWithJuly = checkBoxStartJuly.Checked;
            Properties.Settings.Default.TimesInUTC = checkBoxTimesInUTC.Checked;
            Properties.Settings.Default.TimeZone = comboBoxTimeZone.SelectedIndex;
            Properties.Settings.Default.Year = Convert.ToInt32( comboBoxYear.SelectedItem);
            Properties.Settings.Default.ShowMoon = checkBoxMoon.Checked;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Save settings when closing the window.
        /// </summary>
        /// <param name="e">
        /// </param>
        protected override void OnClosed(System.EventArgs e)
        {
            saveSettings();
            base.OnClosed(e);
        }

        /// <summary>
        /// Paint the graph (while the computer is idle) when the program 
        /// has loaded.
        /// </summary>
        /// <param name="e">
        /// </param>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // Refresh paints the form at once, so the window is visible before the slower chart
            // drawing begins.
            Refresh();
            PaintGraph();
        }

        /// <summary>
        /// Paint The graph when clicking with mouse on the update-button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonUpdate_Click(object sender, System.EventArgs e)
        {
            PaintGraph();
        }
        
        /// <summary>
        /// Paint the grapic to the pictureBox1-control.
        /// </summary>
        private void PaintGraph()
        {	// make the cursor symbolize a wait state for better usability
            // The outer finally resets the wait cursor whether drawing succeeds or throws.
            Cursor.Current = Cursors.WaitCursor;
            // A zero width or height makes new Bitmap throw. This outer try catches that as well,
            // and no error is shown.
            try
            {
            // open a bitmap and a 2d graphics object
            if (pictureBox1.Image != null)
            {
                // Each repaint allocates a full-size bitmap, so the previous one is released
                // first.
                pictureBox1.Image.Dispose();
            }
            int right = pictureBox1.Width;
            int top = 0;
            int bottom = pictureBox1.Height;
            int left = 0;

            // create a graphics object to paint on
            pictureBox1.Image = new Bitmap(pictureBox1.Width, pictureBox1.Height);

            // An exception thrown while drawing is swallowed here, leaving the partly drawn bitmap
            // on screen.
            try
            {
                double lat = Convert.ToDouble(numericUpDownLat.Value);
                double lon = Convert.ToDouble(numericUpDownLon.Value);

                using (SolidBrush brNight = new SolidBrush(Properties.Settings.Default.NightColor))
                using (SolidBrush brDay = new SolidBrush(Properties.Settings.Default.DayColor))
                using (SolidBrush brCivil = new SolidBrush(Properties.Settings.Default.CivilColor))
                using (SolidBrush brNautical = new SolidBrush(Properties.Settings.Default.NauticalColor))
                using (SolidBrush brAstronomical = new SolidBrush(Properties.Settings.Default.AstronomicalColor))
                using(Graphics g = Graphics.FromImage(pictureBox1.Image)) 
                {
                    // draw a frame around the visible chart
                    // fill with the night color
                    g.FillRectangle(brNight, new Rectangle(left, top, right - left, bottom - top));

                    // Enable relatively smooth lines
                    g.SmoothingMode = SmoothingMode.HighQuality;

                    // create paths to draw bright parts of the days

                    using (GraphicsPath dayPath = new GraphicsPath())
                    using (GraphicsPath civilPath = new GraphicsPath())
                    using (GraphicsPath nauticalPath = new GraphicsPath())
                    using (GraphicsPath astronomicalPath = new GraphicsPath())
                    using (GraphicsPath coTransitPath = new GraphicsPath())
                    {
                        // loop thru the graphs all X-pixels incrementing the time-marker
                        for (
                            int dayIndex = 0;
                            dayIndex < 365; // one year
                            dayIndex++)
                        {

                            // Every band path receives this day's quads. The paths are
                            // filled only after all 365 days have been collected.
                            addEventsToPaths(
                                dayPath,
                                civilPath,
                                nauticalPath,
                                astronomicalPath,
                                coTransitPath,
                                dayIndex, lat, lon, left, right, top, bottom);
                        }
                        // fill bright segments
                        using (Pen penDay = new Pen(Properties.Settings.Default.DayColor, 1.5f))
                        using (Pen penNight = new Pen(Properties.Settings.Default.NightColor, 1.5f))
                        {
                            // astronomical
                            g.FillPath(brDay, dayPath);
                            // Each band's outline is drawn before its fill. The fill
                            // then covers the inner half of the 1.5 px stroke, and
                            // only a thin rim of the pen colour stays outside it.
                            // Bands later in this list paint over earlier ones where
                            // they touch.
                            g.DrawPath(penNight, civilPath);
                            g.FillPath(brCivil, civilPath);
                            g.DrawPath(penDay, nauticalPath);
                            g.FillPath(brNautical, nauticalPath);
                            g.DrawPath(penDay, astronomicalPath);
                            g.FillPath(brAstronomical, astronomicalPath);
                        }
                        // Solar midnight graph (red)
                        using (Pen penTransit = new Pen(Color.Red, 1.5f))
                        {
                            // The solar-midnight curve is drawn after the bands so it
                            // stays on top of them.
                            g.DrawPath(penTransit, coTransitPath);
                         }
                    }
                    // --- Plot a grid ---
                    // horizontal grid lightgray
                    using (Pen penHorizontalGrid = new Pen(Color.LightGray))
                    using (StringFormat sfHorizontal = new StringFormat())
                    {
                        sfHorizontal.LineAlignment = StringAlignment.Center;
                        penHorizontalGrid.DashStyle = DashStyle.DashDot;
                        for (int h = 12; h <= 36; h++)	// 12h earlier an 24 later than 12 o'clock marker
                        {
                            // h runs from 12 to 36, giving 25 lines from top to
                            // bottom. h % 24 turns 24 and 36 into 00 and 12 for the
                            // labels.
                            float y = calculateY(top, bottom, h);
                            g.DrawLine(penHorizontalGrid, left, y, right, y);

                            drawLabel(g, (h % 24).ToString("00") + ":00", left, (int)y, sfHorizontal);
                        }
                    }

                    // horizontal key lines gray
                    using (Pen penHorizontalKey = new Pen(Color.Gray))
                    {
                        // These mark 18:00, 00:00 and 06:00, at one quarter, one half
                        // and three quarters of the height.
                        float y0 = calculateY(top, bottom, 18);
                        float y12 = calculateY(top, bottom, 24);
                        float y24 = calculateY(top, bottom, 30);
                        g.DrawLine(penHorizontalKey, left, y0, right, y0);
                        g.DrawLine(penHorizontalKey, left, y12, right, y12);
                        g.DrawLine(penHorizontalKey, left, y24, right, y24);
                    }

                    // vertical grid and labels
                    using (Pen penVerticalGrid = new Pen(Color.Gray))
                    using (StringFormat sfVertical = new StringFormat())
                    {
                        sfVertical.Alignment = StringAlignment.Center;
                        sfVertical.LineAlignment = StringAlignment.Near;
                        float y12 = calculateY(top, bottom, 12);
                        float y36 = calculateY(top, bottom, 36);

                        for (int i = 1; i <= 12; i++)
                        {
                            // Each month's first day gets a line, and the label sits
                            // 15 days later, near mid-month. The year is printed on a
                            // second line because a July start spans two years.
                            DateTime d = date(0).AddMonths(i - 1);
                            float x = calculateX(d, left, right);
                            g.DrawLine(penVerticalGrid, x, y12, x, y36);

                            x = calculateX(d.AddDays(15), left, right);
                            drawLabel(g, d.ToString("MMMM\r\nyyyy"), (int)x, (int)y12, sfVertical);
                        }
                    }

                    // full moon markers
                    if (checkBoxMoon.Checked)
                    {
                        using (Pen penMoonRim = new Pen(Properties.Settings.Default.MoonRimColor))
                        using (Pen penMoonLine = new Pen(Properties.Settings.Default.MoonLineColor))
                        using (SolidBrush brMoonFace = new SolidBrush(Properties.Settings.Default.MoonFaceColor))
                        {
                            // The search starts 14 days early and ends 5 days after
                            // the year, so full moons near both edges are found. Those
                            // outside the year get an x outside the bitmap.
                            foreach (DateTime dt in Moon.GetNextUTCsWithMoonFase(date(-14), date(370), Moon.MoonFase.FullMoon))
                            {
                                float x = calculateX(dt, left, right);
                                double ystart = checkBoxTimesInUTC.Checked ? dt.TimeOfDay.TotalHours :
                                    Util.UTC2Local(dt.Year, dt.Month, dt.Day, dt.TimeOfDay.TotalHours, comboBoxTimeZone.SelectedItem as TimeZoneInfo);
                                // A marker is drawn at the hour in UTC or the chosen
                                // zone, as the bands are, and again 24 h later, because
                                // the axis only covers 12 to 36. A full moon at 03:30
                                // sits at 3.5, above the top; its copy at 27.5 is the
                                // one that shows.
                                double yend = ystart + 24.0;

                                float y1 = calculateY(top, bottom, ystart);
                                float y2 = calculateY(top, bottom, yend);
                                // The line marks the start of the full moon's day
                                // column, since calculateX ignores the time of day.
                                g.DrawLine(penMoonLine, x, top, x, bottom);

                                float dRadius = Properties.Settings.Default.MoonRadius;
                                float dRadius2 = dRadius / 2f;
                                // Each circle is centred on (x, y), and MoonRadius is
                                // used as its diameter.
                                RectangleF circleArea = new RectangleF(x - dRadius2, y1 - dRadius2, dRadius, dRadius);
                                RectangleF circleArea2 = new RectangleF(x - dRadius2, y2 - dRadius2, dRadius, dRadius);

                                g.FillEllipse(brMoonFace, circleArea);
                                g.DrawEllipse(penMoonRim, circleArea);
                                g.FillEllipse(brMoonFace, circleArea2);
                                g.DrawEllipse(penMoonRim, circleArea2);
                            }
                        }
                    }
                }
            }
            catch
            {
                // avoid program error message
            }
            }
            catch
            {
            }
            finally
            {
                // restore the default cursor
                Cursor.Current = Cursors.Default;
            }
        }

        Font CurrentFont()
        {
            // When no font is stored, the form's own font is used.
            return Properties.Settings.Default.Font ?? Font;
        }

        private void drawLabel(Graphics g, string label, int x, int y, StringFormat sf = null)
        {
            Font currentFont = CurrentFont();

            using (SolidBrush brText = new SolidBrush(System.Drawing.Color.FromArgb(255, Color.Red)))
            using (SolidBrush brLabel = new SolidBrush(System.Drawing.Color.FromArgb(128, Color.LightGray)))
            {
                // measure the text on the graph
                SizeF sMeasure = g.MeasureString(label, currentFont, 1024, sf);
                // frame it!
                RectangleF r = new RectangleF(x, y, sMeasure.Width, sMeasure.Height);
                // define a X-Y offset in the frame corners so the X-Y coordinate hit the desired spot.
                float xOffset = 0;
                float yOffset = 0;
                // DrawString with centred alignment centres the text on (x, y). The background box
                // is moved by half its size so it stays under the text, and near alignment leaves
                // both at the top-left. A 40 px wide label centred at x = 100 gets a box from 80
                // to 120.
                switch (sf.Alignment)
                {
                    case StringAlignment.Center:
                        xOffset = -sMeasure.Width / 2.0f;
                        break;
                }
                switch (sf.LineAlignment)
                {
                    case StringAlignment.Center:
                        yOffset -=  sMeasure.Height / 2.0f;
                        break;
                }
                r.Offset(xOffset, yOffset);

                // draw a solid background
                g.FillRectangle(brLabel, r);

                // write the labels
                g.DrawString(label, currentFont, brText, x, y, sf);
            }
        }

        void RepopulateYearCombo()
        {
            comboBoxYear.Items.Clear();
            for(int i = 1900; i < 2100;i++)
            {
                comboBoxYear.Items.Add(i);
            }
            // A stored value of -1 means no year has been chosen yet, and the current year is used
            // instead.
            if(Properties.Settings.Default.Year == -1)
            {
                comboBoxYear.SelectedItem = DateTime.Now.Year;
            }
            else
            {
                comboBoxYear.SelectedItem = Properties.Settings.Default.Year;
            }
        }

        // return the 1. of January or July in the selected year, offset by dayIndex days.
        DateTime date(int dayIndex)
        {
            // An empty selection converts to 0. Year 0 is outside the range DateTime accepts, so
            // the constructor below throws, and PaintGraph's catch blocks absorb the exception.
            int year = Convert.ToInt32( comboBoxYear.SelectedItem);
            int month = checkBoxStartJuly.Checked ? 7: 1;
            if(checkBoxStartJuly.Checked && month < 7)
            {
                year++;
            }
            return new DateTime(year, month, 1).AddDays(dayIndex);
        }
        void addEventsToPaths(
            GraphicsPath dayPath,
            GraphicsPath civilPath,
            GraphicsPath nauticalPath,
            GraphicsPath astronomicalPath,
            GraphicsPath coTransitPath,
            int dayIndex, double lat, double lon, int left, int right, int top, int bottom)
        {
            // Each call fills one day column from x0 to x1. The left edge shows the night after
            // Date0 and the right edge the night after Date1. Because of that, times for three
            // dates are needed: the evenings of Date0 and Date1, and the mornings of Date1 and
            // Date2.
            double astroRise0, nauticalRise0, civilRise0, rise0, transit0, set0, civilSet0, nauticalSet0, astroSet0;
            double astroRise1, nauticalRise1, civilRise1, rise1, transit1, set1, civilSet1, nauticalSet1, astroSet1;
            double astroRise2, nauticalRise2, civilRise2, rise2, transit2, set2, civilSet2, nauticalSet2, astroSet2;
            DateTime Date0 = date(dayIndex);
            DateTime Date1 = Date0.Add(new TimeSpan(1, 0, 0, 0));
            DateTime Date2 = Date1.Add(new TimeSpan(1, 0, 0, 0));

            // Create sun obj to use time functions
            Sun sun = new Sun();

            // limits on the left and right of the timestamps for the date
            float x0 = calculateX(Date0, left, right);
            float x1 = calculateX(Date1, left, right);

            TimeZoneInfo timeZoneInfo = comboBoxTimeZone.SelectedItem as TimeZoneInfo;

            // get times for events on three consequtive dates
            sun.GetSunTimes(Date0.Year, Date0.Month, Date0.Day, lat, lon, checkBoxTimesInUTC.Checked, timeZoneInfo,
                out astroRise0, out nauticalRise0, out civilRise0, out rise0, out transit0, out set0, out civilSet0, out nauticalSet0, out astroSet0);
            sun.GetSunTimes(Date1.Year, Date1.Month, Date1.Day, lat, lon, checkBoxTimesInUTC.Checked, timeZoneInfo,
                out astroRise1, out nauticalRise1, out civilRise1, out rise1, out transit1, out set1, out civilSet1, out nauticalSet1, out astroSet1);
            // Morning events fall after midnight, so the calls below add 24 h to them to fit the
            // noon-to-noon axis. A civil rise at 5.5 h on Date1 is drawn at 29.5, below the 00:00
            // line.
            sun.GetSunTimes(Date2.Year, Date2.Month, Date2.Day, lat, lon, checkBoxTimesInUTC.Checked, timeZoneInfo,
                out astroRise2, out nauticalRise2, out civilRise2, out rise2, out transit2, out set2, out civilSet2, out nauticalSet2, out astroSet2);

            // add day segment to corresponding path
            addEventsToPath(astronomicalPath, top, bottom, nauticalSet0, astroSet0, astroSet1, nauticalSet1, x0, x1, transit0);

            // add day segment to corresponding path
            addEventsToPath(astronomicalPath, top, bottom, astroRise1 + 24, nauticalRise1 + 24, nauticalRise2 + 24, astroRise2 + 24, x0, x1, transit1);

            // add first day segment to corresponding path
            addEventsToPath(nauticalPath, top, bottom, civilSet0, nauticalSet0, nauticalSet1, civilSet1, x0, x1, transit0);

            // add second day segment to corresponding path
            addEventsToPath(nauticalPath, top, bottom, nauticalRise1 + 24, civilRise1 + 24, civilRise2 + 24, nauticalRise2 + 24, x0, x1, transit1);

            // add first day segment to corresponding path
            addEventsToPath(civilPath, top, bottom, set0, civilSet0, civilSet1, set1, x0, x1, transit0);

            // add second day segment to corresponding path
            addEventsToPath(civilPath, top, bottom, civilRise1 + 24, rise1 + 24, rise2 + 24, civilRise2 + 24, x0, x1, transit1);

            // add first day segment to corresponding path
            addEventsToPath(dayPath, top, bottom, top, set0, set1, top, x0, x1, transit0);

            // add second day segment to corresponding path
            addEventsToPath(dayPath, top, bottom, rise1 + 24, bottom, bottom, rise2 + 24, x0, x1, transit1);

            //add transit line also
            float y0 = calculateY(top, bottom, transit0 + 12);
            // transit + 12 turns solar noon into the solar midnight that follows it. For example,
            // 12.3 becomes 24.3, just below the 00:00 line.
            float y1 = calculateY(top, bottom, transit1 + 12);
            // Each AddLine after the first joins the end of the previous line, so the 365 segments
            // form one connected curve.
            coTransitPath.AddLine(x0, y0, x1, y1);
        }

        /// <summary>
        /// Adds one quad for one band and one day. The left edge at x1 runs from set1 to rise2, and
        /// the right edge at x2 runs from set2 to rise3. The points go down the left edge and back
        /// up the right edge, so the quad does not cross itself while each edge's first value is
        /// the earlier hour.
        /// </summary>
        void addEventsToPath(
            GraphicsPath path,
            int top, int bottom,
            double set1, // 1. day set
            double rise2, // seconds day rise
            double set2, double rise3,
            float x1, // first day x value
            float x2,
            double transit)
        {

            // Retrieve pixel value at the appropriate sun position
            float y0 = calculateY(top, bottom, set1);
            float y1 = calculateY(top, bottom, rise2);
            float y2 = calculateY(top, bottom, set2);
            float y3 = calculateY(top, bottom, rise3);
            float ym = calculateY(top, bottom, transit + 12);

            // dayly polar extremes: When the sun stays above or below the horizon.
            if (float.IsNaN(y0)) y0 = ym;
            // A missing event is moved to solar midnight. A band that does not occur then shrinks
            // to a line there instead of leaving a gap. If both values of an edge are missing,
            // that edge has zero height.
            if (float.IsNaN(y1)) y1 = ym;
            if (float.IsNaN(y2)) y2 = ym;
            if (float.IsNaN(y3)) y3 = ym;

            // Paint the sun possition infom as a quad (4 points in space see below)
            PointF[] p = new PointF[]{
                new PointF (x1, y0 ),
                new PointF ( x1, y1 ),
                new PointF ( x2, y2 ),
                new PointF ( x2, y3 )};

            // attach the shape to the right drawing layer
            path.AddPolygon(p);
        }

        float calculateX(DateTime d, int left, int right)
        {
            // The position comes from whole days since date(0), so the time of day is dropped and
            // 365 days fill the width. With a July start and an 865 px box, 1 October is day 92
            // and lands at 92 / 365 * 865 ≈ 218.0.
            return ((d - date(0)).Days / 365F) * (right - left);
        }

        // convert UTC 24 hour value to a y-cordinate
        float calculateY(int y0, int y1, double utc)
        {
            // NaN marks an event that does not happen on that date. It is passed through so that
            // addEventsToPath can put a position in its place.
            if (double.IsNaN(utc))
            {
                return float.NaN;
            }
            // The axis covers 24 hours, from noon (12) at y0 down to the next noon (36) at y1.
            // Only the span y1 - y0 is used, so positions are only right while y0 is 0, as
            // PaintGraph passes it. With a 391 px box, 24.0 (midnight) maps to 195.5 and 30.0
            // (06:00) to 293.25.
            int delta_y = y1 - y0;
            return ((((float)utc - 12f) / 24f) * (delta_y));
        }

        #region GUI Events
        private void buttonSaveAsPng_Click(object sender, System.EventArgs e)
        {
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.DefaultExt = ".png";
                sfd.AddExtension = true;
                if (sfd.ShowDialog() != DialogResult.OK)
                    return;
                // The bitmap is saved as it is, at the size of the picture box when it was last drawn.
                pictureBox1.Image.Save(sfd.FileName, System.Drawing.Imaging.ImageFormat.Png);
            }
        }

        /// <summary>
        /// The bitmap is created at the box's size. Without a redraw, StretchImage would scale the
        /// old bitmap to the new size.
        /// </summary>
        private void Form1_SizeChanged(object sender, EventArgs e)
        {
            PaintGraph();
        }

        private void comboBoxTimeZone_SelectedIndexChanged(object sender, EventArgs e)
        {
            PaintGraph();
        }

        private void checkBoxTimesInUTC_CheckedChanged(object sender, EventArgs e)
        {
            PaintGraph();
        }
        #endregion

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
		
            PaintGraph();
        }
        private void textBox2_TextChanged(object sender, EventArgs e)
        {
            PaintGraph();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // The Colors dialog is modal. The year shown is stored first, so after it closes the
            // year list and the chart are rebuilt with it, or with a year changed in the dialog.
            using (Colors cl = new Colors())
            {
                Properties.Settings.Default.Year = Convert.ToInt32(comboBoxYear.SelectedItem);
                cl.ShowDialog();
                RepopulateYearCombo();
                PaintGraph();
            }
        }
        private void numericUpDownLon_ValueChanged(object sender, EventArgs e)
        {
            // Longitude wraps around. A value above 180 (the control allows up to 181) jumps to
            // -179.9, one step above the minimum, and reaching -180 jumps to 180. Setting Value
            // runs this handler again, so a wrap repaints twice.
            if(numericUpDownLon.Value > 180)
            {
                numericUpDownLon.Value = numericUpDownLon.Minimum + numericUpDownLon.Increment;
            }
            else if (numericUpDownLon.Value <= -180)
            {
                numericUpDownLon.Value = 180;
            }
            PaintGraph();
        }

        private void numericUpDownLat_ValueChanged(object sender, EventArgs e)
        {
            PaintGraph();
        }

        private void checkBoxStartJuly_CheckedChanged(object sender, EventArgs e)
        {
            PaintGraph();
        }

        private void comboBoxYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            PaintGraph();
        }

        private void buttonPaypalDonate_Click(object sender, EventArgs e)
        {
            string url = "";

            string business = "donations@author.example";		// Your business email ID 
            string description = "SunGraph%20Donation";		// Description or item name of payment.
            string country = "US";		// AU, US, etc - Code used to identify your country. This will be automatically identified 
                                       // and you need not change it.
            string currency = "USD";	// AUD, USD, etc - Currency in which you want to receive donation. This will be
                                     // automatically identified and you need not change it.
            url += @"https://www.paypal.com/cgi-bin/webscr?cmd=_donations&business="
                    + business + "&lc=" + country + "&item_name=" + description + "&currency_code=" + currency
                    + "&bn=PP%2dDonationsBF";

            System.Diagnostics.Process.Start(url);
        }

        private void checkBoxMoon_CheckedChanged(object sender, EventArgs e)
        {
            PaintGraph();
        }
    }
}
