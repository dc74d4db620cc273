/*
 * Holds the astronomy, email, GPS-connection and settings handlers of the b4p partial class, all
 * working on shared string fields that are parsed with cul, with an empty string read as 0.
 * __main_calcastro turns the stored latitude, longitude and altitude into sun and moon rise/set,
 * position and ephemeris text for four labels, reading the az and ho fields that __main_azimuth
 * writes. The save button fills the account and attachment lists and pauses both timers before the
 * save form opens, and the send handler then builds and sends a location email from those choices.
 * The connect menu toggles the GPS and its indicators, and closing the main form writes all
 * settings to gps.ini through __main_saveinifile.
 */
namespace Dbasic
{
	using System;
	using System.Windows.Forms;

	public partial class b4p
	{
		/// <summary>
		/// Converts the angles r and d into the shared az and ho fields, using latitude gb and the
		/// shared sl. The returned string is always empty, so callers read the fields instead. All
		/// inputs are radian strings.
		/// </summary>
		private string __main_azimuth(string var__main_r, string var__main_d)
		{
			string functionReturnValue = "";
			string var__main_pp = "";
			string var__main_p = "";
			string var__main_y = "";
			try {
				// The angle sl minus r feeds every sine and cosine here. y and p are the
				// horizontal components that go to atnq for the azimuth, and pp is the vertical
				// one.
				var__main_y = (0-System.Math.Cos(var__main_d == "" ? 0 : double.Parse(var__main_d, cul)) * System.Math.Sin((var__main_sl == "" ? 0 : double.Parse(var__main_sl, cul)) - (var__main_r == "" ? 0 : double.Parse(var__main_r, cul)))).ToString(cul);
				var__main_p = (System.Math.Sin(var__main_d == "" ? 0 : double.Parse(var__main_d, cul)) * System.Math.Cos(var__main_gb == "" ? 0 : double.Parse(var__main_gb, cul)) - System.Math.Cos(var__main_d == "" ? 0 : double.Parse(var__main_d, cul)) * System.Math.Cos((var__main_sl == "" ? 0 : double.Parse(var__main_sl, cul)) - (var__main_r == "" ? 0 : double.Parse(var__main_r, cul))) * System.Math.Sin(var__main_gb == "" ? 0 : double.Parse(var__main_gb, cul))).ToString(cul);
				var__main_pp = (System.Math.Sin(var__main_d == "" ? 0 : double.Parse(var__main_d, cul)) * System.Math.Sin(var__main_gb == "" ? 0 : double.Parse(var__main_gb, cul)) + System.Math.Cos(var__main_d == "" ? 0 : double.Parse(var__main_d, cul)) * System.Math.Cos((var__main_sl == "" ? 0 : double.Parse(var__main_sl, cul)) - (var__main_r == "" ? 0 : double.Parse(var__main_r, cul))) * System.Math.Cos(var__main_gb == "" ? 0 : double.Parse(var__main_gb, cul))).ToString(cul);

				var__main_az = __main_atnq(var__main_y, var__main_p);
				// Because y²+p²+pp² works out to exactly 1, the square root is the cosine of the
				// altitude, and this atan equals asin(pp). Example: pp = 0.5 and y²+p² = 0.75 give
				// atan(0.5/0.866) = 0.5236 rad. At the zenith y and p are 0, so the division gives
				// +Infinity and Atan returns π/2 without an exception.
				var__main_ho = System.Math.Atan((var__main_pp == "" ? 0 : double.Parse(var__main_pp, cul)) / System.Math.Sqrt((var__main_y == "" ? 0 : double.Parse(var__main_y, cul)) * (var__main_y == "" ? 0 : double.Parse(var__main_y, cul)) + (var__main_p == "" ? 0 : double.Parse(var__main_p, cul)) * (var__main_p == "" ? 0 : double.Parse(var__main_p, cul)))).ToString(cul);

				functionReturnValue = "";
				return functionReturnValue;
			}
			catch (Exception __ex__) {
				// A parse or math failure is reported with the method name, and any field not yet
				// assigned keeps its earlier value.
				ShowError(__ex__, "__main_azimuth");
				functionReturnValue = "";
			}
			return functionReturnValue;
		}

		private string __main_imgbuttsend_click()
		{
			string functionReturnValue = "";
			string var__main_p = "";

			try {
				// The body carries the latitude and longitude strings exactly as stored, and the
				// same two values are reused in the map link.
				var__main_p = "Latitude: " + var__main_ggb + "\r\n" + "Longitude: " + var__main_ggl + "\r\n";
				var__main_p = var__main_p + "Google Maps link:\r\n" + "http://maps.google.com/maps?hl=en&q=" + var__main_ggb + "," + var__main_ggl + "&ie=UTF8&z=17";

				// A fresh message for each send, so it holds only this send's recipient and attachment.
				__main_message = new Email.Message();
				__main_message.Subject="Present Location";
				__main_message.AddTo(__main_txtadd.Text);
				// Index 0 of the attachment list means no attachment; only a later entry adds a
				// file from the kml folder under b4pdir.
				if (__main_cmbattach.SelectedIndex > 0) {
					__main_message.AddAttachment(b4pdir + "\\kml\\" + __main_cmbattach.Items[__main_cmbattach.SelectedIndex].ToString());
				}
				__main_message.BodyText = var__main_p;
				// The message is always built but is sent only when __main_getgpsstate returns
				// "true". The account is picked by the combo's index into var__main_accounts, and
				// the two line up because __main_imgbuttsave_click fills the combo from that array
				// in order.
				if (__main_getgpsstate() == "true") {
					__main_email.Send(CEnhancedObject.GetControlStringOrRef("main", "frmSave"), ((string[])(this.var__main_accounts))[__main_cmbaccounts.SelectedIndex] ?? "", __main_message.Value);
				}

				functionReturnValue = "";
				return functionReturnValue;
			}
			catch (Exception __ex__) {
				ShowError(__ex__, "__main_imgbuttsend_click");
				functionReturnValue = "";
			}
			return functionReturnValue;
		}

		private string __main_mnuconnect_click()
		{
			string functionReturnValue = "";
			double _x_end;
			double _x_step;
			try {
				// The flag flips before the GPS is touched: "true" becomes "false", and any other
				// value, empty included, becomes "true".
				var__main_switch = (var__main_switch.ToLower(cul) != "true").ToString(cul).ToLower(cul);
				// A flag of "false" after the flip means the GPS had been marked connected, so
				// this branch disconnects. The flag is set whether or not Open succeeds below, so
				// after a failed Open the next click takes this branch.
				if ((var__main_switch.ToLower(cul) != "true").ToString(cul).ToLower(cul) == "true") {
					__main_timer1.Enabled = bool.Parse("false".ToLower(cul));
					__main_gps.Close();
					__main_mnuconnect.Text = "Connect";
					__main_labgps.Text = "GPS disengaged";
					__main_imgbutticon.MyBitmap = Other.GetBitmapFromString("ant-off.gif");
					__main_imgbuttsignal.MyBitmap = Other.GetBitmapFromString("ledred.gif");
					// functionReturnValue serves as the loop counter text. x runs from 0 to 11, so
					// the twelve controls Sig0 to Sig11, found in htControls by their runtime
					// name, are shrunk to width 2.
					functionReturnValue = "0";
					_x_end = double.Parse("11", cul);
					_x_step = 1;
					for (double x = double.Parse(functionReturnValue, cul);x <= _x_end;x += _x_step) {
						functionReturnValue = x.ToString(cul);
						((Control) htControls["_" + Dbasic.Other.FixRuntimeControlName("Sig" + functionReturnValue, "main").ToLower(cul)]).Width = 2;
					}
					__main_frmsatellites.MyBitmap = Other.GetBitmapFromString(__main_imagelist1[0]);
					// The counter text is cleared so the method still returns an empty string.
					functionReturnValue = "";
					return functionReturnValue;
				}
				__main_gps.Open();
				// The timers start only when the port really opened; otherwise only the off icons
				// are set, and both timers keep their current state.
				if (__main_gps.Opened.ToString(cul).ToLower(cul) == "true") {
					__main_imgbutticon.MyBitmap = Other.GetBitmapFromString("ant-on.gif");
					__main_imgbuttsignal.MyBitmap = Other.GetBitmapFromString("ledyellow.gif");
					__main_timer1.Interval = 2000;
					__main_timer1.Enabled = bool.Parse("true".ToLower(cul));
					__main_timer2.Enabled = bool.Parse("true".ToLower(cul));
					__main_mnuconnect.Text = "Disconnect";
				}
				else {
					__main_imgbutticon.MyBitmap = Other.GetBitmapFromString("ant-off.gif");
					__main_imgbuttsignal.MyBitmap = Other.GetBitmapFromString("ledred.gif");
				}
				functionReturnValue = "";
				return functionReturnValue;
			}
			catch (Exception __ex__) {
				ShowError(__ex__, "__main_mnuconnect_click");
				functionReturnValue = "";
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Builds the four sun and moon labels. Both sections read the same shared fields (dez,
		/// lra, lsa, az, ho, raz, sd), so each label's text is assembled right after the calls that
		/// produce its values and before the other body's calls run.
		/// </summary>
		private string __main_calcastro()
		{
			string functionReturnValue = "";
			string value = "";
			string text = "";

			try {
				// Latitude and longitude are divided by rad for the trig code, and every angle
				// shown with ° below is multiplied by rad again to undo that.
				var__main_gb = ((var__main_ggb == "" ? 0 : double.Parse(var__main_ggb, cul)) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul))).ToString(cul);
				var__main_gl = ((var__main_ggl == "" ? 0 : double.Parse(var__main_ggl, cul)) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul))).ToString(cul);
				// Only the magnitude of the stored altitude is kept, so -12 and 12 both give 12.
				var__main_hg = System.Math.Abs(var__main_gga == "" ? 0 : double.Parse(var__main_gga, cul)).ToString(cul);
				// The call with -1 feeds the Rise line and the call with 1 feeds the Set line.
				// Each __main_risesetazimuth call reads dez as the preceding call left it, with
				// lra used for rise and lsa for set.
				__main_sunriseset((-1).ToString(cul));
				__main_risesetazimuth(var__main_dez, var__main_gb);
				text = " Rise: " + __main_hours2hhmm(var__main_sunrise) + " @Az " + System.Math.Round(var__main_lra == "" ? 0 : double.Parse(var__main_lra, cul), 1).ToString(cul) + '°'.ToString(cul) + "\r\n";
				__main_sunriseset("1");
				__main_risesetazimuth(var__main_dez, var__main_gb);
				text = text + " Set: " + __main_hours2hhmm(var__main_sunset) + " @Az " + System.Math.Round(var__main_lsa == "" ? 0 : double.Parse(var__main_lsa, cul), 1).ToString(cul) + '°'.ToString(cul) + "\r\n";
				// The position uses the current clock ticks rather than the rise/set times, so
				// Azimuth and Altitude describe the sun at this moment.
				__main_juliandate(System.DateTime.Now.Ticks.ToString(cul));
				__main_sunposition();
				text = text + " Azimuth: " + System.Math.Round((var__main_az == "" ? 0 : double.Parse(var__main_az, cul)) * (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)), 2).ToString(cul) + '°'.ToString(cul) + "\r\n";
				text = text + " Altitude: " + System.Math.Round((var__main_ho == "" ? 0 : double.Parse(var__main_ho, cul)) * (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)), 2).ToString(cul) + '°'.ToString(cul) + "\r\n";
				text = text + " Elevation: " + System.Math.Round(double.Parse(__main_maxelevation(var__main_dez), cul), 2).ToString(cul) + '°'.ToString(cul) + " max.";
				__main_labsun.Text = text;
				text = " R.A.: " + __main_degreera(((var__main_raz == "" ? 0 : double.Parse(var__main_raz, cul)) * (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul))).ToString(cul)) + "\r\n";
				text = text + " Dec: " + __main_degreede(((var__main_dez == "" ? 0 : double.Parse(var__main_dez, cul)) * (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul))).ToString(cul)) + "\r\n";
				// Format n1 gives one decimal, so 280.46 shows as 280.5. F5 below gives five
				// decimals for the distance and F2 gives two for the size.
				switch ("N1".ToLower(cul)[0]) {
					case 'd':
						value = ((int) ((var__main_l_sun == "" ? 0 : double.Parse(var__main_l_sun, cul)) * (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString("N1".ToLower(cul), cul);
						break;
					default:
						value = ((var__main_l_sun == "" ? 0 : double.Parse(var__main_l_sun, cul)) * (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul))).ToString("N1".ToLower(cul), cul);
						break;
				}
				text = text + " Ecliptic: " + value + '°'.ToString(cul) + "\r\n";
				switch ("F5".ToLower(cul)[0]) {
					case 'd':
						value = ((int) (var__main_r_sun == "" ? 0 : double.Parse(var__main_r_sun, cul))).ToString("F5".ToLower(cul), cul);
						break;
					default:
						value = (var__main_r_sun == "" ? 0 : double.Parse(var__main_r_sun, cul)).ToString("F5".ToLower(cul), cul);
						break;
				}
				text = text + " Distance: " + value + " AU\r\n";
				switch ("F2".ToLower(cul)[0]) {
					case 'd':
						value = ((int) (var__main_sd == "" ? 0 : double.Parse(var__main_sd, cul))).ToString("F2".ToLower(cul), cul);
						break;
					default:
						value = (var__main_sd == "" ? 0 : double.Parse(var__main_sd, cul)).ToString("F2".ToLower(cul), cul);
						break;
				}
				text = text + " Size: " + value + "'";
				__main_labsunephem.Text = text;
				// The moon's rise or set time text comes back from __main_moonriseset itself. The
				// Az part is appended only when var__main_mriseset reads "true" afterwards;
				// otherwise the line just ends.
				text = " Rise: " + __main_moonriseset((-1).ToString(cul));

				if (LCompareEqual(var__main_mriseset, "true")) {
					__main_risesetazimuth(var__main_dez, var__main_gb);
					text = text + " @Az " + System.Math.Round(var__main_lra == "" ? 0 : double.Parse(var__main_lra, cul), 1).ToString(cul) + '°'.ToString(cul) + "\r\n";
				}
				else {
					text = text + "\r\n";
				}
				text = text + " Set: " + __main_moonriseset("1");

				if (LCompareEqual(var__main_mriseset, "true")) {
					__main_risesetazimuth(var__main_dez, var__main_gb);
					text = text + " @Az " + System.Math.Round(var__main_lsa == "" ? 0 : double.Parse(var__main_lsa, cul), 1).ToString(cul) + '°'.ToString(cul) + "\r\n";
				}
				else {
					text = text + "\r\n";
				}
				// The ticks are read again here, so the moon's position is for a slightly later
				// instant than the sun's.
				__main_juliandate(System.DateTime.Now.Ticks.ToString(cul));
				__main_moonposition();
				text = text + " Azimuth: " + System.Math.Round((var__main_az == "" ? 0 : double.Parse(var__main_az, cul)) * (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)), 2).ToString(cul) + '°'.ToString(cul) + "\r\n";
				text = text + " Altitude: " + System.Math.Round((var__main_ho == "" ? 0 : double.Parse(var__main_ho, cul)) * (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)), 2).ToString(cul) + '°'.ToString(cul) + "\r\n";
				text = text + " Elevation: " + System.Math.Round(double.Parse(__main_maxelevation(var__main_dez), cul), 2).ToString(cul) + '°'.ToString(cul) + " max.";
				__main_labmoon.Text = text;
				text = " R.A.: " + __main_degreera(((var__main_raz == "" ? 0 : double.Parse(var__main_raz, cul)) * (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul))).ToString(cul)) + "\r\n";
				text = text + " Dec: " + __main_degreede(((var__main_dez == "" ? 0 : double.Parse(var__main_dez, cul)) * (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul))).ToString(cul)) + "\r\n";
				// The phase is rounded to whole degrees, the size uses two decimals and the
				// distance is rounded to whole kilometres.
				text = text + " Phase: " + System.Math.Round((var__main_ph == "" ? 0 : double.Parse(var__main_ph, cul)) * (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)), 0).ToString(cul) + '°'.ToString(cul) + " Size: ";
				switch ("N2".ToLower(cul)[0]) {
					case 'd':
						value = ((int) (var__main_sd == "" ? 0 : double.Parse(var__main_sd, cul))).ToString("N2".ToLower(cul), cul);
						break;
					default:
						value = (var__main_sd == "" ? 0 : double.Parse(var__main_sd, cul)).ToString("N2".ToLower(cul), cul);
						break;
				}
				text = text + value + "'\r\n";
				text = text + " Distance: " + System.Math.Round(var__main_re == "" ? 0 : double.Parse(var__main_re, cul), 0).ToString(cul) + " km\r\n";
				text = text + " Moon age: " + System.Math.Round(var__main_mage == "" ? 0 : double.Parse(var__main_mage, cul), 2).ToString(cul) + " days";
				__main_labmoonephem.Text = text;

				functionReturnValue = "";
				return functionReturnValue;
			}
			catch (Exception __ex__) {
				ShowError(__ex__, "__main_calcastro");
				functionReturnValue = "";
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Rewrites gps.ini in b4pdir as UTF-8, replacing any earlier file, with one value per
		/// line. Line position is the only key: fifteen settings in a fixed order, then twenty
		/// lines of "0", so inserting or reordering a line shifts every value after it. Flags are
		/// written as lowercase "true"/"false" and list choices as indices.
		/// </summary>
		private string __main_saveinifile()
		{
			string functionReturnValue = "";
			double _x_end;
			double _x_step;
			try {
				// The writer is registered in htStreams under _main_c1 and is closed and removed
				// below once every line is written.
				htStreams.Add("_main_c1", new CStreamWriter(System.IO.Path.Combine(b4pdir, "gps.ini"), false, System.Text.Encoding.UTF8));
				((System.IO.StreamWriter) htStreams["_main_c1"]).WriteLine(__main_cmbformat.SelectedIndex.ToString(cul));
				((System.IO.StreamWriter) htStreams["_main_c1"]).WriteLine(__main_cmbdatum.SelectedIndex.ToString(cul));
				((System.IO.StreamWriter) htStreams["_main_c1"]).WriteLine(__main_cmbtime.SelectedIndex.ToString(cul));
				((System.IO.StreamWriter) htStreams["_main_c1"]).WriteLine(__main_txtzt.Text);
				((System.IO.StreamWriter) htStreams["_main_c1"]).WriteLine(__main_numdst.Value.ToString(cul));
				((System.IO.StreamWriter) htStreams["_main_c1"]).WriteLine(__main_radgps.Checked.ToString(cul).ToLower(cul));
				((System.IO.StreamWriter) htStreams["_main_c1"]).WriteLine(__main_radppc.Checked.ToString(cul).ToLower(cul));
				((System.IO.StreamWriter) htStreams["_main_c1"]).WriteLine(var__main_ggb);
				((System.IO.StreamWriter) htStreams["_main_c1"]).WriteLine(var__main_ggl);
				((System.IO.StreamWriter) htStreams["_main_c1"]).WriteLine(var__main_gga);
				((System.IO.StreamWriter) htStreams["_main_c1"]).WriteLine(__main_cmbengmet.SelectedIndex.ToString(cul));
				((System.IO.StreamWriter) htStreams["_main_c1"]).WriteLine(__main_txtadd.Text);
				((System.IO.StreamWriter) htStreams["_main_c1"]).WriteLine(__main_chkbacklight.Checked.ToString(cul).ToLower(cul));
				((System.IO.StreamWriter) htStreams["_main_c1"]).WriteLine(__main_chkalive.Checked.ToString(cul).ToLower(cul));
				((System.IO.StreamWriter) htStreams["_main_c1"]).WriteLine(__main_cmbprefix.SelectedIndex.ToString(cul));
				// x runs from 1 to 20, giving twenty placeholder lines; functionReturnValue only
				// supplies the start text.
				functionReturnValue = "1";
				_x_end = double.Parse("20", cul);
				_x_step = 1;
				for (double x = double.Parse(functionReturnValue, cul);x <= _x_end;x += _x_step) {
					functionReturnValue = x.ToString(cul);
					((System.IO.StreamWriter) htStreams["_main_c1"]).WriteLine("0");
				}
				if (htStreams.Contains("_main_c1")) {
					((IStream) htStreams["_main_c1"]).Close();
					htStreams.Remove("_main_c1");
					System.GC.Collect();
				}

				functionReturnValue = "";
				return functionReturnValue;
			}
			catch (Exception __ex__) {
				ShowError(__ex__, "__main_saveinifile");
				functionReturnValue = "";
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Refills the account list and sets default selections in the save form's combos. It then
		/// stops both timers before showing the form, so neither timer fires while the form is in
		/// use.
		/// </summary>
		private string __main_imgbuttsave_click()
		{
			string functionReturnValue = "";
			string index = "";
			double _x_end;
			double _x_step;
			try {
				__main_cmbaccounts.Items.Clear();
				var__main_accounts = __main_email.GetAccounts();
				index = "0";
				// With an empty account array the end value is -1 and the loop adds nothing. A
				// null entry is added as an empty string.
				_x_end = double.Parse((((System.Array) (var__main_accounts)).GetLength(0) - 1).ToString(cul), cul);
				_x_step = 1;
				for (double x = double.Parse(index, cul);x <= _x_end;x += _x_step) {
					index = x.ToString(cul);
					__main_cmbaccounts.Items.Add(((string[])(this.var__main_accounts))[index == "" ? 0 : int.Parse(index, cul)] ?? "");
				}
				// Index 1 is selected; with one account that account, and with none no selection.
				__main_cmbaccounts.SelectedIndex = Math.Min(1, __main_cmbaccounts.Items.Count - 1);
				if (__main_cmbdescription.SelectedIndex < 1) {
					__main_cmbdescription.SelectedIndex = 0;
				}
				__main_getkmlfiles();
				// Any selection below 1, including -1 for none, becomes 0. For the attachment
				// combo this means the send handler attaches no file.
				if (__main_cmbattach.SelectedIndex < 1) {
					__main_cmbattach.SelectedIndex = 0;
				}
				__main_timer1.Enabled = bool.Parse("false".ToLower(cul));
				__main_timer2.Enabled = bool.Parse("false".ToLower(cul));
				__main_frmsave.show();

				functionReturnValue = "";
				return functionReturnValue;
			}
			catch (Exception __ex__) {
				ShowError(__ex__, "__main_imgbuttsave_click");
				functionReturnValue = "";
			}
			return functionReturnValue;
		}

		private string __main_mnusetting_click()
		{

			try {
				__main_frmsetting.show();

				return "";
			}
			catch (Exception __ex__) {
				ShowError(__ex__, "__main_mnusetting_click");
				return "";

			}
		}

		/// <summary>
		/// Handles a close request in stages. An open weather panel is hidden and the close is
		/// cancelled. If the GPS device is on, answering No cancels the close. Only a close that
		/// goes ahead closes the GPS, removes ni when cPPC is "true", saves gps.ini and restores
		/// the backlight.
		/// </summary>
		private string __main_frmmain_close()
		{
			string functionReturnValue = "";
			string var__main_r = "";
			try {
				if (__main_panweather.Visible.ToString(cul).ToLower(cul) == "true") {
					__main_panweather.Visible = bool.Parse("false".ToLower(cul));
					__main_frmmain.cancelClose = true;
					functionReturnValue = "";
					return functionReturnValue;
				}
				__main_gps.GetDeviceData();
				if (__main_gps.DeviceState == "On") {
					var__main_r = ((int) MessageBox.Show("GPS is still active. Sure to close GPS-Astro?", " Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);
					// The dialog result is compared as integer text; Yes falls through to the
					// shutdown steps.
					if (LCompareEqual(var__main_r, ((int)DialogResult.No).ToString(cul))) {
						__main_frmmain.cancelClose = true;
						functionReturnValue = "";
						return functionReturnValue;
					}
				}
				__main_gps.Close();
				if (cPPC == "true") {
					__main_ni.Remove();
				}
				// Settings are saved only when the close is not cancelled, and only after the GPS
				// has been closed.
				__main_saveinifile();
				__main_hard.BackLightNormal();
				functionReturnValue = "";
				return functionReturnValue;
			}
			catch (Exception __ex__) {
				ShowError(__ex__, "__main_frmmain_close");
				functionReturnValue = "";
			}
			return functionReturnValue;
		}

	}

}
