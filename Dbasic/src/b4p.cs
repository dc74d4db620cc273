/*
 * Runs a program whose variables live mostly as strings: Main builds a b4p, and its constructor
 * sets up helper objects, runs initialize, _globals and the start sub, then enters the message
 * loop on shownForm. Numbers move between subs as en-US formatted strings that are read back
 * through ParseNumber, where an empty string counts as zero. Several results, such as raz, dez,
 * tmoon-derived times and the getdetail pointer, are handed between subs through fields rather
 * than return values, so call order matters. Each __main_ sub wraps its body in a try block that
 * passes exceptions to ShowError, which may stop the program through quitFlag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Text;
using System.Globalization;
using System.Reflection;
using System.Threading;
using Dbasic.EnhancedControls;

namespace Dbasic
{
	public partial class b4p
	{
		/// <summary>
		/// All of the program's work, including the message loop, runs inside the b4p constructor,
		/// so Main returns only after the program ends or fails to load.
		/// </summary>
		private static void Main(string[] args)
		{
			new b4p(args);
		}
		public CEnhancedForm mainForm ;
		public CEnhancedForm shownForm;
		public CEnhancedObject CEnhancedObject ;
		public Color transColor = System.Drawing.Color.Violet;
		public SolidBrush foreBrush = new SolidBrush(System.Drawing.Color.Violet);

		/// <summary>
		/// Controls are looked up in htControls by name; ShowError, CloseProgram and
		/// AddRuntimeEvent all walk or index this table.
		/// </summary>
		public Hashtable htSubs = new Hashtable();
		public Hashtable htControls = new Hashtable();
		public System.Collections.CaseInsensitiveComparer caseNotCompare = new System.Collections.CaseInsensitiveComparer();
		public System.Collections.Comparer caseCompare = new System.Collections.Comparer(System.Globalization.CultureInfo.CurrentCulture);
		public CCompareNumbers numbersCompare = new CCompareNumbers();

		/// <summary>
		/// Once true, ShowError returns at once without asking, so errors raised during shutdown
		/// stay silent.
		/// </summary>
		public bool quitFlag = false;

		private Dbasic.Other Other;
		private string[] localVars;
		public string dateFormat;
		public string timeFormat;
		public string b4pdir;
		private string cPPC;
		private string[] var__main_args;

		public System.Text.ASCIIEncoding ae = new System.Text.ASCIIEncoding();
		public string sender ="";
		/// <summary>
		/// Each value is closed as an IStream by CloseProgram, so anything stored here must
		/// implement that interface.
		/// </summary>
		public Hashtable htStreams = new Hashtable();
		private System.Random rnd = new System.Random();

		/// <summary>
		/// Unset variables hold "" while a numeric zero is held as "0", so this treats the two as
		/// equal in either direction; for example, "" against "0" gives true, while "0" against
		/// "00" gives false.
		/// </summary>
		public bool CompareEqual(string lSide, string rSide)
			{
			if (((lSide == "") && (rSide == "0")) || ((lSide == "0") && (rSide == "")))
				return true;

			return lSide == rSide;
			}
		/// <summary>
		/// One-sided form of CompareEqual: "" on the left matches "0" on the right, but "0" on the
		/// left does not match "" on the right.
		/// </summary>
		public bool LCompareEqual(string lSide, string rSide)
			{
			if ((lSide == "") && (rSide == "0"))
				return true;

			return lSide == rSide;
			}
		/// <summary>
		/// Mirror of LCompareEqual: only "0" on the left matches "" on the right.
		/// </summary>
		public bool RCompareEqual(string lSide, string rSide)
			{
			if ((lSide == "0") && (rSide == ""))
				return true;

			return lSide == rSide;
			}

		/// <summary>
		/// Returns true when the program is stopping, either already or because the user chose No,
		/// and false when the user chose to continue.
		/// </summary>
		public bool ShowError(Exception ex, string subName)
			{
			Cursor.Current = Cursors.Default;

			if (quitFlag)
				return true;

			// Running timers are switched off while the modal box is up so their ticks cannot
			// raise more error boxes on top of it; only the ones this code disabled are collected
			// here for re-enabling.
			ArrayList al = new ArrayList();

			foreach (DictionaryEntry de in htControls)
				{
				object o = de.Value;
				if (o is System.Windows.Forms.Timer == true)
					{
					if (((System.Windows.Forms.Timer)o).Enabled == true)
						{
						((System.Windows.Forms.Timer)o).Enabled = false;
						al.Add(o);
						}						
					}
				}
			if (MessageBox.Show("An error occurred on sub " + subName + ".\r\n\r\n" + ex.Message + "\r\nContinue?","Basic4ppc",
				MessageBoxButtons.YesNo, MessageBoxIcon.Error , MessageBoxDefaultButton.Button1) == DialogResult.No)
				{
				// Setting quitFlag before closing the main form makes any error raised during the
				// close return true without another box.
				quitFlag = true;
				if (mainForm != null)
					mainForm.Close();

				return true;
				}
			else
				{
				// Restores exactly the timers that were running before the box appeared, leaving
				// timers that were already off untouched.
				foreach (System.Windows.Forms.Timer timer in al)
					timer.Enabled = true;

				return false;
				}
			
			}

		public void CloseProgram()
			{
			// Set first so that errors raised while streams and controls are torn down are
			// suppressed by ShowError.
			quitFlag = true;

			shownForm = null;

			if (CEnhancedObject.htObjectNames != null)
				CEnhancedObject.htObjectNames.Clear();

			foreach (DictionaryEntry de in htStreams)
				((IStream)de.Value).Close();

			htStreams.Clear();

			foreach (DictionaryEntry de in htControls)
				{
				object o = de.Value;

				// Non-main forms are closed and timers stopped before the dispose attempt below,
				// which runs for every IDisposable entry, the main form included if it is stored
				// in the table.
				if ((o is CEnhancedForm) && (o != mainForm))
					((CEnhancedForm)o).Close();

				else if (o is System.Windows.Forms.Timer)
					((System.Windows.Forms.Timer)o).Enabled = false;
				// Exceptions from Dispose are swallowed so that one failing control does not stop
				// cleanup of the rest.
				try
					{
					if ((o != null) && (o is IDisposable))
						((IDisposable)o).Dispose();
					}
				catch
					{
					}
				}
			htControls.Clear();
			System.GC.Collect();

			Cursor.Current = Cursors.Default;
			}

		/// <summary>
		/// Controls implementing IEnhancedControl register the event themselves; any other object
		/// is handed, together with its name, to CEnhancedObject to hook up.
		/// </summary>
		private void AddRuntimeEvent(string name, string eventName, string subName)
			{
			if (htControls[name] is IEnhancedControl)
				{
				((IEnhancedControl)htControls[name]).AddRunTimeEvent(eventName, subName);
				return;
				}
			CEnhancedObject.AddRunTimeEvent(htControls[name], name, eventName, subName);
			}

		/// <summary>
		/// An empty string parses as 0; any other text is parsed with the en-US culture, so "1.5"
		/// reads the same on any device locale, and non-numeric text throws a FormatException that
		/// the calling sub's catch block reports.
		/// </summary>
		private static double ParseNumber(string value)
			{
			return value == "" ? 0d : double.Parse(value, cul);
			}

		public b4p(string[] args)
			{
			try
				{
				// Both helpers take this instance, so they are built before any sub runs.
				CEnhancedObject = new CEnhancedObject(this);
				Other = new Dbasic.Other(this);
	
				dateFormat = "MM/dd/yyyy";
				timeFormat = "HH:mm";

				tdRunning = Thread.CurrentThread;

				// CodeBase is a URI, and the directory name keeps a "file:\" prefix (Mono: "file:")
				// that is stripped here.
				b4pdir = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
				// cPPC stays "true" unless the path had the "file:\" prefix and the platform is
				// not Windows CE; the plain "file:" branch leaves it "true".
				cPPC = "true";
				if (b4pdir.StartsWith(@"file:\"))
					{
					b4pdir = b4pdir.Remove(0, 6);

					if (System.Environment.OSVersion.Platform != PlatformID.WinCE)
						cPPC = "false";
					}
				else if (b4pdir.StartsWith("file:"))
					b4pdir = b4pdir.Remove(0, 5);

				var__main_args = args;

				// initialize runs before _globals, which runs before the start sub, so the start
				// sub can rely on the arrays and constants _globals sets.
				initialize();
				_globals();
				__main_app_start();

				// If the start sub shows no form, the constructor returns without a message loop
				// and Main exits.
				if (shownForm != null)
					Application.Run(shownForm);
				}
			catch (Exception e)
				{
				// Any exception thrown during startup, including from the start sub, ends here
				// with a load-error box instead of ShowError.
				MessageBox.Show("Error loading program.\n" + e.Message,"Basic4ppc", MessageBoxButtons.OK, MessageBoxIcon.Error , MessageBoxDefaultButton.Button1);
			
				}


			}
		CEnhancedForm __main_frmscancomports;
		System.Collections.ArrayList __main_al1;
		CEnhancedListBox __main_lbcom;
		CEnhancedImageButton __main_imagebutton2;
		CEnhancedForm __main_frmsatellites;
		CEnhancedTimer __main_timersat;
		System.Collections.ArrayList __main_imagelist1;
		CEnhancedImageButton __main_imagebutton3;
		CEnhancedForm __main_frmworldmap;
		CEnhancedTimer __main_timer3;
		CEnhancedLabel __main_labw;
		CEnhancedImageButton __main_imagebutton6;
		CEnhancedForm __main_frmabout;
		CEnhancedImage __main_image2;
		CEnhancedLabel __main_lababout;
		CEnhancedImageButton __main_imagebutton7;
		CEnhancedForm __main_frmsetting;
		CEnhancedCheckBox __main_chkalive;
		CEnhancedCheckBox __main_chkbacklight;
		CEnhancedImageButton __main_imgbuttabout;
		CEnhancedImageButton __main_imgbuttsettime;
		CEnhancedCombo __main_cmbengmet;
		CEnhancedLabel __main_label6;
		CEnhancedRadioBtn __main_radppc;
		CEnhancedRadioBtn __main_radgps;
		CEnhancedTextBox __main_txtzt;
		CEnhancedNumUpDown __main_numdst;
		CEnhancedCombo __main_cmbtime;
		CEnhancedCombo __main_cmbdatum;
		CEnhancedCombo __main_cmbformat;
		CEnhancedImageButton __main_imagebutton1;
		CEnhancedLabel __main_label1;
		CEnhancedLabel __main_label2;
		CEnhancedLabel __main_label3;
		CEnhancedLabel __main_label4;
		CEnhancedLabel __main_label5;
		CEnhancedLabel __main_label14;
		CEnhancedForm __main_frmphoto;
		CEnhancedImageButton __main_imgbc;
		CEnhancedImageButton __main_imgb0;
		CEnhancedImageButton __main_imgbb;
		CEnhancedImageButton __main_imgb7;
		CEnhancedImageButton __main_imgb8;
		CEnhancedImageButton __main_imgb9;
		CEnhancedImageButton __main_imgb4;
		CEnhancedImageButton __main_imgb5;
		CEnhancedImageButton __main_imgb6;
		CEnhancedImageButton __main_imgb3;
		CEnhancedCombo __main_cmbprefix;
		CEnhancedImageButton __main_imgb2;
		CEnhancedTextBox __main_txtphoto;
		CEnhancedImageButton __main_imgb1;
		CEnhancedImageButton __main_imagebutton8;
		CEnhancedForm __main_frmmain;
		System.Collections.ArrayList __main_ilpics;
		CEnhancedPanel __main_panel1;
		CEnhancedImageButton __main_imgbuttweather;
		CEnhancedImageButton __main_imgbuttsats;
		CEnhancedImageButton __main_imgbuttworld;
		CEnhancedImageButton __main_imgbuttcom;
		CEnhancedLabel __main_labtm;
		CEnhancedLabel __main_labsd;
		CEnhancedImageButton __main_imgbuttsignal;
		CEnhancedImageButton __main_imgbutticon;
		CEnhancedPanel __main_panweather;
		CEnhancedImageButton __main_imgbuttsun;
		CEnhancedImageButton __main_imgbuttsave;
		CEnhancedImageButton __main_imgtemp;
		CEnhancedImage __main_imgweaicon;
		CEnhancedLabel __main_labwea;
		System.Collections.ArrayList __main_ilphase;
		CEnhancedTimer __main_timer1;
		CEnhancedLabel __main_labmoonephem;
		CEnhancedLabel __main_labmoon;
		CEnhancedLabel __main_labsunephem;
		CEnhancedLabel __main_labsun;
		CEnhancedLabel __main_labgps;
		CEnhancedImage __main_image1;
		CEnhancedTimer __main_timer2;
		CEnhancedLabel __main_label12;
		CEnhancedLabel __main_label13;
		CEnhancedMenu __main_mnuconnect;
		CEnhancedMenu __main_mnusetting;
		CEnhancedForm __main_frmsave;
		CEnhancedImageButton __main_imgbuttclip;
		CEnhancedLabel __main_label15;
		CEnhancedImageButton __main_imgbuttphoto;
		CEnhancedTextBox __main_txtdescription;
		CEnhancedImageButton __main_imagebutton5;
		System.Collections.ArrayList __main_alfiles;
		CEnhancedCombo __main_cmbattach;
		CEnhancedLabel __main_label11;
		CEnhancedTextBox __main_txtname;
		CEnhancedTextBox __main_txtadd;
		CEnhancedImageButton __main_imgbuttsend;
		CEnhancedCombo __main_cmbaccounts;
		CEnhancedImageButton __main_imagebutton4;
		CEnhancedLabel __main_label7;
		CEnhancedLabel __main_label8;
		CEnhancedLabel __main_label9;
		CEnhancedLabel __main_label10;
		CEnhancedImageButton __main_imgbuttkml;
		CEnhancedCombo __main_cmbdescription;
		HTTP.WebResponse __main_response;
		BinaryFile.BinaryFile __main_writer;
		Email.Message __main_message;
		BinaryFile.BinaryFile __main_bin;
		Email.EmailSender __main_email;
		BinaryFile.BinaryFile __main_reader;
		System.Hardware __main_hard;
		GPS.GPSConverter __main_converter;
		SysTime.SysTime __main_systime;
		GPS.GPSDriver __main_gps;
		HTTP.WebRequest __main_request;
		Registry.Registry __main_reg;
		NotifyIconNS.NotifyIcon __main_ni;
		object var__main_utm=null;
		object var__main_sats=null;
		string var__main_geo_alt="";
		string var__main_rad="";
		string var__main_b_sun="";
		string var__main_raz="";
		string var__main_mriseset="";
		string var__main_sunset="";
		string var__main_rise="";
		string var__main_ras="";
		string var__main_me="";
		string var__main_l_sun="";
		string var__main_switch="";
		object var__main_coo=null;
		string var__main_ha="";
		string var__main_lra="";
		string var__main_edez="";
		string var__main_z_sun="";
		string var__main_eraz="";
		string var__main_dtz="";
		string var__main_au="";
		string var__main_pi="";
		string var__main_lst="";
		string var__main_pointer="";
		string var__main_b_moon="";
		string var__main_sl="";
		string var__main_lta="";
		string var__main_mv="";
		string var__main_mage="";
		string var__main_ephem="";
		string var__main_mode="";
		string var__main_t="";
		string var__main_sv="";
		string var__main_dez="";
		string var__main_photo="";
		string var__main_lt="";
		string var__main_ho="";
		string var__main_ggl="";
		string var__main_des="";
		string var__main_ggb="";
		string var__main_gga="";
		string var__main_sunrise="";
		string var__main_ltt="";
		string var__main_az="";
		string var__main_geo_lat="";
		string var__main_gl="";
		string var__main_geo_lon="";
		string var__main_ht="";
		string var__main_p_moon="";
		string var__main_speed="";
		string var__main_curfmt="";
		string var__main_set="";
		string var__main_last_r_sun="";
		string var__main_y_sun="";
		string var__main_hg="";
		string var__main_r_sun="";
		string var__main_sd="";
		string var__main_x_sun="";
		object var__main_subkeys=null;
		string var__main_jd="";
		object var__main_accounts=null;
		string var__main_gb="";
		string var__main_l_moon="";
		object var__main_values=null;
		string var__main_zt="";
		string var__main_pi2="";
		object var__main_buffer=null;
		string var__main_re="";
		string var__main_ep="";
		string var__main_ph="";
		string var__main_lsa="";
		string var__main_lrt="";
		int err__main_loadinifile=0;
		int err__main_imgbuttsettime_click=0;
		int err__main_getimage=0;
		int err__main_getweatherdata=0;
		int err__main_imgbuttcom_click=0;
		public Thread tdRunning;
		public Exception lastError=null;

		/// <summary>
		/// The true argument lets user overrides of the en-US settings apply; every
		/// number-to-string and string-to-number conversion in the subs goes through this culture.
		/// </summary>
		public static System.Globalization.CultureInfo cul = new System.Globalization.CultureInfo("en-US",true)	;

		/// <summary>
		/// Sets the initial values of globals: empty arrays, a four-element double array for
		/// var__main_utm, a zero-row, five-column string array for var__main_sats, string flags
		/// "false", and numeric constants stored as strings. var__main_rad ends as
		/// "57.2957795130824", degrees per radian, because the later assignment replaces the
		/// earlier one.
		/// </summary>
		string _globals()
		{

			var__main_utm = new double[4] ;

			var__main_sats = new string[0, 5];
			var__main_coo = new double[0] ;
			var__main_switch = "false";
			var__main_ephem = "false";
			var__main_rad = 57.29577951308238.ToString(cul);
			var__main_pi = "3.14159265358979";
			var__main_pi2 = "6.28318530717958";
			var__main_rad = "57.2957795130824";
			var__main_au = "149597870.691";
			var__main_sv = "0";
			var__main_subkeys = new string[0];
			var__main_accounts = new string[0];
			var__main_values = new string[0];
			var__main_buffer = new byte[0];
			return("");
		}

		/// <summary>
		/// Rotates ecliptic longitude and latitude, given in radians, into equatorial coordinates
		/// using the angle in var__main_ep. The results go to the fields var__main_raz, through
		/// __main_atnq, and var__main_dez, in radians; the return value is always "". If
		/// var__main_ep is still "", it parses as 0 and the rotation changes nothing.
		/// </summary>
		private string __main_ecliptic2equator(string var__main_elg,string var__main_ebg)
		{
			string var_ecliptic2equator = "";

			string var__main_el = "";

			string var__main_eb = "";

			string var__main_e = "";

			try
			{
				var__main_e = (Math.Cos(ParseNumber(var__main_ebg)) * Math.Cos(ParseNumber(var__main_elg))).ToString(cul);
				var__main_el = (Math.Cos(ParseNumber(var__main_ebg)) * Math.Sin(ParseNumber(var__main_elg)) * Math.Cos(ParseNumber(var__main_ep)) - Math.Sin(ParseNumber(var__main_ebg)) * Math.Sin(ParseNumber(var__main_ep))).ToString(cul);
				var__main_eb = (Math.Cos(ParseNumber(var__main_ebg)) * Math.Sin(ParseNumber(var__main_elg)) * Math.Sin(ParseNumber(var__main_ep)) + Math.Sin(ParseNumber(var__main_ebg)) * Math.Cos(ParseNumber(var__main_ep))).ToString(cul);
				var__main_raz = __main_atnq(var__main_el, var__main_e);
				// Declination is taken as atan(z / sqrt(x² + y²)), which keeps it in the range
				// -π/2 to π/2.
				var__main_dez = Math.Atan(ParseNumber(var__main_eb) / Math.Sqrt(ParseNumber(var__main_e) * ParseNumber(var__main_e) + ParseNumber(var__main_el) * ParseNumber(var__main_el))).ToString(cul);
				var_ecliptic2equator = "";
 
			}
			catch (Exception e)
			{
				ShowError(e,"__main_ecliptic2equator");
				var_ecliptic2equator = "";

			}

			return (var_ecliptic2equator);

		}

		/// <summary>
		/// Shows the weather panel and then fetches the weather data, since the visibility check
		/// that follows reads true straight after the panel is shown.
		/// </summary>
		private string __main_imgbuttweather_click()
		{
			string var_imgbuttweather_click = "";

			try
			{
				__main_panweather.Visible = bool.Parse("true".ToLower(cul));
				if (__main_panweather.Visible.ToString(cul).ToLower(cul) == "true")			{
					__main_getweatherdata();
				} 
				 
			
				var_imgbuttweather_click = "";

			}
			catch (Exception e)
			{
				ShowError(e,"__main_imgbuttweather_click");
				var_imgbuttweather_click = "";

			}

			return var_imgbuttweather_click;

		}

		/// <summary>
		/// Returns the local UTC offset with the colon replaced by a dot; for example, an offset of
		/// +05:30 gives "+05.30". The same result is stored in var__main_zt.
		/// </summary>
		private string __main_gettimezone()
		{
			string var_gettimezone="";

			try
			{
				// The shared timeFormat field is borrowed for the "zzz" pattern and then set to
				// "HH:mm:ss", so after this call it no longer holds the constructor's "HH:mm".
				timeFormat = "zzz".Replace("M","m").Replace("S","s").Replace("T","t");
				var__main_zt = (new System.DateTime(DateTime.Now.Ticks)).ToString(timeFormat,cul).Replace(":",".");
				timeFormat = "HH:mm:ss".Replace("M","m").Replace("S","s").Replace("T","t");

				var_gettimezone = var__main_zt;

			}
			catch(Exception e)
			{
				ShowError(e,"__main_gettimezone");
				var_gettimezone = "";

			}

			return(var_gettimezone);

		}


		/// <summary>
		/// Reduces an angle into the range 0 to 2π using x − floor(x/2π)·2π. For example, 7 gives 7
		/// − 1·6.283 ≈ 0.717, and −1 gives −1 − (−1)·6.283 ≈ 5.283. It relies on _globals having
		/// set var__main_pi2.
		/// </summary>
		private string __main_pai(string var__main_x)
		 
		{
			string var_pai = "";

			try
			{
				var_pai = (ParseNumber(var__main_x) - Math.Floor(ParseNumber(var__main_x) / ParseNumber(var__main_pi2)) * ParseNumber(var__main_pi2)).ToString(cul);

			}
			catch (Exception e)
			{
				ShowError(e,"__main_pai");
				var_pai = "";

			}

			return (var_pai);

		}

		/// <summary>
		/// Builds the about text, which includes the runtime version reported by __main_hard, puts
		/// it in the about label and shows the about form; it returns "" on success and on error.
		/// </summary>
		private string __main_imgbuttabout_click()
		
		{
			string var_imgbuttabout_click = "";

			try
			{
				
				var_imgbuttabout_click = "GPS-Astro for the Pocket PC\r\n";
				var_imgbuttabout_click = var_imgbuttabout_click + "Ver 0.57 (provided as-is)\r\n";
				var_imgbuttabout_click = var_imgbuttabout_click + "DO NOT USE THIS SOFTWARE IN MOVING VEHICLES ON LAND ON SEA OR IN AIR. NO LIABILITY WHATSOEVER ASSUMED.\r\n\r\n";
				var_imgbuttabout_click = var_imgbuttabout_click + "Sample Author, XYZ\r\n";
				var_imgbuttabout_click = var_imgbuttabout_click + "www.astro-author.example/pocket/\r\n";
				var_imgbuttabout_click = var_imgbuttabout_click + "author@astro-author.example\r\n\r\n";

				var_imgbuttabout_click = var_imgbuttabout_click + ".NET CF Ver " + __main_hard.NetVersion + "\r\n";
				var_imgbuttabout_click = var_imgbuttabout_click + "Basic4PPC Ver 6.50\r\n";
				var_imgbuttabout_click = var_imgbuttabout_click + "SysTime.dll by Sample Contributor\r\n";

				__main_lababout.Text = var_imgbuttabout_click;
				__main_frmabout.show();



				return("");
				
 

			}
			catch (Exception e)
			{
				ShowError(e,"__main_imgbuttabout_click");
				return("");

			}

		}


		/// <summary>
		/// Finds the moon's rise or set time for the current day by refining a fraction-of-day
		/// guess over three passes. It starts at noon (0.5), recomputes the Julian date and moon
		/// position at each guess, and moves the guess by the wrapped angle difference. It returns
		/// "HH:MM" text, or "--:--" when the hour-angle cosine goes beyond ±0.99 or the result
		/// falls outside the day.
		/// </summary>
		private string __main_moonriseset(string var__main_rs)
		 
		{
			string var_moonriseset = "";

			string var__main_delta = "";

			string var__main_hza = "";

			string var__main_counter = "";

			string var__main_tmoon = "";

			string var__main_cap = "";

			string var__main_step = "";

			string var__main_glat = "";

			string var__main_l0 = "";

			string var__main_f = "";

			string var__main_p0 = "";

			string var__main_pp = "";

			string var__main_tmoony = "";

			double lastPass = 0;

			double pass = 0;

			try
			{
				// Taking the remainder by 8.64e11, the number of ticks in a day, leaves the tick
				// count of today's midnight, so counter + tmoon·TicksPerDay is a time within
				// today.
				var__main_counter = Math.Floor((System.DateTime.Now.Ticks - System.DateTime.Now.Ticks % 8.64e+11)).ToString(cul);
				var__main_tmoon = "0.5";

				var__main_pp = "1";
				lastPass = 3;
				pass = double.Parse(var__main_pp,cul);
				while (pass <= lastPass)
				{
					__main_juliandate((ParseNumber(var__main_counter) + ParseNumber(var__main_tmoon) * TimeSpan.TicksPerDay).ToString(cul));
					__main_moonposition();
					var__main_l0 = (ParseNumber(var__main_sl) * ParseNumber(var__main_rad)).ToString(cul);
					var__main_p0 = (ParseNumber(var__main_p_moon) * ParseNumber(var__main_rad)).ToString(cul);
					var__main_cap = (0.0353333 * Math.Sqrt(ParseNumber(var__main_hg))).ToString(cul);
					var__main_hza = (-0.585556 + ParseNumber(var__main_p0) - ParseNumber(var__main_cap)).ToString(cul);
					// var__main_f plays the part of the cosine of the hour angle; past ±0.99 the
					// acos below is not used and "--:--" is returned. On that early return
					// var__main_mriseset is left unchanged.
					var__main_f = ((Math.Sin(ParseNumber(var__main_hza) / ParseNumber(var__main_rad)) - Math.Sin(ParseNumber(var__main_dez)) * Math.Sin(ParseNumber(var__main_gb))) / (Math.Cos(ParseNumber(var__main_dez)) * Math.Cos(ParseNumber(var__main_gb)))).ToString(cul);
					if (Math.Abs(ParseNumber(var__main_f)) > 0.99)
					{
						var_moonriseset = "--:--";
						return (var_moonriseset);
					}
					// var__main_rs multiplies the arccos result, which is converted to degrees, so
					// its sign decides which side of the meridian the target hour angle falls on.
					var__main_tmoony = (ParseNumber(var__main_rs) * Math.Acos(ParseNumber(var__main_f)) * ParseNumber(var__main_rad)).ToString(cul);
					var__main_glat = (ParseNumber(var__main_l0) - ParseNumber(var__main_raz) * ParseNumber(var__main_rad)).ToString(cul);
					var__main_delta = (ParseNumber(var__main_tmoony) - ParseNumber(var__main_glat)).ToString(cul);
					// Wraps delta into the range -180 to 180 so that each step moves the guess by
					// less than about half a day.
					if (ParseNumber(var__main_delta) > 180)
					{
						var__main_delta = (ParseNumber(var__main_delta) - 360).ToString(cul);
					}
					if (ParseNumber(var__main_delta) < -180)
					{
						var__main_delta = (ParseNumber(var__main_delta) + 360).ToString(cul);
					}
					// The angle difference in degrees is turned into a fraction of a day; for
					// example, delta 90 gives a step of about 0.259, so a guess of 0.5 becomes
					// about 0.759, roughly 18.2 hours.
					var__main_step = (ParseNumber(var__main_delta) / 347.8).ToString(cul);
					var__main_tmoon = (ParseNumber(var__main_tmoon) + ParseNumber(var__main_step)).ToString(cul);
					pass = pass + 1;
					var__main_pp = pass.ToString(cul);
				}
				// After the passes, a guess outside 0 to 1 means the event does not fall on this
				// day, so var__main_mriseset becomes "false"; otherwise it becomes "true" and the
				// guess times 24 is formatted as hours.
				if (ParseNumber(var__main_tmoon) > 1 || ParseNumber(var__main_tmoon) < 0)
				{
					var__main_mriseset = "false";
					var_moonriseset = "--:--";
					return (var_moonriseset);
				}
				var__main_mriseset = "true";
				var_moonriseset = __main_hours2hhmm(__main_hrs((ParseNumber(var__main_tmoon) * 24).ToString(cul)));
			}
			catch (Exception e)
			{
				ShowError(e,"__main_moonriseset");
				var_moonriseset = "";

			}

			return (var_moonriseset);

		}

	/// <summary>
	/// Keypad handler: concatenating the int 4 onto the text appends the digit "4" to the photo
	/// number box.
	/// </summary>
	private string __main_imgb4_click()
	{
		string var_imgb4_click = "";

		try
		{
			__main_txtphoto.Text = __main_txtphoto.Text + 4;
		
			var_imgb4_click = "";

		}
		catch (Exception e)
		{
			ShowError(e,"__main_imgb4_click");
			var_imgb4_click = "";

		}

		return(var_imgb4_click);

	}

	/// <summary>
	/// Returns the text between the next t1 and the t2 that follows it, searching p from
	/// var__main_pointer, and moves the pointer just past the t2 match so repeated calls walk
	/// through p. With nothing found it returns "" and leaves the pointer unchanged; a pointer of
	/// "" counts as 0.
	/// </summary>
	private string __main_getdetail(string var__main_p,string var__main_t1,string var__main_t2)
	{
		string var_getdetail = "";

		string var__main_i = "";

		string var__main_tl = "";

		string var__main_i2 = "";

		try
		{
			var__main_i = (var__main_t1.Length).ToString(cul);

			var__main_tl = (var__main_p.IndexOf(var__main_t1,(int)ParseNumber(var__main_pointer))).ToString(cul);
			if (ParseNumber(var__main_tl) > -1)			{
				// The t2 search starts at the end of the t1 match. For example, with p
				// "<a>5</a><a>7</a>", t1 "<a>", t2 "</a>" and pointer 0, tl is 0, i is 3 and i2 is
				// 4. The text then starts at 3 with length 4 − 0 − 3 = 1, and the pointer becomes
				// 5.
				var__main_i2 = (var__main_p.IndexOf(var__main_t2,(int)(ParseNumber(var__main_tl) + ParseNumber(var__main_i)))).ToString(cul);
				// Requiring i2 > 0 rather than > -1 also skips a t2 match at index 0, although a
				// t2 match after a t1 match is always past index 0.
				if (ParseNumber(var__main_i2) > 0)				{
					var__main_pointer = ((ParseNumber(var__main_i2) + 1)).ToString(cul);
					var_getdetail = (this.Other.SubString(var__main_p, (int)(ParseNumber(var__main_tl) + ParseNumber(var__main_i)), (int)(ParseNumber(var__main_i2) - ParseNumber(var__main_tl) - ParseNumber(var__main_i))));
				} 
				 
			} 
			 
		}
		catch (Exception e)
		{
			ShowError(e,"__main_getdetail");
			var_getdetail = "";

		}

		return(var_getdetail);

	}



	}
}
