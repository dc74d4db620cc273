/*
 * Draws a GPS satellite sky plot, and a world map with the GPS position, sun and moon plus a
 * moon-phase dial and text. It also fetches local weather over HTTP and handles a few buttons: a
 * backlight toggle, and keys that append digits to or clear a photo text box. The drawing methods
 * read state set elsewhere: var__main_sats rows, var__main_rad, var__main_gl/gb, and the values
 * filled in by __main_juliandate, __main_sunposition and __main_moonposition. Every method catches
 * its own exceptions and returns "", reporting through ShowError. The weather fetch is the
 * exception: a failure once the request has started re-enters the method and ends in an offline
 * message.
 */
using System;
using System.Collections.Generic;
using System.Text;
namespace Dbasic
{
public partial class b4p
{
private string __main_updatesatellites() {
string index = "";
string prn = "";
string name = "";
string azimuth = "";
string elevation = "";
string inUse = "";
string x = "";
string y = "";
string color = "";
double last;double counter;
try {
// Both values are compared as culture-formatted strings; when the in-view count equals the
// receiver's invalid marker, nothing is redrawn and the previous plot stays.
if(__main_gps.SatellitesInViewCount.ToString(cul)==__main_gps.InvalidData.ToString(cul)) {
return "";
}
// Reloading the background bitmap from the image list clears the satellites drawn on the previous
// pass before the new ones are plotted.
__main_frmsatellites.MyBitmap=Other.GetBitmapFromString(__main_imagelist1[0])
;
__main_frmsatellites.drawString(__main_frmsatellites.graphics, "in view: "+__main_gps.SatellitesInViewCount.ToString(cul), 8d, 5, 22, 400, 400, System.Drawing.Color.FromArgb(-23040));
__main_frmsatellites.drawString(__main_frmsatellites.graphics, "in use: "+__main_gps.SatelliteUsedCount.ToString(cul), 8d, 190, 22, 400, 400, System.Drawing.Color.FromArgb(-23040));
index = "0";
// For an empty satellite table last is -1, so the loop body never runs and only the two count
// captions are drawn.
last = ((System.Array)var__main_sats).GetLength(0)-1;
counter = double.Parse(index,cul);
while(counter <= last) {
// The row is carried as a string in index and parsed back each pass, while counter drives the
// loop; the two must stay in step at the bottom of the loop.
int row = (int)((index=="")?0:double.Parse(index,cul));
prn = ((string[,])var__main_sats)[row,0];
// Rows whose PRN is null, empty or not above zero are unused slots and are skipped; columns are 0
// PRN, 1 name, 2 azimuth, 3 elevation, 4 in-use flag.
if(((prn==null)?0:double.Parse((prn=="")?"0":prn,cul)) > 0){
azimuth = ((string[,])var__main_sats)[row,2];
elevation = ((string[,])var__main_sats)[row,3];
// Plot centre is (120,150) and the distance from it is (90 - elevation) * 1.26, so elevation 90
// lands on the centre; with elevation 0 and a sine of 1, x = 120 + 113.4, drawn at 233.
x=(120+Math.Sin(((azimuth==null)?0:double.Parse((azimuth=="")?"0":azimuth,cul))/((var__main_rad=="")?0:double.Parse(var__main_rad,cul)))*(90-((elevation==null)?0:double.Parse((elevation=="")?"0":elevation,cul)))*1.26).ToString(cul);
y=(150-Math.Cos(((azimuth==null)?0:double.Parse((azimuth=="")?"0":azimuth,cul))/((var__main_rad=="")?0:double.Parse(var__main_rad,cul)))*(90-((elevation==null)?0:double.Parse((elevation=="")?"0":elevation,cul)))*1.26).ToString(cul);
inUse = ((string[,])var__main_sats)[row,4];
// In-use satellites get ARGB -1 (opaque white) and the rest a different colour, with the same
// colour used for the dot and its label.
if(((inUse==null)?"":inUse).ToLower(cul)=="true"){
color="-1";
}
else {
color="-16776961";
}
__main_frmsatellites.circle(__main_frmsatellites.graphics, (int)((x=="")?0:double.Parse(x,cul)), (int)((y=="")?0:double.Parse(y,cul)), 1, System.Drawing.Color.FromArgb((int)((color=="")?0:double.Parse(color,cul))), true);
name = ((string[,])var__main_sats)[row,1];
__main_frmsatellites.drawString(__main_frmsatellites.graphics, ((prn==null)?"":prn)+"|"+((name==null)?"":name), 7d, (int)((x=="")?0:double.Parse(x,cul)), (int)((y=="")?0:double.Parse(y,cul)), 400, 400, System.Drawing.Color.FromArgb((int)((color=="")?0:double.Parse(color,cul))));
}
counter = counter + 1;
index = counter.ToString(cul);
}
return "";
}
catch (System.Exception ex) {
ShowError(ex, "__main_updatesatellites");
return "";
}
}
private string __main_chkbacklight_click() {
try {
// Checked is compared through its lower-cased string form, so only "true" turns the backlight on;
// anything else restores normal.
if(((__main_chkbacklight.Checked.ToString(cul).ToLower(cul)=="true")?true:false)==true) {
__main_hard.BackLightOn();
}
else {
__main_hard.BackLightNormal();
}
return "";
}
catch (System.Exception ex) {
ShowError(ex, "__main_chkbacklight_click");
return "";
}
}
private string __main_imgbc_click() {
try {
// Clears the digits entered through the numeric image buttons below.
__main_txtphoto.Text = "";
return "";
}
catch (System.Exception ex) {
ShowError(ex, "__main_imgbc_click");
return "";
}
}
private string __main_drawworldmap() {
string x = "";
string y = "";
string daysToFull = "";
string daysToNew = "";
string text = "";
string longitude = "";
string format = "";
try {
__main_frmworldmap.drawImage(__main_frmworldmap.graphics, Other.GetBitmapFromString(new System.Drawing.Bitmap(__main_imgbuttworld.MyBitmap)), 0, 20, 240, 140);
// The map centre is (120,80) and the scale is 0.6667 px per unit of (value * rad), so 180 becomes
// 120 px and reaches x = 0 or 240, while 90 of latitude reaches y = 20 or 140, the edges of the
// map image.
x=(((var__main_gl=="")?0:double.Parse(var__main_gl,cul))*((var__main_rad=="")?0:double.Parse(var__main_rad,cul))*0.6667).ToString(cul);
y=(((var__main_gb=="")?0:double.Parse(var__main_gb,cul))*((var__main_rad=="")?0:double.Parse(var__main_rad,cul))*0.6667).ToString(cul);
__main_frmworldmap.circle(__main_frmworldmap.graphics, (int)(120+((x=="")?0:double.Parse(x,cul))), (int)(80-((y=="")?0:double.Parse(y,cul))), 2, System.Drawing.Color.FromArgb(-65536), true);
__main_frmworldmap.drawString(__main_frmworldmap.graphics, "GPS", 8d, (int)(120+((x=="")?0:double.Parse(x,cul))-10), (int)(80-((y=="")?0:double.Parse(y,cul))+3), 400, 400, System.Drawing.Color.FromArgb(-65536));
// The Julian date has to be set from the current ticks before __main_sunposition, whose results
// (ho, az, ras, dez) are read below.
__main_juliandate(DateTime.Now.Ticks.ToString(cul));
__main_sunposition();
// Lower-casing gives "n2", whose first char is never 'd', so every value goes through the double
// branch with two decimals.
format="N2".ToLower(cul);
text=text+"Sun altitude: "+((format[0]=='d')?((int)(((var__main_ho=="")?0:double.Parse(var__main_ho,cul))*((var__main_rad=="")?0:double.Parse(var__main_rad,cul)))).ToString(format,cul):(((var__main_ho=="")?0:double.Parse(var__main_ho,cul))*((var__main_rad=="")?0:double.Parse(var__main_rad,cul))).ToString(format,cul))+'°'.ToString(cul)+"\r\n";
format="N2".ToLower(cul);
text=text+"Sun azimuth: "+((format[0]=='d')?((int)(((var__main_az=="")?0:double.Parse(var__main_az,cul))*((var__main_rad=="")?0:double.Parse(var__main_rad,cul)))).ToString(format,cul):(((var__main_az=="")?0:double.Parse(var__main_az,cul))*((var__main_rad=="")?0:double.Parse(var__main_rad,cul))).ToString(format,cul))+'°'.ToString(cul)+"\r\n";
// The sun's map position must be taken before __main_moonposition runs, because that call reuses
// var__main_dez for the moon.
longitude=(double.Parse(__main_objectlongitude(var__main_ras),cul)*((var__main_rad=="")?0:double.Parse(var__main_rad,cul))).ToString(cul);
x=(((longitude=="")?0:double.Parse(longitude,cul))*0.6667).ToString(cul);
y=(((var__main_dez=="")?0:double.Parse(var__main_dez,cul))*((var__main_rad=="")?0:double.Parse(var__main_rad,cul))*0.6667).ToString(cul);
__main_frmworldmap.circle(__main_frmworldmap.graphics, (int)(120+((x=="")?0:double.Parse(x,cul))), (int)(80-((y=="")?0:double.Parse(y,cul))), 4, System.Drawing.Color.FromArgb(-256), true);
__main_frmworldmap.drawString(__main_frmworldmap.graphics, "Sun", 8d, (int)(120+((x=="")?0:double.Parse(x,cul))-10), (int)(80-((y=="")?0:double.Parse(y,cul))+5), 400, 400, System.Drawing.Color.FromArgb(-256));
__main_moonposition();
longitude=(double.Parse(__main_objectlongitude(var__main_raz),cul)*((var__main_rad=="")?0:double.Parse(var__main_rad,cul))).ToString(cul);
x=(((longitude=="")?0:double.Parse(longitude,cul))*0.6667).ToString(cul);
y=(((var__main_dez=="")?0:double.Parse(var__main_dez,cul))*((var__main_rad=="")?0:double.Parse(var__main_rad,cul))*0.6667).ToString(cul);
__main_frmworldmap.circle(__main_frmworldmap.graphics, (int)(120+((x=="")?0:double.Parse(x,cul))), (int)(80-((y=="")?0:double.Parse(y,cul))), 4, System.Drawing.Color.FromArgb(-1), true);
__main_frmworldmap.drawString(__main_frmworldmap.graphics, "Moon", 8d, (int)(120+((x=="")?0:double.Parse(x,cul))-15), (int)(80-((y=="")?0:double.Parse(y,cul))+5), 400, 400, System.Drawing.Color.FromArgb(-1));
// Draws the lower image from __main_ilpics; the dial below is centred at (191,180) inside it.
__main_frmworldmap.drawImage(__main_frmworldmap.graphics, Other.GetBitmapFromString(__main_ilpics[0]), 0, 140, 240, 220);
// The moon sits 30 px from the dial centre at angle l_moon - l_sun + pi, so its angle turns with
// the sun-moon elongation.
__main_frmworldmap.circle(__main_frmworldmap.graphics, (int)(191+Math.Cos(((var__main_l_moon=="")?0:double.Parse(var__main_l_moon,cul))-((var__main_l_sun=="")?0:double.Parse(var__main_l_sun,cul))+((var__main_pi=="")?0:double.Parse(var__main_pi,cul)))*30), (int)(180-Math.Sin(((var__main_l_moon=="")?0:double.Parse(var__main_l_moon,cul))-((var__main_l_sun=="")?0:double.Parse(var__main_l_sun,cul))+((var__main_pi=="")?0:double.Parse(var__main_pi,cul)))*30), 3, System.Drawing.Color.FromArgb(-1), true);
// The GPS marker shares the dial at radius 10, its angle being the observer longitude minus the
// sun's longitude plus pi.
longitude=(((var__main_gl=="")?0:double.Parse(var__main_gl,cul))-double.Parse(__main_objectlongitude(var__main_ras),cul)+((var__main_pi=="")?0:double.Parse(var__main_pi,cul))).ToString(cul);
__main_frmworldmap.circle(__main_frmworldmap.graphics, (int)(191+Math.Cos((longitude=="")?0:double.Parse(longitude,cul))*10), (int)(180-Math.Sin((longitude=="")?0:double.Parse(longitude,cul))*10), 2, System.Drawing.Color.FromArgb(-65536), true);
// 44.29588327965 is 1.5 times 29.5305888531, so a half cycle is added before wrapping: age 10
// gives 34.30, wrapped to 4.77 days to full, and 19.53 days to new.
daysToFull=(44.29588327965-((var__main_mage=="")?0:double.Parse(var__main_mage,cul))).ToString(cul);
if(((daysToFull=="")?0:double.Parse(daysToFull,cul))>29.5305888531) {
daysToFull=(((daysToFull=="")?0:double.Parse(daysToFull,cul))-29.5305888531).ToString(cul);
}
daysToNew=(29.5305888531-((var__main_mage=="")?0:double.Parse(var__main_mage,cul))).ToString(cul);
format="N2".ToLower(cul);
// This assignment replaces text, so the label shows only the moon-age lines built here.
text="Moon Age: "+((format[0]=='d')?((int)((var__main_mage=="")?0:double.Parse(var__main_mage,cul))).ToString(format,cul):((var__main_mage=="")?0:double.Parse(var__main_mage,cul)).ToString(format,cul))+" days\r\n";
// 14.76529442655 is half of 29.5305888531; before that age the full moon comes first, after it the
// new moon, and the two lines are ordered to match.
if(((var__main_mage=="")?0:double.Parse(var__main_mage,cul))<14.76529442655) {
text=text+"Next Full Moon in "+((format[0]=='d')?((int)((daysToFull=="")?0:double.Parse(daysToFull,cul))).ToString(format,cul):((daysToFull=="")?0:double.Parse(daysToFull,cul)).ToString(format,cul))+" days\r\nNext New Moon in "+((format[0]=='d')?((int)((daysToNew=="")?0:double.Parse(daysToNew,cul))).ToString(format,cul):((daysToNew=="")?0:double.Parse(daysToNew,cul)).ToString(format,cul))+" days";
}
else {
text=text+"Next New Moon in "+((format[0]=='d')?((int)((daysToNew=="")?0:double.Parse(daysToNew,cul))).ToString(format,cul):((daysToNew=="")?0:double.Parse(daysToNew,cul)).ToString(format,cul))+" days\r\nNext Full Moon in "+((format[0]=='d')?((int)((daysToFull=="")?0:double.Parse(daysToFull,cul))).ToString(format,cul):((daysToFull=="")?0:double.Parse(daysToFull,cul)).ToString(format,cul))+" days";
}
__main_labw.Text = text;
return "";
}
catch (System.Exception ex) {
ShowError(ex, "__main_drawworldmap");
return "";
}
}
private string __main_imgb6_click() {
try {
// Each digit button appends its digit to the current photo text; the buttons for 5, 1 and 0 below
// follow the same pattern.
__main_txtphoto.Text = (__main_txtphoto.Text+"6");
return "";
}
catch (System.Exception ex) {
ShowError(ex, "__main_imgb6_click");
return "";
}
}
private string __main_imgb5_click() {
try {
__main_txtphoto.Text = (__main_txtphoto.Text+"5");
return "";
}
catch (System.Exception ex) {
ShowError(ex, "__main_imgb5_click");
return "";
}
}
private string __main_getweatherdata() {
int start=0;
try {
// A value of 1 means the previous call failed and re-entered; the flag is reset and control falls
// to the offline message, so the retry happens only once.
if((err__main_getweatherdata>0 && err__main_getweatherdata==1)) {
err__main_getweatherdata=0;
}
else {
// Setting start marks that the request phase has begun, which lets the catch block send an
// exception back through the retry path instead of ShowError.
start=1;
htControls.Remove("__main_request");
// The query string is the two position strings joined by an encoded comma (%2C).
__main_request = new HTTP.WebRequest("http://api.wunderground.com/auto/wui/geo/WXCurrentObXML/index"+"."+"xml"+"?"+"query"+"="+var__main_ggb+"%2C"+var__main_ggl);
// The request is removed and then re-added under the same key, so the control table never holds
// two entries for it.
htControls.Add("__main_request", __main_request);
if(CEnhancedObject.htObjectNames.Contains(__main_request)==false) {
CEnhancedObject.htObjectNames.Add(__main_request,"__main_request");
}
htControls.Remove("__main_response");
__main_response = new HTTP.WebResponse();
htControls.Add("__main_response", __main_response);
if(CEnhancedObject.htObjectNames.Contains(__main_response)==false) {
CEnhancedObject.htObjectNames.Add(__main_response,"__main_response");
}
System.Windows.Forms.Cursor.Current = (Convert.ToBoolean("true".ToLower(cul))==true?System.Windows.Forms.Cursors.WaitCursor:System.Windows.Forms.Cursors.Default);
// DoEvents lets the wait cursor appear before the blocking GetResponse call.
System.Windows.Forms.Application.DoEvents();
__main_response.Value = __main_request.GetResponse();
var__main_ht = __main_response.GetString();
__main_response.Close();
// An empty reply, or one containing "<full>, </full>", counts as no data: the user is told and the
// cursor restored.
if(LCompareEqual(var__main_ht,"")||(var__main_ht.IndexOf("<full>, </full>", 0) > -1)) {
System.Windows.Forms.MessageBox.Show("Weather data unavailable.", " GPS-Astro", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
System.Windows.Forms.Cursor.Current = (Convert.ToBoolean("false".ToLower(cul))==true?System.Windows.Forms.Cursors.WaitCursor:System.Windows.Forms.Cursors.Default);
return "";
}
// Runs only after var__main_ht holds a non-empty reply.
__main_showlocalweather();
System.Windows.Forms.Cursor.Current = (Convert.ToBoolean("false".ToLower(cul))==true?System.Windows.Forms.Cursors.WaitCursor:System.Windows.Forms.Cursors.Default);
return "";
}
// Reached only on the re-entered call after a failure: the cursor is reset and the offline message
// shown.
System.Windows.Forms.Cursor.Current = (Convert.ToBoolean("false".ToLower(cul))==true?System.Windows.Forms.Cursors.WaitCursor:System.Windows.Forms.Cursors.Default);
System.Windows.Forms.MessageBox.Show("Device is offline.", " GPS-Astro", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
return "";
}
catch (System.Exception ex) {
if(start>0) {
lastError=ex;
// Storing start (1) in the flag makes the recursive call below take the offline branch, which ends
// the recursion after one level.
err__main_getweatherdata=start;
// A reply that failed while being read is closed before the method is re-entered.
if(__main_response.Value!=null) __main_response.Close();
localVars=new string[0];
return __main_getweatherdata();
}
// Exceptions thrown before the request phase, or during the offline branch, are reported here
// instead.
ShowError(ex, "__main_getweatherdata");
return "";
}
}
private string __main_imgb1_click() {
try {
__main_txtphoto.Text = (__main_txtphoto.Text+"1");
return "";
}
catch (System.Exception ex) {
ShowError(ex, "__main_imgb1_click");
return "";
}
}
private string __main_imgb0_click() {
try {
__main_txtphoto.Text = (__main_txtphoto.Text+"0");
return "";
}
catch (System.Exception ex) {
ShowError(ex, "__main_imgb0_click");
return "";
}
}
}
}
