/*
 * Sets up the main screen at start and handles several main-form events and numeric helpers, all
 * keeping their values as strings parsed and formatted with the culture in cul, where an empty
 * string counts as 0. __main_app_start reads 30 moon-phase pictures from phases.dat into
 * __main_ilphase, then creates helper objects and registers each in htControls and in
 * CEnhancedObject.htObjectNames under the same name. It then sets the timer intervals, loads the
 * saved settings through __main_loadinifile, picks the main or settings form, and builds twelve
 * signal-bar labels. __main_loadinifile reads gps.ini line by line in a fixed order, and on a
 * parse failure it saves its locals and calls itself to close the file and start timer2 anyway.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Dbasic.EnhancedControls;
using GPS;

namespace Dbasic
{
	public partial class b4p
	{
		/// <summary>
		/// Order matters: the phase stream is opened, read and closed before the helper objects are
		/// made. The timer intervals are set before __main_loadinifile because that method enables
		/// timer2 and calls its tick.
		/// </summary>
		private string __main_app_start()
		{
			string returnValue = "";
			string var__main_i = "";

			try
			{
                __main_frmmain.show();

				// The stream is kept in htStreams under "_main_p1" so that both the normal path
				// and the catch block can find it, close it and drop it.
				htStreams.Add("_main_p1", new CStreamRandom(Path.Combine(b4pdir,"phases.dat"), System.IO.FileMode.OpenOrCreate, FileAccess.ReadWrite));

				// Removing the key first keeps the Add below from failing on a duplicate key if
				// this start code runs again; the same Remove-then-Add pattern is used for every
				// helper object.
				htControls.Remove("__main_bin");

				__main_bin = new BinaryFile.BinaryFile((Stream)htStreams["_main_p1"],
					bool.Parse("true".ToLower(cul)));

				htControls.Add("__main_bin", __main_bin);

				// htObjectNames maps an object back to its name, and an instance is only added if
				// it is not already there.
				if (!(CEnhancedObject.htObjectNames.Contains(__main_bin)))
				{
					CEnhancedObject.htObjectNames.Add(__main_bin, "__main_bin");
				}

				// The counter is a string stepped from "0" to "29" inclusive, so exactly 30
				// pictures are read in file order. The list index therefore equals the whole-day
				// value that the moon cases of __main_image1_click use to pick a frame.
				for (var__main_i = "0";double.Parse(var__main_i, cul) <= double.Parse("29", cul);var__main_i = (double.Parse(var__main_i, cul) + double.Parse("1", cul)).ToString(cul))
				{
					__main_ilphase.Add(Other.GetBitmapFromString(__main_bin.RetrieveImage()));
				}

				// The phase file is only needed for this one read, so it is closed and
				// unregistered straight after the loop.
				if (htStreams.Contains("_main_p1"))
				{
					((IStream)htStreams["_main_p1"]).Close();
					htStreams.Remove("_main_p1");
					System.GC.Collect();
				}

				htControls.Remove("__main_systime");

				__main_systime = new SysTime.SysTime();

				htControls.Add("__main_systime", __main_systime);

				if (!(CEnhancedObject.htObjectNames.Contains(__main_systime)))
				{
					CEnhancedObject.htObjectNames.Add(__main_systime, "__main_systime");
				}
				htControls.Remove("__main_hard");
				__main_hard = new System.Hardware();
				htControls.Add("__main_hard", __main_hard);
				if (!(CEnhancedObject.htObjectNames.Contains(__main_hard)))
				{
					CEnhancedObject.htObjectNames.Add(__main_hard, "__main_hard");
				}
				htControls.Remove("__main_reg");

				__main_reg = new Registry.Registry();

				htControls.Add("__main_reg", __main_reg);

				if (!(CEnhancedObject.htObjectNames.Contains(__main_reg)))
				{
					CEnhancedObject.htObjectNames.Add(__main_reg, "__main_reg");
				}

				htControls.Remove("__main_gps");

				__main_gps = new GPSDriver();

				htControls.Add("__main_gps", __main_gps);

				if (!(CEnhancedObject.htObjectNames.Contains(__main_gps)))
				{
					CEnhancedObject.htObjectNames.Add(__main_gps, "__main_gps");
				}

				htControls.Remove("__main_email");

				__main_email = new Email.EmailSender();

				htControls.Add("__main_email", __main_email);

				if (!(CEnhancedObject.htObjectNames.Contains(__main_email)))
				{
					CEnhancedObject.htObjectNames.Add(__main_email, "__main_email");
				}

				htControls.Remove("__main_message");

				__main_message = new Email.Message();

				htControls.Add("__main_message", __main_message);

				if (!(CEnhancedObject.htObjectNames.Contains(__main_message)))
				{
					CEnhancedObject.htObjectNames.Add(__main_message, "__main_message");
				}

				// The notify icon is only created when cPPC is the string "true", and its clicks
				// are routed to the shared CEnhancedObject.ObjectClick handler.
				if (cPPC == "true")
				{
					htControls.Remove("__main_ni");
					__main_ni = new NotifyIconNS.NotifyIcon();
					htControls.Add("__main_ni", __main_ni);
					if (!(CEnhancedObject.htObjectNames.Contains(__main_ni)))
					{
						CEnhancedObject.htObjectNames.Add(__main_ni, "__main_ni");
					}
					__main_ni.Click += new System.EventHandler(CEnhancedObject.ObjectClick);
					__main_ni.Add();
				}

				htControls.Remove("__main_converter");

				__main_converter = new GPSConverter();

				htControls.Add("__main_converter", __main_converter);

				if (!(CEnhancedObject.htObjectNames.Contains(__main_converter)))
				{
					CEnhancedObject.htObjectNames.Add(__main_converter, "__main_converter");
				}

				// Timer1 ticks every 2 s and timer2 every 10 s.
				__main_timer1.Interval = 2000;
				__main_timer2.Interval = 10000;

				__main_loadinifile();

				// File.Exists gives a bool that is turned into "true" or "false" and compared as
				// text. If settings were saved, the main form stays in front; otherwise the
				// settings form opens so the user can make a first gps.ini.
				if (File.Exists(Path.Combine(b4pdir, "gps.ini")).ToString(cul).ToLower(cul) == "true")
				{
					__main_frmmain.show();
				}
				else
				{
					__main_frmsetting.show();
				}

				// Each of these three panels is placed its own width to the left of the form, so
				// it starts out of sight; only __main_labsun stays in place as the first visible
				// panel, and __main_image1_click slides the others in.
				__main_labsunephem.Left = 0 - __main_labsunephem.Width;
				__main_labmoon.Left = 0 - __main_labmoon.Width;
				__main_labmoonephem.Left = 0 - __main_labmoonephem.Width;

				// Builds twelve bars named Sig0 to Sig11 at x = 195, each 1 px wide and 7 px high.
				// Top is 53 + i × 8, so Sig0 sits at 53 and Sig11 at 141, leaving a 1 px gap
				// between bars.
				for (var__main_i = "0";double.Parse(var__main_i, cul) <= double.Parse("11", cul);var__main_i = (double.Parse(var__main_i, cul) + double.Parse("1", cul)).ToString(cul))
				{
					var formName = Dbasic.Other.FixRuntimeControlName("frmMain", "main").ToLower(cul);

					var signalLabel = new CEnhancedLabel(this);

					// The "_"-prefixed lower-case name is the key the label is stored under, and
					// it is rebuilt the same way for the lookups below.
					signalLabel.name = "_" + Dbasic.Other.FixRuntimeControlName("Sig" + var__main_i, "main").ToLower(cul);

					signalLabel.Left = 195;

					signalLabel.Top = Convert.ToInt32(53 + (string.IsNullOrEmpty(var__main_i) ? 0 : double.Parse(var__main_i, cul)) * 8);

					signalLabel.Width = 1;

					signalLabel.Height = 7;

					signalLabel.Text = "";

					signalLabel.BackColor = System.Drawing.Color.FromArgb(-2830136);

					signalLabel.ForeColor = System.Drawing.Color.Black;

					((Control)htControls["_" + formName]).Controls.Add(signalLabel);

					htControls.Remove(signalLabel.name);

					htControls.Add(signalLabel.name, signalLabel);

					((Control)htControls["_" + Dbasic.Other.FixRuntimeControlName("Sig" + var__main_i, "main").ToLower(cul)]).BackColor = System.Drawing.Color.FromArgb(-16743936);
				}

				// Directory.CreateDirectory does nothing when the folder already exists, so this
				// is harmless on later starts.
				System.IO.Directory.CreateDirectory(Path.Combine(b4pdir,"kml"));
            }
			catch (Exception exception)
			{
				// A missing or short phase file must not leave its stream open and registered.
				if (htStreams.Contains("_main_p1"))
				{
					((IStream)htStreams["_main_p1"]).Close();
					htStreams.Remove("_main_p1");
				}
				ShowError(exception, "__main_app_start");
				returnValue = "";
			}
			return returnValue;
		}

		/// <summary>
		/// The text is taken from the combo's own SelectedIndex, not from the index and value
		/// arguments.
		/// </summary>
		private string __main_cmbdescription_selectionchanged(string var__main_index, string var__main_value)
		{
			try
			{
				__main_txtdescription.Text = __main_cmbdescription.Items[__main_cmbdescription.SelectedIndex].ToString();
				return "";
			}
			catch (Exception exception)
			{
				ShowError(exception, "__main_cmbdescription_selectionchanged");
				return "";
			}
		}

		/// <summary>
		/// Opens the satellites form; errors go to ShowError and an empty string is returned.
		/// </summary>
		private string __main_imgbuttsats_click()
		{
			try
			{
				__main_frmsatellites.show();
				return "";
			}
			catch (Exception exception)
			{
				ShowError(exception, "__main_imgbuttsats_click");
				return "";
			}
		}

		/// <summary>
		/// Each click moves to the next of four panels (sun position, sun ephemerides, moon
		/// position, moon ephemerides), slides the old panel out and the new one in, and sets the
		/// picture and button text to match. Both timers are paused while the panels slide, because
		/// DoEvents in the loops lets queued timer ticks run mid-animation.
		/// </summary>
		private string __main_image1_click()
		{
			string returnValue = "";
			string var__main_i = "";
			string var__main_case;

			bool re_main_image1_click;
			try
			{
				__main_timer1.Enabled = bool.Parse("false".ToLower(cul));

				__main_timer2.Enabled = bool.Parse("false".ToLower(cul));

				// The mode advances by one, modulo 4. An empty mode becomes 1 and "3" becomes 0,
				// so clicks cycle 1, 2, 3, 0.
				var__main_mode = (((string.IsNullOrEmpty(var__main_mode) ? 0 : double.Parse(var__main_mode, cul)) + double.Parse("1", cul)) % double.Parse("4", cul)).ToString(cul);

				re_main_image1_click = false;

				var__main_case = var__main_mode;

				// The loop exits after one pass when a case matched or the value is not empty;
				// only an empty value is retried as "0". Because the mode is set just above, a
				// single pass is the normal path.
				while (true)
				{
					switch (var__main_case)
					{
						case "0":
							// The step i goes from 0 to __main_labsun.Width in steps of 5. The
							// outgoing panel moves to -i and the incoming one to -Width + i, so
							// they move together. With a width of 100 this gives 21 steps, and the
							// last step puts the incoming panel at x = 0. Each case uses
							// __main_labsun.Width as the bound.
							for (var__main_i = "0";double.Parse(var__main_i, cul) <= double.Parse(__main_labsun.Width.ToString(cul), cul);var__main_i = (double.Parse(var__main_i, cul) + double.
							Parse("5", cul)).ToString(cul))
							{
								// Lets the form repaint between steps so the slide is visible.
								System.Windows.Forms.Application.DoEvents();

								__main_labmoonephem.Left = Convert.ToInt32(0 - (string.IsNullOrEmpty(var__main_i) ? 0 : double.Parse(var__main_i, cul)));

								__main_labsun.Left = Convert.ToInt32(0 - __main_labsun.Width + (string.IsNullOrEmpty(var__main_i) ? 0 : double.Parse(var__main_i, cul)));
							}

							// Modes 0 and 1 show the sun picture; modes 2 and 3 show a moon-phase
							// frame.
							__main_image1.MyBitmap = Other.GetBitmapFromString("sun.jpg");

							__main_imgbuttsun.Text = "Sun Position";

							re_main_image1_click = true;

							break;

						case "1":
							for (var__main_i = "0";double.Parse(var__main_i, cul) <= double.Parse(__main_labsun.Width.ToString(cul), cul);var__main_i = (double.Parse(var__main_i, cul) + double.
							Parse("5", cul)).ToString(cul))
							{
								System.Windows.Forms.Application.DoEvents();
								__main_labsun.Left = Convert.ToInt32(0 - (string.IsNullOrEmpty(var__main_i) ? 0 : double.Parse(var__main_i, cul)));

								__main_labsunephem.Left = Convert.ToInt32(0 - __main_labsunephem.Width + (string.IsNullOrEmpty(var__main_i) ? 0 : double.Parse(var__main_i, cul)));
							}

							__main_image1.MyBitmap = Other.GetBitmapFromString("sun.jpg");

							__main_imgbuttsun.Text = "Sun Ephemerides";

							re_main_image1_click = true;

							break;

						case "2":
							for (var__main_i = "0";double.Parse(var__main_i, cul) <= double.Parse(__main_labsun.Width.ToString(cul), cul);var__main_i = (double.Parse(var__main_i, cul) + double.
							Parse("5", cul)).ToString(cul))
							{
								System.Windows.Forms.Application.DoEvents();
								__main_labsunephem.Left = Convert.ToInt32(0 - (string.IsNullOrEmpty(var__main_i) ? 0 : double.Parse(var__main_i, cul)));

								__main_labmoon.Left = Convert.ToInt32(0 - __main_labmoon.Width + (string.IsNullOrEmpty(var__main_i) ? 0 : double.Parse(var__main_i, cul)));
							}

							// The moon picture is chosen from the 30 phase frames by
							// var__main_mage rounded to the nearest whole index; an age of 29.5 days
							// or more rounds to 30, which wraps to frame 0.
							__main_image1.MyBitmap = Other.GetBitmapFromString(__main_ilphase[(int)Math.Round(string.IsNullOrEmpty(var__main_mage) ? 0 : double.Parse(var__main_mage, cul), 0) % 30]);

							__main_imgbuttsun.Text = "Moon Position";

							re_main_image1_click = true;

							break;

						case "3":
							for (var__main_i = "0";double.Parse(var__main_i, cul) <= double.Parse(__main_labsun.Width.ToString(cul), cul);var__main_i = (double.Parse(var__main_i, cul) + double.
							Parse("5", cul)).ToString(cul))
							{
								System.Windows.Forms.Application.DoEvents();
								__main_labmoon.Left = Convert.ToInt32(0 - (string.IsNullOrEmpty(var__main_i) ? 0 : double.Parse(var__main_i, cul)));

								__main_labmoonephem.Left = Convert.ToInt32(0 - __main_labmoonephem.Width + (string.IsNullOrEmpty(var__main_i) ? 0 : double.Parse(var__main_i, cul)));
							}
							__main_image1.MyBitmap = Other.GetBitmapFromString(__main_ilphase[(int)Math.Round(string.IsNullOrEmpty(var__main_mage) ? 0 : double.Parse(var__main_mage, cul), 0) % 30]);

							__main_imgbuttsun.Text = "Moon Ephemerides";

							re_main_image1_click = true;

							break;
					}

					if (re_main_image1_click || !(var__main_case == ""))
					{
						break;
					}

					var__main_case = "0";
				}

				// Restarts both timers once the slide has finished.
				__main_timer1.Enabled = bool.Parse("true".ToLower(cul));

				__main_timer2.Enabled = bool.Parse("true".ToLower(cul));

				returnValue = "";
			}
			catch (Exception exception)
			{
				ShowError(exception, "__main_image1_click");
				returnValue = "";
			}
			return returnValue;
		}

		/// <summary>
		/// Returns "true" only when the device reports "On" and neither coordinate equals the
		/// driver's InvalidData value; both are compared as culture-formatted text. GetDeviceData
		/// is called first so the checks use fresh values. A failed check shows a message and
		/// returns "false", and an exception returns "".
		/// </summary>
		private string __main_getgpsstate()
		{
			string returnValue = "";
			try
			{
				__main_gps.GetDeviceData();

				if (__main_gps.DeviceState != "On")
				{
					MessageBox.Show("GPS is disengaged.", " GPS-Astro", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
					return "false";
				}

				if (__main_gps.Latitude.ToString(cul) == __main_gps.InvalidData.ToString(cul) || __main_gps.Longitude.ToString(cul) == __main_gps.InvalidData.ToString(cul))
				{
					MessageBox.Show("Invalid coordinates. Please try again.", " GPS-Astro", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
					return "false";
				}

				returnValue = "true";
			}
			catch (Exception exception)
			{
				ShowError(exception, "__main_getgpsstate");
				returnValue = "";
			}
			return returnValue;
		}
		
		/// <summary>
		/// Returns atan(x / y) in radians, then corrects the quadrant: it adds var__main_pi when y
		/// &lt; 0, and adds var__main_pi2 when y &gt; 0 and x &lt; 0. For example, x = 1 and y = -1
		/// gives atan(-1) = -0.785 plus var__main_pi. When y is 0 or empty, the double division
		/// gives ±∞, so the result is ±π/2 with no correction, or NaN when x is also 0.
		/// </summary>
		private string __main_atnq(string var__main_x, string var__main_y)
		{
			string returnValue = "";

			try
			{
				returnValue = Math.Atan((string.IsNullOrEmpty(var__main_x) ? 0 : double.Parse(var__main_x, cul)) / (string.IsNullOrEmpty(var__main_y) ? 0 : double.Parse(var__main_y, cul))).ToString(cul);

				if ((string.IsNullOrEmpty(var__main_y) ? 0 : double.Parse(var__main_y, cul)) < 0)
				{
					returnValue = ((string.IsNullOrEmpty(returnValue) ? 0 : double.Parse(returnValue, cul)) + (string.IsNullOrEmpty(var__main_pi) ? 0 : double.Parse(var__main_pi, cul))).ToString(cul);
				}

				if ((string.IsNullOrEmpty(var__main_y) ? 0 : double.Parse(var__main_y, cul)) > 0)
				{
					if ((string.IsNullOrEmpty(var__main_x) ? 0 : double.Parse(var__main_x, cul)) < 0)
					{
						returnValue = ((string.IsNullOrEmpty(returnValue) ? 0 : double.Parse(returnValue, cul)) + (string.IsNullOrEmpty(var__main_pi2) ? 0 : double.Parse(var__main_pi2, cul))).ToString(cul);
					}
				}

				return returnValue;
			}
			catch (Exception exception)
			{
				ShowError(exception, "__main_atnq");
				return "";
			}
		}

		/// <summary>
		/// Turns degrees into a "HHhMMmSSs" string using 15 degrees per hour. Here var__main_m
		/// holds the hours, var__main_s the minutes and var__main_ms the seconds, each with the
		/// fraction cut off. For example, 187.5 gives 12.5 h, which becomes 12, 30 and 0, so
		/// "12h30m00s". A negative input rounds down, so -7.5 gives -0.5 h and "-01h30m00s".
		/// </summary>
		private string __main_degreera(string var__main_x)
		{
			string var__main_hra = "";
			string var__main_m = "";
			string var__main_s = "";
			string var__main_se = "";
			string var__main_hs = "";
			string var__main_ms = "";
			string var__main_ss = "";

			try
			{
				var__main_hra = ((string.IsNullOrEmpty(var__main_x) ? 0 : double.Parse(var__main_x, cul)) / double.Parse("15", cul)).ToString(cul);

				var__main_m = Math.Floor((string.IsNullOrEmpty(var__main_hra) ? 0 : double.Parse(var__main_hra, cul))).ToString(cul);

				var__main_s = (((string.IsNullOrEmpty(var__main_hra) ? 0 : double.Parse(var__main_hra, cul)) - (string.IsNullOrEmpty(var__main_m) ? 0 : double.Parse(var__main_m, cul))) * double.Parse("60", cul)).ToString(cul);

				var__main_ms = (((string.IsNullOrEmpty(var__main_s) ? 0 : double.Parse(var__main_s, cul)) - Math.Floor((string.IsNullOrEmpty(var__main_s) ? 0 : double.Parse(var__main_s, cul)))) * double.Parse("60", cul)).ToString(cul);

				var__main_se = (string.Format(cul, "{0:d" + "2}", (int)(string.IsNullOrEmpty(var__main_m) ? 0 : double.Parse(var__main_m, cul)))) + "h";

				var__main_hs = (string.Format(cul, "{0:d" + "2}", (int)Math.Floor((string.IsNullOrEmpty(var__main_s) ? 0 : double.Parse(var__main_s, cul))))) + "m";

				var__main_ss = (string.Format(cul, "{0:d" + "2}", (int)Math.Floor((string.IsNullOrEmpty(var__main_ms) ? 0 : double.Parse(var__main_ms, cul))))) + "s";

				return var__main_se + var__main_hs + var__main_ss;
			}
			catch (Exception exception)
			{
				ShowError(exception, "__main_degreera");
				return "";
			}
		}

		/// <summary>
		/// Computes sin(db) / cos(lat), both in radians. When the size of that ratio is above 1,
		/// there is no rise or set, and both azimuth fields get the marker -9999. Otherwise
		/// var__main_lra is acos(ratio) × var__main_rad and var__main_lsa is 360 minus that. For
		/// example, db = 0 gives a ratio of 0 and an acos of π/2. The results are passed back only
		/// through those two fields; the return value is "" on both paths.
		/// </summary>
		private string __main_risesetazimuth(string var__main_db, string var__main_lat)
		{
			string returnValue = "";

			try
			{
				returnValue = (Math.Sin(string.IsNullOrEmpty(var__main_db) ? 0 : double.Parse(var__main_db, cul)) / Math.Cos(string.IsNullOrEmpty(var__main_lat) ? 0 : double.Parse(var__main_lat, cul))).ToString(cul);

				if (Math.Abs(string.IsNullOrEmpty(returnValue) ? 0 : double.Parse(returnValue, cul)) > 1)
				{
					var__main_lra = (-9999).ToString(cul);

					var__main_lsa = (-9999).ToString(cul);
				}
				else
				{
					var__main_lra = (Math.Acos(string.IsNullOrEmpty(returnValue) ? 0 : double.Parse(returnValue, cul)) * (string.IsNullOrEmpty(var__main_rad) ? 0 : double.Parse(var__main_rad, cul))).ToString(cul);

					var__main_lsa = (360 - Math.Acos(string.IsNullOrEmpty(returnValue) ? 0 : double.Parse(returnValue, cul)) * (string.IsNullOrEmpty(var__main_rad) ? 0 : double.Parse(var__main_rad, cul))).ToString(cul);
				}

				return "";
			}
			catch (Exception exception)
			{
				ShowError(exception, "__main_risesetazimuth");
				return "";
			}
		}

		/// <summary>
		/// The map is drawn before the form is shown, and then timer3 is started.
		/// </summary>
		private string __main_imgbuttworld_click()
		{
			try
			{
				__main_drawworldmap();
				__main_frmworldmap.show();

				__main_timer3.Enabled = bool.Parse("true".ToLower(cul));

				return "";
			}
			catch (Exception exception)
			{
				ShowError(exception, "__main_imgbuttworld_click");
				return "";
			}
		}

		/// <summary>
		/// Index "0" gives month-first dates and a 12-hour clock; "1" gives day-first dates and a
		/// 24-hour clock. An empty index is retried as "0". Any other index leaves the formats as
		/// they were.
		/// </summary>
		private string __main_cmbformat_selectionchanged(string var__main_index, string var__main_value)
		{
			try
			{
				bool re_main_cmbformat_selectionchanged;

				re_main_cmbformat_selectionchanged = false;

				while (true)
				{
					switch (var__main_index)
					{
						case "0":
							// Lower-casing and then changing every m to M turns "mm/dd/yyyy" into
							// "MM/dd/yyyy", because .NET format strings use M for the month. The
							// Replace calls on the time strings leave these particular strings
							// unchanged.
							dateFormat = "mm/dd/yyyy".ToLower(cul).Replace("m", "M");
	                        timeFormat = "hh:mm tt".Replace("M", "m").Replace("S", "s").Replace("T", "t");
							var__main_curfmt = "hh:mm tt";
							re_main_cmbformat_selectionchanged = true;
							break;

						case "1":
							dateFormat = "dd/mm/yyyy".ToLower(cul).Replace("m", "M");
	                        timeFormat = "HH:mm:ss".Replace("M", "m").Replace("S", "s").Replace("T", "t");
							var__main_curfmt = "HH:mm:ss";
							re_main_cmbformat_selectionchanged = true;
							break;
					}

					if (re_main_cmbformat_selectionchanged || !(var__main_index == ""))
					{
						break;
					}

					var__main_index = "0";
				}

				return "";
			}
			catch (Exception exception)
			{
				ShowError(exception, "__main_cmbformat_selectionchanged");
				return "";
			}
		}

		/// <summary>
		/// Reduces hours into the range 0 up to (but not including) 24 by taking x - floor(x / 24)
		/// × 24. For example, 27.5 gives 3.5 and -2 gives 22. An empty x gives 0.
		/// </summary>
		private string __main_hrs(string var__main_x)
		{
			try
			{
				return (string.IsNullOrEmpty(var__main_x) ? 0 : double.Parse(var__main_x, cul) - Math.Floor((string.IsNullOrEmpty(var__main_x) ? 0 : double.Parse(var__main_x, cul)) / double.Parse("24", cul)) * double.Parse("24", cul)).ToString(cul);
			}
			catch (Exception exception)
			{
				ShowError(exception, "__main_hrs");
				return "";
			}
		}

		/// <summary>
		/// Reads the settings, and recovers from a bad file through a retry. Once gps.ini is open,
		/// err_number is 1. Any later exception stores the exception, the error code and the
		/// fifteen locals in fields, then calls this method again. That second call sees the stored
		/// code, restores the locals, clears the code, closes the file, starts timer2 and returns.
		/// Controls read before the failure keep their new values, and the rest keep their old
		/// ones.
		/// </summary>
		private string __main_loadinifile()
		{
			string returnValue = "";

			string var__main_1error = "";
			string var__main_2error = "";
			string var__main_3error = "";
			string var__main_4error = "";
			string var__main_5error = "";
			string var__main_6error = "";
			string var__main_7error = "";
			string var__main_8error = "";
			string var__main_9error = "";
			string var__main_10error = "";
			string var__main_11error = "";
			string var__main_12error = "";
			string var__main_13error = "";
			string var__main_14error = "";
			string var__main_15error = "";
			int err_number_main_loadinifile = 0;
			try
			{
				if (this.err__main_loadinifile > 0)
				{
					var__main_15error = this.localVars[14];

					var__main_14error = this.localVars[13];

					var__main_13error = this.localVars[12];

					var__main_12error = this.localVars[11];

					var__main_11error = this.localVars[10];

					var__main_10error = this.localVars[9];

					var__main_9error = this.localVars[8];

					var__main_8error = this.localVars[7];

					var__main_7error = this.localVars[6];

					var__main_6error = this.localVars[5];

					var__main_5error = this.localVars[4];

					var__main_4error = this.localVars[3];

					var__main_3error = this.localVars[2];

					var__main_2error = this.localVars[1];

					var__main_1error = this.localVars[0];

					if (this.err__main_loadinifile == 1)
					{
						this.err__main_loadinifile = 0;

						if (htStreams.Contains("_main_c1"))
						{
							((IStream)htStreams["_main_c1"]).Close();
							htStreams.Remove("_main_c1");
							System.GC.Collect();
						}

						__main_timer2.Enabled = bool.Parse("true".ToLower(cul));

						__main_timer2_tick();

						return "";
					}
				}


				// The file holds fifteen lines in this fixed order: format, datum, time, zone,
				// daylight hours, two radio states, ggb, ggl, gga, units, address text, backlight,
				// alive and prefix.
				if (File.Exists(Path.Combine(b4pdir, "gps.ini")).ToString(cul).ToLower(cul) == "true")
				{
					htStreams.Add("_main_c1", new CStreamReader(Path.Combine(b4pdir, "gps.ini"),
						Encoding.UTF8));

					// From here on, an exception goes to the retry path instead of straight to
					// ShowError.
					err_number_main_loadinifile = 1;

					__main_cmbformat.SelectedIndex = (int)double.Parse(((StreamReader)htStreams["_main_c1"]).ReadLine(), cul);

					__main_cmbdatum.SelectedIndex = (int)double.Parse(((StreamReader)htStreams["_main_c1"]).ReadLine(), cul);

					__main_cmbtime.SelectedIndex = (int)double.Parse(((StreamReader)htStreams["_main_c1"]).ReadLine(), cul);

					// A missing line becomes "@eof@". Parsing it as a number or bool later throws
					// and leads to the retry path; a missing line read directly into double.Parse
					// gets null, which also throws.
					var__main_zt = (var__main_4error = ((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : var__main_4error;

					__main_txtzt.Text = var__main_zt;

					var__main_sv = (var__main_13error = ((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : var__main_13error;

					__main_numdst.Value = Convert.ToInt32(string.IsNullOrEmpty(var__main_sv) ? 0 : double.Parse(var__main_sv, cul));

					// Zone offset plus daylight-saving hours, as an offset in 100 ns ticks; for
					// example 2 + 1 hours gives 108,000,000,000.
					var__main_dtz = (((string.IsNullOrEmpty(var__main_zt) ? 0 : double.Parse(var__main_zt, cul)) + (string.IsNullOrEmpty(var__main_sv) ? 0 : double.Parse(var__main_sv, cul))) * TimeSpan.TicksPerHour).ToString(cul);

					__main_radgps.Checked = bool.Parse(((var__main_11error = ((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : var__main_11error).ToLower(cul));

					__main_radppc.Checked = bool.Parse(((var__main_12error = ((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : var__main_12error).ToLower(cul));

					var__main_ggb = (var__main_9error = ((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : var__main_9error;

					var__main_ggl = (var__main_10error = ((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : var__main_10error;

					var__main_gga = (var__main_14error = ((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : var__main_14error;

					__main_cmbengmet.SelectedIndex = (int)double.Parse(((StreamReader)htStreams["_main_c1"]).ReadLine(), cul);

					__main_txtadd.Text = (var__main_7error = ((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : var__main_7error;

					__main_chkbacklight.Checked = bool.Parse(((var__main_8error = ((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : var__main_8error).ToLower(cul));

					// Applies the loaded backlight setting right away.
					__main_chkbacklight_click();

					__main_chkalive.Checked = bool.Parse(((var__main_6error = ((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : var__main_6error).ToLower(cul));

					__main_cmbprefix.SelectedIndex = (int)double.Parse(((StreamReader)htStreams["_main_c1"]).ReadLine(), cul);

					if (htStreams.Contains("_main_c1"))
					{
						((IStream)htStreams["_main_c1"]).Close();
						htStreams.Remove("_main_c1");
						System.GC.Collect();
					}

					// The tick is also called directly, so the display updates now instead of 10 s
					// later.
					__main_timer2.Enabled = bool.Parse("true".ToLower(cul));

					__main_timer2_tick();
				}
				else
				{
					// With no gps.ini, each combo starts at its first entry, the zone comes from
					// __main_gettimezone, daylight hours are 0 and gga is "50".
					__main_cmbformat.SelectedIndex = 0;

					__main_cmbdatum.SelectedIndex = 0;

					__main_cmbtime.SelectedIndex = 0;

					__main_cmbengmet.SelectedIndex = 0;

					var__main_zt = __main_gettimezone();

					__main_txtzt.Text = var__main_zt;

					var__main_sv = "0";

					__main_numdst.Value = Convert.ToInt32(string.IsNullOrEmpty(var__main_sv) ? 0 : double.Parse(var__main_sv, cul));

					__main_radgps.Checked = bool.Parse("true".ToLower(cul));

					var__main_ggb = "0";

					var__main_ggl = "0";

					var__main_gga = "50";
				}

				returnValue = "";
			}
			catch (Exception exception)
			{
				// Only failures after the file was opened are retried; earlier ones are reported.
				if (err_number_main_loadinifile > 0)
				{
					this.lastError = exception;
					err__main_loadinifile = err_number_main_loadinifile;
					this.localVars = new string[15] { var__main_1error, var__main_2error, var__main_3error, var__main_4error, var__main_5error, var__main_6error, var__main_7error, var__main_8error, var__main_9error, var__main_10error, var__main_11error, var__main_12error, var__main_13error, var__main_14error, var__main_15error };
					// The second call takes the restore branch at the top, which clears the error
					// code, so the recursion stops there.
					return __main_loadinifile();
				}
				ShowError(exception, "__main_loadinifile");
				returnValue = "";
			}

			return returnValue;
		}

		/// <summary>
		/// Opens the photo form; errors go to ShowError and an empty string is returned.
		/// </summary>
		private string __main_imgbuttphoto_click()
		{
			try
			{
				__main_frmphoto.show();

				return "";
			}
			catch (Exception exception)
			{
				ShowError(exception, "__main_imgbuttphoto_click");
				return "";
			}
		}

	}

}
