/*
 * Computes the day's sunrise or sunset by repeatedly refining a time of day against the
 * sun-position helpers, turns live GPS readings into a status panel, copies a downloaded web
 * resource to a local file, and sets the device clock from GPS time. Values pass between methods
 * through shared var__main_* string fields, which are parsed with cul wherever they are used and
 * count as 0 when empty; for example, the coordinates stored by __main_displaygps are what the
 * clipboard button copies. Downloading and clock setting record a stage number before their risky
 * steps. Their catch blocks store that stage and call the method again, so a re-entry branch can
 * show a message or release resources. Other failures go to ShowError, and most methods return an
 * empty string.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using Dbasic;


using System.Resources;
using System.Runtime.InteropServices;
using System.Timers;
using HTTP;
using BinaryFile;
using SysTime;
using GPS;

namespace Dbasic
{
	public partial class b4p
	{
		/// <summary>
		/// Takes rs as -1 for sunrise or 1 for sunset and writes the formatted result into
		/// var__main_sunrise or var__main_sunset; any other rs runs the computation but stores
		/// nothing. Returns "" normally, or "--:--" when the hour-angle test below fails.
		/// </summary>
		private string __main_sunriseset(string var__main_rs)
		{
			string functionReturnValue = "";
			string var__main_ata = "";
			string var__main_ham = "";
			string var__main_julnew = "";
			string var__main_time = "";
			string var__main_truea = "";
			string var__main_q = "";
			string var__main_u = "";
			string var__main_e = "";
			string var__main_l = "";
			string var__main_k = "";
			string var__main_j = "";
			string var__main_mind = "";
			string var__main_maxd = "";
			double last;
			double first;
			double counter;
		
			try {
// Subtracting the remainder modulo 8.64e11 ticks (one day at 100 ns per tick) leaves the tick
// count of today's midnight, which anchors every pass.
var__main_julnew = Math.Floor(DateTime.Now.Ticks - DateTime.Now.Ticks % 8.64e+11).ToString(cul);
// The first estimate is noon, held as a fraction of a day.
var__main_time = "0.5";
var__main_mind = "1";
var__main_maxd = "3";
last = double.Parse(var__main_maxd,cul);
first = double.Parse(var__main_mind,cul);
// Three passes run (counter 1 to 3). Each pass recomputes the sun's position at the current
// estimate and moves the time by the remaining offset, so the estimate converges.
for (counter = first;counter<=last; counter++){
// The day fraction is turned back into ticks before it is added to midnight, e.g. 0.5 day is 12:00.
__main_juliandate(((var__main_julnew==""?0:double.Parse(var__main_julnew,cul))+(var__main_time==""?0:double.Parse(var__main_time,cul))*TimeSpan.TicksPerDay).ToString(cul));
// Called on each pass right after __main_juliandate for the current estimate, and before the
// shared fields below are read.
__main_sunposition();
// e is scaled from var__main_sl by rad, and the t line below compares it with raz scaled by rad as well.
// Both terms must be in the same unit before they are subtracted.
var__main_e = ((var__main_sl==""?0:double.Parse(var__main_sl,cul))*(var__main_rad==""?0:double.Parse(var__main_rad,cul))).ToString(cul);
var__main_q = ((0.266994)/(var__main_r_sun==""?0:double.Parse(var__main_r_sun,cul))).ToString(cul);
var__main_k = ((0.0024428)/(var__main_r_sun==""?0:double.Parse(var__main_r_sun,cul))).ToString(cul);
var__main_j = ((0.0353333)*Math.Sqrt(var__main_hg==""?0:double.Parse(var__main_hg,cul))).ToString(cul);
// ata is the target altitude: a fixed negative term, minus q and plus k (both shrink as r_sun
// grows), minus j (which grows with the square root of hg).
var__main_ata = (0-(var__main_q==""?0:double.Parse(var__main_q,cul))-0.585556-(var__main_j==""?0:double.Parse(var__main_j,cul))+(var__main_k==""?0:double.Parse(var__main_k,cul))).ToString(cul);
// ham has the form (sin ata − sin dez·sin gb)/(cos dez·cos gb). ata is divided by rad before
// Math.Sin, while dez and gb are passed unchanged.
var__main_ham = ((Math.Sin((var__main_ata==""?0:double.Parse(var__main_ata,cul))/(var__main_rad==""?0:double.Parse(var__main_rad,cul)))-Math.Sin((var__main_dez==""?0:double.Parse(var__main_dez,cul)))*Math.Sin((var__main_gb==""?0:double.Parse(var__main_gb,cul))))/(Math.Cos((var__main_dez==""?0:double.Parse(var__main_dez,cul)))*Math.Cos((var__main_gb==""?0:double.Parse(var__main_gb,cul))))).ToString(cul);
// Acos needs an argument within -1..1. Past ±0.99 the placeholder is returned at once, and neither
// sunrise nor sunset is updated.
if (Math.Abs((var__main_ham==""?0:double.Parse(var__main_ham,cul)))>0.99) {
return "--:--";
}
// Multiplying by rs makes l negative for sunrise and positive for sunset. For example, an acos
// result scaled by rad to 90 becomes -90 when rs is -1.
var__main_l = ((var__main_rs==""?0:double.Parse(var__main_rs,cul))*Math.Acos((var__main_ham==""?0:double.Parse(var__main_ham,cul)))*(var__main_rad==""?0:double.Parse(var__main_rad,cul))).ToString(cul);
var__main_t = ((var__main_e==""?0:double.Parse(var__main_e,cul))-(var__main_raz==""?0:double.Parse(var__main_raz,cul))*(var__main_rad==""?0:double.Parse(var__main_rad,cul))).ToString(cul);
var__main_truea = ((var__main_l==""?0:double.Parse(var__main_l,cul))-(var__main_t==""?0:double.Parse(var__main_t,cul))).ToString(cul);
// These two steps wrap truea into roughly -180..180 degrees so the correction below stays small.
// Both cases shift by 360 degrees, as in __main_moonriseset.
if ((var__main_truea==""?0:double.Parse(var__main_truea,cul))>180) {
var__main_truea = ((var__main_truea==""?0:double.Parse(var__main_truea,cul))-360).ToString(cul);
}
if ((var__main_truea==""?0:double.Parse(var__main_truea,cul))<-180) {
var__main_truea = ((var__main_truea==""?0:double.Parse(var__main_truea,cul))+360).ToString(cul);
}
// A full 360 maps to one day, so a truea of 90 moves the time 0.25 day (six hours) later, and -45
// moves it three hours earlier.
var__main_u = ((var__main_truea==""?0:double.Parse(var__main_truea,cul))/360).ToString(cul);
var__main_time = ((var__main_time==""?0:double.Parse(var__main_time,cul))+(var__main_u==""?0:double.Parse(var__main_u,cul))).ToString(cul);
var__main_mind = (counter+1).ToString(cul);
}
// The final day fraction times 24 gives hours for __main_hrs; for example, 0.25 becomes 6.
if (LCompareEqual(var__main_rs,(-1).ToString(cul))) {
var__main_sunrise = __main_hrs(((var__main_time==""?0:double.Parse(var__main_time,cul))*24).ToString(cul));
}
if (LCompareEqual(var__main_rs,"1")) {
var__main_sunset = __main_hrs(((var__main_time==""?0:double.Parse(var__main_time,cul))*24).ToString(cul));
}
functionReturnValue = "";
}
			catch (Exception ex) {
				ShowError(ex,"__main_sunriseset");
				return "";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// Copies the latitude and longitude last stored by __main_displaygps as "lat,lon", in
		/// whichever datum was chosen there.
		/// </summary>
		private string __main_imgbuttclip_click()
		{
			string functionReturnValue = "";
		
			try {
__main_hard.SetClipboardData(var__main_ggb+","+var__main_ggl);
functionReturnValue = "";
}
			catch (Exception ex) {
				ShowError(ex,"__main_imgbuttclip_click");
				return "";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// Keypad handler that appends the digit 9 to the photo text box.
		/// </summary>
		private string __main_imgb9_click()
		{
			string functionReturnValue = "";
		
			try {
__main_txtphoto.Text = __main_txtphoto.Text+"9";
functionReturnValue = "";
}
			catch (Exception ex) {
				ShowError(ex,"__main_imgb9_click");
				return "";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// Rebuilds the GPS text panel, the signal LED, the satellite bars and the shared
		/// coordinates on each call. Any reading whose text matches InvalidData's text is shown as
		/// "-".
		/// </summary>
		private string __main_displaygps()
		{
			string functionReturnValue = "";
			string signal = "";
			string var__main_o = "";
			string var__main_n = "";
			double last;
			double first;
			double counter;
		
			try {
// An "Unknown" type is shortened to "?".
var__main_o = " Fix: "+__main_gps.FixType.Replace("Unknown","?")+", ";
var__main_o = var__main_o+"PDOP: "+__main_gps.PositionDilutionOfPrecision.ToString(cul).Replace(__main_gps.InvalidData.ToString(cul),"-")+", ";
var__main_o = var__main_o+"Sats: "+__main_gps.SatelliteUsedCount.ToString(cul).Replace(__main_gps.InvalidData.ToString(cul),"-")+"/"+__main_gps.SatellitesInViewCount.ToString(cul).Replace(__main_gps.InvalidData.ToString(cul),"-")+"\r\n";
var__main_o = var__main_o+" Magnetic variation: "+__main_gps.MagneticVariation.ToString(cul).Replace(__main_gps.InvalidData.ToString(cul),"-")+"\r\n";
// With radgps checked, GPS time is used; otherwise the device clock is used. In both cases lt
// holds ticks as text.
if (LCompareEqual(__main_radgps.Checked.ToString(cul).ToLower(cul),"true")) {
var__main_lt = __main_gps.Time.ToString(cul);
}
else {
// With device time selected, dtz is subtracted so lt is in the same base as GPS time. For LT the
// offset is added back just below.
var__main_lt = (DateTime.Now.Ticks-(var__main_dtz==""?0:double.Parse(var__main_dtz,cul))).ToString(cul);
}
// cmbtime index 1 means local time; every other index shows UT.
if (LCompareEqual(__main_cmbtime.SelectedIndex.ToString(cul),"1")) {
var__main_lt = ((var__main_lt==""?0:double.Parse(var__main_lt,cul))+(var__main_dtz==""?0:double.Parse(var__main_dtz,cul))).ToString(cul);
// When GPS time is 0, lt after adding dtz equals dtz and fails this test, so no time line is
// shown. For example, a dtz of 36000000000 ticks (one hour) gives an lt of 36000000000, which is
// not greater.
if ((var__main_lt==""?0:double.Parse(var__main_lt,cul))>Math.Abs((var__main_dtz==""?0:double.Parse(var__main_dtz,cul)))) {
var__main_o = var__main_o+"\r\n Time: "+new DateTime((long)(var__main_lt==""?0:double.Parse(var__main_lt,cul))).ToString(dateFormat,cul)+" "+new DateTime((long)(var__main_lt==""?0:double.Parse(var__main_lt,cul))).ToString(timeFormat,cul)+" LT";
}
}
else if (LCompareEqual(var__main_lt,"0")==false) {
var__main_o = var__main_o+"\r\n Time: "+new DateTime((long)(var__main_lt==""?0:double.Parse(var__main_lt,cul))).ToString(dateFormat,cul)+" "+new DateTime((long)(var__main_lt==""?0:double.Parse(var__main_lt,cul))).ToString(timeFormat,cul)+" UT";
}
// Both coordinates must be valid for the green LED and the coordinate lines. Otherwise the LED
// turns yellow and ggb/ggl keep their previous values.
if (__main_gps.Latitude.ToString(cul)!=__main_gps.InvalidData.ToString(cul)&&__main_gps.Longitude.ToString(cul)!=__main_gps.InvalidData.ToString(cul)) {
__main_imgbuttsignal.MyBitmap = Other.GetBitmapFromString("ledgreen.gif");
// cmbdatum index 1 converts the position with ChangeDatum, using fixed ellipsoid and shift
// parameters. The returned double array has the latitude at index 0 and the longitude at index 1.
if (LCompareEqual(__main_cmbdatum.SelectedIndex.ToString(cul),"1")) {
var__main_coo = __main_converter.ChangeDatum(__main_gps.Latitude,__main_gps.Longitude,6377397.155,3.342773182174806E-3,6378137,3.3528106647474805E-3,-147,506,687);
var__main_ggb = ((double[])var__main_coo)[0].ToString(cul);
var__main_ggl = ((double[])var__main_coo)[1].ToString(cul);
}
else {
var__main_ggb = __main_gps.Latitude.ToString(cul);
var__main_ggl = __main_gps.Longitude.ToString(cul);
}
var__main_o = var__main_o+"\r\n Latitude: "+__main_gps2degrees(var__main_ggb);
var__main_o = var__main_o+"\r\n Longitude: "+__main_gps2degrees(var__main_ggl);
// "n6" does not start with 'd', so the double branch is taken: six decimals with cul's group
// separators, e.g. 48.5 becomes "48.500000".
var__main_o = var__main_o+"\r\n Latitude: "+(("N6".ToLower(cul)[0]=='d')?((int)(var__main_ggb==""?0:double.Parse(var__main_ggb,cul))).ToString("N6".ToLower(cul),cul):(var__main_ggb==""?0:double.Parse(var__main_ggb,cul)).ToString("N6".ToLower(cul),cul));
var__main_o = var__main_o+"\r\n Longitude: "+(("N6".ToLower(cul)[0]=='d')?((int)(var__main_ggl==""?0:double.Parse(var__main_ggl,cul))).ToString("N6".ToLower(cul),cul):(var__main_ggl==""?0:double.Parse(var__main_ggl,cul)).ToString("N6".ToLower(cul),cul));
}
else {
__main_imgbuttsignal.MyBitmap = Other.GetBitmapFromString("ledyellow.gif");
}
if (__main_gps.SeaLevelAltitude.ToString(cul)!=__main_gps.InvalidData.ToString(cul)) {
var__main_o = var__main_o+"\r\n Sea Level Altitude: "+__main_gps.SeaLevelAltitude.ToString(cul)+"m\r\n";
// gga keeps the last valid sea-level altitude and is left unchanged when the altitude is invalid.
var__main_gga = __main_gps.SeaLevelAltitude.ToString(cul);
}
if (__main_gps.EllipsoidAltitude.ToString(cul)!=__main_gps.InvalidData.ToString(cul)) {
var__main_o = var__main_o+" Ellipsoid Altitude: "+__main_gps.EllipsoidAltitude.ToString(cul)+"\r\n";
}
__main_labgps.Text = var__main_o;
// Each row of the satellite table is one satellite, and column 1 holds its signal value. With zero
// rows, last is -1 and the loop is skipped.
var__main_sats = __main_gps.GetSatellitesData();
var__main_n = "0";
last = ((Array)var__main_sats).GetLength(0)-1;
first = double.Parse(var__main_n,cul);
for (counter = first;counter<=last; counter++){
// The bar control named Sig plus the row number is looked up by its runtime name and sized to
// signal+2, so an empty signal gives width 2 and "35" gives 37.
signal = ((string[,])var__main_sats)[(int)(var__main_n==""?0:double.Parse(var__main_n,cul)), 1];
((Control)htControls["_"+Dbasic.Other.FixRuntimeControlName("Sig"+var__main_n,"main").ToLower(cul)]).Width = (int)((signal==null?0:double.Parse(signal==""?"0":signal,cul))+2);
var__main_n = (counter+1).ToString(cul);
}
// The satellite view is refreshed only while its form is visible.
if (LCompareEqual(__main_frmsatellites.Visible.ToString(cul).ToLower(cul),"true")) {
__main_updatesatellites();
}
functionReturnValue = "";
}
			catch (Exception ex) {
				ShowError(ex,"__main_displaygps");
				return "";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// Downloads from URL u and writes the bytes to file f under b4pdir, replacing any existing
		/// file. err marks the stage: 1 covers the request and reader setup, and 2 covers file
		/// creation and copying.
		/// </summary>
		private string __main_getimage(string var__main_u, string var__main_f)
		{
			string functionReturnValue = "";
			string count = "";
			int err = 0;
			try {
// This branch runs on re-entry after the catch below: err__main_getimage holds the failed stage
// and localVars[0] the saved count. Stage 1 shows the offline message, and stage 2 closes the file
// and the response silently. Both reset the stage to 0, so the next call downloads normally.
if (err__main_getimage>0) {
count = localVars[0];
if (err__main_getimage==1) {
err__main_getimage = 0;
Cursor.Current = Cursors.Default;
MessageBox.Show("Error loading weather image or device is offline.", " GPS-Astro", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
return "";
}
if (err__main_getimage==2) {
err__main_getimage = 0;
// A failed save releases the file and the response, so the next download can register "_main_c1".
if (htStreams.Contains("_main_c1")) { IStream c1 = (IStream)htStreams["_main_c1"];htStreams.Remove("_main_c1");c1.Close();}
__main_response.Close();
return "";
}
}
err = 1;
// Each helper object is removed from htControls before the new one is added under the same key. It
// is then registered in htObjectNames by reference, once.
htControls.Remove("__main_response");
__main_response = new WebResponse();
htControls.Add("__main_response",__main_response);
if (CEnhancedObject.htObjectNames.Contains(__main_response)==false) CEnhancedObject.htObjectNames.Add(__main_response,"__main_response");
htControls.Remove("__main_request");
__main_request = new WebRequest(var__main_u);
htControls.Add("__main_request",__main_request);
if (CEnhancedObject.htObjectNames.Contains(__main_request)==false) CEnhancedObject.htObjectNames.Add(__main_request,"__main_request");
__main_request.TimeOut = 240000;
__main_response.Value = __main_request.GetResponse();
htControls.Remove("__main_reader");
__main_reader = new BinaryFile.BinaryFile(__main_response.GetStream(),bool.Parse("true".ToLower(cul)));
htControls.Add("__main_reader",__main_reader);
if (CEnhancedObject.htObjectNames.Contains(__main_reader)==false) CEnhancedObject.htObjectNames.Add(__main_reader,"__main_reader");
// From here on a file stream exists, so a failure needs the stage-2 cleanup that closes it.
err = 2;
// Create truncates an existing file, so no trailing bytes of a longer old image stay.
htStreams.Add("_main_c1",new CStreamRandom(Path.Combine(b4pdir, var__main_f),
                                FileMode.Create,
                                FileAccess.ReadWrite));
htControls.Remove("__main_writer");
__main_writer = new BinaryFile.BinaryFile(((Stream)htStreams["_main_c1"]),bool.Parse("false".ToLower(cul)));
htControls.Add("__main_writer",__main_writer);
if (CEnhancedObject.htObjectNames.Contains(__main_writer)==false) CEnhancedObject.htObjectNames.Add(__main_writer,"__main_writer");
// Copies in 4096-byte chunks until ReadBytes returns 0. Each write uses count, so the last partial
// chunk writes only its real bytes; for example, 10000 bytes go as 4096, 4096 and 1808.
var__main_buffer = new Byte[4096];
count = __main_reader.ReadBytes(((byte[])var__main_buffer),4096).ToString(cul);
while ((count==""?0:double.Parse(count,cul))>0) {
__main_writer.WriteBytes(((byte[])var__main_buffer),0,(int)(count==""?0:double.Parse(count,cul)));
count = __main_reader.ReadBytes(((byte[])var__main_buffer),4096).ToString(cul);
}
// Closing and removing "_main_c1" frees that key for the next download.
if (htStreams.Contains("_main_c1")) { ((IStream)htStreams["_main_c1"]).Close();htStreams.Remove("_main_c1");GC.Collect();}
__main_response.Close();
functionReturnValue = "";
return functionReturnValue;
}
			catch (Exception ex) {
				// When a stage is set, the error is kept in lastError and the method calls itself
				// once. The re-entry branch then handles it and returns "".
				if (err>0) {
					lastError = ex;
					err__main_getimage = err;
					localVars = new string[] {count};
					return __main_getimage(var__main_u, var__main_f);
				}
				ShowError(ex,"__main_getimage");
				return "";
			}
		}
		/// <summary>
		/// Sets the device date and time from GPS time shifted by dtz, after the user confirms. It
		/// uses the same stage-and-rerun error pattern as __main_getimage.
		/// </summary>
		private string __main_imgbuttsettime_click()
		{
			string functionReturnValue = "";
			string var__main_answotime = "";
			string var__main_currtime = "";
			int err = 0;
			try {
// This branch runs on re-entry after a failed SetDate or SetTime: the saved values are restored
// from localVars and the error message is shown.
if (err__main_imgbuttsettime_click>0) {
var__main_currtime = localVars[1];
var__main_answotime = localVars[0];
if (err__main_imgbuttsettime_click==1) {
err__main_imgbuttsettime_click = 0;
MessageBox.Show("Error setting Date and Time.", " GPS Date and Time", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
return "";
}
}
// When the radppc option is checked, the user is sent to the settings form instead.
if (LCompareEqual(__main_radppc.Checked.ToString(cul).ToLower(cul),true.ToString(cul).ToLower(cul))) {
MessageBox.Show("Check 'Use GPS Time' in Settings.", " GPS Date and Time", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
__main_frmsetting.show();
return functionReturnValue;
}
if (__main_gps.Time.ToString(cul)=="0") {
MessageBox.Show("GPS Time not available.", " GPS Date and Time", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
return functionReturnValue;
}
// dtz is added in ticks, so a GPS time of 10:00 UT with two hours' worth of ticks in dtz gives
// 12:00 local, matching the LT display in __main_displaygps.
var__main_currtime = (__main_gps.Time+(var__main_dtz==""?0:double.Parse(var__main_dtz,cul))).ToString(cul);
var__main_answotime = ((int)MessageBox.Show("GPS date and time converted to local is \r\n"+new DateTime((long)(var__main_currtime==""?0:double.Parse(var__main_currtime,cul))).ToString(dateFormat,cul)+" "+new DateTime((long)(var__main_currtime==""?0:double.Parse(var__main_currtime,cul))).ToString(timeFormat,cul)+"\r\nSet device time?", " Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);
// The DialogResult is compared as its integer text; only No cancels.
if (LCompareEqual(var__main_answotime,((int)DialogResult.No).ToString(cul))) return functionReturnValue;
err = 1;
// The date is set before the time, and both come from the same currtime value.
__main_systime.SetDate(new DateTime((long)(var__main_currtime==""?0:double.Parse(var__main_currtime,cul))).Month,new DateTime((long)(var__main_currtime==""?0:double.Parse(var__main_currtime,cul))).Day,new DateTime((long)(var__main_currtime==""?0:double.Parse(var__main_currtime,cul))).Year);
__main_systime.SetTime(new DateTime((long)(var__main_currtime==""?0:double.Parse(var__main_currtime,cul))).Hour,new DateTime((long)(var__main_currtime==""?0:double.Parse(var__main_currtime,cul))).Minute,new DateTime((long)(var__main_currtime==""?0:double.Parse(var__main_currtime,cul))).Second);
MessageBox.Show("GPS Date and Time set.", " GPS Date and Time", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
functionReturnValue = "";
}
			catch (Exception ex) {
				if (err>0) {
					lastError = ex;
					err__main_imgbuttsettime_click = err;
					// The order matches the restore at the top: answotime at index 0 and currtime
					// at index 1.
					localVars = new string[] {var__main_answotime, var__main_currtime};
					return __main_imgbuttsettime_click();
				}
				ShowError(ex,"__main_imgbuttsettime_click");
				return "";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// Formats decimal degrees x as signed degrees, minutes and seconds, each part truncated,
		/// followed by a degree sign (char 176), an apostrophe and a double quote (char 34). For
		/// example, -7.75 gives -07°45'00" and 12.5 gives +12°30'00".
		/// </summary>
		private string __main_degreede(string var__main_x)
		{
			string functionReturnValue = "";
			string var__main_s = "";
			string var__main_d = "";
			string var__main_m = "";
		
			try {
// Degrees, minutes and seconds come from the absolute value, so the sign appears only as the
// prefix, and zero counts as "+".
var__main_d = Math.Floor(Math.Abs((var__main_x==""?0:double.Parse(var__main_x,cul)))).ToString(cul);
var__main_m = ((Math.Abs((var__main_x==""?0:double.Parse(var__main_x,cul)))-(var__main_d==""?0:double.Parse(var__main_d,cul)))*60).ToString(cul);
var__main_s = (((var__main_m==""?0:double.Parse(var__main_m,cul))-Math.Floor((var__main_m==""?0:double.Parse(var__main_m,cul))))*60).ToString(cul);
if ((var__main_x==""?0:double.Parse(var__main_x,cul))>=0) {
// "d2" starts with 'd', so each part is cast to int and zero-padded to at least two digits, e.g. 5
// becomes "05".
functionReturnValue = ("+"+(("D2".ToLower(cul)[0]=='d')?((int)(var__main_d==""?0:double.Parse(var__main_d,cul))).ToString("D2".ToLower(cul),cul):(var__main_d==""?0:double.Parse(var__main_d,cul)).ToString("D2".ToLower(cul),cul))+((char)176).ToString(cul)+(("D2".ToLower(cul)[0]=='d')?((int)Math.Floor((var__main_m==""?0:double.Parse(var__main_m,cul)))).ToString("D2".ToLower(cul),cul):Math.Floor((var__main_m==""?0:double.Parse(var__main_m,cul))).ToString("D2".ToLower(cul),cul))+"'"+(("D2".ToLower(cul)[0]=='d')?((int)Math.Floor((var__main_s==""?0:double.Parse(var__main_s,cul)))).ToString("D2".ToLower(cul),cul):Math.Floor((var__main_s==""?0:double.Parse(var__main_s,cul))).ToString("D2".ToLower(cul),cul))+((char)34).ToString(cul));
}
else {
var__main_d = Math.Abs((var__main_d==""?0:double.Parse(var__main_d,cul))).ToString(cul);
functionReturnValue = ("-"+(("D2".ToLower(cul)[0]=='d')?((int)(var__main_d==""?0:double.Parse(var__main_d,cul))).ToString("D2".ToLower(cul),cul):(var__main_d==""?0:double.Parse(var__main_d,cul)).ToString("D2".ToLower(cul),cul))+((char)176).ToString(cul)+(("D2".ToLower(cul)[0]=='d')?((int)Math.Floor((var__main_m==""?0:double.Parse(var__main_m,cul)))).ToString("D2".ToLower(cul),cul):Math.Floor((var__main_m==""?0:double.Parse(var__main_m,cul))).ToString("D2".ToLower(cul),cul))+"'"+(("D2".ToLower(cul)[0]=='d')?((int)Math.Floor((var__main_s==""?0:double.Parse(var__main_s,cul)))).ToString("D2".ToLower(cul),cul):Math.Floor((var__main_s==""?0:double.Parse(var__main_s,cul))).ToString("D2".ToLower(cul),cul))+((char)34).ToString(cul));
}
}
			catch (Exception ex) {
				ShowError(ex,"__main_degreede");
				return "";
			}
			return functionReturnValue;
		}
		private string __main_frmworldmap_close()
		{
			string functionReturnValue = "";
		
			try {
// Stops timer3 when the world map form closes.
__main_timer3.Enabled = false;
functionReturnValue = "";
}
			catch (Exception ex) {
				ShowError(ex,"__main_frmworldmap_close");
				return "";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// Refills the attachment combo. Entry 0 is "No attachment", followed by the lower-cased
		/// names of the .kml files from the kml folder under b4pdir, sorted by the comparer. A
		/// file's combo index is therefore its list index plus one.
		/// </summary>
		private string __main_getkmlfiles()
		{
			string functionReturnValue = "";
			string index = "";
			double last;
			double first;
			double counter;
		
			try {
__main_alfiles.Clear();
__main_cmbattach.Items.Clear();
__main_cmbattach.Items.Add("No attachment");
Other.FileSearch("__main_alfiles", b4pdir + "\\kml\\", "*.kml");
__main_alfiles.Sort(Other.GetComparer(1));
index = "0";
// With no files, last is -1 and only the "No attachment" entry remains.
last = ((__main_alfiles.Count)-1);
first = double.Parse(index,cul);
for (counter = first;counter<=last; counter++){
__main_cmbattach.Items.Add(Path.GetFileName(__main_alfiles[(int)(index==""?0:double.Parse(index,cul))].ToString()).ToLower(cul));
index = (counter+1).ToString(cul);
}
functionReturnValue = "";
}
			catch (Exception ex) {
				ShowError(ex,"__main_getkmlfiles");
				return "";
			}
			return functionReturnValue;
		}
	}

}
