/*
 * The rules the jobs rest on: the settings file, the formatting helpers, the XML section reader,
 * the rise/set search, the datum change, the two error re-entries and the clock label.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class RuleTests
    {
        /// <summary>
        /// Every number passed to or read from the program as text uses the invariant culture, so
        /// '.' is always the decimal separator whatever the machine's locale.
        /// </summary>
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        /// <summary>
        /// Reads a field held as a string and parses it as a double with the invariant culture, so
        /// that numeric asserts can use ranges.
        /// </summary>
        static double Number(App a, string variable)
        {
            return double.Parse(a.F<string>(variable), Inv);
        }

        [Fact]
        public void IniFile_RoundTrip_AndMalformedFileAbandoned()
        {
            // Fifteen settings are padded with twenty zeros. The asserts below pin which controls
            // the ordered fields fill.
            string[] ini = new[] { "0", "1", "0", "-3.5", "1", "false", "true", "-33.9", "151.2", "12", "1", "x@y.example", "true", "true", "2" }
                .Concat(Enumerable.Repeat("0", 20)).ToArray();
            App.Run(ini, a =>
            {
                Assert.Equal(new[] { 0, 1, 0, 1, 2 }, new[] { "cmbformat", "cmbdatum", "cmbtime", "cmbengmet", "cmbprefix" }.Select(c => a.F<ComboBox>(c).SelectedIndex));
                Assert.Equal(new[] { false, true, true, true }, new[] { "radgps", "radppc", "chkbacklight", "chkalive" }.Select(c => (bool)a.Prop(c, "Checked")));
                Assert.Equal("-3.5", a.Text("txtzt"));
                Assert.Equal(1, a.F<NumericUpDown>("numdst").Value);
                Assert.Equal("x@y.example", a.Text("txtadd"));
                // A zone of -3.5 hours plus one DST hour gives -2.5 hours. Times 3.6e10 ticks per
                // hour (a .NET tick is 100 ns), that is -9e10.
                Assert.Equal(-2.5 * 3.6e10, Number(a, "var__main_dtz"));
                Assert.Equal("MM/dd/yyyy", a.P.dateFormat);
            });
            // After the run, the settings file written back must match the input field for field.
            Assert.Equal(ini, App.ReadIni());

            // A word where the first number belongs.
            string[] bad = App.Ini();
            // With no number in the first field, the file is dropped. The program still runs with
            // no open streams, a running clock timer and the default UT label.
            bad[0] = "US";
            App.Run(bad, a =>
            {
                Assert.Empty(a.P.htStreams);
                Assert.True(a.F<Timer>("timer2").Enabled);
                Assert.Matches(@"^\d\d:\d\d UT$", a.Text("labtm"));
            });
        }

        [Fact]
        public void DegreeAndHourFormatting()
        {
            App.Run(App.Ini(), a =>
            {
                Assert.Equal("13:45", a.Sub("hours2hhmm", "13.75"));
                // The minutes are truncated, not rounded: 0.999 h is 59.94 min, which shows as 59
                // and not as 14:00.
                Assert.Equal("13:59", a.Sub("hours2hhmm", "13.999"));
                Assert.Equal("-01:30", a.Sub("hours2hhmm", "-0.5"));
                // Hours wrap into 0 to 24: -3 gives 21 and 50 gives 2.
                Assert.Equal("21", a.Sub("hrs", "-3"));
                Assert.Equal("2", a.Sub("hrs", "50"));
                Assert.Equal("330", a.Sub("ang", "-30"));
                // Right ascension is degrees divided by 15, so 187.5° is 12.5 h, shown as
                // 12h30m00s.
                Assert.Equal("12h30m00s", a.Sub("degreera", "187.5"));
                Assert.Equal("-12°30'00\"", a.Sub("degreede", "-12.5"));
                Assert.Equal("+05°07'30\"", a.Sub("degreede", "5.125"));
                Assert.Equal("-12°30'00.00\"", a.Sub("gps2degrees", "-12.5"));
                // 0.25625° is 15.375', shown as 15'. The remaining 0.375' is 22.5".
                Assert.Equal("10°15'22.50\"", a.Sub("gps2degrees", "10.25625"));
                // South of the equator by less than a degree the sign must stay.
                Assert.Equal("-00°30'00.00\"", a.Sub("gps2degrees", "-0.5"));
            });
        }

        [Fact]
        public void GetSection()
        {
            App.Run(App.Ini(), a =>
            {
                Assert.Equal("5", a.Sub("getsection", "<a>5</a>", "<a>", "</a>"));
                // Only the first matching section is returned, even when a later one has other
                // content.
                Assert.Equal("5", a.Sub("getsection", "<b>1</b><a>5</a><a>6</a>", "<a>", "</a>"));
                Assert.Equal("", a.Sub("getsection", "<a></a>", "<a>", "</a>"));
                Assert.Equal("", a.Sub("getsection", "<b>5</b>", "<a>", "</a>"));
                // An end marker before any start marker yields an empty result, not the text
                // between them.
                Assert.Equal("", a.Sub("getsection", "</a><a>5", "<a>", "</a>"));
                Assert.Equal("Tokyo, Japan", a.Sub("getsection", "<display_location>\n<full>Tokyo, Japan</full>", "<full>", "</full>"));
                // An end marker that also ends the start marker.
                Assert.Equal("5", a.Sub("getsection", "<t v=\"5\"/>", "v=\"", "\""));
                // getdetail must agree with getsection on the same quoted-attribute case.
                Assert.Equal("5", a.Sub("getdetail", "<t v=\"5\"/>", "v=\"", "\""));
            });
        }

        [Fact]
        public void RiseSet_AgreesWithAlmanac_AndFindsNoEventInPolarSummer()
        {
            // The program computes for today's date; a zone of whole days more moves "today" to
            // 21 June 2024. The almanac gives London (51.5074 N, 0.1278 W) sunrise 04:43 and
            // sunset 21:21 BST that day.
            int days = (DateTime.Now.Date - new DateTime(2024, 6, 21)).Days;
            // Whole days move the program's date back to 21 June 2024, and the extra hour is BST.
            // For example, today being 23 June 2024 gives days = 2, so the zone is 49.
            App.Run(App.Ini("51.5074", "-0.1278", (24 * days + 1).ToString(Inv)), a =>
            {
                Match m = Regex.Match(a.Text("labsun"), @"Rise: (\d\d):(\d\d) .*Set: (\d\d):(\d\d) ", RegexOptions.Singleline);
                Func<int, int> minutes = g => int.Parse(m.Groups[g].Value) * 60 + int.Parse(m.Groups[g + 1].Value);
                // Both times are checked within ±4 minutes of the almanac.
                Assert.InRange(minutes(1), 4 * 60 + 43 - 4, 4 * 60 + 43 + 4);
                Assert.InRange(minutes(3), 21 * 60 + 21 - 4, 21 * 60 + 21 + 4);

                // Reykjavik (64.1466 N, 21.9426 W): the Sun sets 24:03 UT on 20 June, 01:03 in
                // this zone, so the search has to fold back past midnight.
                a.Set("var__main_gb", (64.1466 / 57.2957795130824).ToString(Inv));
                a.Set("var__main_gl", (-21.9426 / 57.2957795130824).ToString(Inv));
                a.Sub("sunriseset", "1");
                // The sunset time in hours times 60 gives minutes. The range 59 to 68 allows 01:03
                // to 01:04, widened by 4 minutes either way.
                Assert.InRange(Number(a, "var__main_sunset") * 60, 60 + 3 - 4, 60 + 4 + 4);

                // Tromsø (69.65 N) that day: the Sun neither rises nor sets.
                a.Set("var__main_gb", (69.65 / 57.2957795130824).ToString(Inv));
                // A marker value lets the test confirm that a search which finds no event leaves
                // the old sunrise untouched.
                a.Set("var__main_sunrise", "kept");
                Assert.Equal("--:--", a.Sub("sunriseset", "-1"));
                Assert.Equal("--:--", a.Sub("sunriseset", "1"));
                Assert.Equal("kept", a.F<string>("var__main_sunrise"));
                a.Sub("risesetazimuth", a.F<string>("var__main_dez"), a.F<string>("var__main_gb"));
                // With no rise or set, the azimuth result is the sentinel -9999.
                Assert.Equal("-9999", a.F<string>("var__main_lra"));
            });
        }

        [Fact]
        public void TokyoDatum_ThroughDisplayGps()
        {
            App.Nmea(35.6812, 139.7671);
            // The GPS feed is started, then the test waits until the GPS label shows a latitude
            // before it checks the converted position.
            App.Run(App.Ini(datum: 1), a => a.Click("mnuconnect"), a => a.Until(() => a.Text("labgps").Contains("Latitude")), a =>
            {
                // About 11.6" south and east of the WGS-84 position.
                Assert.InRange(Number(a, "var__main_ggb"), 35.6777, 35.6783);
                Assert.InRange(Number(a, "var__main_ggl"), 139.7700, 139.7706);
                // The label must show the converted position to six decimals, not the raw WGS-84
                // one.
                Assert.Contains("Latitude: " + Number(a, "var__main_ggb").ToString("N6", Inv), a.Text("labgps"));
            });
        }

        [Fact]
        public void GetImage_ReEntry()
        {
            int port;
            string icon = Path.Combine(App.Dir, "wicon.gif"), url = "http://icons.example/graphics/conds/clear.gif";
            // The icon is deleted first, so a file left by an earlier run cannot satisfy the check
            // that nothing was saved.
            File.Delete(icon);
            using (var server = App.Weather(out port))
            {
                try
                {
                    App app = App.Run(App.Ini(), a =>
                    {
                        // The proxy points at a port with no listener, so the fetch fails. The
                        // error counter must then be back at 0 so later calls are not blocked.
                        App.Proxy(App.FreePort());
                        a.Sub("getimage", url, "wicon.gif");
                        Assert.Equal(0, a.F<int>("err__main_getimage"));
                        Assert.False(File.Exists(icon));
                        // A folder of that name: fetched but not saved, which ends silently.
                        App.Proxy(port);
                        a.Sub("getimage", url, "kml");
                        Assert.Equal(0, a.F<int>("err__main_getimage"));
                        // A full disk: the file is released, so the next image is saved.
                        a.Sub("getimage", url, "/dev/full");
                        Assert.Empty(a.P.htStreams);
                        a.Sub("getimage", url, "wicon.gif");
                        using (Image i = Image.FromFile(icon))
                            Assert.Equal(32, i.Width);
                    });
                    // Across all four calls, exactly one message box appears, with this text.
                    Assert.Equal(new[] { "Error loading weather image or device is offline." }, app.Boxes);
                }
                finally
                {
                    server.Kill();
                    // The default proxy is reset so that later tests do not go through the stopped
                    // server.
                    WebRequest.DefaultWebProxy = null;
                }
            }
        }

        [Fact]
        public void GetWeatherData_ReEntry()
        {
            int port;
            using (var server = App.Weather(out port))
            {
                try
                {
                    App app = App.Run(App.Ini("35.6", "139.7"), a =>
                    {
                        App.Proxy(App.FreePort());
                        a.Click("imgbuttweather");
                        Assert.Equal(new[] { "Device is offline." }, a.Boxes);
                        // The counter is cleared after the offline failure, which lets the second
                        // click fetch again.
                        Assert.Equal(0, a.F<int>("err__main_getweatherdata"));
                        App.Proxy(port);
                        a.Click("imgbuttweather");
                        Assert.Contains("Tokyo, Japan", a.Text("labwea"));
                    });
                    // The successful fetch adds no box, so the offline message stays the only one.
                    Assert.Single(app.Boxes);
                }
                finally
                {
                    server.Kill();
                    WebRequest.DefaultWebProxy = null;
                }
            }
        }

        [Fact]
        public void ClockLabel_ShowsChosenTime()
        {
            // Zone +1, no DST: universal time is an hour behind the device's clock.
            App.Run(App.Ini(zone: "1"), a =>
            {
                DateTime now = DateTime.Now;
                // The label may have been set a minute before DateTime.Now was read, so the minute
                // before is accepted too.
                Assert.Contains(a.Text("labtm"), new[] { now.AddHours(-1), now.AddHours(-1).AddMinutes(-1) }.Select(t => t.ToString("HH:mm", Inv) + " UT"));
                a.F<ComboBox>("cmbtime").SelectedIndex = 1;
                // The new choice shows only once timer2 ticks. Here the label may be a minute
                // ahead of the earlier reading.
                a.Tick("timer2");
                Assert.Contains(a.Text("labtm"), new[] { now, now.AddMinutes(1) }.Select(t => t.ToString("HH:mm", Inv) + " LT"));
            });
        }
    }
}
