/*
 * Computes the sun's position and the Julian-date values it depends on, formats angles and decimal
 * hours as text, and turns a fetched weather response into a label, as part of the b4p class. All
 * numeric state lives in string fields of the class (var__main_*), read with the culture cul,
 * where a null or empty string counts as 0, and written back with ToString(cul). __main_juliandate
 * has to run before __main_sunposition, because it sets var__main_jd and var__main_ep, which the
 * sun code reads. Weather values are cut out of var__main_ht by tag pairs through
 * __main_getsection. Every method catches any exception, reports it through ShowError with its own
 * name and returns an empty string.
 */
#pragma warning disable 0108

using System;

namespace Dbasic
{
	public partial class b4p
	{
		/// <summary>
		/// Works only through fields and returns an empty string: it reads var__main_jd,
		/// var__main_rad, var__main_ep and var__main_pi2, and sets var__main_l_sun,
		/// var__main_b_sun, var__main_r_sun, the x, y and z fields, var__main_ras, var__main_des,
		/// var__main_sd and var__main_mv.
		/// </summary>
		private string __main_sunposition()
		{
			string __main_a = "";
			try
			{
				// __main_a is the time since 2451545.0 in units of 365.25 days, after a small
				// constant is added to var__main_jd; for example a jd of 2451910.25 gives about
				// 1.0.
				__main_a = (((var__main_jd==null?0d:((var__main_jd.Length>0)?double.Parse(var__main_jd, cul):0d))-2451545.0+0.00074074)/365.25).ToString(cul);
				// The angle starts as a linear term in __main_a. Each following line adds one
				// periodic term of the form amplitude times Math.Sin((rate times __main_a plus
				// phase) divided by var__main_rad), then stores the running sum back as text.
				var__main_l_sun = (280.4603+360.00769*(__main_a==null?0d:((__main_a.Length>0)?double.Parse(__main_a, cul):0d))).ToString(cul);
				// Only this first correction has an amplitude that changes with __main_a. Every
				// later term in the series has a fixed amplitude.
				var__main_l_sun = ((var__main_l_sun==null?0d:((var__main_l_sun.Length>0)?double.Parse(var__main_l_sun, cul):0d))+(1.9146-0.00005*(__main_a==null?0d:((__main_a.Length>0)?double.Parse(__main_a, cul):0d)))*Math.Sin((359.991*(__main_a==null?0d:((__main_a.Length>0)?double.Parse(__main_a, cul):0d))+357.538)/(var__main_rad==null?0d:((var__main_rad.Length>0)?double.Parse(var__main_rad, cul):0d)))).ToString(cul);
				var__main_l_sun = ((var__main_l_sun==null?0d:((var__main_l_sun.Length>0)?double.Parse(var__main_l_sun, cul):0d))+0.02*Math.Sin((719.981*(__main_a==null?0d:((__main_a.Length>0)?double.Parse(__main_a, cul):0d))+355.05)/(var__main_rad==null?0d:((var__main_rad.Length>0)?double.Parse(var__main_rad, cul):0d)))).ToString(cul);
				var__main_l_sun = ((var__main_l_sun==null?0d:((var__main_l_sun.Length>0)?double.Parse(var__main_l_sun, cul):0d))+0.0048*Math.Sin((19.341*(__main_a==null?0d:((__main_a.Length>0)?double.Parse(__main_a, cul):0d))+234.95)/(var__main_rad==null?0d:((var__main_rad.Length>0)?double.Parse(var__main_rad, cul):0d)))).ToString(cul);
				var__main_l_sun = ((var__main_l_sun==null?0d:((var__main_l_sun.Length>0)?double.Parse(var__main_l_sun, cul):0d))+0.002*Math.Sin((329.64*(__main_a==null?0d:((__main_a.Length>0)?double.Parse(__main_a, cul):0d))+247.1)/(var__main_rad==null?0d:((var__main_rad.Length>0)?double.Parse(var__main_rad, cul):0d)))).ToString(cul);
				var__main_l_sun = ((var__main_l_sun==null?0d:((var__main_l_sun.Length>0)?double.Parse(var__main_l_sun, cul):0d))+0.0018*Math.Sin((4452.67*(__main_a==null?0d:((__main_a.Length>0)?double.Parse(__main_a, cul):0d))+297.8)/(var__main_rad==null?0d:((var__main_rad.Length>0)?double.Parse(var__main_rad, cul):0d)))).ToString(cul);
				var__main_l_sun = ((var__main_l_sun==null?0d:((var__main_l_sun.Length>0)?double.Parse(var__main_l_sun, cul):0d))+0.0018*Math.Sin((0.2*(__main_a==null?0d:((__main_a.Length>0)?double.Parse(__main_a, cul):0d))+251.3)/(var__main_rad==null?0d:((var__main_rad.Length>0)?double.Parse(var__main_rad, cul):0d)))).ToString(cul);
				var__main_l_sun = ((var__main_l_sun==null?0d:((var__main_l_sun.Length>0)?double.Parse(var__main_l_sun, cul):0d))+0.0015*Math.Sin((450.37*(__main_a==null?0d:((__main_a.Length>0)?double.Parse(__main_a, cul):0d))+343.2)/(var__main_rad==null?0d:((var__main_rad.Length>0)?double.Parse(var__main_rad, cul):0d)))).ToString(cul);
				var__main_l_sun = ((var__main_l_sun==null?0d:((var__main_l_sun.Length>0)?double.Parse(var__main_l_sun, cul):0d))+0.0013*Math.Sin((225.18*(__main_a==null?0d:((__main_a.Length>0)?double.Parse(__main_a, cul):0d))+81.4)/(var__main_rad==null?0d:((var__main_rad.Length>0)?double.Parse(var__main_rad, cul):0d)))).ToString(cul);
				var__main_l_sun = ((var__main_l_sun==null?0d:((var__main_l_sun.Length>0)?double.Parse(var__main_l_sun, cul):0d))+0.0008*Math.Sin((659.29*(__main_a==null?0d:((__main_a.Length>0)?double.Parse(__main_a, cul):0d))+132.5)/(var__main_rad==null?0d:((var__main_rad.Length>0)?double.Parse(var__main_rad, cul):0d)))).ToString(cul);
				var__main_l_sun = ((var__main_l_sun==null?0d:((var__main_l_sun.Length>0)?double.Parse(var__main_l_sun, cul):0d))+0.0007*Math.Sin((90.38*(__main_a==null?0d:((__main_a.Length>0)?double.Parse(__main_a, cul):0d))+153.3)/(var__main_rad==null?0d:((var__main_rad.Length>0)?double.Parse(var__main_rad, cul):0d)))).ToString(cul);
				var__main_l_sun = ((var__main_l_sun==null?0d:((var__main_l_sun.Length>0)?double.Parse(var__main_l_sun, cul):0d))+0.0007*Math.Sin((30.35*(__main_a==null?0d:((__main_a.Length>0)?double.Parse(__main_a, cul):0d))+206.8)/(var__main_rad==null?0d:((var__main_rad.Length>0)?double.Parse(var__main_rad, cul):0d)))).ToString(cul);
				var__main_l_sun = ((var__main_l_sun==null?0d:((var__main_l_sun.Length>0)?double.Parse(var__main_l_sun, cul):0d))+0.0006*Math.Sin((337.18*(__main_a==null?0d:((__main_a.Length>0)?double.Parse(__main_a, cul):0d))+29.8)/(var__main_rad==null?0d:((var__main_rad.Length>0)?double.Parse(var__main_rad, cul):0d)))).ToString(cul);
				var__main_l_sun = ((var__main_l_sun==null?0d:((var__main_l_sun.Length>0)?double.Parse(var__main_l_sun, cul):0d))+0.0005*Math.Sin((1.5*(__main_a==null?0d:((__main_a.Length>0)?double.Parse(__main_a, cul):0d))+207.4)/(var__main_rad==null?0d:((var__main_rad.Length>0)?double.Parse(var__main_rad, cul):0d)))).ToString(cul);
				var__main_l_sun = ((var__main_l_sun==null?0d:((var__main_l_sun.Length>0)?double.Parse(var__main_l_sun, cul):0d))+0.0005*Math.Sin((22.81*(__main_a==null?0d:((__main_a.Length>0)?double.Parse(__main_a, cul):0d))+291.2)/(var__main_rad==null?0d:((var__main_rad.Length>0)?double.Parse(var__main_rad, cul):0d)))).ToString(cul);
				var__main_l_sun = ((var__main_l_sun==null?0d:((var__main_l_sun.Length>0)?double.Parse(var__main_l_sun, cul):0d))+0.0004*Math.Sin((315.56*(__main_a==null?0d:((__main_a.Length>0)?double.Parse(__main_a, cul):0d))+234.9)/(var__main_rad==null?0d:((var__main_rad.Length>0)?double.Parse(var__main_rad, cul):0d)))).ToString(cul);
				var__main_l_sun = ((var__main_l_sun==null?0d:((var__main_l_sun.Length>0)?double.Parse(var__main_l_sun, cul):0d))+0.0004*Math.Sin((299.3*(__main_a==null?0d:((__main_a.Length>0)?double.Parse(__main_a, cul):0d))+157.3)/(var__main_rad==null?0d:((var__main_rad.Length>0)?double.Parse(var__main_rad, cul):0d)))).ToString(cul);
				var__main_l_sun = ((var__main_l_sun==null?0d:((var__main_l_sun.Length>0)?double.Parse(var__main_l_sun, cul):0d))+0.0004*Math.Sin((720.02*(__main_a==null?0d:((__main_a.Length>0)?double.Parse(__main_a, cul):0d))+21.1)/(var__main_rad==null?0d:((var__main_rad.Length>0)?double.Parse(var__main_rad, cul):0d)))).ToString(cul);
				var__main_l_sun = ((var__main_l_sun==null?0d:((var__main_l_sun.Length>0)?double.Parse(var__main_l_sun, cul):0d))+0.0003*Math.Sin((1079.97*(__main_a==null?0d:((__main_a.Length>0)?double.Parse(__main_a, cul):0d))+352.5)/(var__main_rad==null?0d:((var__main_rad.Length>0)?double.Parse(var__main_rad, cul):0d)))).ToString(cul);
				var__main_l_sun = ((var__main_l_sun==null?0d:((var__main_l_sun.Length>0)?double.Parse(var__main_l_sun, cul):0d))+0.0003*Math.Sin((44.43*(__main_a==null?0d:((__main_a.Length>0)?double.Parse(__main_a, cul):0d))+329.7)/(var__main_rad==null?0d:((var__main_rad.Length>0)?double.Parse(var__main_rad, cul):0d)))).ToString(cul);
				// The summed series goes through __main_ang, and its string result is parsed
				// without the null or empty guard used elsewhere. It is then divided by
				// var__main_rad, so the Math.Cos and Math.Sin calls further down use
				// var__main_l_sun without another division.
				var__main_l_sun = ((double.Parse(__main_ang(var__main_l_sun), cul))/(var__main_rad==null?0d:((var__main_rad.Length>0)?double.Parse(var__main_rad, cul):0d))).ToString(cul);
				// A negative angle is raised once by var__main_pi2. A value that is still below
				// zero after that single addition is left as it is.
				if ((var__main_l_sun==null?0d:((var__main_l_sun.Length>0)?double.Parse(var__main_l_sun, cul):0d))<0.0)
				{
					var__main_l_sun = ((var__main_l_sun==null?0d:((var__main_l_sun.Length>0)?double.Parse(var__main_l_sun, cul):0d))+(var__main_pi2==null?0d:((var__main_pi2.Length>0)?double.Parse(var__main_pi2, cul):0d))).ToString(cul);
				}
				// var__main_b_sun is fixed at 0 and passed as the second argument to
				// __main_ecliptic2equator below.
				var__main_b_sun = "0";
				// The distance series is built the same way as the angle series: a first term
				// whose amplitude changes slowly with __main_a, then fixed-amplitude sine terms
				// added one per line.
				var__main_r_sun = ((0.007256-0.0000002*(__main_a==null?0d:((__main_a.Length>0)?double.Parse(__main_a, cul):0d)))*Math.Sin((359.991*(__main_a==null?0d:((__main_a.Length>0)?double.Parse(__main_a, cul):0d))+267.54)/(var__main_rad==null?0d:((var__main_rad.Length>0)?double.Parse(var__main_rad, cul):0d)))).ToString(cul);
				var__main_r_sun = ((var__main_r_sun==null?0d:((var__main_r_sun.Length>0)?double.Parse(var__main_r_sun, cul):0d))+0.000091*Math.Sin((719.98*(__main_a==null?0d:((__main_a.Length>0)?double.Parse(__main_a, cul):0d))+265.1)/(var__main_rad==null?0d:((var__main_rad.Length>0)?double.Parse(var__main_rad, cul):0d)))).ToString(cul);
				// This argument contains no __main_a, so the term adds the same amount for every
				// date.
				var__main_r_sun = ((var__main_r_sun==null?0d:((var__main_r_sun.Length>0)?double.Parse(var__main_r_sun, cul):0d))+0.00003*Math.Sin((90.0)/(var__main_rad==null?0d:((var__main_rad.Length>0)?double.Parse(var__main_rad, cul):0d)))).ToString(cul);
				var__main_r_sun = ((var__main_r_sun==null?0d:((var__main_r_sun.Length>0)?double.Parse(var__main_r_sun, cul):0d))+0.000013*Math.Sin((4452.67*(__main_a==null?0d:((__main_a.Length>0)?double.Parse(__main_a, cul):0d))+27.8)/(var__main_rad==null?0d:((var__main_rad.Length>0)?double.Parse(var__main_rad, cul):0d)))).ToString(cul);
				var__main_r_sun = ((var__main_r_sun==null?0d:((var__main_r_sun.Length>0)?double.Parse(var__main_r_sun, cul):0d))+0.000007*Math.Sin((450.4*(__main_a==null?0d:((__main_a.Length>0)?double.Parse(__main_a, cul):0d))+254.0)/(var__main_rad==null?0d:((var__main_rad.Length>0)?double.Parse(var__main_rad, cul):0d)))).ToString(cul);
				var__main_r_sun = ((var__main_r_sun==null?0d:((var__main_r_sun.Length>0)?double.Parse(var__main_r_sun, cul):0d))+0.000007*Math.Sin((329.6*(__main_a==null?0d:((__main_a.Length>0)?double.Parse(__main_a, cul):0d))+156.0)/(var__main_rad==null?0d:((var__main_rad.Length>0)?double.Parse(var__main_rad, cul):0d)))).ToString(cul);
				// The accumulated series is the log10 of the distance, so 10 raised to it gives the
				// distance used in the rest of the method. Everything below treats var__main_r_sun
				// as that distance.
				var__main_r_sun = Math.Pow(10.0, var__main_r_sun==null?0d:((var__main_r_sun.Length>0)?double.Parse(var__main_r_sun, cul):0d)).ToString(cul);
				// Rectangular coordinates come from the distance and the angle. x uses only the
				// angle, while y and z split the sine part by the cosine and sine of var__main_ep,
				// which __main_juliandate sets; z is 0 whenever var__main_ep is 0.
				var__main_x_sun = ((var__main_r_sun==null?0d:((var__main_r_sun.Length>0)?double.Parse(var__main_r_sun, cul):0d))*Math.Cos((var__main_l_sun==null?0d:((var__main_l_sun.Length>0)?double.Parse(var__main_l_sun, cul):0d)))).ToString(cul);
				var__main_y_sun = ((var__main_r_sun==null?0d:((var__main_r_sun.Length>0)?double.Parse(var__main_r_sun, cul):0d))*Math.Sin((var__main_l_sun==null?0d:((var__main_l_sun.Length>0)?double.Parse(var__main_l_sun, cul):0d)))*Math.Cos((var__main_ep==null?0d:((var__main_ep.Length>0)?double.Parse(var__main_ep, cul):0d)))).ToString(cul);
				var__main_z_sun = ((var__main_r_sun==null?0d:((var__main_r_sun.Length>0)?double.Parse(var__main_r_sun, cul):0d))*Math.Sin((var__main_l_sun==null?0d:((var__main_l_sun.Length>0)?double.Parse(var__main_l_sun, cul):0d)))*Math.Sin((var__main_ep==null?0d:((var__main_ep.Length>0)?double.Parse(var__main_ep, cul):0d)))).ToString(cul);
				// After these two calls, the values held in var__main_raz and var__main_dez are
				// copied into var__main_ras and var__main_des.
				__main_ecliptic2equator(var__main_l_sun,var__main_b_sun);
				__main_azimuth(var__main_raz,var__main_dez);
				var__main_ras = var__main_raz;
				var__main_des = var__main_dez;
				// var__main_sd is 31.9876667 divided by the distance: a distance of 1 gives
				// 31.9876667 and a distance of 2 gives about 15.99. This is double division, so a
				// distance of 0 gives infinity rather than an exception.
				var__main_sd = (31.9876667/(var__main_r_sun==null?0d:((var__main_r_sun.Length>0)?double.Parse(var__main_r_sun, cul):0d))).ToString(cul);
				// 2.5*log10(r*r) equals 5*log10(r), so r = 1 leaves -26.74 and r = 10 gives
				// -21.74.
				var__main_mv = (-26.74+2.5*Math.Log10((var__main_r_sun==null?0d:((var__main_r_sun.Length>0)?double.Parse(var__main_r_sun, cul):0d))*(var__main_r_sun==null?0d:((var__main_r_sun.Length>0)?double.Parse(var__main_r_sun, cul):0d)))).ToString(cul);
				return "";
			}
			catch (Exception e)
			{
				ShowError(e, "__main_sunposition"); return "";
			}
		}
		/// <summary>
		/// A KML file is written only when __main_getgpsstate returns exactly the string "true".
		/// The path is b4pdir, then a kml folder, then the text of __main_txtname with .kml
		/// appended; a name of trip gives b4pdir\kml\trip.kml.
		/// </summary>
		private string __main_imgbuttkml_click()
		{
			try
			{
				if (__main_getgpsstate() == "true")
				{
					__main_makekml (((b4pdir + "\\kml\\") + __main_txtname.Text) + ".kml");
				}
				return "";
			}
			catch (Exception e)
			{
				ShowError(e, "__main_imgbuttkml_click"); return "";
			}
		}
		private string __main_imgb8_click()
		{
			try
			{
				// Appends the digit 8 to whatever __main_txtphoto already holds.
				// __main_imgb7_click does the same with 7.
				__main_txtphoto.Text = __main_txtphoto.Text + "8";
				return "";
			}
			catch (Exception e)
			{
				ShowError(e, "__main_imgb8_click"); return "";
			}
		}
		/// <summary>
		/// Builds a multi-line weather summary from the response text in var__main_ht and shows it
		/// in __main_labwea, after loading an icon. A missing tag gives an empty value through
		/// __main_getsection rather than an error, except for the wind speed, which is parsed in
		/// the metric branch.
		/// </summary>
		private string __main_showlocalweather()
		{
			string __main_text = "";
			try
			{
				// The icon name comes from the <icon> section. __main_getimage gets a remote
				// address ending in .gif and the local name wicon.gif, which the next line loads
				// into __main_imgweaicon.
				__main_getimage((("http://icons.wunderground.com/graphics/conds/" + __main_getsection(var__main_ht,"<icon>","</icon>")) + ".gif"),"wicon.gif");
				__main_imgweaicon.MyBitmap = Other.GetBitmapFromString("wicon.gif");
				// Each summary line starts with a space and ends with CRLF. The <full> and
				// <weather> sections come first in both unit modes.
				__main_text = " " + __main_getsection(var__main_ht,"<full>","</full>") + "\r\n";
				__main_text = __main_text + " " + __main_getsection(var__main_ht,"<weather>","</weather>") + "\r\n";
				// The selected index is compared as text. Index 1 picks the Fahrenheit, miles and
				// inches fields, and any other index falls to the Celsius and metric branch.
				if ((__main_cmbengmet.SelectedIndex).ToString(cul) == "1")
				{
					var__main_t = __main_getsection(var__main_ht,"<temp_f>","</temp_f>");
					// Convert.ToChar(176) is the degree sign. The same temperature and unit are
					// also written on their own to __main_imgtemp.
					__main_text = (((__main_text + " Temperature: ") + var__main_t) + Convert.ToChar(176).ToString(cul)) + "F\r\n";
					__main_imgtemp.Text = (var__main_t + Convert.ToChar(176).ToString(cul)) + "F";
				}
				else
				{
					var__main_t = __main_getsection(var__main_ht,"<temp_c>","</temp_c>");
					__main_text = (((__main_text + " Temperature: ") + var__main_t) + Convert.ToChar(176).ToString(cul)) + "C\r\n";
					__main_imgtemp.Text = (var__main_t + Convert.ToChar(176).ToString(cul)) + "C";
				}
				// Humidity is shown in both unit modes, with "RH" appended directly after the
				// section's text.
				__main_text = __main_text + " Rel Humidity: " + __main_getsection(var__main_ht,"<relative_humidity>","</relative_humidity>") + "RH\r\n";
				// This repeats the index test above, so a change to the unit rule has to be made
				// in both places.
				if ((__main_cmbengmet.SelectedIndex).ToString(cul) == "1")
				{
					__main_text = (__main_text + " Dew Point: ") + __main_getsection(var__main_ht,"<dewpoint_f>","</dewpoint_f>") + Convert.ToChar(176).ToString(cul) + "F\r\n";
					// In this branch a degree sign follows the wind direction text. The metric
					// branch puts only a space there.
					__main_text = (((__main_text + " Wind: ") + __main_getsection(var__main_ht,"<wind_dir>","</wind_dir>")) + Convert.ToChar(176).ToString(cul)) + " " + __main_getsection(var__main_ht,"<wind_mph>","</wind_mph>") + " mph\r\n";
					__main_text = (__main_text + " Wind chill: ") + __main_getsection(var__main_ht,"<windchill_f>","</windchill_f>") + Convert.ToChar(176).ToString(cul) + "F\r\n";
					// Pressure and visibility are read from unit-specific tags and shown without
					// conversion.
					__main_text = __main_text + " Pressure: " + __main_getsection(var__main_ht,"<pressure_in>","</pressure_in>") + " in \r\n";
					__main_text = __main_text + " Visibility: " + __main_getsection(var__main_ht,"<visibility_mi>","</visibility_mi>") + " mi\r\n";
				}
				else
				{
					__main_text = (__main_text + " Dew Point: ") + __main_getsection(var__main_ht,"<dewpoint_c>","</dewpoint_c>") + Convert.ToChar(176).ToString(cul) + "C\r\n";
					// The speed is read from the <wind_mph> tag, multiplied by 1.609 and rounded
					// to a whole number; 10 mph gives 16.09, shown as 16 kmh. Math.Round with no
					// mode sends midpoints to the even value. This section is parsed with cul, so
					// an empty or non-numeric value throws, the catch reports it, and
					// __main_labwea is not updated.
					__main_text = (((__main_text + " Wind: ") + __main_getsection(var__main_ht,"<wind_dir>","</wind_dir>")) + " ") + Math.Round((double.Parse(__main_getsection(var__main_ht,"<wind_mph>","</wind_mph>"), cul))*1.609, 0).ToString(cul) + " kmh\r\n";
					__main_text = (__main_text + " Wind chill: ") + __main_getsection(var__main_ht,"<windchill_c>","</windchill_c>") + Convert.ToChar(176).ToString(cul) + "C\r\n";
					__main_text = __main_text + " Pressure: " + __main_getsection(var__main_ht,"<pressure_mb>","</pressure_mb>") + " mb \r\n";
					__main_text = __main_text + " Visibility: " + __main_getsection(var__main_ht,"<visibility_km>","</visibility_km>") + " km\r\n";
				}
				// The observation time is added without a trailing line break. The phrase "Last
				// Updated on " is then removed wherever it occurs in the whole text.
				__main_text = __main_text + " " + __main_getsection(var__main_ht,"<observation_time>","</observation_time>");
				__main_text = __main_text.Replace("Last Updated on ","");
				__main_labwea.Text = __main_text;
				return "";
			}
			catch (Exception e)
			{
				ShowError(e, "__main_showlocalweather"); return "";
			}
		}
		/// <summary>
		/// Takes a DateTime tick count as text and sets var__main_jd, var__main_t, var__main_ep and
		/// var__main_sl. The time is shifted back by the sum of the var__main_zt and var__main_sv
		/// hours, and the method returns an empty string.
		/// </summary>
		private string __main_juliandate(string var__main_x)
		{
			string __main_a = "";
			string __main_fc = "";
			string __main_sa = "";
			try
			{
				// __main_fc is the clock time minus the zt plus sv offset, in hours with minutes
				// and seconds as fractions, times 15 and passed through __main_ang. For example
				// 14:30:00 with an offset of 2 gives (14-2+0.5)*15 = 187.5 before __main_ang. The
				// long cast drops any fractional ticks.
				__main_fc = __main_ang((((((new DateTime((long)(var__main_x==null?0d:((var__main_x.Length>0)?double.Parse(var__main_x, cul):0d)))).Hour)-((var__main_zt==null?0d:((var__main_zt.Length>0)?double.Parse(var__main_zt, cul):0d))+(var__main_sv==null?0d:((var__main_sv.Length>0)?double.Parse(var__main_sv, cul):0d))))+(((new DateTime((long)(var__main_x==null?0d:((var__main_x.Length>0)?double.Parse(var__main_x, cul):0d)))).Minute)/60.0)+(((new DateTime((long)(var__main_x==null?0d:((var__main_x.Length>0)?double.Parse(var__main_x, cul):0d)))).Second)/3600.0))*15.0).ToString(cul));
				// The ticks are turned into days. 1721425.5 is the Julian date of the DateTime zero
				// point. The offset is removed in days, so the result is a UT Julian date.
				var__main_jd = ((var__main_x==null?0d:((var__main_x.Length>0)?double.Parse(var__main_x, cul):0d))/TimeSpan.TicksPerDay+1721425.5-((var__main_zt==null?0d:((var__main_zt.Length>0)?double.Parse(var__main_zt, cul):0d))+(var__main_sv==null?0d:((var__main_sv.Length>0)?double.Parse(var__main_sv, cul):0d)))/24.0).ToString(cul);
				// var__main_t is the same shifted day count that __main_sunposition uses, but
				// divided by 36525 instead of 365.25.
				var__main_t = (((var__main_jd==null?0d:((var__main_jd.Length>0)?double.Parse(var__main_jd, cul):0d))-2451545.0+0.00074074)/36525.0).ToString(cul);
				// __main_sa rounds var__main_jd down to the nearest value ending in .5: 2460000.8
				// gives 2460000.5 and 2460000.3 gives 2459999.5. __main_a is then measured from
				// 2451545.0 in 36525-day units, without the small constant.
				__main_sa = ((Math.Floor(((var__main_jd==null?0d:((var__main_jd.Length>0)?double.Parse(var__main_jd, cul):0d))-0.5)))+0.5).ToString(cul);
				__main_a = ((((__main_sa==null?0d:((__main_sa.Length>0)?double.Parse(__main_sa, cul):0d))-2451545.0)/36525.0).ToString(cul));
				// var__main_ep is a cubic in var__main_t divided by var__main_rad. At var__main_t
				// = 0 it is 23.4392911 divided by var__main_rad.
				var__main_ep = (((23.4392911-0.0130041*(var__main_t==null?0d:((var__main_t.Length>0)?double.Parse(var__main_t, cul):0d))-0.000000163888*(var__main_t==null?0d:((var__main_t.Length>0)?double.Parse(var__main_t, cul):0d))*(var__main_t==null?0d:((var__main_t.Length>0)?double.Parse(var__main_t, cul):0d))+0.000000503611*(var__main_t==null?0d:((var__main_t.Length>0)?double.Parse(var__main_t, cul):0d))*(var__main_t==null?0d:((var__main_t.Length>0)?double.Parse(var__main_t, cul):0d))*(var__main_t==null?0d:((var__main_t.Length>0)?double.Parse(var__main_t, cul):0d))))/(var__main_rad==null?0d:((var__main_rad.Length>0)?double.Parse(var__main_rad, cul):0d))).ToString(cul);
				// var__main_sl starts as a cubic in the day-boundary value __main_a. The next line
				// adds __main_fc scaled by 1.00273790935 and applies __main_ang. The line after
				// that divides by var__main_rad, adds var__main_gl and applies __main_pai.
				var__main_sl = ((100.46061837+36000.770053608*(__main_a==null?0d:((__main_a.Length>0)?double.Parse(__main_a, cul):0d))+0.000387933*(__main_a==null?0d:((__main_a.Length>0)?double.Parse(__main_a, cul):0d))*(__main_a==null?0d:((__main_a.Length>0)?double.Parse(__main_a, cul):0d))-(__main_a==null?0d:((__main_a.Length>0)?double.Parse(__main_a, cul):0d))*(__main_a==null?0d:((__main_a.Length>0)?double.Parse(__main_a, cul):0d))*(__main_a==null?0d:((__main_a.Length>0)?double.Parse(__main_a, cul):0d))/38710000.0)).ToString(cul);
				var__main_sl = (__main_ang(((var__main_sl==null?0d:((var__main_sl.Length>0)?double.Parse(var__main_sl, cul):0d))+(__main_fc==null?0d:((__main_fc.Length>0)?double.Parse(__main_fc, cul):0d))*1.00273790935).ToString(cul)));
				var__main_sl = (__main_pai((((var__main_sl==null?0d:((var__main_sl.Length>0)?double.Parse(var__main_sl, cul):0d))/(var__main_rad==null?0d:((var__main_rad.Length>0)?double.Parse(var__main_rad, cul):0d)))+(var__main_gl==null?0d:((var__main_gl.Length>0)?double.Parse(var__main_gl, cul):0d))).ToString(cul)));
				return "";
			}
			catch (Exception e)
			{
				ShowError(e, "__main_juliandate"); return "";
			}
		}
		/// <summary>
		/// Formats decimal hours as HH:MM and drops any seconds. For example 7.75 gives 07:45 and
		/// 13.999 gives 13:59. A negative value such as -1.5 floors to -2 and gives -02:30.
		/// </summary>
		private string __main_hours2hhmm(string var__main_x)
		{
			string __main_sefhour = "";
			string __main_fhour = "";
			string __main_chour = "";
			string __main_cdec = "";
			try
			{
				__main_sefhour = ((Math.Floor(((var__main_x==null?0d:((var__main_x.Length>0)?double.Parse(var__main_x, cul):0d)))))).ToString(cul);
				__main_fhour = ((((var__main_x==null?0d:((var__main_x.Length>0)?double.Parse(var__main_x, cul):0d))-(__main_sefhour==null?0d:((__main_sefhour.Length>0)?double.Parse(__main_sefhour, cul):0d)))*60)).ToString(cul);
				// Both format strings become "d2", so the first-character tests below always take
				// the integer branch. That branch pads to at least two digits, so 100 hours or
				// more prints three.
				__main_chour = "D2".ToLower(cul);
				__main_cdec = "D2".ToLower(cul);
				return ((__main_chour[0] == 'd')?((int)((__main_sefhour==null?0d:((__main_sefhour.Length>0)?double.Parse(__main_sefhour, cul):0d)))).ToString(__main_chour, cul):(__main_sefhour==null?0d:((__main_sefhour.Length>0)?double.Parse(__main_sefhour, cul):0d)).ToString(__main_chour, cul)) + ":" + ((__main_cdec[0] == 'd')?((int)(Math.Floor(((__main_fhour==null?0d:((__main_fhour.Length>0)?double.Parse(__main_fhour, cul):0d)))))).ToString(__main_cdec, cul):Math.Floor(((__main_fhour==null?0d:((__main_fhour.Length>0)?double.Parse(__main_fhour, cul):0d)))).ToString(__main_cdec, cul));
			}
			catch (Exception e)
			{
				ShowError(e, "__main_hours2hhmm"); return "";
			}
		}
		private string __main_imgb7_click()
		{
			try
			{
				__main_txtphoto.Text = __main_txtphoto.Text + "7";
				return "";
			}
			catch (Exception e)
			{
				ShowError(e, "__main_imgb7_click"); return "";
			}
		}
		/// <summary>
		/// Returns the text between the first t1 in p and the next t2 after it. It returns an empty
		/// string when t1 or t2 is missing, and "&lt;a&gt;5&lt;/a&gt;" with "&lt;a&gt;" and
		/// "&lt;/a&gt;" gives "5".
		/// </summary>
		private string __main_getsection(string var__main_p,string var__main_t1,string var__main_t2)
		{
			string __main_ipos = "";
			string __main_i1 = "";
			string __main_i2 = "";
			try
			{
				__main_i1 = (var__main_t1.Length).ToString(cul);
				__main_ipos = (var__main_p.IndexOf(var__main_t1)).ToString(cul);
				if ((__main_ipos==null?0d:((__main_ipos.Length>0)?double.Parse(__main_ipos, cul):0d)) > -1)
				{
					// The closing search starts after the whole opening tag, so a t2 that also
					// occurs inside t1 is not found there.
					__main_i2 = (var__main_p.IndexOf(var__main_t2, (int)((__main_ipos==null?0d:((__main_ipos.Length>0)?double.Parse(__main_ipos, cul):0d))+(__main_i1==null?0d:((__main_i1.Length>0)?double.Parse(__main_i1, cul):0d))))).ToString(cul);
					// Because t2 is searched for after t1, a found index is positive whenever t1
					// is non-empty. Only an empty t1 with t2 at the very start falls back to the
					// empty result.
					if ((__main_i2==null?0d:((__main_i2.Length>0)?double.Parse(__main_i2, cul):0d)) > 0)
					{
						// The arguments are the position just past t1 and the number of characters
						// up to the start of t2, so neither tag is included in the result.
						return Other.SubString(var__main_p, (int)((__main_ipos==null?0d:((__main_ipos.Length>0)?double.Parse(__main_ipos, cul):0d))+(__main_i1==null?0d:((__main_i1.Length>0)?double.Parse(__main_i1, cul):0d))), (int)((((__main_i2==null?0d:((__main_i2.Length>0)?double.Parse(__main_i2, cul):0d))-(__main_ipos==null?0d:((__main_ipos.Length>0)?double.Parse(__main_ipos, cul):0d)))-(__main_i1==null?0d:((__main_i1.Length>0)?double.Parse(__main_i1, cul):0d)))));
					}
				}
				return "";
			}
			catch (Exception e)
			{
				ShowError(e, "__main_getsection"); return "";
			}
		}
		/// <summary>
		/// Turns signed decimal degrees into text giving degrees, minutes, seconds and hundredths
		/// of a second, each padded to two digits. For example -12.5 gives -12°30'00.00 followed by
		/// a double quote.
		/// </summary>
		private string __main_gps2degrees(string var__main_x)
		{
			string __main_mdeg = "";
			string __main_sdeg = "";
			string __main_centsdeg = "";
			string __main_degstring = "";
			string __main_xdeg = "";
			try
			{
				// Degrees are the whole part of the absolute value. The minutes keep their own
				// fraction, and the seconds and then the hundredths are taken from it the same
				// way.
				__main_xdeg = ((Math.Floor((Math.Abs((var__main_x==null?0d:((var__main_x.Length>0)?double.Parse(var__main_x, cul):0d))))))).ToString(cul);
				__main_mdeg = ((Math.Abs((var__main_x==null?0d:((var__main_x.Length>0)?double.Parse(var__main_x, cul):0d)))-(__main_xdeg==null?0d:((__main_xdeg.Length>0)?double.Parse(__main_xdeg, cul):0d)))*60).ToString(cul);
				__main_sdeg = ((((__main_mdeg==null?0d:((__main_mdeg.Length>0)?double.Parse(__main_mdeg, cul):0d))-(Math.Floor(((__main_mdeg==null?0d:((__main_mdeg.Length>0)?double.Parse(__main_mdeg, cul):0d))))))*60)).ToString(cul);
				__main_centsdeg = ((((__main_sdeg==null?0d:((__main_sdeg.Length>0)?double.Parse(__main_sdeg, cul):0d))-(Math.Floor(((__main_sdeg==null?0d:((__main_sdeg.Length>0)?double.Parse(__main_sdeg, cul):0d))))))*100)).ToString(cul);
				// The fractions are computed from the absolute value, so the sign is put in front
				// of the whole text (a degree field of 0 could not carry it).
				if ((var__main_x==null?0d:((var__main_x.Length>0)?double.Parse(var__main_x, cul):0d))<0)
				{
					__main_degstring = "-";
				}
				// Every "D2".ToLower test picks the integer branch, so each field is cut to an int
				// and padded to at least two digits, and degrees above 99 print three. Characters
				// 176, 39 and 34 are the degree sign, apostrophe and double quote after the
				// degrees, minutes and seconds.
				__main_degstring = __main_degstring + ((("D2".ToLower(cul)[0] == 'd')?((int)(__main_xdeg==null?0d:((__main_xdeg.Length>0)?double.Parse(__main_xdeg, cul):0d))).ToString("D2".ToLower(cul), cul):(__main_xdeg==null?0d:((__main_xdeg.Length>0)?double.Parse(__main_xdeg, cul):0d)).ToString("D2".ToLower(cul), cul)) + Convert.ToChar(176).ToString(cul)) + (("D2".ToLower(cul)[0] == 'd')?((int)(__main_mdeg==null?0d:((__main_mdeg.Length>0)?double.Parse(__main_mdeg, cul):0d))).ToString("D2".ToLower(cul), cul):(__main_mdeg==null?0d:((__main_mdeg.Length>0)?double.Parse(__main_mdeg, cul):0d)).ToString("D2".ToLower(cul), cul)) + Convert.ToChar(39).ToString(cul) + (("D2".ToLower(cul)[0] == 'd')?((int)(__main_sdeg==null?0d:((__main_sdeg.Length>0)?double.Parse(__main_sdeg, cul):0d))).ToString("D2".ToLower(cul), cul):(__main_sdeg==null?0d:((__main_sdeg.Length>0)?double.Parse(__main_sdeg, cul):0d)).ToString("D2".ToLower(cul), cul)) + "." + (("D2".ToLower(cul)[0] == 'd')?((int)(__main_centsdeg==null?0d:((__main_centsdeg.Length>0)?double.Parse(__main_centsdeg, cul):0d))).ToString("D2".ToLower(cul), cul):(__main_centsdeg==null?0d:((__main_centsdeg.Length>0)?double.Parse(__main_centsdeg, cul):0d)).ToString("D2".ToLower(cul), cul)) + Convert.ToChar(34).ToString(cul);
				return __main_degstring;
			}
			catch (Exception e)
			{
				ShowError(e, "__main_gps2degrees"); return "";
			}
		}
	}
}
