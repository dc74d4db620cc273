/*
 * Event handlers for a GPS form. The KML writer saves the current position as a one-placemark KML
 * file under b4pdir and can attach a photo file name. The port scanner fills a list box with
 * active COM driver entries and Bluetooth serial connections read from the registry. The remaining
 * handlers edit the photo digits, poll the GPS on a timer and compute a maximum elevation. The
 * photo name set when the photo form closes is used and then cleared by the KML writer. Every
 * handler returns an empty string and sends exceptions to ShowError.
 */
using System;
using System.Windows.Forms;
using Dbasic;
using Dbasic.EnhancedControls;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.IO;
using Registry;
using GPS;

namespace Dbasic
{
	public partial class b4p
	{
		/// <summary>
		/// Builds the whole KML document as one string, then writes it in a single WriteLine to the
		/// file var__main_f under b4pdir. Every path, including refusal and failure, returns an
		/// empty string.
		/// </summary>
		private string __main_makekml(string var__main_f)
		{
			string kml = "";
			DialogResult answer;
			string timeSuffix = "";
			try
			{
				// Comparing the stringified bool with "true" is the same as testing File.Exists
				// directly. Answering No leaves the existing file untouched and writes nothing.
				if (((File.Exists(Path.Combine(b4pdir,var__main_f)))).ToString(cul).ToLower(cul) == "true")
				{
					answer=MessageBox.Show("Files exists. Overwrite?", " GPS-Astro", MessageBoxButtons.YesNo, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
					if (answer == DialogResult.No)
					{
						return "";
					}
				}

				// Only index 1 gives " LT"; every other index, including -1 for no selection,
				// gives " GMT". The suffix only labels the timestamp; the tick value itself is not
				// converted.
				if (((__main_cmbtime.SelectedIndex)).ToString(cul) == "1")
				{
					timeSuffix=" LT";
				}
				else
				{
					timeSuffix=" GMT";
				}
				// (char)34 is the double quote, so this emits the standard XML declaration with
				// quoted attribute values.
				kml="<?xml version="+((char) (34)).ToString(cul)+"1.0"+((char) (34)).ToString(cul)+" encoding="+((char) (34)).ToString(cul)+"UTF-8"+((char) (34)).ToString(cul)+"?>\r\n";
				kml=kml+"<kml xmlns="+((char) (34)).ToString(cul)+"http://www.opengis.net/kml/2.2"+((char) (34)).ToString(cul)+" xmlns:gx="+((char) (34)).ToString(cul)+"http://www.google.com/kml/ext/2.2"+((char) (34)).ToString(cul)+" xmlns:kml="+((char) (34)).ToString(cul)+"http://www.opengis.net/kml/2.2"+((char) (34)).ToString(cul)+" xmlns:atom="+((char) (34)).ToString(cul)+"http://www.w3.org/2005/Atom"+((char) (34)).ToString(cul)+">\r\n";
				kml=kml+"<Document>\r\n";
				// Escape turns characters such as < and & into entities, so a typed name cannot
				// break the XML structure.
				kml=kml+"    <name>"+System.Security.SecurityElement.Escape(__main_txtname.Text)+"</name>\r\n";
				kml=kml+"\t<Style id="+((char) (34)).ToString(cul)+"sh_cross-hairs_highlight"+((char) (34)).ToString(cul)+">\r\n";
				kml=kml+"\t\t<IconStyle>\r\n";
				kml=kml+"\t\t\t<scale>1.2</scale>\r\n";
				kml=kml+"\t\t\t<Icon>\r\n";
				kml=kml+"\t\t\t\t<href>http://maps.google.com/mapfiles/kml/shapes/cross-hairs_highlight.png</href>\r\n";
				kml=kml+"\t\t\t</Icon>\r\n";
				kml=kml+"\t\t</IconStyle>\r\n";
				kml=kml+"\t\t<ListStyle>\r\n";
				kml=kml+"\t\t</ListStyle>\r\n";
				kml=kml+"\t</Style>\r\n";
				// The style map sends the normal state to sn_cross-hairs and the highlight state
				// to sh_cross-hairs_highlight; the placemark selects this map through
				// #msn_cross-hairs.
				kml=kml+"\t<StyleMap id="+((char) (34)).ToString(cul)+"msn_cross-hairs"+((char) (34)).ToString(cul)+">\r\n";
				kml=kml+"\t\t<Pair>\r\n";
				kml=kml+"\t\t\t<key>normal</key>\r\n";
				kml=kml+"\t\t\t<styleUrl>#sn_cross-hairs</styleUrl>\r\n";
				kml=kml+"\t\t</Pair>\r\n";
				kml=kml+"\t\t<Pair>\r\n";
				kml=kml+"\t\t\t<key>highlight</key>\r\n";
				kml=kml+"\t\t\t<styleUrl>#sh_cross-hairs_highlight</styleUrl>\r\n";
				kml=kml+"\t\t</Pair>\r\n";
				kml=kml+"\t</StyleMap>\r\n";
				kml=kml+"\t<Style id="+((char) (34)).ToString(cul)+"sn_cross-hairs"+((char) (34)).ToString(cul)+">\r\n";
				kml=kml+"\t\t<IconStyle>\r\n";
				kml=kml+"\t\t\t<scale>1.2</scale>\r\n";
				kml=kml+"\t\t\t<Icon>\r\n";
				kml=kml+"\t\t\t\t<href>http://maps.google.com/mapfiles/kml/shapes/cross-hairs.png</href>\r\n";
				kml=kml+"\t\t\t</Icon>\r\n";
				kml=kml+"\t\t</IconStyle>\r\n";
				kml=kml+"\t\t<ListStyle>\r\n";
				kml=kml+"\t\t</ListStyle>\r\n";
				kml=kml+"\t</Style>\r\n";
				kml=kml+"\t<Placemark >\r\n";
				kml=kml+"    <name>"+System.Security.SecurityElement.Escape(__main_txtname.Text)+"</name>\r\n";
				kml=kml+"    <description><![CDATA[";
				// The img tag is added only when a photo name has been set; the name is inserted
				// as given, as a relative src.
				if (! LCompareEqual(var__main_photo, "") )
				{
					kml=kml+"<img src="+((char) (34)).ToString(cul)+var__main_photo+((char) (34)).ToString(cul)+" />";
				}
				// var__main_lt holds a tick count as text. It is parsed with cul, cast to long,
				// and formatted as date and time separately. An empty string gives 0 ticks, so the
				// date shows 1 January of year 1.
				kml=kml+"<br /><br />"+__main_txtdescription.Text+"<br />"+ new DateTime((long)(var__main_lt=="" ? 0 : double.Parse(var__main_lt, cul))).ToString(dateFormat, cul)+" "+ new DateTime((long)(var__main_lt=="" ? 0 : double.Parse(var__main_lt, cul))).ToString(timeFormat, cul)+ timeSuffix+"<br />]]></description>\r\n";
				kml=kml+"    <LookAt>\r\n";
				// Both coordinates are copied verbatim as strings. var__main_ggl serves as
				// longitude and var__main_ggb as latitude here and in the coordinates element.
				kml=kml+"      <longitude>"+var__main_ggl+"</longitude>\r\n";
				kml=kml+"      <latitude>"+var__main_ggb+"</latitude>\r\n";
				kml=kml+"      <altitude>0</altitude>\r\n";
				kml=kml+"      <range>1000</range>\r\n";
				kml=kml+"      <tilt>0</tilt>\r\n";
				kml=kml+"      <heading>0</heading>\r\n";
				kml=kml+"    </LookAt>\r\n";
				kml=kml+"    <styleUrl>#msn_cross-hairs</styleUrl>\r\n";
				kml=kml+"    <Point>\r\n";
				// KML lists coordinates as longitude then latitude, so ggl comes first.
				kml=kml+"      <coordinates>"+var__main_ggl+","+var__main_ggb+"</coordinates>\r\n";
				kml=kml+"    </Point>\r\n";
				kml=kml+"    <date>"+ new DateTime((long)(var__main_lt=="" ? 0 : double.Parse(var__main_lt, cul))).ToString(dateFormat, cul)+" "+ new DateTime((long)(var__main_lt=="" ? 0 : double.Parse(var__main_lt, cul))).ToString(timeFormat, cul)+timeSuffix+"</date>\r\n";
				kml=kml+"\t</Placemark>\r\n";
				kml=kml+"</Document>\r\n";
				kml=kml+"</kml>\r\n";

				// Hashtable.Add throws if "_main_c1" is still registered. The writer is opened
				// with append set to false, so an existing file is replaced as UTF-8.
				htStreams.Add("_main_c1",new CStreamWriter(Path.Combine(b4pdir, var__main_f), false, System.Text.Encoding.UTF8));
				((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine(kml);

				// Closing flushes the text to disk; the key is then removed so the next save can
				// register it again.
				if (htStreams.Contains("_main_c1"))
				{
					((IStream)htStreams["_main_c1"]).Close();
					htStreams.Remove("_main_c1");
					GC.Collect();
				}

				// The KML file list is refreshed so the new file appears. The photo name is
				// cleared so the next placemark does not reuse it.
				__main_getkmlfiles();
				var__main_photo="";
				MessageBox.Show("KML for Google Earth saved.", " GPS-Astro", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

				return "";
			}
			catch (System.Exception exc)
			{
				// A failed write must not leave "_main_c1" open and registered, or every later save
				// fails on the duplicate key.
				if (htStreams.Contains("_main_c1"))
				{
					// The entry is removed before Close, so the key is gone even if Close itself
					// throws.
					IStream stream = (IStream)htStreams["_main_c1"];
					htStreams.Remove("_main_c1");
					stream.Close();
				}
				ShowError(exc, "__main_makekml");
				return "";
			}
		}
		/// <summary>
		/// Lists serial ports for the user. If an exception occurs after the COM section
		/// (resumeStage 1), the catch saves all string locals into localVars, sets
		/// err__main_imgbuttcom_click and calls itself. The re-entry restores them and jumps
		/// straight to the final cleanup, so the COM entries already shown stay in the list box.
		/// </summary>
		private string __main_imgbuttcom_click()
		{
			string subKeyForKey = "";
			string btSubKeyForPort = "";
			string btValueName = "";
			string btSubKeyForName = "";
			string btSubKey = "";
			string friendlyName = "";
			string driverKey = "";
			string portName = "";
			string gpsPort = "";
			string subKeyForFriendlyName = "";
			string subKeyForPnpId = "";
			string pnpId = "";
			string outerIndex = "";
			string valueName = "";
			string subKeyForName = "";
			string subKey = "";
			string innerIndex = "";
			// Stays 0 through the COM scan, so errors there are reported and not resumed.
			int resumeStage = 0;
			double outerLast = 0;
			double outerCounter = 0;
			double innerLast = 0;
			double innerCounter = 0;
			double listLast = 0;
			double listCounter = 0;
			double btOuterLast = 0;
			double btOuterCounter = 0;
			double btInnerLast = 0;
			double btInnerCounter = 0;
			double btListLast = 0;
			double btListCounter = 0;
			bool resumeAtEnd = false;
			try
			{
				// These indexes mirror the array order built in the catch: index 0 is subKeyForKey
				// and index 16 is innerIndex.
				if ( err__main_imgbuttcom_click>0 )
				{
					innerIndex=localVars[16];
					subKey=localVars[15];
					subKeyForName=localVars[14];
					valueName=localVars[13];
					outerIndex=localVars[12];
					pnpId=localVars[11];
					subKeyForPnpId=localVars[10];
					subKeyForFriendlyName=localVars[9];
					gpsPort=localVars[8];
					portName=localVars[7];
					driverKey=localVars[6];
					friendlyName=localVars[5];
					btSubKey=localVars[4];
					btSubKeyForName=localVars[3];
					btValueName=localVars[2];
					btSubKeyForPort=localVars[1];
					subKeyForKey=localVars[0];
					// Only stage 1 is handled. Resetting the flag to 0 makes the next click run a
					// fresh scan.
					if (err__main_imgbuttcom_click==1)
					{
						err__main_imgbuttcom_click=0;
						resumeAtEnd = true;
					}
				}
				if (!resumeAtEnd)
				{
					// Returns at once unless cPPC equals "true", ignoring case; the scan runs only
					// in that mode.
					if (((!(cPPC.ToLower(cul)=="true"))).ToString(cul).ToLower(cul) == "true")
					{
						return "";
					}

					__main_lbcom.Height=257;
					__main_al1.Clear();
					__main_lbcom.Items.Clear();
					__main_frmscancomports.show();
					__main_reg.RootKey(2147483650u);
					// The first list item is the Name value under Ident, shown above the port
					// entries.
					__main_lbcom.Items.Add(Other.GetStringFromObject(__main_reg.GetValue("Ident","Name")));
					var__main_subkeys=__main_reg.GetSubKeyNames("Drivers\\Active");
					outerIndex="0";
					// An empty subkey array gives outerLast of -1, so the loop body never runs.
					// The index is kept as a string and re-parsed on each use.
					outerLast=((System.Array) var__main_subkeys).GetLength(0)-1;
					outerCounter= outerIndex=="" ? 0 : double.Parse(outerIndex, cul);


					//******************For Loop start*******************
					while (outerCounter<=outerLast)
					{
						var__main_values=__main_reg.GetValueNames(@"Drivers\Active\"+ ((subKey=((string[]) var__main_subkeys)[outerIndex=="" ? 0 : int.Parse(outerIndex, cul)])==null ? "" : subKey));
						innerIndex="0";
						innerLast=((System.Array) var__main_values).GetLength(0)-1;
						innerCounter= innerIndex=="" ? 0 : double.Parse(innerIndex, cul);


						//******************For Loop start*******************
						while (innerCounter<=innerLast)
						{
							// Only a value called Name is acted on. Subkeys without it add
							// nothing, and after a match the inner loop ends.
							if (LCompareEqual((valueName=((string[]) var__main_values)[innerIndex=="" ? 0 : int.Parse(innerIndex, cul)])==null ? "" : valueName, "Name"))
							{
								portName=Other.GetStringFromObject(__main_reg.GetValue(@"Drivers\Active\"+ ((subKeyForName=((string[]) var__main_subkeys)[outerIndex=="" ? 0 : int.Parse(outerIndex, cul)])==null ? "" : subKeyForName), "Name"));
								// A Name not starting with "COM" skips this driver. The break ends
								// only the inner loop, so scanning goes on with the next subkey.
								if ( ! ( Other.SubString(portName, 0, 3)=="COM" ) )
								{
									break;
								}
								driverKey=Other.GetStringFromObject(__main_reg.GetValue(@"Drivers\Active\"+ ((subKeyForKey=((string[]) var__main_subkeys)[outerIndex=="" ? 0 : int.Parse(outerIndex, cul)])==null ? "" : subKeyForKey), "Key"));
								friendlyName=Other.GetStringFromObject(__main_reg.GetValue(@"Drivers\Active\"+ ((subKeyForFriendlyName=((string[]) var__main_subkeys)[outerIndex=="" ? 0 : int.Parse(outerIndex, cul)])==null ? "" : subKeyForFriendlyName), "FriendlyName"));
								pnpId=Other.GetStringFromObject(__main_reg.GetValue(@"Drivers\Active\"+ ((subKeyForPnpId=((string[]) var__main_subkeys)[outerIndex=="" ? 0 : int.Parse(outerIndex, cul)])==null ? "" : subKeyForPnpId), "PnpId"));
								// IndexOf is compared as text with "-1". A PnpId containing GPS,
								// ignoring case, records the port in gpsPort, which is kept only
								// in locals and localVars.
								if (((pnpId.ToUpper(cul).IndexOf("GPS",0))).ToString(cul) != (- 1).ToString(cul))
								{
									gpsPort=portName;
								}
								// An empty FriendlyName falls back to the driver Key. A non-empty
								// PnpId then blanks it, so the PnpId is shown instead.
								if (LCompareEqual(friendlyName, ""))
								{
									friendlyName=driverKey;
								}
								if (pnpId.Length > 0)
								{
									friendlyName="";
								}
								// Example: Name "COM4:", empty FriendlyName, Key "Drivers\X" and
								// empty PnpId give "COM4: Drivers\X". The same port with PnpId
								// "GPS1" gives "COM4: GPS1".
								__main_al1.Add(portName+" "+friendlyName+pnpId);
								break;
							}
							innerCounter += 1;
							innerIndex=innerCounter.ToString(cul);
						}
						//******************For Loop end*******************

						outerCounter += 1;
						outerIndex=outerCounter.ToString(cul);
					}
					//******************For Loop end*******************


					__main_al1.Sort(Other.GetComparer(1));
					// After sorting, outerIndex is reused as the string index for copying al1 into
					// the list box.
					outerIndex="0";
					listLast=__main_al1.Count-1;
					listCounter= outerIndex=="" ? 0 : double.Parse(outerIndex, cul);


					//******************For Loop start*******************
					while (listCounter<=listLast)
					{
						__main_lbcom.Items.Add( __main_al1[outerIndex=="" ? 0 : int.Parse(outerIndex, cul)].ToString());

						listCounter += 1;
						outerIndex=listCounter.ToString(cul);
					}
					//******************For Loop end*******************


					resumeStage=1;
					// From here on an exception is resumed rather than reported, because
					// resumeStage is now 1.
					__main_lbcom.Items.Add("");
					__main_lbcom.Items.Add("Bluetooth Serial Connections:");
					__main_al1.Clear();
					var__main_subkeys=__main_reg.GetSubKeyNames(@"Software\Widcomm\Connections");
					// When there are no connection subkeys, the Bluetooth header stays in the list
					// with no entries under it.
					if (!(((System.Array) var__main_subkeys).GetLength(0) < 1))
					{
						outerIndex="0";
						btOuterLast=((System.Array) var__main_subkeys).GetLength(0)-1;
						btOuterCounter= outerIndex=="" ? 0 : double.Parse(outerIndex, cul);


						//******************For Loop start*******************
						while (btOuterCounter<=btOuterLast)
						{
							var__main_values=__main_reg.GetValueNames(@"Software\Widcomm\Connections\"+ ((btSubKey=((string[]) var__main_subkeys)[outerIndex=="" ? 0 : int.Parse(outerIndex, cul)])==null ? "" : btSubKey));
							innerIndex="0";
							btInnerLast=((System.Array) var__main_values).GetLength(0)-1;
							btInnerCounter= innerIndex=="" ? 0 : double.Parse(innerIndex, cul);


							//******************For Loop start*******************
							while (btInnerCounter<=btInnerLast)
							{
								// The presence of a ComPortNumber value marks a connection as
								// serial; after a match the inner loop ends.
								if (LCompareEqual((btValueName=((string[]) var__main_values)[innerIndex=="" ? 0 : int.Parse(innerIndex, cul)])==null ? "" : btValueName, "ComPortNumber"))
								{
									// Here portName receives the device name (BDName) and
									// friendlyName receives the port number. Example:
									// ComPortNumber "8" and BDName "Pen" give "COM8: Pen".
									portName=Other.GetStringFromObject(__main_reg.GetValue(@"Software\Widcomm\Connections\"+ ((btSubKeyForName=((string[]) var__main_subkeys)[outerIndex=="" ? 0 : int.Parse(outerIndex, cul)])==null ? "" : btSubKeyForName), "BDName"));
									friendlyName=Other.GetStringFromObject(__main_reg.GetValue(@"Software\Widcomm\Connections\"+ ((btSubKeyForPort=((string[]) var__main_subkeys)[outerIndex=="" ? 0 : int.Parse(outerIndex, cul)])==null ? "" : btSubKeyForPort), "ComPortNumber"));
									__main_al1.Add("COM"+friendlyName+": "+portName);
									break;
								}

								btInnerCounter += 1;
								innerIndex=btInnerCounter.ToString(cul);
							}
							//******************For Loop end*******************

							btOuterCounter += 1;
							outerIndex=btOuterCounter.ToString(cul);
						}
						//******************For Loop end*******************


						__main_al1.Sort(Other.GetComparer(1));
						outerIndex="0";
						btListLast=__main_al1.Count-1;
						btListCounter= outerIndex=="" ? 0 : double.Parse(outerIndex, cul);


						//******************For Loop start*******************
						while (btListCounter<=btListLast)
						{
							__main_lbcom.Items.Add( __main_al1[outerIndex=="" ? 0 : int.Parse(outerIndex, cul)].ToString());

							btListCounter += 1;
							outerIndex=btListCounter.ToString(cul);
						}
						//******************For Loop end*******************


					}
				}
				// Reached both on a normal finish and on the resumed call, so al1 is always
				// emptied afterwards.
				__main_al1.Clear();
				return "";
			}
			catch (System.Exception exc)
			{
				if (resumeStage > 0)
				{
					lastError=exc;
					err__main_imgbuttcom_click=resumeStage;
					// The element order must match the indexes read back at the top of the method.
					localVars = new string[]{subKeyForKey,btSubKeyForPort,btValueName,btSubKeyForName,btSubKey,friendlyName,driverKey,portName,gpsPort,subKeyForFriendlyName,subKeyForPnpId,pnpId,outerIndex,valueName,subKeyForName,subKey,innerIndex};
					// The result of the resumed call is returned, so the caller receives the empty
					// string.
					return __main_imgbuttcom_click();
				}
				ShowError(exc, "__main_imgbuttcom_click");
				return "";
			}
		}
		/// <summary>
		/// Re-enables both timers when the save form closes; the parsed value is always true.
		/// </summary>
		private string __main_frmsave_close()
		{
			try
			{
				__main_timer1.Enabled=bool.Parse("true".ToLower(cul));
				__main_timer2.Enabled=bool.Parse("true".ToLower(cul));
				return "";
			}
			catch (System.Exception exc)
			{
				ShowError(exc, "__main_frmsave_close");
				return "";
			}
		}
		private string __main_imgb3_click()
		{
			try
			{
				// Each digit button appends its own digit to the photo number.
				__main_txtphoto.Text=__main_txtphoto.Text+"3";
				return "";
			}
			catch (System.Exception exc)
			{
				ShowError(exc, "__main_imgb3_click");
				return "";
			}
		}
		/// <summary>
		/// Result = 90 − ggb + d·rad when var__main_gb is positive, else 90 + ggb − d·rad; only d
		/// is scaled by rad. Example: ggb "50", d "23.44", rad "1" with positive gb give 63.44. A
		/// gb of zero takes the second formula.
		/// </summary>
		private string __main_maxelevation(string var__main_d)
		{
			try
			{
				if ((var__main_gb=="" ? 0 : double.Parse(var__main_gb, cul)) > 0)
				{
					var__main_me=(90-(var__main_ggb=="" ? 0 : double.Parse(var__main_ggb, cul))+(var__main_d=="" ? 0 : double.Parse(var__main_d, cul)) * (var__main_rad=="" ? 0 : double.Parse(var__main_rad, cul))).ToString(cul);
				}
				else
				{
						var__main_me=(90+(var__main_ggb=="" ? 0 : double.Parse(var__main_ggb, cul))-(var__main_d=="" ? 0 : double.Parse(var__main_d, cul))  * (var__main_rad=="" ? 0 : double.Parse(var__main_rad, cul))).ToString(cul);
				}
				// The value is also stored in var__main_me. If parsing fails, ShowError runs and
				// var__main_me keeps its earlier value.
				return var__main_me;
			}
			catch (System.Exception exc)
			{
				ShowError(exc, "__main_maxelevation");
				return "";
			}
		}
		private string __main_imgbb_click()
		{
			try
			{
				if (__main_txtphoto.Text.Length > 0)
				{
					// Removes the last typed character; empty text is left as it is.
					__main_txtphoto.Text=Other.SubString(__main_txtphoto.Text,0,__main_txtphoto.Text.Length - 1);
				}
				return "";
			}
			catch (System.Exception exc)
			{
				ShowError(exc, "__main_imgbb_click");
				return "";
			}
		}
		private string __main_timer1_tick()
		{
			try
			{
				// Display updates happen only when GetGpsData reports true; otherwise the tick
				// does nothing.
				if (((__main_gps.GetGpsData(4000))).ToString(cul).ToLower(cul) == "true")
				{
					__main_displaygps();
				}
				return "";
			}
			catch (System.Exception exc)
			{
				ShowError(exc, "__main_timer1_tick");
				return "";
			}
		}
		private string __main_frmphoto_close()
		{
			try
			{
				// Empty digits clear the photo name, so the KML writer omits the image tag.
				if (! LCompareEqual(__main_txtphoto.Text, ""))
				{
					// Example: prefix item "IMG_" and digits "0123" give "IMG_0123.jpg". If no
					// prefix is selected, indexing with -1 throws, ShowError runs, and
					// var__main_photo keeps its previous value.
					var__main_photo=__main_cmbprefix.Items[ __main_cmbprefix.SelectedIndex]+__main_txtphoto.Text+".jpg";
				}
				else
				{
					var__main_photo="";
				}
				return "";
			}
			catch (System.Exception exc)
			{
				ShowError(exc, "__main_frmphoto_close");
				return "";
			}
		}
		private string __main_imgb2_click()
		{
			try
			{
				__main_txtphoto.Text=__main_txtphoto.Text+"2";
				return "";
			}
			catch (System.Exception exc)
			{
				ShowError(exc, "__main_imgb2_click");
				return "";
			}
		}
	}
}
