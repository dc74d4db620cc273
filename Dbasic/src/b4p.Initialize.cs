/*
 * Builds the whole start-up object graph of b4p in one pass. First it fills htSubs with string
 * keys, each paired with a delegate around the class method of the same name. Then it creates
 * eight forms with their child controls, four timers, two menus and five ArrayLists. Each control,
 * timer and menu is stored in its field and also registered in htControls under the string set as
 * its name; the ArrayLists are registered under keys of the same shape. Each parent form or panel
 * is created before any child is added to it.
 */
using System.IO;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Microsoft.Win32;

using Dbasic.EnhancedControls;

namespace Dbasic
{
	public partial class b4p
	{
		/// <summary>
		/// Nothing here checks whether a key is already in htSubs or htControls, and every object
		/// is built fresh. Calling initialize a second time on the same instance would repeat every
		/// key and every control, so the method is written to run once per instance.
		/// </summary>
		private void initialize()
		{
			// Each key is the exact, all-lowercase name of the method it wraps, with the same
			// __main_ prefix. Each wrapper type is picked by the method's signature: new del0(m)
			// compiles only when m's parameters and return type fit del0. A method whose signature
			// changes must therefore move to the delegate type that matches it.
			htSubs.Add("__main_imgb2_click", new del0(__main_imgb2_click));
			htSubs.Add("__main_frmphoto_close", new del0(__main_frmphoto_close));
			htSubs.Add("__main_timer1_tick", new del0(__main_timer1_tick));
			htSubs.Add("__main_imgbb_click", new del0(__main_imgbb_click));
			// maxelevation is the first entry wrapped in del1 rather than del0. The compiler holds
			// every del1 entry (maxelevation, objectlongitude, ang, gps2degrees, hours2hhmm and
			// the rest) to one shared signature, which differs from that of the del0 click, tick
			// and close handlers.
			htSubs.Add("__main_maxelevation", new del1(__main_maxelevation));
			htSubs.Add("__main_imgb3_click", new del0(__main_imgb3_click));
			htSubs.Add("__main_frmsave_close", new del0(__main_frmsave_close));
			htSubs.Add("__main_imgbuttcom_click", new del0(__main_imgbuttcom_click));
			htSubs.Add("__main_makekml", new del1(__main_makekml));
			htSubs.Add("__main_imgb0_click", new del0(__main_imgb0_click));
			htSubs.Add("__main_imgb1_click", new del0(__main_imgb1_click));
			htSubs.Add("__main_getweatherdata", new del0(__main_getweatherdata));
			htSubs.Add("__main_imgb5_click", new del0(__main_imgb5_click));
			htSubs.Add("__main_imgb6_click", new del0(__main_imgb6_click));
			htSubs.Add("__main_drawworldmap", new del0(__main_drawworldmap));
			htSubs.Add("__main_imgbc_click", new del0(__main_imgbc_click));
			htSubs.Add("__main_chkbacklight_click", new del0(__main_chkbacklight_click));
			htSubs.Add("__main_updatesatellites", new del0(__main_updatesatellites));
			htSubs.Add("__main_moonposition", new del0(__main_moonposition));
			htSubs.Add("__main_objectlongitude", new del1(__main_objectlongitude));
			htSubs.Add("__main_ni_click", new del0(__main_ni_click));
			htSubs.Add("__main_timer3_tick", new del0(__main_timer3_tick));
			htSubs.Add("__main_ang", new del1(__main_ang));
			htSubs.Add("__main_frmsetting_close", new del0(__main_frmsetting_close));
			htSubs.Add("__main_timer2_tick", new del0(__main_timer2_tick));
			htSubs.Add("__main_gps2degrees", new del1(__main_gps2degrees));
			// del3 wraps only two methods in this table, getsection here and getdetail further
			// down. Those two share a signature that no other registered method has.
			htSubs.Add("__main_getsection", new del3(__main_getsection));
			htSubs.Add("__main_imgb7_click", new del0(__main_imgb7_click));
			htSubs.Add("__main_hours2hhmm", new del1(__main_hours2hhmm));
			htSubs.Add("__main_juliandate", new del1(__main_juliandate));
			htSubs.Add("__main_showlocalweather", new del0(__main_showlocalweather));
			htSubs.Add("__main_imgb8_click", new del0(__main_imgb8_click));
			htSubs.Add("__main_imgbuttkml_click", new del0(__main_imgbuttkml_click));
			htSubs.Add("__main_sunposition", new del0(__main_sunposition));
			htSubs.Add("__main_frmmain_close", new del0(__main_frmmain_close));
			htSubs.Add("__main_mnusetting_click", new del0(__main_mnusetting_click));
			htSubs.Add("__main_imgbuttsave_click", new del0(__main_imgbuttsave_click));
			htSubs.Add("__main_saveinifile", new del0(__main_saveinifile));
			htSubs.Add("__main_calcastro", new del0(__main_calcastro));
			htSubs.Add("__main_mnuconnect_click", new del0(__main_mnuconnect_click));
			htSubs.Add("__main_imgbuttsend_click", new del0(__main_imgbuttsend_click));
			// del2 wraps seven entries: azimuth, getimage, cmbformat_selectionchanged,
			// risesetazimuth, atnq, cmbdescription_selectionchanged and ecliptic2equator. The two
			// combo selection handlers are thus held to the same signature as these calculation
			// methods.
			htSubs.Add("__main_azimuth", new del2(__main_azimuth));
			htSubs.Add("__main_displaygps", new del0(__main_displaygps));
			htSubs.Add("__main_imgb9_click", new del0(__main_imgb9_click));
			htSubs.Add("__main_getkmlfiles", new del0(__main_getkmlfiles));
			htSubs.Add("__main_getimage", new del2(__main_getimage));
			htSubs.Add("__main_imgbuttsettime_click", new del0(__main_imgbuttsettime_click));
			htSubs.Add("__main_frmworldmap_close", new del0(__main_frmworldmap_close));
			htSubs.Add("__main_degreede", new del1(__main_degreede));
			htSubs.Add("__main_imgbuttclip_click", new del0(__main_imgbuttclip_click));
			htSubs.Add("__main_sunriseset", new del1(__main_sunriseset));
			htSubs.Add("__main_imgbuttphoto_click", new del0(__main_imgbuttphoto_click));
			htSubs.Add("__main_loadinifile", new del0(__main_loadinifile));
			htSubs.Add("__main_hrs", new del1(__main_hrs));
			// Event-style keys are made of a control's name string, an underscore and the event
			// name in lowercase. Here __main_cmbformat plus _selectionchanged matches the name
			// given to the cmbformat combo created below. If a control is renamed without its key,
			// the two strings no longer correspond.
			htSubs.Add("__main_cmbformat_selectionchanged", new del2(__main_cmbformat_selectionchanged));
			htSubs.Add("__main_imgbuttworld_click", new del0(__main_imgbuttworld_click));
			htSubs.Add("__main_risesetazimuth", new del2(__main_risesetazimuth));
			htSubs.Add("__main_degreera", new del1(__main_degreera));
			htSubs.Add("__main_atnq", new del2(__main_atnq));
			htSubs.Add("__main_getgpsstate", new del0(__main_getgpsstate));
			htSubs.Add("__main_image1_click", new del0(__main_image1_click));
			htSubs.Add("__main_imgbuttsats_click", new del0(__main_imgbuttsats_click));
			htSubs.Add("__main_cmbdescription_selectionchanged", new del2(__main_cmbdescription_selectionchanged));
			htSubs.Add("__main_app_start", new del0(__main_app_start));
			htSubs.Add("__main_getdetail", new del3(__main_getdetail));
			htSubs.Add("__main_imgb4_click", new del0(__main_imgb4_click));
			htSubs.Add("__main_moonriseset", new del1(__main_moonriseset));
			htSubs.Add("__main_imgbuttabout_click", new del0(__main_imgbuttabout_click));
			htSubs.Add("__main_pai", new del1(__main_pai));
			htSubs.Add("__main_gettimezone", new del0(__main_gettimezone));
			htSubs.Add("__main_imgbuttweather_click", new del0(__main_imgbuttweather_click));
			// This is the last htSubs entry. The table is complete before the first control
			// constructor or AddEvents call in this method runs.
			htSubs.Add("__main_ecliptic2equator", new del2(__main_ecliptic2equator));

#region Create_Form

			// Each form is created before any control that goes on it. The child blocks below call
			// Controls.Add on this field, so running one of them ahead of this block would call
			// Controls.Add while the field is still unset and throw a NullReferenceException.
			__main_frmscancomports = new CEnhancedForm(this);
			// name is the string used as this form's htControls key. Text is the visible caption,
			// and all eight forms in this method get the same caption text.
			__main_frmscancomports.name = "__main_frmscancomports";
			__main_frmscancomports.Text = "GPS-Astro";
			// Color.FromArgb(int) unpacks one 32-bit value into alpha, red, green and blue bytes.
			// A value whose alpha byte is 128 or more is negative when written as a signed int,
			// which is why every colour literal in this method is negative.
			__main_frmscancomports.BackColor = System.Drawing.Color.FromArgb(-2302756);

			// Fills the form's graphics surface with the colour just assigned, from 0,0 to the
			// Width and Height the form has at this moment. The surface starts out matching
			// BackColor; a size change made later is not covered by this fill.
			__main_frmscancomports.graphics.FillRectangle(
			new SolidBrush(__main_frmscancomports.BackColor),
			0,
			0,
			__main_frmscancomports.Width,
			__main_frmscancomports.Height);

			// For forms, AddEvents runs before htControls.Add. The key is the same string assigned
			// to name, so later code can fetch the form by name.
			__main_frmscancomports.AddEvents();
			htControls.Add("__main_frmscancomports", __main_frmscancomports);
#endregion Create_Form

			// An empty ArrayList is registered next to the controls. htControls therefore holds
			// plain collections as well as controls, and code reading its values cannot assume
			// each one is a Control.
			__main_al1 = new ArrayList();
			htControls.Add("__main_al1", __main_al1);

#region Create_EnhancedListbox

			// The list box fills frmscancomports below a 20-pixel header. Top 20 plus Height 250
			// puts its bottom edge at 270, and Width 240 is the same width as the header strip
			// created next.
			__main_lbcom = new CEnhancedListBox(this);
			__main_lbcom.name = "__main_lbcom";
			__main_lbcom.Left = 0;
			__main_lbcom.Top = 20;
			__main_lbcom.Width = 240;
			__main_lbcom.Height = 250;
			__main_lbcom.Text = "";

			// The list box uses the same colour value as frmworldmap, labw and the four image
			// buttons on panel1, so all of these draw with one shade.
			__main_lbcom.BackColor = System.Drawing.Color.FromArgb(-12582912);

			__main_lbcom.ForeColor = System.Drawing.Color.FromArgb(-1);

			__main_lbcom.Enabled = true;

			__main_lbcom.Visible = true;

			// Builds a new Font that keeps the control's current family name and style and changes
			// only the size, here 9. The same pattern sets sizes of 7, 8, 9 and 20 on other
			// controls in this method.
			__main_lbcom.Font = new Font(__main_lbcom.Font.Name , 9, __main_lbcom.Font.Style);

			// The cast to System.Windows.Forms.Control is needed because Controls.Add accepts only
			// Control instances. At run time it succeeds only if CEnhancedListBox derives from
			// Control.
			__main_frmscancomports.Controls.Add((System.Windows.Forms.Control )__main_lbcom);

			htControls.Add("__main_lbcom", __main_lbcom);

			// Unlike the image buttons, the list box calls AddEvents last, after it has been
			// attached to the form and registered in htControls.
			__main_lbcom.AddEvents();
#endregion Create_EnhancedListbox

#region Create_EnhancedImageButton

			// This is a full-width 240-by-20 header at the top of frmscancomports. It is created
			// after lbcom but placed above it, so the header covers rows 0–20 and the list covers
			// rows 20–270 with no shared pixels.
			__main_imagebutton2 = new CEnhancedImageButton(this);
			__main_imagebutton2.name = "__main_imagebutton2";
			__main_imagebutton2.Left = 0;
			__main_imagebutton2.Top = 0;
			__main_imagebutton2.Width = 240;
			__main_imagebutton2.Height = 20;
			__main_imagebutton2.Text = "System COM Ports";

			__main_imagebutton2.BackColor = System.Drawing.Color.FromArgb(-2830136);

			__main_imagebutton2.ForeColor = System.Drawing.Color.FromArgb(-1);

			// imageMode takes a plain string, not an enum, so a misspelt mode still compiles. The
			// image buttons in this method use three values: cStretchImage, cCenterImage and
			// cNormalImage.
			__main_imagebutton2.imageMode = "cStretchImage";

			__main_imagebutton2.Transparent = false;

			// The header is created disabled. Of the seven other full-width headers (imagebutton1,
			// 3, 4, 5, 6, 7 and 8), all but imagebutton8 are disabled as well.
			__main_imagebutton2.Enabled = false;

			__main_imagebutton2.Visible = true;

			// Each bitmap is fetched through Other.GetBitmapFromResource with a string made of
			// b4p. and a file name. The same black.gif string is reused by many buttons in this
			// method, headers and the Save button among them.
			__main_imagebutton2.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");

			__main_imagebutton2.Font = new Font(__main_imagebutton2.Font.Name , 9, __main_imagebutton2.Font.Style);

			__main_imagebutton2.AddEvents();
			__main_frmscancomports.Controls.Add((System.Windows.Forms.Control )__main_imagebutton2);

			htControls.Add("__main_imagebutton2", __main_imagebutton2);
#endregion Create_EnhancedImageButton

#region Create_Form

			// frmsatellites gets one child control, the header imagebutton3. timersat and
			// imagelist1 are created between the form and that header but are not controls, so
			// neither is added to the form.
			__main_frmsatellites = new CEnhancedForm(this);
			__main_frmsatellites.name = "__main_frmsatellites";
			__main_frmsatellites.Text = "GPS-Astro";
			__main_frmsatellites.BackColor = System.Drawing.Color.FromArgb(-16777216);

			__main_frmsatellites.graphics.FillRectangle(
			new SolidBrush(__main_frmsatellites.BackColor),
			0,
			0,
			__main_frmsatellites.Width,
			__main_frmsatellites.Height);

			__main_frmsatellites.AddEvents();
			htControls.Add("__main_frmsatellites", __main_frmsatellites);
#endregion Create_Form

#region Create_EnhancedTimer

			// The timer starts disabled, so its tick handler cannot fire until something sets
			// Enabled to true. Its Interval of 2000 is the same as timer1's.
			__main_timersat = new CEnhancedTimer(this);
			__main_timersat.name = "__main_timersat";
			__main_timersat.Enabled = false;
			__main_timersat.Interval = 2000;

			__main_timersat.AddEvents();
			htControls.Add("__main_timersat",__main_timersat);
#endregion Create_EnhancedTimer

			// The list holds one bitmap at index 0 after this call. Like al1, it is registered in
			// htControls even though it is not a control.
			__main_imagelist1 = new ArrayList();
			__main_imagelist1.Add( Other.GetBitmapFromResource("b4p.grid.gif") );
			htControls.Add("__main_imagelist1", __main_imagelist1);

#region Create_EnhancedImageButton

			// Same full-width, disabled header pattern as imagebutton2, with different text and
			// parent.
			__main_imagebutton3 = new CEnhancedImageButton(this);
			__main_imagebutton3.name = "__main_imagebutton3";
			__main_imagebutton3.Left = 0;
			__main_imagebutton3.Top = 0;
			__main_imagebutton3.Width = 240;
			__main_imagebutton3.Height = 20;
			__main_imagebutton3.Text = "Reception Conditions";

			__main_imagebutton3.BackColor = System.Drawing.Color.FromArgb(-2830136);

			__main_imagebutton3.ForeColor = System.Drawing.Color.FromArgb(-1);

			__main_imagebutton3.imageMode = "cStretchImage";

			__main_imagebutton3.Transparent = false;

			__main_imagebutton3.Enabled = false;

			__main_imagebutton3.Visible = true;

			__main_imagebutton3.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");

			__main_imagebutton3.Font = new Font(__main_imagebutton3.Font.Name , 9, __main_imagebutton3.Font.Style);

			__main_imagebutton3.AddEvents();
			__main_frmsatellites.Controls.Add((System.Windows.Forms.Control )__main_imagebutton3);

			htControls.Add("__main_imagebutton3", __main_imagebutton3);
#endregion Create_EnhancedImageButton

#region Create_Form

			// The form's back colour is the same value used for labw and lbcom, so labw, sitting
			// on this form, draws in the form's own colour.
			__main_frmworldmap = new CEnhancedForm(this);
			__main_frmworldmap.name = "__main_frmworldmap";
			__main_frmworldmap.Text = "GPS-Astro";
			__main_frmworldmap.BackColor = System.Drawing.Color.FromArgb(-12582912);

			__main_frmworldmap.graphics.FillRectangle(
			new SolidBrush(__main_frmworldmap.BackColor),
			0,
			0,
			__main_frmworldmap.Width,
			__main_frmworldmap.Height);

			__main_frmworldmap.AddEvents();
			htControls.Add("__main_frmworldmap", __main_frmworldmap);
#endregion Create_Form

#region Create_EnhancedTimer

			// All four timers in this method share one unit for Interval. timer3's 300000 is 150
			// times the 2000 of timersat and timer1, and 60 times the 5000 of timer2.
			__main_timer3 = new CEnhancedTimer(this);
			__main_timer3.name = "__main_timer3";
			__main_timer3.Enabled = false;
			__main_timer3.Interval = 300000;

			__main_timer3.AddEvents();
			htControls.Add("__main_timer3",__main_timer3);
#endregion Create_EnhancedTimer

#region Create_EnhancedLabel

			// labw sits near the bottom of frmworldmap. Left 5 with Width 230 leaves 5-pixel
			// margins inside the 240-pixel layout, and Top 222 plus Height 45 ends at 267.
			__main_labw = new CEnhancedLabel(this);
			__main_labw.name = "__main_labw";
			__main_labw.Left = 5;
			__main_labw.Top = 222;
			__main_labw.Width = 230;
			__main_labw.Height = 45;
			__main_labw.Text = "";

			__main_labw.BackColor = System.Drawing.Color.FromArgb(-12582912);

			__main_labw.ForeColor = System.Drawing.Color.FromArgb(-1);

			__main_labw.Enabled = true;

			__main_labw.Visible = true;

			// Labels have no AddEvents call in this method: each label block only sets properties,
			// attaches the label to its parent and registers it.
			__main_labw.Font = new Font(__main_labw.Font.Name , 9, __main_labw.Font.Style);

			__main_frmworldmap.Controls.Add((System.Windows.Forms.Control )__main_labw);

			htControls.Add("__main_labw", __main_labw);
#endregion Create_EnhancedLabel

#region Create_EnhancedImageButton

			// The World View header follows the same disabled, stretched-image pattern as the
			// other headers, on frmworldmap.
			__main_imagebutton6 = new CEnhancedImageButton(this);
			__main_imagebutton6.name = "__main_imagebutton6";
			__main_imagebutton6.Left = 0;
			__main_imagebutton6.Top = 0;
			__main_imagebutton6.Width = 240;
			__main_imagebutton6.Height = 20;
			__main_imagebutton6.Text = "World View";

			__main_imagebutton6.BackColor = System.Drawing.Color.FromArgb(-2830136);

			__main_imagebutton6.ForeColor = System.Drawing.Color.FromArgb(-1);

			__main_imagebutton6.imageMode = "cStretchImage";

			__main_imagebutton6.Transparent = false;

			__main_imagebutton6.Enabled = false;

			__main_imagebutton6.Visible = true;

			__main_imagebutton6.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");

			__main_imagebutton6.Font = new Font(__main_imagebutton6.Font.Name , 9, __main_imagebutton6.Font.Style);

			__main_imagebutton6.AddEvents();
			__main_frmworldmap.Controls.Add((System.Windows.Forms.Control )__main_imagebutton6);

			htControls.Add("__main_imagebutton6", __main_imagebutton6);
#endregion Create_EnhancedImageButton

#region Create_Form

			// frmabout gets three children: the icon image2, the text label lababout and the
			// header imagebutton7.
			__main_frmabout = new CEnhancedForm(this);
			__main_frmabout.name = "__main_frmabout";
			__main_frmabout.Text = "GPS-Astro";
			__main_frmabout.BackColor = System.Drawing.Color.FromArgb(-2302756);

			__main_frmabout.graphics.FillRectangle(
			new SolidBrush(__main_frmabout.BackColor),
			0,
			0,
			__main_frmabout.Width,
			__main_frmabout.Height);

			__main_frmabout.AddEvents();
			htControls.Add("__main_frmabout", __main_frmabout);
#endregion Create_Form

#region Create_EnhancedImage

			// A 32-by-32 image at 15,35, to the left of lababout, which starts at Left 60. It
			// loads the same sat.gif resource string as imgbuttsats on panel1.
			__main_image2 = new CEnhancedImage(this);
			__main_image2.name = "__main_image2";
			__main_image2.Left = 15;
			__main_image2.Top = 35;
			__main_image2.Width = 32;
			__main_image2.Height = 32;

			__main_image2.BackColor = System.Drawing.Color.FromArgb(-2302756);

			__main_image2.Enabled = true;

			__main_image2.Visible = true;

			// CEnhancedImage takes its mode through MyImageMode, while CEnhancedImageButton uses
			// imageMode. The mode strings are the same kind of value, but the property names
			// differ between the two classes.
			__main_image2.MyImageMode = "cCenterImage";

			__main_image2.MyBitmap = Other.GetBitmapFromResource("b4p.sat.gif");

			__main_image2.AddEvents();

			__main_frmabout.Controls.Add((System.Windows.Forms.Control )__main_image2);

			htControls.Add("__main_image2", __main_image2);
#endregion Create_EnhancedImage

#region Create_EnhancedLabel

			// The label is empty here; its Text must be set before it shows anything. Left 60 plus
			// Width 170 ends at 230, and Top 35 plus Height 225 ends at 260.
			__main_lababout = new CEnhancedLabel(this);
			__main_lababout.name = "__main_lababout";
			__main_lababout.Left = 60;
			__main_lababout.Top = 35;
			__main_lababout.Width = 170;
			__main_lababout.Height = 225;
			__main_lababout.Text = "";

			__main_lababout.BackColor = System.Drawing.Color.FromArgb(-2302756);

			__main_lababout.ForeColor = System.Drawing.Color.FromArgb(-16777216);

			__main_lababout.Enabled = true;

			__main_lababout.Visible = true;

			__main_lababout.Font = new Font(__main_lababout.Font.Name , 9, __main_lababout.Font.Style);

			__main_frmabout.Controls.Add((System.Windows.Forms.Control )__main_lababout);

			htControls.Add("__main_lababout", __main_lababout);
#endregion Create_EnhancedLabel

#region Create_EnhancedImageButton

			// Unlike the other headers, imagebutton7 sets BackColor to the same value as its
			// ForeColor.
			__main_imagebutton7 = new CEnhancedImageButton(this);
			__main_imagebutton7.name = "__main_imagebutton7";
			__main_imagebutton7.Left = 0;
			__main_imagebutton7.Top = 0;
			__main_imagebutton7.Width = 240;
			__main_imagebutton7.Height = 20;
			__main_imagebutton7.Text = "About GPS-Astro";

			__main_imagebutton7.BackColor = System.Drawing.Color.FromArgb(-1);

			__main_imagebutton7.ForeColor = System.Drawing.Color.FromArgb(-1);

			__main_imagebutton7.imageMode = "cStretchImage";

			__main_imagebutton7.Transparent = false;

			__main_imagebutton7.Enabled = false;

			__main_imagebutton7.Visible = true;

			__main_imagebutton7.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");

			__main_imagebutton7.Font = new Font(__main_imagebutton7.Font.Name , 9, __main_imagebutton7.Font.Style);

			__main_imagebutton7.AddEvents();
			__main_frmabout.Controls.Add((System.Windows.Forms.Control )__main_imagebutton7);

			htControls.Add("__main_imagebutton7", __main_imagebutton7);
#endregion Create_EnhancedImageButton

#region Create_Form

			// frmsetting is laid out in rows. The header pair sits at Top 0. The format and datum
			// combos are at 50 with labels at 35, the time combo at 95. The time zone, clock and
			// DST row is at 138–140, the radio buttons at 175, the weather unit combo at 205 and
			// the two check boxes at 230.
			__main_frmsetting = new CEnhancedForm(this);
			__main_frmsetting.name = "__main_frmsetting";
			__main_frmsetting.Text = "GPS-Astro";
			__main_frmsetting.BackColor = System.Drawing.Color.FromArgb(-2302756);

			__main_frmsetting.graphics.FillRectangle(
			new SolidBrush(__main_frmsetting.BackColor),
			0,
			0,
			__main_frmsetting.Width,
			__main_frmsetting.Height);

			__main_frmsetting.AddEvents();
			htControls.Add("__main_frmsetting", __main_frmsetting);
#endregion Create_Form

#region Create_EnhancedCheckBox

			// chkalive spans columns 110 to 220 and chkbacklight spans 15 to 115, so the two check
			// boxes share a 5-pixel strip on the row at Top 230.
			__main_chkalive = new CEnhancedCheckBox(this);
			__main_chkalive.name = "__main_chkalive";
			__main_chkalive.Left = 110;
			__main_chkalive.Top = 230;
			__main_chkalive.Width = 110;
			__main_chkalive.Height = 20;
			__main_chkalive.Text = "No Power OFF";

			__main_chkalive.BackColor = System.Drawing.Color.FromArgb(-2302756);

			__main_chkalive.ForeColor = System.Drawing.Color.FromArgb(-16777216);

			__main_chkalive.Enabled = true;

			__main_chkalive.Visible = true;

			// Both check boxes start unchecked here. Any stored setting has to be applied to
			// Checked after this method for it to show.
			__main_chkalive.Checked = false; 

			__main_chkalive.Font = new Font(__main_chkalive.Font.Name , 9, __main_chkalive.Font.Style);

			__main_chkalive.AddEvents();
			__main_frmsetting.Controls.Add((System.Windows.Forms.Control )__main_chkalive);

			htControls.Add("__main_chkalive", __main_chkalive);
#endregion Create_EnhancedCheckBox

#region Create_EnhancedCheckBox

			// htSubs has a key built from this control's name, __main_chkbacklight_click, but no
			// key built from chkalive's name.
			__main_chkbacklight = new CEnhancedCheckBox(this);
			__main_chkbacklight.name = "__main_chkbacklight";
			__main_chkbacklight.Left = 15;
			__main_chkbacklight.Top = 230;
			__main_chkbacklight.Width = 100;
			__main_chkbacklight.Height = 20;
			__main_chkbacklight.Text = "Backlight ON";

			__main_chkbacklight.BackColor = System.Drawing.Color.FromArgb(-2302756);

			__main_chkbacklight.ForeColor = System.Drawing.Color.FromArgb(-16777216);

			__main_chkbacklight.Enabled = true;

			__main_chkbacklight.Visible = true;

			__main_chkbacklight.Checked = false; 

			__main_chkbacklight.Font = new Font(__main_chkbacklight.Font.Name , 9, __main_chkbacklight.Font.Style);
			__main_chkbacklight.AddEvents();
			__main_frmsetting.Controls.Add((System.Windows.Forms.Control )__main_chkbacklight);
			htControls.Add("__main_chkbacklight", __main_chkbacklight);

#endregion Create_EnhancedCheckBox
#region Create_EnhancedImageButton

			// imgbuttabout and imagebutton1 are side by side at the top, each 120 wide.
			// imagebutton1 covers 0–120 and imgbuttabout starts at 121, so its right edge is 241.
			// Only imgbuttabout is enabled, and htSubs has an imgbuttabout_click key for it.
			__main_imgbuttabout = new CEnhancedImageButton(this);
			__main_imgbuttabout.name = "__main_imgbuttabout";
			__main_imgbuttabout.Left = 121;
			__main_imgbuttabout.Top = 0;
			__main_imgbuttabout.Width = 120;
			__main_imgbuttabout.Height = 25;
			__main_imgbuttabout.Text = "About";

			__main_imgbuttabout.BackColor = System.Drawing.Color.FromArgb(-2830136);

			__main_imgbuttabout.ForeColor = System.Drawing.Color.FromArgb(-1);

			__main_imgbuttabout.imageMode = "cStretchImage";

			__main_imgbuttabout.Transparent = false;

			__main_imgbuttabout.Enabled = true;

			__main_imgbuttabout.Visible = true;

			__main_imgbuttabout.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");

			__main_imgbuttabout.Font = new Font(__main_imgbuttabout.Font.Name , 9, __main_imgbuttabout.Font.Style);

			__main_imgbuttabout.AddEvents();
			__main_frmsetting.Controls.Add((System.Windows.Forms.Control )__main_imgbuttabout);

			htControls.Add("__main_imgbuttabout", __main_imgbuttabout);
#endregion Create_EnhancedImageButton

#region Create_EnhancedImageButton

			// A 32-by-32 clock button at 115,138, under the label14 caption at 107,125. It is
			// transparent, centres its image and has a matching __main_imgbuttsettime_click key in
			// htSubs.
			__main_imgbuttsettime = new CEnhancedImageButton(this);
			__main_imgbuttsettime.name = "__main_imgbuttsettime";
			__main_imgbuttsettime.Left = 115;
			__main_imgbuttsettime.Top = 138;
			__main_imgbuttsettime.Width = 32;
			__main_imgbuttsettime.Height = 32;
			__main_imgbuttsettime.Text = "";

			__main_imgbuttsettime.BackColor = System.Drawing.Color.FromArgb(-2830136);

			__main_imgbuttsettime.ForeColor = System.Drawing.Color.FromArgb(-16777216);

			__main_imgbuttsettime.imageMode = "cCenterImage";

			__main_imgbuttsettime.Transparent = true;

			__main_imgbuttsettime.Enabled = true;

			__main_imgbuttsettime.Visible = true;

			__main_imgbuttsettime.MyBitmap = Other.GetBitmapFromResource("b4p.clock.gif");

			__main_imgbuttsettime.Font = new Font(__main_imgbuttsettime.Font.Name , 9, __main_imgbuttsettime.Font.Style);

			__main_imgbuttsettime.AddEvents();
			__main_frmsetting.Controls.Add((System.Windows.Forms.Control )__main_imgbuttsettime);

			htControls.Add("__main_imgbuttsettime", __main_imgbuttsettime);
#endregion Create_EnhancedImageButton

#region Create_EnhancedCombo

			// Items are added in a fixed order, so SelectedIndex 0 is Metric and 1 is English. No
			// selection is made in this method, so the combo starts with nothing selected and
			// empty Text.
			__main_cmbengmet = new CEnhancedCombo(this);
			__main_cmbengmet.name = "__main_cmbengmet";
			__main_cmbengmet.Left = 95;
			__main_cmbengmet.Top = 205;
			__main_cmbengmet.Width = 135;
			__main_cmbengmet.Height = 22;
			__main_cmbengmet.Text = "";

			__main_cmbengmet.BackColor = System.Drawing.Color.FromArgb(-1);

			__main_cmbengmet.ForeColor = System.Drawing.Color.FromArgb(-16777216);

			__main_cmbengmet.Enabled = true;

			__main_cmbengmet.Visible = true;

			__main_cmbengmet.Font = new Font(__main_cmbengmet.Font.Name , 9, __main_cmbengmet.Font.Style);

			__main_cmbengmet.Items.Add("Metric");

			__main_cmbengmet.Items.Add("English");

			__main_frmsetting.Controls.Add((System.Windows.Forms.Control )__main_cmbengmet);

			htControls.Add("__main_cmbengmet", __main_cmbengmet);

			__main_cmbengmet.AddEvents();
#endregion Create_EnhancedCombo

#region Create_EnhancedLabel

			// The setting-form captions use size 8, one point smaller than the inputs. This
			// caption's text ends with a space after the colon.
			__main_label6 = new CEnhancedLabel(this);
			__main_label6.name = "__main_label6";
			__main_label6.Left = 15;
			__main_label6.Top = 209;
			__main_label6.Width = 80;
			__main_label6.Height = 20;
			__main_label6.Text = "Weather data: ";

			__main_label6.BackColor = System.Drawing.Color.FromArgb(-2302756);

			__main_label6.ForeColor = System.Drawing.Color.FromArgb(-16777216);

			__main_label6.Enabled = true;

			__main_label6.Visible = true;

			__main_label6.Font = new Font(__main_label6.Font.Name , 8, __main_label6.Font.Style);

			__main_frmsetting.Controls.Add((System.Windows.Forms.Control )__main_label6);

			htControls.Add("__main_label6", __main_label6);
#endregion Create_EnhancedLabel

#region Create_EnhancedRadioBtn

			// The two radio buttons share the row at Top 175. radgps covers 15–125 and radppc
			// covers 120–230, an overlap of 5 pixels. Both are added to frmsetting.
			__main_radppc = new CEnhancedRadioBtn(this);
			__main_radppc.name = "__main_radppc";
			__main_radppc.Left = 120;
			__main_radppc.Top = 175;
			__main_radppc.Width = 110;
			__main_radppc.Height = 25;
			__main_radppc.Text = "Use PPC Time";

			__main_radppc.BackColor = System.Drawing.Color.FromArgb(-2302756);

			__main_radppc.ForeColor = System.Drawing.Color.FromArgb(-16777216);

			__main_radppc.Enabled = true;

			__main_radppc.Visible = true;

			__main_radppc.Checked = false; 

			__main_radppc.Font = new Font(__main_radppc.Font.Name , 9, __main_radppc.Font.Style);

			__main_radppc.AddEvents();
			__main_frmsetting.Controls.Add((System.Windows.Forms.Control )__main_radppc);

			htControls.Add("__main_radppc", __main_radppc);
#endregion Create_EnhancedRadioBtn

#region Create_EnhancedRadioBtn

			__main_radgps = new CEnhancedRadioBtn(this);
			__main_radgps.name = "__main_radgps";
			__main_radgps.Left = 15;
			__main_radgps.Top = 175;
			__main_radgps.Width = 110;
			__main_radgps.Height = 25;
			__main_radgps.Text = "Use GPS Time";

			__main_radgps.BackColor = System.Drawing.Color.FromArgb(-2302756);

			__main_radgps.ForeColor = System.Drawing.Color.FromArgb(-16777216);

			__main_radgps.Enabled = true;

			__main_radgps.Visible = true;

			// radgps is the only radio button created checked, so after this method the GPS option
			// shows as selected and radppc does not.
			__main_radgps.Checked = true;

			__main_radgps.Font = new Font(__main_radgps.Font.Name , 9, __main_radgps.Font.Style);

			__main_radgps.AddEvents();
			__main_frmsetting.Controls.Add((System.Windows.Forms.Control )__main_radgps);

			htControls.Add("__main_radgps", __main_radgps);
#endregion Create_EnhancedRadioBtn

#region Create_EnhancedTextBox

			// The time zone text box starts with the text 0 rather than empty. Code that parses it
			// as a number gets a value even before any stored setting is applied.
			__main_txtzt = new CEnhancedTextBox(this);
			__main_txtzt.name = "__main_txtzt";
			__main_txtzt.Left = 15;
			__main_txtzt.Top = 140;
			__main_txtzt.Width = 75;
			__main_txtzt.Height = 22;
			__main_txtzt.Text = "0";

			__main_txtzt.BackColor = System.Drawing.Color.FromArgb(-1);

			__main_txtzt.ForeColor = System.Drawing.Color.FromArgb(-16777216);

			__main_txtzt.Enabled = true;

			__main_txtzt.Visible = true;

			__main_txtzt.Font = new Font(__main_txtzt.Font.Name , 9, __main_txtzt.Font.Style);

			// multiline is false for every text box in this method: txtzt, txtphoto,
			// txtdescription, txtname and txtadd.
			__main_txtzt.multiline=false;

			__main_txtzt.AddEvents();
			__main_frmsetting.Controls.Add((System.Windows.Forms.Control )__main_txtzt);

			htControls.Add("__main_txtzt", __main_txtzt);
#endregion Create_EnhancedTextBox

#region Create_EnhancedNumUpDown

			// This is the only visible control in this method that sets no Height; its height is
			// whatever CEnhancedNumUpDown gives it.
			__main_numdst = new CEnhancedNumUpDown(this);
			__main_numdst.name = "__main_numdst";
			__main_numdst.Left = 170;
			__main_numdst.Top = 140;
			__main_numdst.Width = 60;

			// Only Maximum is set here, to 1, and Value starts at 0. Any Minimum comes from the
			// control's default.
			__main_numdst.Maximum = 1;

			__main_numdst.Value = 0;

			__main_numdst.BackColor = System.Drawing.Color.FromArgb(-1);

			__main_numdst.Enabled = true;

			__main_numdst.Visible = true;

			__main_numdst.AddEvents();
			__main_frmsetting.Controls.Add((System.Windows.Forms.Control )__main_numdst);

			htControls.Add("__main_numdst", __main_numdst);
#endregion Create_EnhancedNumUpDown

#region Create_EnhancedCombo

			// The time display combo spans from Left 15 to 230, the full inner width, under the
			// Time Display caption at Top 80.
			__main_cmbtime = new CEnhancedCombo(this);
			__main_cmbtime.name = "__main_cmbtime";
			__main_cmbtime.Left = 15;
			__main_cmbtime.Top = 95;
			__main_cmbtime.Width = 215;
			__main_cmbtime.Height = 22;
			__main_cmbtime.Text = "";

			__main_cmbtime.BackColor = System.Drawing.Color.FromArgb(-1);

			__main_cmbtime.ForeColor = System.Drawing.Color.FromArgb(-16777216);

			__main_cmbtime.Enabled = true;

			__main_cmbtime.Visible = true;

			__main_cmbtime.Font = new Font(__main_cmbtime.Font.Name , 9, __main_cmbtime.Font.Style);

			__main_cmbtime.Items.Add("Universal Time");

			__main_cmbtime.Items.Add("Local Time");

			__main_frmsetting.Controls.Add((System.Windows.Forms.Control )__main_cmbtime);

			htControls.Add("__main_cmbtime", __main_cmbtime);

			__main_cmbtime.AddEvents();
#endregion Create_EnhancedCombo

#region Create_EnhancedCombo

			// The datum combo covers 130–230 and the format combo covers 15–120 on the same row at
			// Top 50, leaving a 10-pixel gap. Item 0 is WGS-84 and item 1 is the other datum.
			__main_cmbdatum = new CEnhancedCombo(this);
			__main_cmbdatum.name = "__main_cmbdatum";
			__main_cmbdatum.Left = 130;
			__main_cmbdatum.Top = 50;
			__main_cmbdatum.Width = 100;
			__main_cmbdatum.Height = 22;
			__main_cmbdatum.Text = "";

			__main_cmbdatum.BackColor = System.Drawing.Color.FromArgb(-1);

			__main_cmbdatum.ForeColor = System.Drawing.Color.FromArgb(-16777216);

			__main_cmbdatum.Enabled = true;

			__main_cmbdatum.Visible = true;

			__main_cmbdatum.Font = new Font(__main_cmbdatum.Font.Name , 9, __main_cmbdatum.Font.Style);

			__main_cmbdatum.Items.Add("WGS-84");

			__main_cmbdatum.Items.Add("Tokyo");

			__main_frmsetting.Controls.Add((System.Windows.Forms.Control )__main_cmbdatum);

			htControls.Add("__main_cmbdatum", __main_cmbdatum);

			__main_cmbdatum.AddEvents();
#endregion Create_EnhancedCombo

#region Create_EnhancedCombo

			// The format combo has the selectionchanged key in htSubs, wrapped in del2. AddEvents
			// is called only after the two items have been added and the control registered.
			__main_cmbformat = new CEnhancedCombo(this);
			__main_cmbformat.name = "__main_cmbformat";
			__main_cmbformat.Left = 15;
			__main_cmbformat.Top = 50;
			__main_cmbformat.Width = 105;
			__main_cmbformat.Height = 22;
			__main_cmbformat.Text = "";

			__main_cmbformat.BackColor = System.Drawing.Color.FromArgb(-1);

			__main_cmbformat.ForeColor = System.Drawing.Color.FromArgb(-16777216);

			__main_cmbformat.Enabled = true;

			__main_cmbformat.Visible = true;

			__main_cmbformat.Font = new Font(__main_cmbformat.Font.Name , 9, __main_cmbformat.Font.Style);

			__main_cmbformat.Items.Add("US Format");

			__main_cmbformat.Items.Add("European");

			__main_frmsetting.Controls.Add((System.Windows.Forms.Control )__main_cmbformat);

			htControls.Add("__main_cmbformat", __main_cmbformat);

			__main_cmbformat.AddEvents();
#endregion Create_EnhancedCombo

#region Create_EnhancedImageButton

			// imagebutton1 is the disabled Settings half of the top pair, covering 0–120. It uses
			// the same resource and colour values as the other headers, at 25 pixels high rather
			// than 20.
			__main_imagebutton1 = new CEnhancedImageButton(this);
			__main_imagebutton1.name = "__main_imagebutton1";
			__main_imagebutton1.Left = 0;
			__main_imagebutton1.Top = 0;
			__main_imagebutton1.Width = 120;
			__main_imagebutton1.Height = 25;
			__main_imagebutton1.Text = "Settings";

			__main_imagebutton1.BackColor = System.Drawing.Color.FromArgb(-2830136);

			__main_imagebutton1.ForeColor = System.Drawing.Color.FromArgb(-1);

			__main_imagebutton1.imageMode = "cStretchImage";

			__main_imagebutton1.Transparent = false;

			__main_imagebutton1.Enabled = false;

			__main_imagebutton1.Visible = true;

			__main_imagebutton1.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");

			__main_imagebutton1.Font = new Font(__main_imagebutton1.Font.Name , 9, __main_imagebutton1.Font.Style);

			__main_imagebutton1.AddEvents();
			__main_frmsetting.Controls.Add((System.Windows.Forms.Control )__main_imagebutton1);

			htControls.Add("__main_imagebutton1", __main_imagebutton1);
#endregion Create_EnhancedImageButton

#region Create_EnhancedLabel

			// Captions on this form use size 8 and sit 15 pixels above their inputs: label1 at Top
			// 35 over cmbformat at 50, and label2 at 35 over cmbdatum at 50.
			__main_label1 = new CEnhancedLabel(this);
			__main_label1.name = "__main_label1";
			__main_label1.Left = 15;
			__main_label1.Top = 35;
			__main_label1.Width = 100;
			__main_label1.Height = 20;
			__main_label1.Text = "Date-Time Format";

			__main_label1.BackColor = System.Drawing.Color.FromArgb(-2302756);

			__main_label1.ForeColor = System.Drawing.Color.FromArgb(-16777216);

			__main_label1.Enabled = true;

			__main_label1.Visible = true;

			__main_label1.Font = new Font(__main_label1.Font.Name , 8, __main_label1.Font.Style);

			__main_frmsetting.Controls.Add((System.Windows.Forms.Control )__main_label1);

			htControls.Add("__main_label1", __main_label1);
#endregion Create_EnhancedLabel

#region Create_EnhancedLabel

			__main_label2 = new CEnhancedLabel(this);
			__main_label2.name = "__main_label2";
			__main_label2.Left = 130;
			__main_label2.Top = 35;
			__main_label2.Width = 100;
			__main_label2.Height = 20;
			__main_label2.Text = "GPS Datum";

			__main_label2.BackColor = System.Drawing.Color.FromArgb(-2302756);

			__main_label2.ForeColor = System.Drawing.Color.FromArgb(-16777216);

			__main_label2.Enabled = true;

			__main_label2.Visible = true;

			__main_label2.Font = new Font(__main_label2.Font.Name , 8, __main_label2.Font.Style);

			__main_frmsetting.Controls.Add((System.Windows.Forms.Control )__main_label2);

			htControls.Add("__main_label2", __main_label2);
#endregion Create_EnhancedLabel

#region Create_EnhancedLabel

			// label3 at Top 80 captions cmbtime at Top 95. Its Width of 115 is shorter than the
			// 215-wide combo below it.
			__main_label3 = new CEnhancedLabel(this);
			__main_label3.name = "__main_label3";
			__main_label3.Left = 15;
			__main_label3.Top = 80;
			__main_label3.Width = 115;
			__main_label3.Height = 20;
			__main_label3.Text = "Time Display";

			__main_label3.BackColor = System.Drawing.Color.FromArgb(-2302756);

			__main_label3.ForeColor = System.Drawing.Color.FromArgb(-16777216);

			__main_label3.Enabled = true;

			__main_label3.Visible = true;

			__main_label3.Font = new Font(__main_label3.Font.Name , 8, __main_label3.Font.Style);

			__main_frmsetting.Controls.Add((System.Windows.Forms.Control )__main_label3);

			htControls.Add("__main_label3", __main_label3);
#endregion Create_EnhancedLabel

#region Create_EnhancedLabel

			// label4, label14 and label5 form one caption row at Top 125, starting at Left 15, 107
			// and 170. Under them sit txtzt at 140, imgbuttsettime at 138 and numdst at 140.
			__main_label4 = new CEnhancedLabel(this);
			__main_label4.name = "__main_label4";
			__main_label4.Left = 15;
			__main_label4.Top = 125;
			__main_label4.Width = 75;
			__main_label4.Height = 20;
			__main_label4.Text = "Time Zone";

			__main_label4.BackColor = System.Drawing.Color.FromArgb(-2302756);

			__main_label4.ForeColor = System.Drawing.Color.FromArgb(-16777216);

			__main_label4.Enabled = true;

			__main_label4.Visible = true;

			__main_label4.Font = new Font(__main_label4.Font.Name , 8, __main_label4.Font.Style);

			__main_frmsetting.Controls.Add((System.Windows.Forms.Control )__main_label4);

			htControls.Add("__main_label4", __main_label4);
#endregion Create_EnhancedLabel

#region Create_EnhancedLabel

			__main_label5 = new CEnhancedLabel(this);
			__main_label5.name = "__main_label5";
			__main_label5.Left = 170;
			__main_label5.Top = 125;
			__main_label5.Width = 65;
			__main_label5.Height = 20;
			__main_label5.Text = "DST";

			__main_label5.BackColor = System.Drawing.Color.FromArgb(-2302756);

			__main_label5.ForeColor = System.Drawing.Color.FromArgb(-16777216);

			__main_label5.Enabled = true;

			__main_label5.Visible = true;

			__main_label5.Font = new Font(__main_label5.Font.Name , 8, __main_label5.Font.Style);

			__main_frmsetting.Controls.Add((System.Windows.Forms.Control )__main_label5);

			htControls.Add("__main_label5", __main_label5);
#endregion Create_EnhancedLabel

#region Create_EnhancedLabel

			__main_label14 = new CEnhancedLabel(this);
			__main_label14.name = "__main_label14";
			__main_label14.Left = 107;
			__main_label14.Top = 125;
			__main_label14.Width = 55;
			__main_label14.Height = 20;
			__main_label14.Text = "Set Clock";

			__main_label14.BackColor = System.Drawing.Color.FromArgb(-2302756);

			__main_label14.ForeColor = System.Drawing.Color.FromArgb(-16777216);

			__main_label14.Enabled = true;

			__main_label14.Visible = true;

			__main_label14.Font = new Font(__main_label14.Font.Name , 8, __main_label14.Font.Style);

			__main_frmsetting.Controls.Add((System.Windows.Forms.Control )__main_label14);

			htControls.Add("__main_label14", __main_label14);
#endregion Create_EnhancedLabel

#region Create_Form

			// frmphoto holds a prefix combo and text box in one row at Top 30, a header and twelve
			// 40-by-40 image buttons in a grid.
			__main_frmphoto = new CEnhancedForm(this);
			__main_frmphoto.name = "__main_frmphoto";
			__main_frmphoto.Text = "GPS-Astro";
			__main_frmphoto.BackColor = System.Drawing.Color.FromArgb(-2302756);

			__main_frmphoto.graphics.FillRectangle(
			new SolidBrush(__main_frmphoto.BackColor),
			0,
			0,
			__main_frmphoto.Width,
			__main_frmphoto.Height);

			__main_frmphoto.AddEvents();
			htControls.Add("__main_frmphoto", __main_frmphoto);
#endregion Create_Form

#region Create_EnhancedImageButton

			// The grid is three columns at Left 40, 100 and 160, so a 40-pixel button leaves a
			// 20-pixel gap. It has four rows at Top 70, 115, 160 and 205, leaving 5-pixel gaps.
			// The top row holds 1, 2 and 3; the next holds 4, 5 and 6; then 7, 8 and 9; the bottom
			// row holds imgbc, imgb0 and imgbb.
			__main_imgbc = new CEnhancedImageButton(this);
			__main_imgbc.name = "__main_imgbc";
			__main_imgbc.Left = 40;
			__main_imgbc.Top = 205;
			__main_imgbc.Width = 40;
			__main_imgbc.Height = 40;
			__main_imgbc.Text = "";

			__main_imgbc.BackColor = System.Drawing.Color.FromArgb(-2830136);

			__main_imgbc.ForeColor = System.Drawing.Color.FromArgb(-16777216);

			// cNormalImage is used for all twelve grid buttons.
			__main_imgbc.imageMode = "cNormalImage";

			__main_imgbc.Transparent = true;

			__main_imgbc.Enabled = true;

			__main_imgbc.Visible = true;

			__main_imgbc.MyBitmap = Other.GetBitmapFromResource("b4p.clr.gif");

			__main_imgbc.Font = new Font(__main_imgbc.Font.Name , 9, __main_imgbc.Font.Style);

			__main_imgbc.AddEvents();
			__main_frmphoto.Controls.Add((System.Windows.Forms.Control )__main_imgbc);

			htControls.Add("__main_imgbc", __main_imgbc);
#endregion Create_EnhancedImageButton

#region Create_EnhancedImageButton

			// imgb0 sits in the middle of the bottom row at 100,205, under imgb8 at 100,160.
			__main_imgb0 = new CEnhancedImageButton(this);
			__main_imgb0.name = "__main_imgb0";
			__main_imgb0.Left = 100;
			__main_imgb0.Top = 205;
			__main_imgb0.Width = 40;
			__main_imgb0.Height = 40;
			__main_imgb0.Text = "";

			__main_imgb0.BackColor = System.Drawing.Color.FromArgb(-2830136);

			__main_imgb0.ForeColor = System.Drawing.Color.FromArgb(-16777216);

			__main_imgb0.imageMode = "cNormalImage";

			__main_imgb0.Transparent = true;

			__main_imgb0.Enabled = true;

			__main_imgb0.Visible = true;

			__main_imgb0.MyBitmap = Other.GetBitmapFromResource("b4p.0.gif");

			__main_imgb0.Font = new Font(__main_imgb0.Font.Name , 9, __main_imgb0.Font.Style);

			__main_imgb0.AddEvents();
			__main_frmphoto.Controls.Add((System.Windows.Forms.Control )__main_imgb0);

			htControls.Add("__main_imgb0", __main_imgb0);
#endregion Create_EnhancedImageButton

#region Create_EnhancedImageButton

			// imgbb is the right cell of the bottom row at 160,205, under imgb9. The same
			// Transparent, cNormalImage and back colour values as the other grid buttons apply.
			__main_imgbb = new CEnhancedImageButton(this);
			__main_imgbb.name = "__main_imgbb";
			__main_imgbb.Left = 160;
			__main_imgbb.Top = 205;
			__main_imgbb.Width = 40;
			__main_imgbb.Height = 40;
			__main_imgbb.Text = "";

			__main_imgbb.BackColor = System.Drawing.Color.FromArgb(-2830136);

			__main_imgbb.ForeColor = System.Drawing.Color.FromArgb(-16777216);

			__main_imgbb.imageMode = "cNormalImage";

			__main_imgbb.Transparent = true;

			__main_imgbb.Enabled = true;

			__main_imgbb.Visible = true;

			__main_imgbb.MyBitmap = Other.GetBitmapFromResource("b4p.back.gif");

			__main_imgbb.Font = new Font(__main_imgbb.Font.Name , 9, __main_imgbb.Font.Style);

			__main_imgbb.AddEvents();
			__main_frmphoto.Controls.Add((System.Windows.Forms.Control )__main_imgbb);

			htControls.Add("__main_imgbb", __main_imgbb);
#endregion Create_EnhancedImageButton

#region Create_EnhancedImageButton

			// Row at Top 160 holds imgb7, imgb8 and imgb9 at Left 40, 100 and 160.
			__main_imgb7 = new CEnhancedImageButton(this);
			__main_imgb7.name = "__main_imgb7";
			__main_imgb7.Left = 40;
			__main_imgb7.Top = 160;
			__main_imgb7.Width = 40;
			__main_imgb7.Height = 40;
			__main_imgb7.Text = "";

			__main_imgb7.BackColor = System.Drawing.Color.FromArgb(-2830136);

			__main_imgb7.ForeColor = System.Drawing.Color.FromArgb(-16777216);

			__main_imgb7.imageMode = "cNormalImage";

			__main_imgb7.Transparent = true;

			__main_imgb7.Enabled = true;

			__main_imgb7.Visible = true;

			__main_imgb7.MyBitmap = Other.GetBitmapFromResource("b4p.7.gif");

			__main_imgb7.Font = new Font(__main_imgb7.Font.Name , 9, __main_imgb7.Font.Style);

			__main_imgb7.AddEvents();
			__main_frmphoto.Controls.Add((System.Windows.Forms.Control )__main_imgb7);

			htControls.Add("__main_imgb7", __main_imgb7);
#endregion Create_EnhancedImageButton

#region Create_EnhancedImageButton

			__main_imgb8 = new CEnhancedImageButton(this);
			__main_imgb8.name = "__main_imgb8";
			__main_imgb8.Left = 100;
			__main_imgb8.Top = 160;
			__main_imgb8.Width = 40;
			__main_imgb8.Height = 40;
			__main_imgb8.Text = "";

			__main_imgb8.BackColor = System.Drawing.Color.FromArgb(-2830136);

			__main_imgb8.ForeColor = System.Drawing.Color.FromArgb(-16777216);

			__main_imgb8.imageMode = "cNormalImage";

			__main_imgb8.Transparent = true;

			__main_imgb8.Enabled = true;

			__main_imgb8.Visible = true;

			__main_imgb8.MyBitmap = Other.GetBitmapFromResource("b4p.8.gif");

			__main_imgb8.Font = new Font(__main_imgb8.Font.Name , 9, __main_imgb8.Font.Style);

			__main_imgb8.AddEvents();
			__main_frmphoto.Controls.Add((System.Windows.Forms.Control )__main_imgb8);

			htControls.Add("__main_imgb8", __main_imgb8);
#endregion Create_EnhancedImageButton

#region Create_EnhancedImageButton

			__main_imgb9 = new CEnhancedImageButton(this);
			__main_imgb9.name = "__main_imgb9";
			__main_imgb9.Left = 160;
			__main_imgb9.Top = 160;
			__main_imgb9.Width = 40;
			__main_imgb9.Height = 40;
			__main_imgb9.Text = "";

			__main_imgb9.BackColor = System.Drawing.Color.FromArgb(-2830136);

			__main_imgb9.ForeColor = System.Drawing.Color.FromArgb(-16777216);

			__main_imgb9.imageMode = "cNormalImage";

			__main_imgb9.Transparent = true;

			__main_imgb9.Enabled = true;

			__main_imgb9.Visible = true;

			__main_imgb9.MyBitmap = Other.GetBitmapFromResource("b4p.9.gif");

			__main_imgb9.Font = new Font(__main_imgb9.Font.Name , 9, __main_imgb9.Font.Style);

			__main_imgb9.AddEvents();
			__main_frmphoto.Controls.Add((System.Windows.Forms.Control )__main_imgb9);

			htControls.Add("__main_imgb9", __main_imgb9);
#endregion Create_EnhancedImageButton

#region Create_EnhancedImageButton

			// Row at Top 115 holds imgb4, imgb5 and imgb6. The grid buttons are not created in row
			// order: this row comes after the Top 160 row. Placement comes only from Left and Top.
			__main_imgb4 = new CEnhancedImageButton(this);
			__main_imgb4.name = "__main_imgb4";
			__main_imgb4.Left = 40;
			__main_imgb4.Top = 115;
			__main_imgb4.Width = 40;
			__main_imgb4.Height = 40;
			__main_imgb4.Text = "";

			__main_imgb4.BackColor = System.Drawing.Color.FromArgb(-2830136);

			__main_imgb4.ForeColor = System.Drawing.Color.FromArgb(-16777216);

			__main_imgb4.imageMode = "cNormalImage";

			__main_imgb4.Transparent = true;

			__main_imgb4.Enabled = true;

			__main_imgb4.Visible = true;

			__main_imgb4.MyBitmap = Other.GetBitmapFromResource("b4p.4.gif");

			__main_imgb4.Font = new Font(__main_imgb4.Font.Name , 9, __main_imgb4.Font.Style);

			__main_imgb4.AddEvents();
			__main_frmphoto.Controls.Add((System.Windows.Forms.Control )__main_imgb4);

			htControls.Add("__main_imgb4", __main_imgb4);
#endregion Create_EnhancedImageButton

#region Create_EnhancedImageButton

			__main_imgb5 = new CEnhancedImageButton(this);
			__main_imgb5.name = "__main_imgb5";
			__main_imgb5.Left = 100;
			__main_imgb5.Top = 115;
			__main_imgb5.Width = 40;
			__main_imgb5.Height = 40;
			__main_imgb5.Text = "";

			__main_imgb5.BackColor = System.Drawing.Color.FromArgb(-2830136);

			__main_imgb5.ForeColor = System.Drawing.Color.FromArgb(-16777216);

			__main_imgb5.imageMode = "cNormalImage";

			__main_imgb5.Transparent = true;

			__main_imgb5.Enabled = true;

			__main_imgb5.Visible = true;

			__main_imgb5.MyBitmap = Other.GetBitmapFromResource("b4p.5.gif");

			__main_imgb5.Font = new Font(__main_imgb5.Font.Name , 9, __main_imgb5.Font.Style);

			__main_imgb5.AddEvents();
			__main_frmphoto.Controls.Add((System.Windows.Forms.Control )__main_imgb5);

			htControls.Add("__main_imgb5", __main_imgb5);
#endregion Create_EnhancedImageButton

#region Create_EnhancedImageButton

			__main_imgb6 = new CEnhancedImageButton(this);
			__main_imgb6.name = "__main_imgb6";
			__main_imgb6.Left = 160;
			__main_imgb6.Top = 115;
			__main_imgb6.Width = 40;
			__main_imgb6.Height = 40;
			__main_imgb6.Text = "";

			__main_imgb6.BackColor = System.Drawing.Color.FromArgb(-2830136);

			__main_imgb6.ForeColor = System.Drawing.Color.FromArgb(-16777216);

			__main_imgb6.imageMode = "cNormalImage";

			__main_imgb6.Transparent = true;

			__main_imgb6.Enabled = true;

			__main_imgb6.Visible = true;

			__main_imgb6.MyBitmap = Other.GetBitmapFromResource("b4p.6.gif");

			__main_imgb6.Font = new Font(__main_imgb6.Font.Name , 9, __main_imgb6.Font.Style);

			__main_imgb6.AddEvents();
			__main_frmphoto.Controls.Add((System.Windows.Forms.Control )__main_imgb6);

			htControls.Add("__main_imgb6", __main_imgb6);
#endregion Create_EnhancedImageButton

#region Create_EnhancedImageButton

			// imgb3 is created before imgb2 and imgb1, which follow later, after cmbprefix and
			// txtphoto. It still lands in the right cell of the top row because only the
			// coordinates matter.
			__main_imgb3 = new CEnhancedImageButton(this);
			__main_imgb3.name = "__main_imgb3";
			__main_imgb3.Left = 160;
			__main_imgb3.Top = 70;
			__main_imgb3.Width = 40;
			__main_imgb3.Height = 40;
			__main_imgb3.Text = "";

			__main_imgb3.BackColor = System.Drawing.Color.FromArgb(-2830136);

			__main_imgb3.ForeColor = System.Drawing.Color.FromArgb(-16777216);

			__main_imgb3.imageMode = "cNormalImage";

			__main_imgb3.Transparent = true;

			__main_imgb3.Enabled = true;

			__main_imgb3.Visible = true;

			__main_imgb3.MyBitmap = Other.GetBitmapFromResource("b4p.3.gif");

			__main_imgb3.Font = new Font(__main_imgb3.Font.Name , 9, __main_imgb3.Font.Style);

			__main_imgb3.AddEvents();
			__main_frmphoto.Controls.Add((System.Windows.Forms.Control )__main_imgb3);

			htControls.Add("__main_imgb3", __main_imgb3);
#endregion Create_EnhancedImageButton

#region Create_EnhancedCombo

			// The prefix combo covers 10–70 at Top 30, with txtphoto beside it from 80 to 230.
			__main_cmbprefix = new CEnhancedCombo(this);
			__main_cmbprefix.name = "__main_cmbprefix";
			__main_cmbprefix.Left = 10;
			__main_cmbprefix.Top = 30;
			__main_cmbprefix.Width = 60;
			__main_cmbprefix.Height = 22;
			__main_cmbprefix.Text = "";

			__main_cmbprefix.BackColor = System.Drawing.Color.FromArgb(-1);

			__main_cmbprefix.ForeColor = System.Drawing.Color.FromArgb(-16777216);

			__main_cmbprefix.Enabled = true;

			__main_cmbprefix.Visible = true;

			__main_cmbprefix.Font = new Font(__main_cmbprefix.Font.Name , 9, __main_cmbprefix.Font.Style);

			// Twelve items are added, each exactly four characters long, in the order shown.
			// SelectedIndex 0 is the first one added.
			__main_cmbprefix.Items.Add("000_");

			__main_cmbprefix.Items.Add("_igp");

			__main_cmbprefix.Items.Add("cimg");

			__main_cmbprefix.Items.Add("dsc_");

			__main_cmbprefix.Items.Add("dsc0");

			__main_cmbprefix.Items.Add("dscf");

			__main_cmbprefix.Items.Add("dsci");

			__main_cmbprefix.Items.Add("dscn");

			__main_cmbprefix.Items.Add("img_");

			__main_cmbprefix.Items.Add("imgp");

			__main_cmbprefix.Items.Add("mvc-");

			__main_cmbprefix.Items.Add("pict");

			__main_frmphoto.Controls.Add((System.Windows.Forms.Control )__main_cmbprefix);

			htControls.Add("__main_cmbprefix", __main_cmbprefix);

			__main_cmbprefix.AddEvents();
#endregion Create_EnhancedCombo

#region Create_EnhancedImageButton

			__main_imgb2 = new CEnhancedImageButton(this);
			__main_imgb2.name = "__main_imgb2";
			__main_imgb2.Left = 100;
			__main_imgb2.Top = 70;
			__main_imgb2.Width = 40;
			__main_imgb2.Height = 40;
			__main_imgb2.Text = "";

			__main_imgb2.BackColor = System.Drawing.Color.FromArgb(-2830136);

			__main_imgb2.ForeColor = System.Drawing.Color.FromArgb(-16777216);

			__main_imgb2.imageMode = "cNormalImage";

			__main_imgb2.Transparent = true;

			__main_imgb2.Enabled = true;

			__main_imgb2.Visible = true;

			__main_imgb2.MyBitmap = Other.GetBitmapFromResource("b4p.2.gif");

			__main_imgb2.Font = new Font(__main_imgb2.Font.Name , 9, __main_imgb2.Font.Style);

			__main_imgb2.AddEvents();
			__main_frmphoto.Controls.Add((System.Windows.Forms.Control )__main_imgb2);

			htControls.Add("__main_imgb2", __main_imgb2);
#endregion Create_EnhancedImageButton

#region Create_EnhancedTextBox

			// The photo text box starts empty and is single-line. It shares Top 30 with cmbprefix,
			// leaving a 10-pixel gap between them.
			__main_txtphoto = new CEnhancedTextBox(this);
			__main_txtphoto.name = "__main_txtphoto";
			__main_txtphoto.Left = 80;
			__main_txtphoto.Top = 30;
			__main_txtphoto.Width = 150;
			__main_txtphoto.Height = 22;
			__main_txtphoto.Text = "";

			__main_txtphoto.BackColor = System.Drawing.Color.FromArgb(-1);

			__main_txtphoto.ForeColor = System.Drawing.Color.FromArgb(-16777216);

			__main_txtphoto.Enabled = true;

			__main_txtphoto.Visible = true;

			__main_txtphoto.Font = new Font(__main_txtphoto.Font.Name , 9, __main_txtphoto.Font.Style);

			__main_txtphoto.multiline=false;

			__main_txtphoto.AddEvents();
			__main_frmphoto.Controls.Add((System.Windows.Forms.Control )__main_txtphoto);

			htControls.Add("__main_txtphoto", __main_txtphoto);
#endregion Create_EnhancedTextBox

#region Create_EnhancedImageButton

			// imgb1 is the last grid button created, at the left cell of the top row, 40,70. After
			// this block all twelve grid cells are filled.
			__main_imgb1 = new CEnhancedImageButton(this);
			__main_imgb1.name = "__main_imgb1";
			__main_imgb1.Left = 40;
			__main_imgb1.Top = 70;
			__main_imgb1.Width = 40;
			__main_imgb1.Height = 40;
			__main_imgb1.Text = "";

			__main_imgb1.BackColor = System.Drawing.Color.FromArgb(-2830136);

			__main_imgb1.ForeColor = System.Drawing.Color.FromArgb(-16777216);

			__main_imgb1.imageMode = "cNormalImage";

			__main_imgb1.Transparent = true;

			__main_imgb1.Enabled = true;

			__main_imgb1.Visible = true;

			__main_imgb1.MyBitmap = Other.GetBitmapFromResource("b4p.1.gif");

			__main_imgb1.Font = new Font(__main_imgb1.Font.Name , 9, __main_imgb1.Font.Style);

			__main_imgb1.AddEvents();
			__main_frmphoto.Controls.Add((System.Windows.Forms.Control )__main_imgb1);

			htControls.Add("__main_imgb1", __main_imgb1);
#endregion Create_EnhancedImageButton

#region Create_EnhancedImageButton

			// Unlike the other full-width headers, imagebutton8 is created enabled. htSubs has no
			// key built from its name.
			__main_imagebutton8 = new CEnhancedImageButton(this);
			__main_imagebutton8.name = "__main_imagebutton8";
			__main_imagebutton8.Left = 0;
			__main_imagebutton8.Top = 0;
			__main_imagebutton8.Width = 240;
			__main_imagebutton8.Height = 20;
			__main_imagebutton8.Text = "Add Photo File";

			__main_imagebutton8.BackColor = System.Drawing.Color.FromArgb(-2830136);

			__main_imagebutton8.ForeColor = System.Drawing.Color.FromArgb(-1);

			__main_imagebutton8.imageMode = "cStretchImage";

			__main_imagebutton8.Transparent = false;

			__main_imagebutton8.Enabled = true;

			__main_imagebutton8.Visible = true;

			__main_imagebutton8.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");

			__main_imagebutton8.Font = new Font(__main_imagebutton8.Font.Name , 9, __main_imagebutton8.Font.Style);

			__main_imagebutton8.AddEvents();
			__main_frmphoto.Controls.Add((System.Windows.Forms.Control )__main_imagebutton8);

			htControls.Add("__main_imagebutton8", __main_imagebutton8);
#endregion Create_EnhancedImageButton

#region Create_Form

			// frmmain's children are added through a cast to System.Windows.Forms.Form, while the
			// other forms' children are added through the field directly. The cast succeeds only
			// if the CEnhancedForm instance is a Form at run time.
			__main_frmmain = new CEnhancedForm(this);
			__main_frmmain.name = "__main_frmmain";
			__main_frmmain.Text = "GPS-Astro";
			__main_frmmain.BackColor = System.Drawing.Color.FromArgb(-16764672);

			__main_frmmain.graphics.FillRectangle(
			new SolidBrush(__main_frmmain.BackColor),
			0,
			0,
			__main_frmmain.Width,
			__main_frmmain.Height);

			__main_frmmain.AddEvents();
			htControls.Add("__main_frmmain", __main_frmmain);
#endregion Create_Form

			// ilpics gets one bitmap at index 0 and is registered in htControls like the other
			// ArrayLists.
			__main_ilpics = new ArrayList();
			__main_ilpics.Add( Other.GetBitmapFromResource("b4p.sem.jpg") );
			htControls.Add("__main_ilpics", __main_ilpics);

#region Create_EnhancedPanel

			// panel1 is a 240-by-40 strip across the top of frmmain. The eight controls created
			// after it are added to the panel, not to the form, so their Left and Top are measured
			// from the panel's corner. Because the panel sits at 0,0, those numbers equal form
			// coordinates.
			__main_panel1 = new CEnhancedPanel(this);
			__main_panel1.name = "__main_panel1";
			__main_panel1.Left = 0;
			__main_panel1.Top = 0;
			__main_panel1.Width = 240;
			__main_panel1.Height = 40;

			__main_panel1.BackColor = System.Drawing.Color.FromArgb(-16777216);

			__main_panel1.Enabled = true;

			__main_panel1.Visible = true;

			// The panel calls AddEvents before it is attached, the same order the image buttons
			// use.
			__main_panel1.AddEvents();
			((System.Windows.Forms.Form )__main_frmmain).Controls.Add((System.Windows.Forms.Control )__main_panel1);
			htControls.Add("__main_panel1", __main_panel1);
#endregion Create_EnhancedPanel

#region Create_EnhancedImageButton

			// The weather button sits at panel coordinates 208,7 and is 25 wide, ending at 233. It
			// uses font size 8 like the other three panel buttons.
			__main_imgbuttweather = new CEnhancedImageButton(this);
			__main_imgbuttweather.name = "__main_imgbuttweather";
			__main_imgbuttweather.Left = 208;
			__main_imgbuttweather.Top = 7;
			__main_imgbuttweather.Width = 25;
			__main_imgbuttweather.Height = 25;
			__main_imgbuttweather.Text = "";

			__main_imgbuttweather.BackColor = System.Drawing.Color.FromArgb(-12582912);

			__main_imgbuttweather.ForeColor = System.Drawing.Color.FromArgb(-1);

			__main_imgbuttweather.imageMode = "cStretchImage";

			__main_imgbuttweather.Transparent = false;

			__main_imgbuttweather.Enabled = true;

			__main_imgbuttweather.Visible = true;

			__main_imgbuttweather.MyBitmap = Other.GetBitmapFromResource("b4p.few.jpg");

			__main_imgbuttweather.Font = new Font(__main_imgbuttweather.Font.Name , 8, __main_imgbuttweather.Font.Style);

			__main_imgbuttweather.AddEvents();
			__main_panel1.Controls.Add((System.Windows.Forms.Control )__main_imgbuttweather);

			htControls.Add("__main_imgbuttweather", __main_imgbuttweather);
#endregion Create_EnhancedImageButton

#region Create_EnhancedImageButton

			// imgbuttsats covers 135–167, and imgbuttcom, created later, covers 104–136, so the
			// two touch on one pixel column. Both are 32 by 32 and centre their images.
			__main_imgbuttsats = new CEnhancedImageButton(this);
			__main_imgbuttsats.name = "__main_imgbuttsats";
			__main_imgbuttsats.Left = 135;
			__main_imgbuttsats.Top = 5;
			__main_imgbuttsats.Width = 32;
			__main_imgbuttsats.Height = 32;
			__main_imgbuttsats.Text = "";

			__main_imgbuttsats.BackColor = System.Drawing.Color.FromArgb(-12582912);

			__main_imgbuttsats.ForeColor = System.Drawing.Color.FromArgb(-1);

			__main_imgbuttsats.imageMode = "cCenterImage";

			__main_imgbuttsats.Transparent = true;

			__main_imgbuttsats.Enabled = true;

			__main_imgbuttsats.Visible = true;

			__main_imgbuttsats.MyBitmap = Other.GetBitmapFromResource("b4p.sat.gif");

			__main_imgbuttsats.Font = new Font(__main_imgbuttsats.Font.Name , 8, __main_imgbuttsats.Font.Style);

			__main_imgbuttsats.AddEvents();
			__main_panel1.Controls.Add((System.Windows.Forms.Control )__main_imgbuttsats);

			htControls.Add("__main_imgbuttsats", __main_imgbuttsats);
#endregion Create_EnhancedImageButton

#region Create_EnhancedImageButton

			// imgbuttworld covers 173–203 at height 25, leaving 5 pixels before imgbuttweather
			// starts at 208. It stretches worldmap.gif over the button.
			__main_imgbuttworld = new CEnhancedImageButton(this);
			__main_imgbuttworld.name = "__main_imgbuttworld";
			__main_imgbuttworld.Left = 173;
			__main_imgbuttworld.Top = 7;
			__main_imgbuttworld.Width = 30;
			__main_imgbuttworld.Height = 25;
			__main_imgbuttworld.Text = "";

			__main_imgbuttworld.BackColor = System.Drawing.Color.FromArgb(-12582912);

			__main_imgbuttworld.ForeColor = System.Drawing.Color.FromArgb(-1);

			__main_imgbuttworld.imageMode = "cStretchImage";

			__main_imgbuttworld.Transparent = true;

			__main_imgbuttworld.Enabled = true;

			__main_imgbuttworld.Visible = true;

			__main_imgbuttworld.MyBitmap = Other.GetBitmapFromResource("b4p.worldmap.gif");

			__main_imgbuttworld.Font = new Font(__main_imgbuttworld.Font.Name , 8, __main_imgbuttworld.Font.Style);

			__main_imgbuttworld.AddEvents();
			__main_panel1.Controls.Add((System.Windows.Forms.Control )__main_imgbuttworld);

			htControls.Add("__main_imgbuttworld", __main_imgbuttworld);
#endregion Create_EnhancedImageButton

#region Create_EnhancedImageButton

			// htSubs has a __main_imgbuttcom_click key for this button, as it does for the sats,
			// world and weather buttons on the same panel.
			__main_imgbuttcom = new CEnhancedImageButton(this);
			__main_imgbuttcom.name = "__main_imgbuttcom";
			__main_imgbuttcom.Left = 104;
			__main_imgbuttcom.Top = 5;
			__main_imgbuttcom.Width = 32;
			__main_imgbuttcom.Height = 32;
			__main_imgbuttcom.Text = "";

			__main_imgbuttcom.BackColor = System.Drawing.Color.FromArgb(-12582912);

			__main_imgbuttcom.ForeColor = System.Drawing.Color.FromArgb(-1);

			__main_imgbuttcom.imageMode = "cCenterImage";

			__main_imgbuttcom.Transparent = true;

			__main_imgbuttcom.Enabled = true;

			__main_imgbuttcom.Visible = true;

			__main_imgbuttcom.MyBitmap = Other.GetBitmapFromResource("b4p.com.gif");

			__main_imgbuttcom.Font = new Font(__main_imgbuttcom.Font.Name , 8, __main_imgbuttcom.Font.Style);

			__main_imgbuttcom.AddEvents();
			__main_panel1.Controls.Add((System.Windows.Forms.Control )__main_imgbuttcom);

			htControls.Add("__main_imgbuttcom", __main_imgbuttcom);
#endregion Create_EnhancedImageButton

#region Create_EnhancedLabel

			// labtm and labsd are stacked at Left 50. labtm spans rows 5–21 and labsd starts at
			// 20, so they share one row. Both start with the text 00:00.
			__main_labtm = new CEnhancedLabel(this);
			__main_labtm.name = "__main_labtm";
			__main_labtm.Left = 50;
			__main_labtm.Top = 5;
			__main_labtm.Width = 60;
			__main_labtm.Height = 16;
			__main_labtm.Text = "00:00";

			__main_labtm.BackColor = System.Drawing.Color.FromArgb(-16777216);

			__main_labtm.ForeColor = System.Drawing.Color.FromArgb(-1);

			__main_labtm.Enabled = true;

			__main_labtm.Visible = true;

			__main_labtm.Font = new Font(__main_labtm.Font.Name , 9, __main_labtm.Font.Style);

			__main_panel1.Controls.Add((System.Windows.Forms.Control )__main_labtm);

			htControls.Add("__main_labtm", __main_labtm);
#endregion Create_EnhancedLabel

#region Create_EnhancedLabel

			__main_labsd = new CEnhancedLabel(this);
			__main_labsd.name = "__main_labsd";
			__main_labsd.Left = 50;
			__main_labsd.Top = 20;
			__main_labsd.Width = 55;
			__main_labsd.Height = 16;
			__main_labsd.Text = "00:00";

			__main_labsd.BackColor = System.Drawing.Color.FromArgb(-16777216);

			// labsd uses a different fore colour value from labtm, so the two lines of text draw
			// in different colours.
			__main_labsd.ForeColor = System.Drawing.Color.FromArgb(-256);

			__main_labsd.Enabled = true;

			__main_labsd.Visible = true;

			__main_labsd.Font = new Font(__main_labsd.Font.Name , 9, __main_labsd.Font.Style);

			__main_panel1.Controls.Add((System.Windows.Forms.Control )__main_labsd);

			htControls.Add("__main_labsd", __main_labsd);
#endregion Create_EnhancedLabel

#region Create_EnhancedImageButton

			// imgbuttsignal is a disabled 20-by-20 image at 30,10. It overlaps the right 2 pixels
			// of imgbutticon, which covers 0–32. It starts with the ledred.gif resource.
			__main_imgbuttsignal = new CEnhancedImageButton(this);
			__main_imgbuttsignal.name = "__main_imgbuttsignal";
			__main_imgbuttsignal.Left = 30;
			__main_imgbuttsignal.Top = 10;
			__main_imgbuttsignal.Width = 20;
			__main_imgbuttsignal.Height = 20;
			__main_imgbuttsignal.Text = "";

			__main_imgbuttsignal.BackColor = System.Drawing.Color.FromArgb(-2830136);

			__main_imgbuttsignal.ForeColor = System.Drawing.Color.FromArgb(-16777216);

			__main_imgbuttsignal.imageMode = "cCenterImage";

			__main_imgbuttsignal.Transparent = true;

			__main_imgbuttsignal.Enabled = false;

			__main_imgbuttsignal.Visible = true;

			__main_imgbuttsignal.MyBitmap = Other.GetBitmapFromResource("b4p.ledred.gif");

			__main_imgbuttsignal.Font = new Font(__main_imgbuttsignal.Font.Name , 9, __main_imgbuttsignal.Font.Style);

			__main_imgbuttsignal.AddEvents();
			__main_panel1.Controls.Add((System.Windows.Forms.Control )__main_imgbuttsignal);

			htControls.Add("__main_imgbuttsignal", __main_imgbuttsignal);
#endregion Create_EnhancedImageButton

#region Create_EnhancedImageButton

			// imgbutticon is disabled and starts with ant-off.gif. There is no htSubs key built
			// from its name or from imgbuttsignal's.
			__main_imgbutticon = new CEnhancedImageButton(this);
			__main_imgbutticon.name = "__main_imgbutticon";
			__main_imgbutticon.Left = 0;
			__main_imgbutticon.Top = 5;
			__main_imgbutticon.Width = 32;
			__main_imgbutticon.Height = 32;
			__main_imgbutticon.Text = "";

			__main_imgbutticon.BackColor = System.Drawing.Color.FromArgb(-2830136);

			__main_imgbutticon.ForeColor = System.Drawing.Color.FromArgb(-16777216);

			__main_imgbutticon.imageMode = "cCenterImage";

			__main_imgbutticon.Transparent = true;

			__main_imgbutticon.Enabled = false;

			__main_imgbutticon.Visible = true;

			__main_imgbutticon.MyBitmap = Other.GetBitmapFromResource("b4p.ant-off.gif");

			__main_imgbutticon.Font = new Font(__main_imgbutticon.Font.Name , 9, __main_imgbutticon.Font.Style);

			__main_imgbutticon.AddEvents();
			__main_panel1.Controls.Add((System.Windows.Forms.Control )__main_imgbutticon);

			htControls.Add("__main_imgbutticon", __main_imgbutticon);
#endregion Create_EnhancedImageButton

#region Create_EnhancedPanel

			// panweather takes the same vertical band as labgps, Top 40 with Height 135, ending at
			// 175. It is 240 wide against labgps's 195, so its rectangle also covers label13 and
			// imgbuttsave. It is created hidden, so at first labgps and those two controls are
			// what show in that band.
			__main_panweather = new CEnhancedPanel(this);
			__main_panweather.name = "__main_panweather";
			__main_panweather.Left = 0;
			__main_panweather.Top = 40;
			__main_panweather.Width = 240;
			__main_panweather.Height = 135;

			__main_panweather.BackColor = System.Drawing.Color.FromArgb(-16777216);

			__main_panweather.Enabled = true;

			__main_panweather.Visible = false;

			__main_panweather.AddEvents();
			((System.Windows.Forms.Form )__main_frmmain).Controls.Add((System.Windows.Forms.Control )__main_panweather);
			htControls.Add("__main_panweather", __main_panweather);
#endregion Create_EnhancedPanel

#region Create_EnhancedImageButton

			// This full-width 240-by-20 bar starts at Top 175, just below the 40–175 band. It is
			// disabled and uses the gray.gif resource instead of black.gif.
			__main_imgbuttsun = new CEnhancedImageButton(this);
			__main_imgbuttsun.name = "__main_imgbuttsun";
			__main_imgbuttsun.Left = 0;
			__main_imgbuttsun.Top = 175;
			__main_imgbuttsun.Width = 240;
			__main_imgbuttsun.Height = 20;
			__main_imgbuttsun.Text = "Sun Position";

			__main_imgbuttsun.BackColor = System.Drawing.Color.FromArgb(-2830136);

			__main_imgbuttsun.ForeColor = System.Drawing.Color.FromArgb(-1);

			__main_imgbuttsun.imageMode = "cStretchImage";

			__main_imgbuttsun.Transparent = false;

			__main_imgbuttsun.Enabled = false;

			__main_imgbuttsun.Visible = true;

			__main_imgbuttsun.MyBitmap = Other.GetBitmapFromResource("b4p.gray.gif");

			__main_imgbuttsun.Font = new Font(__main_imgbuttsun.Font.Name , 9, __main_imgbuttsun.Font.Style);

			__main_imgbuttsun.AddEvents();
			((System.Windows.Forms.Form )__main_frmmain).Controls.Add((System.Windows.Forms.Control )__main_imgbuttsun);

			htControls.Add("__main_imgbuttsun", __main_imgbuttsun);
#endregion Create_EnhancedImageButton

#region Create_EnhancedImageButton

			// imgbuttsave fills the bottom of the 45-pixel column right of labgps: Left 195 plus
			// Width 45 reaches 240, and Top 150 plus Height 25 ends at 175. htSubs has a
			// __main_imgbuttsave_click key for it.
			__main_imgbuttsave = new CEnhancedImageButton(this);
			__main_imgbuttsave.name = "__main_imgbuttsave";
			__main_imgbuttsave.Left = 195;
			__main_imgbuttsave.Top = 150;
			__main_imgbuttsave.Width = 45;
			__main_imgbuttsave.Height = 25;
			__main_imgbuttsave.Text = "Save";

			__main_imgbuttsave.BackColor = System.Drawing.Color.FromArgb(-12582848);

			__main_imgbuttsave.ForeColor = System.Drawing.Color.FromArgb(-1);

			__main_imgbuttsave.imageMode = "cStretchImage";

			__main_imgbuttsave.Transparent = false;

			__main_imgbuttsave.Enabled = true;

			__main_imgbuttsave.Visible = true;

			__main_imgbuttsave.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");

			__main_imgbuttsave.Font = new Font(__main_imgbuttsave.Font.Name , 9, __main_imgbuttsave.Font.Style);

			__main_imgbuttsave.AddEvents();
			((System.Windows.Forms.Form )__main_frmmain).Controls.Add((System.Windows.Forms.Control )__main_imgbuttsave);

			htControls.Add("__main_imgbuttsave", __main_imgbuttsave);
#endregion Create_EnhancedImageButton

#region Create_EnhancedImageButton

			// imgtemp is an image button with no bitmap assigned and a size-20 font, disabled, at
			// panel coordinates 150,55. It can show only its Text, which starts empty.
			__main_imgtemp = new CEnhancedImageButton(this);
			__main_imgtemp.name = "__main_imgtemp";
			__main_imgtemp.Left = 150;
			__main_imgtemp.Top = 55;
			__main_imgtemp.Width = 90;
			__main_imgtemp.Height = 45;
			__main_imgtemp.Text = "";

			__main_imgtemp.BackColor = System.Drawing.Color.FromArgb(-2830136);

			__main_imgtemp.ForeColor = System.Drawing.Color.FromArgb(-1);

			__main_imgtemp.imageMode = "cCenterImage";

			__main_imgtemp.Transparent = true;

			__main_imgtemp.Enabled = false;

			__main_imgtemp.Visible = true;

			__main_imgtemp.Font = new Font(__main_imgtemp.Font.Name , 20, __main_imgtemp.Font.Style);

			__main_imgtemp.AddEvents();
			__main_panweather.Controls.Add((System.Windows.Forms.Control )__main_imgtemp);

			htControls.Add("__main_imgtemp", __main_imgtemp);
#endregion Create_EnhancedImageButton

#region Create_EnhancedImage

			// imgweaicon is created with no bitmap, so it shows only its back colour until
			// MyBitmap is set. It sits at 175,10 in panweather, above imgtemp.
			__main_imgweaicon = new CEnhancedImage(this);
			__main_imgweaicon.name = "__main_imgweaicon";
			__main_imgweaicon.Left = 175;
			__main_imgweaicon.Top = 10;
			__main_imgweaicon.Width = 42;
			__main_imgweaicon.Height = 42;

			__main_imgweaicon.BackColor = System.Drawing.Color.FromArgb(-16777216);

			__main_imgweaicon.Enabled = true;

			__main_imgweaicon.Visible = true;

			__main_imgweaicon.MyImageMode = "cCenterImage";

			__main_imgweaicon.AddEvents();
			__main_panweather.Controls.Add((System.Windows.Forms.Control )__main_imgweaicon);

			htControls.Add("__main_imgweaicon", __main_imgweaicon);
#endregion Create_EnhancedImage

#region Create_EnhancedLabel

			// labwea fills the left of panweather, 148 wide and the panel's full 135 height.
			// imgtemp starts at 150, leaving a 2-pixel gap. Its text starts as Local Weather.
			__main_labwea = new CEnhancedLabel(this);
			__main_labwea.name = "__main_labwea";
			__main_labwea.Left = 0;
			__main_labwea.Top = 0;
			__main_labwea.Width = 148;
			__main_labwea.Height = 135;
			__main_labwea.Text = "Local Weather";

			__main_labwea.BackColor = System.Drawing.Color.FromArgb(-14803426);

			__main_labwea.ForeColor = System.Drawing.Color.FromArgb(-1);

			__main_labwea.Enabled = true;

			__main_labwea.Visible = true;

			__main_labwea.Font = new Font(__main_labwea.Font.Name , 8, __main_labwea.Font.Style);

			__main_panweather.Controls.Add((System.Windows.Forms.Control )__main_labwea);

			htControls.Add("__main_labwea", __main_labwea);
#endregion Create_EnhancedLabel

			// ilphase is created empty, with no bitmaps added in this method, unlike ilpics and
			// imagelist1, which each get one.
			__main_ilphase = new ArrayList();
			htControls.Add("__main_ilphase", __main_ilphase);

#region Create_EnhancedTimer

			// timer1 starts disabled with an Interval of 2000, the same values as timersat.
			__main_timer1 = new CEnhancedTimer(this);
			__main_timer1.name = "__main_timer1";
			__main_timer1.Enabled = false;
			__main_timer1.Interval = 2000;

			__main_timer1.AddEvents();
			htControls.Add("__main_timer1",__main_timer1);
#endregion Create_EnhancedTimer

#region Create_EnhancedLabel

			// labmoonephem, labmoon, labsunephem and labsun all use the same rectangle: Left 0,
			// Top 195, 170 by 75. All four are created visible, so they overlap, and which one is
			// seen depends on each label's Visible value and stacking order after this method.
			__main_labmoonephem = new CEnhancedLabel(this);
			__main_labmoonephem.name = "__main_labmoonephem";
			__main_labmoonephem.Left = 0;
			__main_labmoonephem.Top = 195;
			__main_labmoonephem.Width = 170;
			__main_labmoonephem.Height = 75;
			__main_labmoonephem.Text = "";

			__main_labmoonephem.BackColor = System.Drawing.Color.FromArgb(-16777216);

			// The two moon labels share one fore colour value, and the two sun labels share a
			// different one set further down, so each pair draws in its own colour.
			__main_labmoonephem.ForeColor = System.Drawing.Color.FromArgb(-32768);

			__main_labmoonephem.Enabled = true;

			__main_labmoonephem.Visible = true;

			__main_labmoonephem.Font = new Font(__main_labmoonephem.Font.Name , 9, __main_labmoonephem.Font.Style);

			((System.Windows.Forms.Form )__main_frmmain).Controls.Add((System.Windows.Forms.Control )__main_labmoonephem);

			htControls.Add("__main_labmoonephem", __main_labmoonephem);
#endregion Create_EnhancedLabel

#region Create_EnhancedLabel

			__main_labmoon = new CEnhancedLabel(this);
			__main_labmoon.name = "__main_labmoon";
			__main_labmoon.Left = 0;
			__main_labmoon.Top = 195;
			__main_labmoon.Width = 170;
			__main_labmoon.Height = 75;
			__main_labmoon.Text = "";

			__main_labmoon.BackColor = System.Drawing.Color.FromArgb(-16777216);

			__main_labmoon.ForeColor = System.Drawing.Color.FromArgb(-32768);

			__main_labmoon.Enabled = true;

			__main_labmoon.Visible = true;

			__main_labmoon.Font = new Font(__main_labmoon.Font.Name , 9, __main_labmoon.Font.Style);

			((System.Windows.Forms.Form )__main_frmmain).Controls.Add((System.Windows.Forms.Control )__main_labmoon);

			htControls.Add("__main_labmoon", __main_labmoon);
#endregion Create_EnhancedLabel

#region Create_EnhancedLabel

			// labsunephem uses the same rectangle as the moon labels, with the fore colour value
			// it shares with labsun.
			__main_labsunephem = new CEnhancedLabel(this);
			__main_labsunephem.name = "__main_labsunephem";
			__main_labsunephem.Left = 0;
			__main_labsunephem.Top = 195;
			__main_labsunephem.Width = 170;
			__main_labsunephem.Height = 75;
			__main_labsunephem.Text = "";

			__main_labsunephem.BackColor = System.Drawing.Color.FromArgb(-16777216);

			__main_labsunephem.ForeColor = System.Drawing.Color.FromArgb(-256);

			__main_labsunephem.Enabled = true;

			__main_labsunephem.Visible = true;

			__main_labsunephem.Font = new Font(__main_labsunephem.Font.Name , 9, __main_labsunephem.Font.Style);

			((System.Windows.Forms.Form )__main_frmmain).Controls.Add((System.Windows.Forms.Control )__main_labsunephem);

			htControls.Add("__main_labsunephem", __main_labsunephem);
#endregion Create_EnhancedLabel

#region Create_EnhancedLabel

			__main_labsun = new CEnhancedLabel(this);
			__main_labsun.name = "__main_labsun";
			__main_labsun.Left = 0;
			__main_labsun.Top = 195;
			__main_labsun.Width = 170;
			__main_labsun.Height = 75;
			__main_labsun.Text = "";

			__main_labsun.BackColor = System.Drawing.Color.FromArgb(-16777216);

			__main_labsun.ForeColor = System.Drawing.Color.FromArgb(-256);

			__main_labsun.Enabled = true;

			__main_labsun.Visible = true;

			__main_labsun.Font = new Font(__main_labsun.Font.Name , 9, __main_labsun.Font.Style);

			((System.Windows.Forms.Form )__main_frmmain).Controls.Add((System.Windows.Forms.Control )__main_labsun);

			htControls.Add("__main_labsun", __main_labsun);
#endregion Create_EnhancedLabel

#region Create_EnhancedLabel

			// labgps covers 0–195 by 40–175 and starts with the text GPS disengaged. Its right
			// edge meets label13 and imgbuttsave, which both start at Left 195.
			__main_labgps = new CEnhancedLabel(this);
			__main_labgps.name = "__main_labgps";
			__main_labgps.Left = 0;
			__main_labgps.Top = 40;
			__main_labgps.Width = 195;
			__main_labgps.Height = 135;
			__main_labgps.Text = "GPS disengaged";

			__main_labgps.BackColor = System.Drawing.Color.FromArgb(-14680064);

			__main_labgps.ForeColor = System.Drawing.Color.FromArgb(-1);

			__main_labgps.Enabled = true;

			__main_labgps.Visible = true;

			__main_labgps.Font = new Font(__main_labgps.Font.Name , 9, __main_labgps.Font.Style);

			((System.Windows.Forms.Form )__main_frmmain).Controls.Add((System.Windows.Forms.Control )__main_labgps);

			htControls.Add("__main_labgps", __main_labgps);
#endregion Create_EnhancedLabel

#region Create_EnhancedImage

			// image1 sits right of the 170-wide label stack, at 175–233 by 200–258. It stretches
			// sun.jpg to 58 by 58. htSubs has a __main_image1_click key for it.
			__main_image1 = new CEnhancedImage(this);
			__main_image1.name = "__main_image1";
			__main_image1.Left = 175;
			__main_image1.Top = 200;
			__main_image1.Width = 58;
			__main_image1.Height = 58;

			__main_image1.BackColor = System.Drawing.Color.FromArgb(-657956);

			__main_image1.Enabled = true;

			__main_image1.Visible = true;

			__main_image1.MyImageMode = "cStretchImage";

			__main_image1.MyBitmap = Other.GetBitmapFromResource("b4p.sun.jpg");

			__main_image1.AddEvents();

			((System.Windows.Forms.Form )__main_frmmain).Controls.Add((System.Windows.Forms.Control )__main_image1);

			htControls.Add("__main_image1", __main_image1);
#endregion Create_EnhancedImage

#region Create_EnhancedTimer

			// timer2 starts disabled with Interval 5000.
			__main_timer2 = new CEnhancedTimer(this);
			__main_timer2.name = "__main_timer2";
			__main_timer2.Enabled = false;
			__main_timer2.Interval = 5000;

			__main_timer2.AddEvents();
			htControls.Add("__main_timer2",__main_timer2);
#endregion Create_EnhancedTimer

#region Create_EnhancedLabel

			// label12 is 240 wide at Top 195, covering the label stack and image1's area. Its fore
			// and back colours use the same value, so the text Label12 draws in the background
			// colour.
			__main_label12 = new CEnhancedLabel(this);
			__main_label12.name = "__main_label12";
			__main_label12.Left = 0;
			__main_label12.Top = 195;
			__main_label12.Width = 240;
			__main_label12.Height = 75;
			__main_label12.Text = "Label12";

			__main_label12.BackColor = System.Drawing.Color.FromArgb(-16777216);

			__main_label12.ForeColor = System.Drawing.Color.FromArgb(-16777216);

			__main_label12.Enabled = true;

			__main_label12.Visible = true;

			__main_label12.Font = new Font(__main_label12.Font.Name , 9, __main_label12.Font.Style);

			((System.Windows.Forms.Form )__main_frmmain).Controls.Add((System.Windows.Forms.Control )__main_label12);

			htControls.Add("__main_label12", __main_label12);
#endregion Create_EnhancedLabel

#region Create_EnhancedLabel

			// label13 is a 45-by-13 caption at 195,40 with size-7 text. Its back colour value is
			// the same as frmmain's.
			__main_label13 = new CEnhancedLabel(this);
			__main_label13.name = "__main_label13";
			__main_label13.Left = 195;
			__main_label13.Top = 40;
			__main_label13.Width = 45;
			__main_label13.Height = 13;
			__main_label13.Text = "SIGNAL";

			__main_label13.BackColor = System.Drawing.Color.FromArgb(-16764672);

			__main_label13.ForeColor = System.Drawing.Color.FromArgb(-16711936);

			__main_label13.Enabled = true;

			__main_label13.Visible = true;

			__main_label13.Font = new Font(__main_label13.Font.Name , 7, __main_label13.Font.Style);

			((System.Windows.Forms.Form )__main_frmmain).Controls.Add((System.Windows.Forms.Control )__main_label13);

			htControls.Add("__main_label13", __main_label13);
#endregion Create_EnhancedLabel

#region Create_EnhancedMenu

			// Menus get no bounds or colours, only text, Enabled and Checked. Each is attached by
			// the name string of its owner instead of by a Controls.Add call.
			__main_mnuconnect = new CEnhancedMenu(this);
			__main_mnuconnect.name = "__main_mnuconnect";
			__main_mnuconnect.Text = "Connect";
			__main_mnuconnect.Enabled = true;
			__main_mnuconnect.Checked = false; 

			// The string passed here is the same key frmmain was registered under in htControls
			// earlier in this method, and that registration comes before both menu blocks.
			__main_mnuconnect.AddToObject("__main_frmmain");

			__main_mnuconnect.AddEvents();
			htControls.Add("__main_mnuconnect",__main_mnuconnect);
#endregion Create_EnhancedMenu

#region Create_EnhancedMenu

			// The Setting menu has the same shape as the Connect menu. htSubs holds
			// __main_mnusetting_click and __main_mnuconnect_click keys for the two.
			__main_mnusetting = new CEnhancedMenu(this);
			__main_mnusetting.name = "__main_mnusetting";
			__main_mnusetting.Text = "Setting";
			__main_mnusetting.Enabled = true;
			__main_mnusetting.Checked = false; 

			__main_mnusetting.AddToObject("__main_frmmain");

			__main_mnusetting.AddEvents();
			htControls.Add("__main_mnusetting",__main_mnusetting);
#endregion Create_EnhancedMenu

#region Create_Form

			// frmsave is laid out top to bottom. The Send email header comes first, then Account,
			// Recipient and Attach rows at 30, 55 and 80. The Save KML header is at 110, File Name
			// and Description rows at 140 and 165, a 1-pixel strip at 193, and four 60-by-60
			// buttons at 200.
			__main_frmsave = new CEnhancedForm(this);
			__main_frmsave.name = "__main_frmsave";
			__main_frmsave.Text = "GPS-Astro";
			__main_frmsave.BackColor = System.Drawing.Color.FromArgb(-2302756);

			__main_frmsave.graphics.FillRectangle(
			new SolidBrush(__main_frmsave.BackColor),
			0,
			0,
			__main_frmsave.Width,
			__main_frmsave.Height);

			__main_frmsave.AddEvents();
			htControls.Add("__main_frmsave", __main_frmsave);
#endregion Create_Form

#region Create_EnhancedImageButton

			// The bottom row is four 60-by-60 buttons at Top 200, placed edge to edge: clip at 0,
			// send at 60, photo at 120 and kml at 180. Together they cover exactly 0 to 240.
			__main_imgbuttclip = new CEnhancedImageButton(this);
			__main_imgbuttclip.name = "__main_imgbuttclip";
			__main_imgbuttclip.Left = 0;
			__main_imgbuttclip.Top = 200;
			__main_imgbuttclip.Width = 60;
			__main_imgbuttclip.Height = 60;
			__main_imgbuttclip.Text = "";

			__main_imgbuttclip.BackColor = System.Drawing.Color.FromArgb(-1);

			__main_imgbuttclip.ForeColor = System.Drawing.Color.FromArgb(-1);

			__main_imgbuttclip.imageMode = "cStretchImage";

			__main_imgbuttclip.Transparent = true;

			__main_imgbuttclip.Enabled = true;

			__main_imgbuttclip.Visible = true;

			__main_imgbuttclip.MyBitmap = Other.GetBitmapFromResource("b4p.PaperClip.png");

			__main_imgbuttclip.Font = new Font(__main_imgbuttclip.Font.Name , 8, __main_imgbuttclip.Font.Style);

			__main_imgbuttclip.AddEvents();
			__main_frmsave.Controls.Add((System.Windows.Forms.Control )__main_imgbuttclip);

			htControls.Add("__main_imgbuttclip", __main_imgbuttclip);
#endregion Create_EnhancedImageButton

#region Create_EnhancedLabel

			// label15 is 240 by 1 at Top 193. Its fore and back colours share one value, so it
			// shows as a one-pixel strip of that colour across the form, just above the button
			// row.
			__main_label15 = new CEnhancedLabel(this);
			__main_label15.name = "__main_label15";
			__main_label15.Left = 0;
			__main_label15.Top = 193;
			__main_label15.Width = 240;
			__main_label15.Height = 1;
			__main_label15.Text = "Label15";

			__main_label15.BackColor = System.Drawing.Color.FromArgb(-16777216);

			__main_label15.ForeColor = System.Drawing.Color.FromArgb(-16777216);

			__main_label15.Enabled = true;

			__main_label15.Visible = true;

			__main_label15.Font = new Font(__main_label15.Font.Name , 9, __main_label15.Font.Style);

			__main_frmsave.Controls.Add((System.Windows.Forms.Control )__main_label15);

			htControls.Add("__main_label15", __main_label15);
#endregion Create_EnhancedLabel

#region Create_EnhancedImageButton

			// The photo button is the third cell of the bottom row, 120–180. It stretches
			// Media2.png and has a __main_imgbuttphoto_click key in htSubs.
			__main_imgbuttphoto = new CEnhancedImageButton(this);
			__main_imgbuttphoto.name = "__main_imgbuttphoto";
			__main_imgbuttphoto.Left = 120;
			__main_imgbuttphoto.Top = 200;
			__main_imgbuttphoto.Width = 60;
			__main_imgbuttphoto.Height = 60;
			__main_imgbuttphoto.Text = "";

			__main_imgbuttphoto.BackColor = System.Drawing.Color.FromArgb(-1);

			__main_imgbuttphoto.ForeColor = System.Drawing.Color.FromArgb(-1);

			__main_imgbuttphoto.imageMode = "cStretchImage";

			__main_imgbuttphoto.Transparent = true;

			__main_imgbuttphoto.Enabled = true;

			__main_imgbuttphoto.Visible = true;

			__main_imgbuttphoto.MyBitmap = Other.GetBitmapFromResource("b4p.Media2.png");

			__main_imgbuttphoto.Font = new Font(__main_imgbuttphoto.Font.Name , 8, __main_imgbuttphoto.Font.Style);

			__main_imgbuttphoto.AddEvents();
			__main_frmsave.Controls.Add((System.Windows.Forms.Control )__main_imgbuttphoto);

			htControls.Add("__main_imgbuttphoto", __main_imgbuttphoto);
#endregion Create_EnhancedImageButton

#region Create_EnhancedTextBox

			// txtdescription covers 80–215 at Top 165. cmbdescription, created later, covers
			// 80–230 on the same row, so the two overlap on that row.
			__main_txtdescription = new CEnhancedTextBox(this);
			__main_txtdescription.name = "__main_txtdescription";
			__main_txtdescription.Left = 80;
			__main_txtdescription.Top = 165;
			__main_txtdescription.Width = 135;
			__main_txtdescription.Height = 20;
			__main_txtdescription.Text = "";

			__main_txtdescription.BackColor = System.Drawing.Color.FromArgb(-8388608);

			__main_txtdescription.ForeColor = System.Drawing.Color.FromArgb(-1);

			__main_txtdescription.Enabled = true;

			__main_txtdescription.Visible = true;

			__main_txtdescription.Font = new Font(__main_txtdescription.Font.Name , 8, __main_txtdescription.Font.Style);

			__main_txtdescription.multiline=false;

			__main_txtdescription.AddEvents();
			__main_frmsave.Controls.Add((System.Windows.Forms.Control )__main_txtdescription);

			htControls.Add("__main_txtdescription", __main_txtdescription);
#endregion Create_EnhancedTextBox

#region Create_EnhancedImageButton

			// The Save KML header sits mid-form at Top 110 rather than at 0, separating the mail
			// rows above from the file rows below. It is disabled like the other headers except
			// imagebutton8.
			__main_imagebutton5 = new CEnhancedImageButton(this);
			__main_imagebutton5.name = "__main_imagebutton5";
			__main_imagebutton5.Left = 0;
			__main_imagebutton5.Top = 110;
			__main_imagebutton5.Width = 240;
			__main_imagebutton5.Height = 20;
			__main_imagebutton5.Text = "Save KML";

			__main_imagebutton5.BackColor = System.Drawing.Color.FromArgb(-2830136);

			__main_imagebutton5.ForeColor = System.Drawing.Color.FromArgb(-1);

			__main_imagebutton5.imageMode = "cStretchImage";

			__main_imagebutton5.Transparent = false;

			__main_imagebutton5.Enabled = false;

			__main_imagebutton5.Visible = true;

			__main_imagebutton5.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");

			__main_imagebutton5.Font = new Font(__main_imagebutton5.Font.Name , 9, __main_imagebutton5.Font.Style);

			__main_imagebutton5.AddEvents();
			__main_frmsave.Controls.Add((System.Windows.Forms.Control )__main_imagebutton5);

			htControls.Add("__main_imagebutton5", __main_imagebutton5);
#endregion Create_EnhancedImageButton

			// alfiles starts empty. Like the other ArrayLists it has no name property, but it is
			// registered under a key of the same __main_ form.
			__main_alfiles = new ArrayList();
			htControls.Add("__main_alfiles", __main_alfiles);

#region Create_EnhancedCombo

			// cmbattach gets no items in this method, so it starts empty; its list must be filled
			// before anything can be chosen.
			__main_cmbattach = new CEnhancedCombo(this);
			__main_cmbattach.name = "__main_cmbattach";
			__main_cmbattach.Left = 80;
			__main_cmbattach.Top = 80;
			__main_cmbattach.Width = 150;
			__main_cmbattach.Height = 22;
			__main_cmbattach.Text = "";

			__main_cmbattach.BackColor = System.Drawing.Color.FromArgb(-8388608);

			__main_cmbattach.ForeColor = System.Drawing.Color.FromArgb(-1);

			__main_cmbattach.Enabled = true;

			__main_cmbattach.Visible = true;

			__main_cmbattach.Font = new Font(__main_cmbattach.Font.Name , 9, __main_cmbattach.Font.Style);

			__main_frmsave.Controls.Add((System.Windows.Forms.Control )__main_cmbattach);

			htControls.Add("__main_cmbattach", __main_cmbattach);

			__main_cmbattach.AddEvents();
#endregion Create_EnhancedCombo

#region Create_EnhancedLabel

			__main_label11 = new CEnhancedLabel(this);
			__main_label11.name = "__main_label11";
			__main_label11.Left = 5;
			__main_label11.Top = 80;
			__main_label11.Width = 75;
			__main_label11.Height = 20;
			__main_label11.Text = "Attach KML";

			__main_label11.BackColor = System.Drawing.Color.FromArgb(-2302756);

			__main_label11.ForeColor = System.Drawing.Color.FromArgb(-16777216);

			__main_label11.Enabled = true;

			__main_label11.Visible = true;

			__main_label11.Font = new Font(__main_label11.Font.Name , 9, __main_label11.Font.Style);

			__main_frmsave.Controls.Add((System.Windows.Forms.Control )__main_label11);

			htControls.Add("__main_label11", __main_label11);
#endregion Create_EnhancedLabel

#region Create_EnhancedTextBox

			// The file name box starts with My_location, and the underscore is part of the preset
			// text.
			__main_txtname = new CEnhancedTextBox(this);
			__main_txtname.name = "__main_txtname";
			__main_txtname.Left = 80;
			__main_txtname.Top = 140;
			__main_txtname.Width = 149;
			__main_txtname.Height = 22;
			__main_txtname.Text = "My_location";

			__main_txtname.BackColor = System.Drawing.Color.FromArgb(-8388608);

			__main_txtname.ForeColor = System.Drawing.Color.FromArgb(-1);

			__main_txtname.Enabled = true;

			__main_txtname.Visible = true;

			__main_txtname.Font = new Font(__main_txtname.Font.Name , 9, __main_txtname.Font.Style);

			__main_txtname.multiline=false;

			__main_txtname.AddEvents();
			__main_frmsave.Controls.Add((System.Windows.Forms.Control )__main_txtname);

			htControls.Add("__main_txtname", __main_txtname);
#endregion Create_EnhancedTextBox

#region Create_EnhancedTextBox

			// The recipient box starts with preset text, is single-line and uses size 8 like
			// txtdescription.
			__main_txtadd = new CEnhancedTextBox(this);
			__main_txtadd.name = "__main_txtadd";
			__main_txtadd.Left = 80;
			__main_txtadd.Top = 55;
			__main_txtadd.Width = 149;
			__main_txtadd.Height = 20;
			__main_txtadd.Text = "recipient@mail.example";

			__main_txtadd.BackColor = System.Drawing.Color.FromArgb(-8388608);

			__main_txtadd.ForeColor = System.Drawing.Color.FromArgb(-1);

			__main_txtadd.Enabled = true;

			__main_txtadd.Visible = true;

			__main_txtadd.Font = new Font(__main_txtadd.Font.Name , 8, __main_txtadd.Font.Style);

			__main_txtadd.multiline=false;

			__main_txtadd.AddEvents();
			__main_frmsave.Controls.Add((System.Windows.Forms.Control )__main_txtadd);

			htControls.Add("__main_txtadd", __main_txtadd);
#endregion Create_EnhancedTextBox

#region Create_EnhancedImageButton

			// The send button is the second cell of the bottom row, 60–120. It is the only one of
			// the four that uses cNormalImage; clip, photo and kml stretch their images.
			__main_imgbuttsend = new CEnhancedImageButton(this);
			__main_imgbuttsend.name = "__main_imgbuttsend";
			__main_imgbuttsend.Left = 60;
			__main_imgbuttsend.Top = 200;
			__main_imgbuttsend.Width = 60;
			__main_imgbuttsend.Height = 60;
			__main_imgbuttsend.Text = "";

			__main_imgbuttsend.BackColor = System.Drawing.Color.FromArgb(-1);

			__main_imgbuttsend.ForeColor = System.Drawing.Color.FromArgb(-1);

			__main_imgbuttsend.imageMode = "cNormalImage";

			__main_imgbuttsend.Transparent = true;

			__main_imgbuttsend.Enabled = true;

			__main_imgbuttsend.Visible = true;

			__main_imgbuttsend.MyBitmap = Other.GetBitmapFromResource("b4p.Mail.png");

			__main_imgbuttsend.Font = new Font(__main_imgbuttsend.Font.Name , 8, __main_imgbuttsend.Font.Style);

			__main_imgbuttsend.AddEvents();
			__main_frmsave.Controls.Add((System.Windows.Forms.Control )__main_imgbuttsend);

			htControls.Add("__main_imgbuttsend", __main_imgbuttsend);
#endregion Create_EnhancedImageButton

#region Create_EnhancedCombo

			// cmbaccounts, like cmbattach, gets no items here and starts empty.
			__main_cmbaccounts = new CEnhancedCombo(this);
			__main_cmbaccounts.name = "__main_cmbaccounts";
			__main_cmbaccounts.Left = 80;
			__main_cmbaccounts.Top = 30;
			__main_cmbaccounts.Width = 150;
			__main_cmbaccounts.Height = 22;
			__main_cmbaccounts.Text = "";

			__main_cmbaccounts.BackColor = System.Drawing.Color.FromArgb(-8388608);

			__main_cmbaccounts.ForeColor = System.Drawing.Color.FromArgb(-1);

			__main_cmbaccounts.Enabled = true;

			__main_cmbaccounts.Visible = true;

			__main_cmbaccounts.Font = new Font(__main_cmbaccounts.Font.Name , 9, __main_cmbaccounts.Font.Style);

			__main_frmsave.Controls.Add((System.Windows.Forms.Control )__main_cmbaccounts);

			htControls.Add("__main_cmbaccounts", __main_cmbaccounts);

			__main_cmbaccounts.AddEvents();
#endregion Create_EnhancedCombo

#region Create_EnhancedImageButton

			// The Send email header uses the disabled, full-width pattern at Top 0.
			__main_imagebutton4 = new CEnhancedImageButton(this);
			__main_imagebutton4.name = "__main_imagebutton4";
			__main_imagebutton4.Left = 0;
			__main_imagebutton4.Top = 0;
			__main_imagebutton4.Width = 240;
			__main_imagebutton4.Height = 20;
			__main_imagebutton4.Text = "Send email";

			__main_imagebutton4.BackColor = System.Drawing.Color.FromArgb(-2830136);

			__main_imagebutton4.ForeColor = System.Drawing.Color.FromArgb(-1);

			__main_imagebutton4.imageMode = "cStretchImage";

			__main_imagebutton4.Transparent = false;

			__main_imagebutton4.Enabled = false;

			__main_imagebutton4.Visible = true;

			__main_imagebutton4.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");

			__main_imagebutton4.Font = new Font(__main_imagebutton4.Font.Name , 9, __main_imagebutton4.Font.Style);

			__main_imagebutton4.AddEvents();
			__main_frmsave.Controls.Add((System.Windows.Forms.Control )__main_imagebutton4);

			htControls.Add("__main_imagebutton4", __main_imagebutton4);
#endregion Create_EnhancedImageButton

#region Create_EnhancedLabel

			// The captions label7 through label10 share Left 5 and Width 75, so each ends at 80,
			// where the input beside it starts.
			__main_label7 = new CEnhancedLabel(this);
			__main_label7.name = "__main_label7";
			__main_label7.Left = 5;
			__main_label7.Top = 30;
			__main_label7.Width = 75;
			__main_label7.Height = 20;
			__main_label7.Text = "Account";

			__main_label7.BackColor = System.Drawing.Color.FromArgb(-2302756);

			__main_label7.ForeColor = System.Drawing.Color.FromArgb(-16777216);

			__main_label7.Enabled = true;

			__main_label7.Visible = true;

			__main_label7.Font = new Font(__main_label7.Font.Name , 9, __main_label7.Font.Style);

			__main_frmsave.Controls.Add((System.Windows.Forms.Control )__main_label7);

			htControls.Add("__main_label7", __main_label7);
#endregion Create_EnhancedLabel

#region Create_EnhancedLabel

			__main_label8 = new CEnhancedLabel(this);
			__main_label8.name = "__main_label8";
			__main_label8.Left = 5;
			__main_label8.Top = 55;
			__main_label8.Width = 75;
			__main_label8.Height = 20;
			__main_label8.Text = "Recipient";

			__main_label8.BackColor = System.Drawing.Color.FromArgb(-2302756);

			__main_label8.ForeColor = System.Drawing.Color.FromArgb(-16777216);

			__main_label8.Enabled = true;

			__main_label8.Visible = true;

			__main_label8.Font = new Font(__main_label8.Font.Name , 9, __main_label8.Font.Style);

			__main_frmsave.Controls.Add((System.Windows.Forms.Control )__main_label8);

			htControls.Add("__main_label8", __main_label8);
#endregion Create_EnhancedLabel

#region Create_EnhancedLabel

			__main_label9 = new CEnhancedLabel(this);
			__main_label9.name = "__main_label9";
			__main_label9.Left = 5;
			__main_label9.Top = 140;
			__main_label9.Width = 75;
			__main_label9.Height = 20;
			__main_label9.Text = "File Name";

			__main_label9.BackColor = System.Drawing.Color.FromArgb(-2302756);

			__main_label9.ForeColor = System.Drawing.Color.FromArgb(-16777216);

			__main_label9.Enabled = true;

			__main_label9.Visible = true;

			__main_label9.Font = new Font(__main_label9.Font.Name , 9, __main_label9.Font.Style);

			__main_frmsave.Controls.Add((System.Windows.Forms.Control )__main_label9);

			htControls.Add("__main_label9", __main_label9);
#endregion Create_EnhancedLabel

#region Create_EnhancedLabel

			__main_label10 = new CEnhancedLabel(this);
			__main_label10.name = "__main_label10";
			__main_label10.Left = 5;
			__main_label10.Top = 165;
			__main_label10.Width = 75;
			__main_label10.Height = 20;
			__main_label10.Text = "Description";

			__main_label10.BackColor = System.Drawing.Color.FromArgb(-2302756);

			__main_label10.ForeColor = System.Drawing.Color.FromArgb(-16777216);

			__main_label10.Enabled = true;

			__main_label10.Visible = true;

			__main_label10.Font = new Font(__main_label10.Font.Name , 9, __main_label10.Font.Style);

			__main_frmsave.Controls.Add((System.Windows.Forms.Control )__main_label10);

			htControls.Add("__main_label10", __main_label10);
#endregion Create_EnhancedLabel

#region Create_EnhancedImageButton

			// The kml button is the rightmost cell of the bottom row, 180–240, stretching
			// Globe.png. htSubs has a __main_imgbuttkml_click key for it.
			__main_imgbuttkml = new CEnhancedImageButton(this);
			__main_imgbuttkml.name = "__main_imgbuttkml";
			__main_imgbuttkml.Left = 180;
			__main_imgbuttkml.Top = 200;
			__main_imgbuttkml.Width = 60;
			__main_imgbuttkml.Height = 60;
			__main_imgbuttkml.Text = "";

			__main_imgbuttkml.BackColor = System.Drawing.Color.FromArgb(-1);

			__main_imgbuttkml.ForeColor = System.Drawing.Color.FromArgb(-1);

			__main_imgbuttkml.imageMode = "cStretchImage";

			__main_imgbuttkml.Transparent = true;

			__main_imgbuttkml.Enabled = true;

			__main_imgbuttkml.Visible = true;

			__main_imgbuttkml.MyBitmap = Other.GetBitmapFromResource("b4p.Globe.png");

			__main_imgbuttkml.Font = new Font(__main_imgbuttkml.Font.Name , 8, __main_imgbuttkml.Font.Style);

			__main_imgbuttkml.AddEvents();
			__main_frmsave.Controls.Add((System.Windows.Forms.Control )__main_imgbuttkml);

			htControls.Add("__main_imgbuttkml", __main_imgbuttkml);
#endregion Create_EnhancedImageButton

#region Create_EnhancedCombo

			// cmbdescription shares the 165 row with txtdescription and is 15 pixels wider. Its
			// selection handler is registered in htSubs under the key built from this name,
			// wrapped in del2.
			__main_cmbdescription = new CEnhancedCombo(this);
			__main_cmbdescription.name = "__main_cmbdescription";
			__main_cmbdescription.Left = 80;
			__main_cmbdescription.Top = 165;
			__main_cmbdescription.Width = 150;
			__main_cmbdescription.Height = 20;
			__main_cmbdescription.Text = "";

			__main_cmbdescription.BackColor = System.Drawing.Color.FromArgb(-8388608);

			__main_cmbdescription.ForeColor = System.Drawing.Color.FromArgb(-1);

			__main_cmbdescription.Enabled = true;

			__main_cmbdescription.Visible = true;

			__main_cmbdescription.Font = new Font(__main_cmbdescription.Font.Name , 8, __main_cmbdescription.Font.Style);

			// The first item added is DESCRIPTION, so it takes index 0 and the named entries start
			// at index 1.
			__main_cmbdescription.Items.Add("DESCRIPTION");

			__main_cmbdescription.Items.Add("Academy");

			__main_cmbdescription.Items.Add("Air Field");

			__main_cmbdescription.Items.Add("Airport");

			__main_cmbdescription.Items.Add("Alien Encounter");

			__main_cmbdescription.Items.Add("Animal Clinic");

			__main_cmbdescription.Items.Add("Animal Scat");

			__main_cmbdescription.Items.Add("Animal Spoor");

			__main_cmbdescription.Items.Add("Antenna");

			__main_cmbdescription.Items.Add("Apartment");

			__main_cmbdescription.Items.Add("Archaeological Site");

			__main_cmbdescription.Items.Add("Bakery");

			__main_cmbdescription.Items.Add("Barbed Wire");

			__main_cmbdescription.Items.Add("Barn");

			__main_cmbdescription.Items.Add("Bank");

			__main_cmbdescription.Items.Add("Barber Shop");

			__main_cmbdescription.Items.Add("Bay");

			__main_cmbdescription.Items.Add("BBQ");

			__main_cmbdescription.Items.Add("Beach");

			__main_cmbdescription.Items.Add("Bench");

			__main_cmbdescription.Items.Add("Bird Sighting");

			__main_cmbdescription.Items.Add("Boat");

			__main_cmbdescription.Items.Add("Botanic Garden");

			__main_cmbdescription.Items.Add("Building");

			__main_cmbdescription.Items.Add("Buoy");

			__main_cmbdescription.Items.Add("Bush");

			__main_cmbdescription.Items.Add("Bus Stop");

			__main_cmbdescription.Items.Add("Bridge");

			__main_cmbdescription.Items.Add("Cafe");

			__main_cmbdescription.Items.Add("Cage");

			__main_cmbdescription.Items.Add("Camping Site");

			__main_cmbdescription.Items.Add("Caravan Park");

			__main_cmbdescription.Items.Add("Car Dealer");

			__main_cmbdescription.Items.Add("Car Park");

			__main_cmbdescription.Items.Add("Car Rental");

			__main_cmbdescription.Items.Add("Castle");

			__main_cmbdescription.Items.Add("Cathedral");

			__main_cmbdescription.Items.Add("Cattle");

			__main_cmbdescription.Items.Add("Cave");

			__main_cmbdescription.Items.Add("Centrelink Office");

			__main_cmbdescription.Items.Add("Cinema");

			__main_cmbdescription.Items.Add("City Hall");

			__main_cmbdescription.Items.Add("Check Point");

			__main_cmbdescription.Items.Add("Church");

			// This item string ends in three spaces, which are part of its value. Code comparing
			// SelectedItem or Text against an untrimmed name must include them.
			__main_cmbdescription.Items.Add("Children's Playground   ");

			__main_cmbdescription.Items.Add("Clinic");

			__main_cmbdescription.Items.Add("Coastline");

			__main_cmbdescription.Items.Add("Community Hall");

			__main_cmbdescription.Items.Add("Company Building");

			__main_cmbdescription.Items.Add("Computer Shop");

			__main_cmbdescription.Items.Add("Construction");

			__main_cmbdescription.Items.Add("Convenience Store");

			__main_cmbdescription.Items.Add("Coral Reef");

			__main_cmbdescription.Items.Add("Crossing");

			__main_cmbdescription.Items.Add("Customs");

			__main_cmbdescription.Items.Add("Dam");

			__main_cmbdescription.Items.Add("DANGER");

			__main_cmbdescription.Items.Add("Dark site");

			__main_cmbdescription.Items.Add("Department Store");

			__main_cmbdescription.Items.Add("Dentist");

			__main_cmbdescription.Items.Add("Dermatologist");

			__main_cmbdescription.Items.Add("Dining");

			__main_cmbdescription.Items.Add("Doctor");

			__main_cmbdescription.Items.Add("Drug Store");

			__main_cmbdescription.Items.Add("DVD Store");

			__main_cmbdescription.Items.Add("Egg Farm");

			__main_cmbdescription.Items.Add("Election District");

			__main_cmbdescription.Items.Add("Electronics Store");

			__main_cmbdescription.Items.Add("Elementary School");

			__main_cmbdescription.Items.Add("Elevator");

			__main_cmbdescription.Items.Add("Emergency Center");

			__main_cmbdescription.Items.Add("Employment Office");

			__main_cmbdescription.Items.Add("Engine");

			__main_cmbdescription.Items.Add("Engineering Center");

			__main_cmbdescription.Items.Add("Erotic Shop");

			__main_cmbdescription.Items.Add("Espresso Bar");

			__main_cmbdescription.Items.Add("Evacuation Area");

			__main_cmbdescription.Items.Add("Factory");

			__main_cmbdescription.Items.Add("Family Restaurant");

			__main_cmbdescription.Items.Add("Farm");

			__main_cmbdescription.Items.Add("Farm House");

			__main_cmbdescription.Items.Add("Farm Road");

			__main_cmbdescription.Items.Add("Fast Food");

			__main_cmbdescription.Items.Add("Fence");

			__main_cmbdescription.Items.Add("Ferry");

			__main_cmbdescription.Items.Add("Field");

			__main_cmbdescription.Items.Add("Fire Brigade");

			__main_cmbdescription.Items.Add("Fire Hydrant");

			__main_cmbdescription.Items.Add("Fishing Gear Shop");

			__main_cmbdescription.Items.Add("Fishing Spot");

			__main_cmbdescription.Items.Add("Flag");

			__main_cmbdescription.Items.Add("Flower Shop");

			__main_cmbdescription.Items.Add("Forest");

			__main_cmbdescription.Items.Add("Fortress");

			__main_cmbdescription.Items.Add("Freeway");

			__main_cmbdescription.Items.Add("Game Center");

			__main_cmbdescription.Items.Add("Garden");

			__main_cmbdescription.Items.Add("Gas Station");

			__main_cmbdescription.Items.Add("Geocache");

			__main_cmbdescription.Items.Add("Graveyard");

			__main_cmbdescription.Items.Add("Grocery");

			__main_cmbdescription.Items.Add("Hair Dresser");

			__main_cmbdescription.Items.Add("Harbour");

			__main_cmbdescription.Items.Add("Hardware Store");

			__main_cmbdescription.Items.Add("High School");

			__main_cmbdescription.Items.Add("Highway");

			__main_cmbdescription.Items.Add("Home");

			__main_cmbdescription.Items.Add("Hospital");

			__main_cmbdescription.Items.Add("Hotspot");

			__main_cmbdescription.Items.Add("Housing");

			__main_cmbdescription.Items.Add("Hut");

			__main_cmbdescription.Items.Add("Iceberg");

			__main_cmbdescription.Items.Add("Industrial Center");

			__main_cmbdescription.Items.Add("Internist");

			__main_cmbdescription.Items.Add("Intersection");

			__main_cmbdescription.Items.Add("Island");

			__main_cmbdescription.Items.Add("ISP");

			__main_cmbdescription.Items.Add("Kindergarden");

			__main_cmbdescription.Items.Add("Lake");

			__main_cmbdescription.Items.Add("Landfill Space");

			__main_cmbdescription.Items.Add("Landmark");

			__main_cmbdescription.Items.Add("Launch Pad");

			__main_cmbdescription.Items.Add("Library");

			__main_cmbdescription.Items.Add("Litter Box");

			__main_cmbdescription.Items.Add("Lighthouse");

			__main_cmbdescription.Items.Add("Mailbox");

			__main_cmbdescription.Items.Add("Manhole");

			__main_cmbdescription.Items.Add("Mansion");

			__main_cmbdescription.Items.Add("Marina");

			__main_cmbdescription.Items.Add("Memorial");

			__main_cmbdescription.Items.Add("Military Base");

			__main_cmbdescription.Items.Add("Monument");

			__main_cmbdescription.Items.Add("Motorway");

			__main_cmbdescription.Items.Add("Mountain");

			__main_cmbdescription.Items.Add("National Park");

			__main_cmbdescription.Items.Add("National Road");

			__main_cmbdescription.Items.Add("Nuclear Reactor");

			__main_cmbdescription.Items.Add("Observatory");

			__main_cmbdescription.Items.Add("Open Space");

			__main_cmbdescription.Items.Add("Orthopedist");

			__main_cmbdescription.Items.Add("Outlet Mall");

			__main_cmbdescription.Items.Add("Overpass");

			__main_cmbdescription.Items.Add("Pagoda");

			__main_cmbdescription.Items.Add("Park");

			__main_cmbdescription.Items.Add("Parking");

			__main_cmbdescription.Items.Add("Parlor");

			// This entry also ends in three spaces, stored as part of the item string.
			__main_cmbdescription.Items.Add("Pavement   ");

			__main_cmbdescription.Items.Add("Pedestrian Crossover");

			__main_cmbdescription.Items.Add("Petrol Station");

			__main_cmbdescription.Items.Add("Pet Shop");

			__main_cmbdescription.Items.Add("Pharmacy");

			__main_cmbdescription.Items.Add("Photo");

			__main_cmbdescription.Items.Add("Pilgrimage Site");

			__main_cmbdescription.Items.Add("Plaza");

			__main_cmbdescription.Items.Add("Planetarium");

			__main_cmbdescription.Items.Add("Plant Specimen");

			__main_cmbdescription.Items.Add("Police");

			__main_cmbdescription.Items.Add("Post Box");

			__main_cmbdescription.Items.Add("Post Office");

			__main_cmbdescription.Items.Add("Power Generator");

			__main_cmbdescription.Items.Add("Power Pole");

			__main_cmbdescription.Items.Add("Power Station");

			__main_cmbdescription.Items.Add("Public Building");

			__main_cmbdescription.Items.Add("Public Phone");

			__main_cmbdescription.Items.Add("Public Toilet");

			__main_cmbdescription.Items.Add("Publishing House");

			__main_cmbdescription.Items.Add("Radio Shack");

			__main_cmbdescription.Items.Add("Radio Station");

			__main_cmbdescription.Items.Add("Railway");

			__main_cmbdescription.Items.Add("Railway Crossing");

			__main_cmbdescription.Items.Add("Ranch");

			__main_cmbdescription.Items.Add("Real Estate");

			__main_cmbdescription.Items.Add("Recycle Shop");

			__main_cmbdescription.Items.Add("Reef");

			__main_cmbdescription.Items.Add("Refuge");

			__main_cmbdescription.Items.Add("Remnent");

			__main_cmbdescription.Items.Add("Reservation");

			__main_cmbdescription.Items.Add("Restaurant");

			__main_cmbdescription.Items.Add("Rice Field");

			__main_cmbdescription.Items.Add("River");

			__main_cmbdescription.Items.Add("River Delta");

			__main_cmbdescription.Items.Add("Road");

			__main_cmbdescription.Items.Add("Road Works");

			__main_cmbdescription.Items.Add("Rock Formation");

			__main_cmbdescription.Items.Add("Ropeway");

			__main_cmbdescription.Items.Add("Roundabout");

			__main_cmbdescription.Items.Add("Ruins");

			__main_cmbdescription.Items.Add("Sacred Site");

			__main_cmbdescription.Items.Add("Sewage");

			__main_cmbdescription.Items.Add("Ship");

			__main_cmbdescription.Items.Add("Shrine");

			__main_cmbdescription.Items.Add("Sightseeing Spot");

			__main_cmbdescription.Items.Add("Shop");

			__main_cmbdescription.Items.Add("School");

			__main_cmbdescription.Items.Add("Shopping Center");

			__main_cmbdescription.Items.Add("Skyscraper");

			__main_cmbdescription.Items.Add("Speed Camera");

			__main_cmbdescription.Items.Add("Sports Ground");

			__main_cmbdescription.Items.Add("Square");

			__main_cmbdescription.Items.Add("Stadium");

			__main_cmbdescription.Items.Add("Statue");

			__main_cmbdescription.Items.Add("Street");

			__main_cmbdescription.Items.Add("Sugarcanes");

			__main_cmbdescription.Items.Add("Supermarket");

			__main_cmbdescription.Items.Add("Surgeon");

			__main_cmbdescription.Items.Add("Swimming Pool");

			__main_cmbdescription.Items.Add("Temple");

			__main_cmbdescription.Items.Add("Telephone");

			__main_cmbdescription.Items.Add("Telephone Line");

			__main_cmbdescription.Items.Add("Telescope");

			__main_cmbdescription.Items.Add("Television Station");

			__main_cmbdescription.Items.Add("Toilet");

			__main_cmbdescription.Items.Add("Toll Gate");

			__main_cmbdescription.Items.Add("Tower");

			__main_cmbdescription.Items.Add("Traffic Light");

			__main_cmbdescription.Items.Add("Traffic Sign");

			__main_cmbdescription.Items.Add("Train Station");

			__main_cmbdescription.Items.Add("Tree");

			__main_cmbdescription.Items.Add("Tunnel");

			__main_cmbdescription.Items.Add("UFO Sighting");

			__main_cmbdescription.Items.Add("Underground");

			__main_cmbdescription.Items.Add("University");

			__main_cmbdescription.Items.Add("Utility Pole");

			__main_cmbdescription.Items.Add("Village");

			__main_cmbdescription.Items.Add("Volcanic Eruption");

			__main_cmbdescription.Items.Add("Wall");

			__main_cmbdescription.Items.Add("Warehouse");

			__main_cmbdescription.Items.Add("Waste Disposal");

			__main_cmbdescription.Items.Add("Water Tank");

			__main_cmbdescription.Items.Add("Weather Station");

			__main_cmbdescription.Items.Add("Wetland");

			__main_cmbdescription.Items.Add("WiFi Spot");

			__main_cmbdescription.Items.Add("Wineyard");

			__main_cmbdescription.Items.Add("Zoo");

			// The combo is attached only after its whole item list has been added, and it is
			// registered before its AddEvents call.
			__main_frmsave.Controls.Add((System.Windows.Forms.Control )__main_cmbdescription);

			htControls.Add("__main_cmbdescription", __main_cmbdescription);

			// This AddEvents call is the last statement of initialize. After it returns, every
			// field set in this method is assigned and every key is present in htSubs and
			// htControls.
			__main_cmbdescription.AddEvents();
#endregion Create_EnhancedCombo

		}
	}
}
