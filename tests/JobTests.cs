/*
 * One test per job in JOBS.md, each run through the program's constructor, its controls and its
 * timers, on the stand-ins in stubs/.
 */
using System;
using System.Collections;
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
    public class JobTests
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        /// <summary>
        /// Looks up bar control number bar in the program's control table under "__main_sig" plus
        /// that number; its width carries the level that Job03 checks.
        /// </summary>
        static int Width(App a, int bar)
        {
            return ((Control)a.P.htControls["__main_sig" + bar]).Width;
        }

        // True when a pixel near (x, y) of the form's drawing has the colour.
        static bool Drawn(App a, string form, int x, int y, Color color)
        {
            // The form's background image holds what the program drew, so it is copied into a
            // Bitmap for GetPixel.
            Bitmap b = new Bitmap(a.F<Form>(form).BackgroundImage);
            // Searches a 5 by 5 patch around (x, y), so a mark a pixel or two off still counts; x
            // and y must lie at least 2 pixels inside the image or GetPixel throws. Colours are
            // compared with ToArgb because Color equality also compares whether a colour is named,
            // and pixels read back never are.
            for (int dx = -2; dx <= 2; dx++)
                for (int dy = -2; dy <= 2; dy++)
                    if (b.GetPixel(x + dx, y + dy).ToArgb() == color.ToArgb())
                        return true;
            return false;
        }

        /// <summary>
        /// A step that holds until the GPS label shows a position, that is, until a fix from the
        /// NMEA file has arrived; Until throws NotYet, so the step repeats on later ticks.
        /// </summary>
        static Action<App> Fixed = a => a.Until(() => a.Text("labgps").Contains("Latitude"));

        [Fact]
        public void Job01_StartUp()
        {
            // First run: no gps.ini, so the settings window opens over the main window.
            App.Run(null, a =>
            {
                Assert.True(a.Shows("frmmain"));
                Assert.True(a.Shows("frmsetting"));
                // Closing settings ends the first-run setup; the next step checks that the main
                // window stays.
                a.F<Form>("frmsetting").Close();
            }, a => Assert.True(a.Shows("frmmain")));
            // Second start, with a full gps.ini: settings stay closed and the start sub fills the
            // main window.
            App.Run(App.Ini(), a =>
            {
                Assert.True(a.Shows("frmmain"));
                Assert.False(a.Shows("frmsetting"));
                // ilphase holds the phase images that Job04 indexes by moon age.
                Assert.Equal(30, a.F<ArrayList>("ilphase").Count);
                Assert.True(a.F<Timer>("timer2").Enabled);
                Assert.Matches(@"^\d\d:\d\d UT$", a.Text("labtm"));
                Assert.Matches(@"^\d\d:\d\d SD$", a.Text("labsd"));
                Assert.True(App.Same(a.Pic("image1"), "sun.jpg"));
                Assert.NotNull(a.Pic("imgbutticon"));
                Assert.NotNull(a.Pic("imgbuttsignal"));
                Assert.StartsWith(" Rise: ", a.Text("labsun"));
            });
        }

        [Fact]
        public void Job02_Settings()
        {
            // The click that opens a window is its own step, so the form work runs on a later
            // tick, after the click's sub has returned.
            App.Run(App.Ini(), a => a.Click("mnusetting"), a =>
            {
                Assert.True(a.Shows("frmsetting"));
                a.F<ComboBox>("cmbformat").SelectedIndex = 0;
                a.F<ComboBox>("cmbtime").SelectedIndex = 1;
                a.F<ComboBox>("cmbengmet").SelectedIndex = 1;
                a.C("txtzt").Text = "2";
                a.F<NumericUpDown>("numdst").Value = 1;
                a.Click("radppc");
                a.F<Form>("frmsetting").Close();
            }, a =>
            {
                Assert.False(a.Shows("frmsetting"));
                // var__main_dtz holds the offset in 100-nanosecond ticks: zone 2 plus the 1 set in
                // numdst is three hours, 3 × 3.6e10 ticks.
                Assert.Equal(3 * 3.6e10, double.Parse(a.F<string>("var__main_dtz"), Inv));
                Assert.Equal("MM/dd/yyyy", a.P.dateFormat);
            });
            // The saved file follows the choices: index 2 is the time combo's 1, index 3 the zone
            // 2, index 4 the 1 from numdst, and radppc flips indexes 5 and 6 from Ini's
            // true/false; index 0 goes from 1 to 0.
            Assert.Equal(new[] { "0", "0", "1", "2", "1", "false", "true" }, App.ReadIni().Take(7));
            // Index 10 is Ini's units entry, now 1 from cmbengmet.
            Assert.Equal("1", App.ReadIni()[10]);
        }

        [Fact]
        public void Job03_GpsPosition()
        {
            // One fix followed by one without a position, so both a good signal and a lost one can
            // be seen.
            App.Nmea(48.2082, 16.3738, noFix: true);
            App.Run(App.Ini(), a => a.Click("mnuconnect"), a =>
            {
                Assert.Equal("Disconnect", a.Prop("mnuconnect", "Text"));
                Assert.True(App.Same(a.Pic("imgbutticon"), "ant-on.gif"));
            }, a => a.Until(() => a.Text("labgps").Contains("Latitude")), a =>
            {
                string t = a.Text("labgps");
                // Traced from the NMEA file: 4812.4920 leaves 12.492', and 0.492' × 60 is 29.52",
                // giving 48°12'29.; 01622.4280 gives 22' and 25.68"; Sats 3/4 is GPGGA's 03 in use
                // against GPGSV's 04 in view; 7.1,W becomes -7.1; ellipsoid altitude is 40.0 plus
                // the 36.7 geoid separation.
                foreach (string s in new[] { "Fix: 3D", "PDOP: 2.5", "Sats: 3/4", "Magnetic variation: -7.1", "Time: 21/06/2009 12:00:00 UT",
                    "Latitude: 48°12'29.", "Longitude: 16°22'25.", "Latitude: 48.208200", "Longitude: 16.373800", "Sea Level Altitude: 40m", "Ellipsoid Altitude: 76.7" })
                    Assert.Contains(s, t);
                Assert.True(App.Same(a.Pic("imgbuttsignal"), "ledgreen.gif"));
                // Each width is that satellite's GPGSV signal value plus 2 (46→48, 35→37, 42→44,
                // 20→22); slot 11 has no satellite and stays at 2.
                Assert.Equal(new[] { 48, 37, 44, 22, 2 }, new[] { 0, 1, 2, 3, 11 }.Select(i => Width(a, i)));
            }, a => a.Until(() => App.Same(a.Pic("imgbuttsignal"), "ledyellow.gif")), a =>
            {
                // After the positionless fix the signal image has turned yellow and the fix reads
                // unknown.
                Assert.Contains("Fix: ?", a.Text("labgps"));
                // Disconnecting resets the label, all twelve bars to width 2, and both icons.
                a.Click("mnuconnect");
                Assert.Equal("GPS disengaged", a.Text("labgps"));
                Assert.All(Enumerable.Range(0, 12), i => Assert.Equal(2, Width(a, i)));
                Assert.True(App.Same(a.Pic("imgbutticon"), "ant-off.gif"));
                Assert.True(App.Same(a.Pic("imgbuttsignal"), "ledred.gif"));
            });
        }

        [Fact]
        public void Job04_SunAndMoon()
        {
            App.Run(App.Ini(), a =>
            {
                // The Sun text is checked for shape only, because its values move with the current
                // time.
                Assert.Matches(@"^ Rise: \d\d:\d\d @Az [\d.]+°\r\n Set: \d\d:\d\d @Az [\d.]+°\r\n Azimuth: -?[\d.]+°\r\n Altitude: -?[\d.]+°\r\n Elevation: [\d.]+° max\.$", a.Text("labsun"));
                Match m = Regex.Match(a.Text("labsunephem"), @"^ R\.A\.: \d\dh\d\dm\d\ds\r\n Dec: [+-]\d\d°\d\d'\d\d""\r\n Ecliptic: [\d.]+°\r\n Distance: ([\d.]+) AU\r\n Size: ([\d.]+)'$");
                // The Sun's distance today (Astronomical Almanac's low-precision formula).
                double g = (357.529 + 0.98560028 * (DateTime.UtcNow - new DateTime(2000, 1, 1, 12, 0, 0)).TotalDays) * Math.PI / 180;
                double au = 1.00014 - 0.01671 * Math.Cos(g) - 0.00014 * Math.Cos(2 * g);
                // The distance must be within 0.0005 AU of the formula above, and the size within
                // 0.02' of 31.99' divided by that distance; at 1.0167 AU that is about 31.46'.
                Assert.InRange(double.Parse(m.Groups[1].Value, Inv), au - 0.0005, au + 0.0005);
                Assert.InRange(double.Parse(m.Groups[2].Value, Inv), 31.99 / au - 0.02, 31.99 / au + 0.02);
                // Either moon time may read --:-- in place of a time and azimuth.
                Assert.Matches(@"^ Rise: (\d\d:\d\d @Az [\d.]+°|--:--)\r\n Set: (\d\d:\d\d @Az [\d.]+°|--:--)\r\n Azimuth: ", a.Text("labmoon"));
                Assert.Matches(@" Phase: \d+° Size: \d\d\.\d\d'\r\n Distance: \d{6} km\r\n Moon age: [\d.]+ days$", a.Text("labmoonephem"));
            }, a =>
            {
                // Each click on image1 moves to the next of four views, named in imgbuttsun, and
                // the fourth click returns to the Sun.
                a.Click("image1");
                Assert.Equal("Sun Ephemerides", a.Text("imgbuttsun"));
                a.Click("image1");
                Assert.Equal("Moon Position", a.Text("imgbuttsun"));
                // The Moon view shows the phase image at the moon age rounded to a whole number;
                // an age of 12.6 picks frame 13.
                int frame = (int)Math.Round(double.Parse(a.F<string>("var__main_mage"), Inv));
                Assert.True(App.Same(a.Pic("image1"), (Image)a.F<ArrayList>("ilphase")[frame]));
                a.Click("image1");
                Assert.Equal("Moon Ephemerides", a.Text("imgbuttsun"));
                a.Click("image1");
                Assert.Equal("Sun Position", a.Text("imgbuttsun"));
                Assert.True(App.Same(a.Pic("image1"), "sun.jpg"));
                // timer2 keeps running through all the view changes.
                Assert.True(a.F<Timer>("timer2").Enabled);
            });
        }

        [Fact]
        public void Job05_Satellites()
        {
            App.Nmea(48.2, 16.37);
            App.Run(App.Ini(), a => a.Click("mnuconnect"), a => a.Click("imgbuttsats"), a =>
            {
                Assert.True(a.Shows("frmsatellites"));
                // The wait is inside the step that checks the window, so the drawing is examined
                // only after a fix.
                a.Until(() => a.Text("labgps").Contains("Latitude"));
            }, a =>
            {
                // Satellite 04 (in use) at azimuth 83, elevation 40; 12 (not in use) at 330, 5.
                Assert.True(Drawn(a, "frmsatellites", 182, 142, Color.White));
                Assert.True(Drawn(a, "frmsatellites", 66, 57, Color.Blue));
            });
        }

        [Fact]
        public void Job06_WorldView()
        {
            // A zone that makes it 06:00 UT: the Sun stands over about 90° E, and an observer at
            // 170° W is 80° short of facing away from it, drawn below the phase diagram's centre.
            DateTime now = DateTime.Now;
            // zone is the local hour minus 6; 14:30 local gives zone 8.5, so local time less the
            // zone is 06:00 UT.
            App.Run(App.Ini(lon: "-170", zone: (now.Hour + now.Minute / 60.0 - 6).ToString(Inv)), a => a.Click("imgbuttworld"), a =>
            {
                Assert.True(a.Shows("frmworldmap"));
                Assert.True(a.F<Timer>("timer3").Enabled);
                // 300000 ms: the map redraws every five minutes.
                Assert.Equal(300000, a.F<Timer>("timer3").Interval);
                Assert.True(Drawn(a, "frmworldmap", 6, 47, Color.Red));
                Assert.True(Drawn(a, "frmworldmap", 192, 189, Color.Red));
                // labw is split on spaces and line breaks: the age is the third word, and each
                // countdown is the third word after Full or New.
                string[] t = a.Text("labw").Split(new[] { ' ', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                double age = double.Parse(t[2], Inv);
                double full = double.Parse(t[Array.IndexOf(t, "Full") + 3], Inv), fresh = double.Parse(t[Array.IndexOf(t, "New") + 3], Inv);
                // Days to new moon plus the age must make one synodic month of 29.5306 days.
                Assert.True(Math.Abs(29.5306 - age - fresh) < 0.02);
                // 44.2959 is 29.5306 plus half of it, so the modulo gives the days to full moon
                // without going negative: age 20 gives 24.2959, and age 5 gives 39.2959 % 29.5306
                // = 9.7653.
                Assert.True(Math.Abs((44.2959 - age) % 29.5306 - full) < 0.02);
                // Clearing labw first shows that the tick itself rewrites it.
                a.C("labw").Text = "";
                a.Tick("timer3");
                Assert.StartsWith("Moon Age: ", a.Text("labw"));
                a.F<Form>("frmworldmap").Close();
                // Closing the map stops its timer.
                Assert.False(a.F<Timer>("timer3").Enabled);
            });
        }

        [Fact]
        public void Job07_Weather()
        {
            int port;
            // Disposing the Process object leaves the server running, so the finally kills it.
            using (var server = App.Weather(out port))
            {
                try
                {
                    App app = App.Run(App.Ini("35.6", "139.7"), a => a.Click("imgbuttweather"), a =>
                    {
                        Assert.True(a.Shows("panweather"));
                        string t = a.Text("labwea");
                        foreach (string s in new[] { "Tokyo, Japan", "Partly Cloudy", "Temperature: 14°C", "Rel Humidity: 52%RH", "Dew Point: 4°C", "Wind: NNW 14 kmh", "Pressure: 1017 mb", "Visibility: 10.0 km" })
                            Assert.Contains(s, t);
                        // The report's last line ends with a local time and the JST abbreviation.
                        Assert.Matches(@"\r\n \w+ \d+, \d+:\d\d [AP]M JST$", t);
                        Assert.Equal("14°C", a.Text("imgtemp"));
                        Assert.True(App.Same(a.Pic("imgweaicon"), "wicon.gif"));
                        // Switching units and fetching again must convert the figures: 14°C to
                        // 57°F (57.2), 4°C to 39°F (39.2), 14 km/h to 9 mph (8.7), 10 km to 6.2
                        // mi.
                        a.F<ComboBox>("cmbengmet").SelectedIndex = 1;
                        a.Click("imgbuttweather");
                        t = a.Text("labwea");
                        foreach (string s in new[] { "Temperature: 57°F", "Dew Point: 39°F", "Wind: NNW° 9 mph", "Pressure: 30.03 in", "Visibility: 6.2 mi" })
                            Assert.Contains(s, t);
                        // A third fetch, with var__main_ggb set to 0 and var__main_ggl to -150, is
                        // expected to get no report and to raise the run's only message box.
                        a.Set("var__main_ggb", "0");
                        a.Set("var__main_ggl", "-150");
                        a.Click("imgbuttweather");
                    });
                    Assert.Equal(new[] { "Weather data unavailable." }, app.Boxes);
                }
                finally
                {
                    server.Kill();
                    // Clearing the default proxy keeps later tests from going through the killed
                    // server.
                    WebRequest.DefaultWebProxy = null;
                }
            }
        }

        [Fact]
        public void Job08_Kml()
        {
            // The name holds an ampersand and a space, so both the file name and the XML escaping
            // are exercised.
            string file = Path.Combine(App.Dir, "kml", "place & one.kml"), accounts = Path.Combine(App.Dir, "accounts.txt");
            // Deleted first so the first save does not ask to overwrite.
            File.Delete(file);
            App.Nmea(48.2082, 16.3738);
            // A device with one mail account.
            string[] kept = File.ReadAllLines(accounts);
            // Only the first account line is kept; the finally writes every line back.
            File.WriteAllLines(accounts, kept.Take(1));
            App app;
            try
            {
                app = App.Run(App.Ini(), a => a.Click("mnuconnect"), Fixed, a => a.Click("imgbuttsave"), a =>
                {
                    Assert.True(a.Shows("frmsave"));
                    Assert.Equal(0, a.F<ComboBox>("cmbaccounts").SelectedIndex);
                    Assert.Equal("No attachment", a.F<ComboBox>("cmbattach").Items[0]);
                    a.F<ComboBox>("cmbdescription").SelectedIndex = 1;
                    // Choosing a description copies it into txtdescription.
                    Assert.Equal(a.F<ComboBox>("cmbdescription").Items[1], a.Text("txtdescription"));
                    a.Click("imgbuttphoto");
                    Assert.True(a.Shows("frmphoto"));
                    foreach (string b in new[] { "imgb1", "imgb2", "imgbb", "imgb3", "imgbc", "imgb4", "imgb0" })
                        a.Click(b);
                    // The expected 40 comes from the last two digit clicks, so nothing clicked
                    // before imgbc is expected to remain.
                    Assert.Equal("40", a.Text("txtphoto"));
                    a.F<ComboBox>("cmbprefix").SelectedIndex = 1;
                    a.F<Form>("frmphoto").Close();
                    a.C("txtname").Text = "place & one";
                    a.Click("imgbuttkml");
                    string kml = File.ReadAllText(file);
                    // LoadXml throws on malformed XML, so this proves the saved file parses.
                    new System.Xml.XmlDocument().LoadXml(kml);
                    foreach (string s in new[] { "<name>place &amp; one</name>", "<img src=\"" + a.F<ComboBox>("cmbprefix").Items[1] + "40.jpg\" />",
                        a.Text("txtdescription") + "<br />21/06/2009 12:00:00 GMT", "<coordinates>16.3738" })
                        Assert.Contains(s, kml);
                    // The new file is offered as an attachment at once.
                    Assert.Contains("place & one.kml", a.F<ComboBox>("cmbattach").Items.Cast<object>().Select(o => o.ToString()));
                    File.WriteAllText(file, "kept");
                    // The file now holds other text and the overwrite question is answered No, so
                    // the second save must leave "kept" in place; every other box still gets Yes.
                    a.Answer = t => t.StartsWith("Files") ? DialogResult.No : DialogResult.Yes;
                    a.Click("imgbuttkml");
                });
            }
            finally
            {
                File.WriteAllLines(accounts, kept);
            }
            Assert.Equal(new[] { "KML for Google Earth saved.", "Files exists. Overwrite?" }, app.Boxes.Take(2));
            Assert.Equal("kept", File.ReadAllText(file));
        }

        [Fact]
        public void Job09_Email()
        {
            // MAIL_STORE names a folder wiped here, so the outbox holds only this run's mails.
            string store = Path.Combine(App.Dir, "mailstore");
            if (Directory.Exists(store))
                Directory.Delete(store, true);
            Environment.SetEnvironmentVariable("MAIL_STORE", store);
            Directory.CreateDirectory(Path.Combine(App.Dir, "kml"));
            File.WriteAllText(Path.Combine(App.Dir, "kml", "attach.kml"), "<kml/>");
            App.Nmea(48.2082, 16.3738);
            // The second line of accounts.txt names the account folder the mails are expected
            // under.
            string account = File.ReadAllLines(Path.Combine(App.Dir, "accounts.txt"))[1].Trim();
            App app = App.Run(App.Ini(), a => a.Click("mnuconnect"), Fixed, a => a.Click("imgbuttsave"), a =>
            {
                a.C("txtadd").Text = "friend@example.org";
                ComboBox attach = a.F<ComboBox>("cmbattach");
                attach.SelectedIndex = attach.Items.IndexOf("attach.kml");
                a.Click("imgbuttsend");
                // A short pause between sends; the outbox files are taken in name order later,
                // with sent[0] expected to be the first mail.
                System.Threading.Thread.Sleep(5);
                a.C("txtadd").Text = "second@example.org";
                a.Click("imgbuttsend");
                a.F<Form>("frmsave").Close();
                // Sending with GPS disconnected must only raise a box, with no third mail.
                a.Click("mnuconnect");
                a.Click("imgbuttsend");
            });
            string[] sent = Directory.GetFiles(Path.Combine(store, account, "Outbox")).OrderBy(f => f).ToArray();
            Assert.Equal(2, sent.Length);
            string mail = File.ReadAllText(sent[0]);
            foreach (string s in new[] { "To: friend@example.org\r\n", "Subject: Present Location", "Latitude: 48.2082", "filename=\"attach.kml\"" })
                Assert.Contains(s, mail);
            string second = File.ReadAllText(sent[1]);
            Assert.Contains("To: second@example.org\r\n", second);
            // The attachment appears once in the second mail, so a repeat send does not add it
            // twice.
            Assert.Single(Regex.Matches(second, "filename=\"attach.kml\"").Cast<Match>());
            Assert.Equal(new[] { "GPS is disengaged." }, app.Boxes);
        }

        [Fact]
        public void Job10_CopyCoordinates()
        {
            string copied = null;
            // No GPS is connected, so the copied text is Ini's latitude and longitude; the
            // clipboard is read inside a step because that thread is STA, as the clipboard
            // requires.
            App.Run(App.Ini("-33.86", "151.21"), a => a.Click("imgbuttsave"), a => a.Click("imgbuttclip"), a => copied = Clipboard.GetText());
            Assert.Equal("-33.86,151.21", copied);
        }

        [Fact]
        public void Job11_SetClockFromGps()
        {
            App.Nmea(48.2, 16.37);
            App app = App.Run(App.Ini(), a => a.Click("mnusetting"), a =>
            {
                // With radppc chosen, imgbuttsettime refuses and opens settings; with radgps but
                // no fix it raises the second box; after a fix it asks to set the clock.
                a.Click("radppc");
                a.F<Form>("frmsetting").Close();
                a.Click("imgbuttsettime");
                Assert.True(a.Shows("frmsetting"));
                a.Click("radgps");
                a.Click("imgbuttsettime");
                a.Click("mnuconnect");
            }, Fixed, a => a.Click("imgbuttsettime"));
            // The fix's 12:00 UT plus Ini's zone 1 gives 13:00 local; the default Yes answer sets
            // the clock, which SysTime reads back below.
            Assert.Equal(new[] { "Check 'Use GPS Time' in Settings.", "GPS Time not available.",
                "GPS date and time converted to local is \r\n21/06/2009 13:00:00\r\nSet device time?", "GPS Date and Time set." }, app.Boxes.Take(4));
            SysTime.SysTime clock = new SysTime.SysTime();
            Assert.Equal("06.21.2009", clock.GetDate());
            Assert.StartsWith("13:0", clock.GetTime());
        }

        [Fact]
        public void Job12_About()
        {
            App.Run(App.Ini(), a => a.Click("mnusetting"), a => a.Click("imgbuttabout"), a =>
            {
                Assert.True(a.Shows("frmabout"));
                Assert.Contains("Ver 0.57", a.Text("lababout"));
                Assert.Contains(".NET CF Ver " + Environment.Version, a.Text("lababout"));
            });
        }

        [Fact]
        public void Job13_ComPorts()
        {
            // Deleting the three trees first gives every run the same registry, which Mono keeps
            // in files under MONO_REGISTRY_PATH.
            var hklm = App.Machine;
            foreach (string k in new[] { "Ident", "Drivers\\Active", "Software\\Widcomm\\Connections" })
                hklm.DeleteSubKeyTree(k, false);
            hklm.CreateSubKey("Ident").SetValue("Name", "TestPPC");
            // The ports are created out of order (02, 01, 03, 04), and the list is expected sorted
            // by port name.
            var port = hklm.CreateSubKey("Drivers\\Active\\02");
            port.SetValue("Name", "COM5:");
            port.SetValue("Key", "Drivers\\BuiltIn\\Serial");
            port = hklm.CreateSubKey("Drivers\\Active\\01");
            port.SetValue("Name", "COM1:");
            port.SetValue("PnpId", "GPS_Receiver");
            // TEL1: is not a COM port and is expected to be left out.
            hklm.CreateSubKey("Drivers\\Active\\03").SetValue("Name", "TEL1:");
            port = hklm.CreateSubKey("Drivers\\Active\\04");
            port.SetValue("Name", "COM3:");
            port.SetValue("FriendlyName", "USB Serial");
            port = hklm.CreateSubKey("Software\\Widcomm\\Connections\\0");
            port.SetValue("BDName", "Phone");
            port.SetValue("ComPortNumber", 8);
            App.Run(App.Ini(), a => a.Click("imgbuttcom"), a =>
            {
                Assert.True(a.Shows("frmscancomports"));
                // Each COM entry shows its name plus the one extra value set here (PnpId,
                // FriendlyName or Key); the Bluetooth entry is COM plus ComPortNumber, followed by
                // its BDName.
                Assert.Equal(new[] { "TestPPC", "COM1: GPS_Receiver", "COM3: USB Serial", "COM5: Drivers\\BuiltIn\\Serial", "", "Bluetooth Serial Connections:", "COM8: Phone" },
                    a.F<ListBox>("lbcom").Items.Cast<object>().Select(o => o.ToString()));
            });
        }

        [Fact]
        public void Job14_TrayIcon()
        {
            App.Run(App.Ini(), a => a.F<Form>("frmmain").Hide(), a =>
            {
                Assert.False(a.Shows("frmmain"));
                App.Raise(a.TrayIcon(), "OnClick");
                Assert.True(a.Shows("frmmain"));
            });
        }

        [Fact]
        public void Job15_BacklightAndNoPowerOff()
        {
            TextWriter stderr = Console.Error;
            StringWriter told = new StringWriter();
            Console.SetError(told);
            try
            {
                App.Run(App.Ini(), a => a.Click("mnusetting"), a =>
                {
                    // Backlight on and off, then keep-alive on and off, each keep-alive click
                    // followed by a timer2 tick.
                    a.Click("chkbacklight");
                    a.Click("chkbacklight");
                    a.Click("chkalive");
                    a.Tick("timer2");
                    a.Click("chkalive");
                    a.Tick("timer2");
                });
            }
            finally
            {
                Console.SetError(stderr);
            }
            // Start-up applies the saved "off", ticks keep the device awake only while ticked,
            // and exit restores the backlight.
            Assert.Equal(new[] { "backlight normal", "backlight on", "backlight normal", "keep alive", "backlight normal" }.Select(s => "Hardware: " + s),
                told.ToString().Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries));
        }

        [Fact]
        public void Job16_Exit()
        {
            App.Nmea(48.2082, 16.3738);
            int asked = 0;
            App app = App.Run(App.Ini(), a => a.Click("mnuconnect"), Fixed, a =>
            {
                // No to the first box, Yes to every later one.
                a.Answer = t => asked++ == 0 ? DialogResult.No : DialogResult.Yes;
                a.C("panweather").Visible = true;
                // With the weather panel showing, the first close only hides it and asks nothing.
                a.F<Form>("frmmain").Close();
                Assert.False(a.C("panweather").Visible);
                Assert.Empty(a.Boxes);
                // The second close asks because GPS is on; answered No, the window stays.
                a.F<Form>("frmmain").Close();
                Assert.True(a.Shows("frmmain"));
            });
            // The harness's own close after the steps asks again and gets Yes, making two boxes.
            Assert.Equal(2, app.Boxes.Count);
            Assert.All(app.Boxes, t => Assert.StartsWith("GPS is still active. Sure to close", t));
            Assert.False(app.F<GPS.GPSDriver>("gps").Opened);
            Assert.False(app.TrayIcon().Visible);
            // Exit saved the fix's 48.2082 at index 7, not Ini's 48.2, compared to 6 decimals.
            Assert.Equal(48.2082, double.Parse(App.ReadIni()[7], Inv), 6);
        }

        [Fact]
        public void Job17_ErrorDialog()
        {
            bool pausedWhileAsked = false;
            App app = App.Run(App.Ini(), a =>
            {
                // Set inside the step, which still comes before Run checks the error boxes after
                // the run.
                a.ErrorsExpected = true;
                a.Answer = t =>
                {
                    // Records whether timer2 was stopped while the box was up; the first box is
                    // answered Yes, the second No.
                    pausedWhileAsked = !a.F<Timer>("timer2").Enabled;
                    return a.Boxes.Count == 1 ? DialogResult.Yes : DialogResult.No;
                };
                // With this value, the timer2 tick fails in __main_calcastro, as the box text
                // shows.
                a.Set("var__main_ggb", "north");
                a.Tick("timer2");
                Assert.True(pausedWhileAsked);
                Assert.True(a.F<Timer>("timer2").Enabled);
            }, a =>
            {
                // The second error, answered No, ends the program: the main window is gone and
                // quitFlag is set.
                a.Tick("timer2");
                Assert.False(a.Shows("frmmain"));
            });
            Assert.Equal(2, app.Boxes.Count);
            Assert.All(app.Boxes, b => Assert.StartsWith("An error occurred on sub __main_calcastro.", b));
            Assert.EndsWith("Continue?", app.Boxes[0]);
            Assert.True(app.P.quitFlag);
        }

        [Fact]
        public void Job18_SysTime()
        {
            SysTime.SysTime clock = new SysTime.SysTime();
            // A leap day is accepted.
            clock.SetDate(2, 29, 2024);
            clock.SetTime(23, 58, 30);
            Assert.Equal("02.29.2024", clock.GetDate());
            // StartsWith allows the seconds to move on while the test runs.
            Assert.StartsWith("23:58:3", clock.GetTime());
            // -1 and 40000 fail with OverflowException before the clock is reached.
            Assert.Throws<OverflowException>(() => clock.SetTime(-1, 0, 0));
            Assert.Throws<OverflowException>(() => clock.SetDate(1, 1, 40000));
            // Values in range for their type that the clock refuses.
            Assert.Throws<System.ComponentModel.Win32Exception>(() => clock.SetDate(4, 31, 2026));
            Assert.Throws<System.ComponentModel.Win32Exception>(() => clock.SetTime(24, 0, 0));
            // The refused sets leave the clock as it was.
            Assert.Equal("02.29.2024", clock.GetDate());
            Assert.StartsWith("23:58:3", clock.GetTime());
        }
    }
}
