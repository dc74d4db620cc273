/*
 * Updates clock and readout labels on timer ticks, stores a time-zone offset as ticks when the
 * settings form closes, and holds two angle-wrapping helpers. Numbers travel as culture-formatted
 * strings, and an empty string is read as 0. The settings close handler writes var__main_dtz,
 * which the timer tick then subtracts from the current time to show UT. Every method returns an
 * empty string and reports any exception through ShowError with its own name.
 */
namespace Dbasic
{
    public partial class b4p
    {
        private string __main_timer2_tick()
        {
            try {
                // A bool formats as "True" or "False", so lowercasing makes the test match only a
                // checked box.
                if (__main_chkalive.Checked.ToString(cul).ToLower(cul) == "true") {
                    __main_hard.KeepAlive();
                }

                // The product of var__main_sl and var__main_rad is divided by 15 before hours2hhmm
                // formats it.
                __main_labsd.Text = ((__main_hours2hhmm((((((var__main_sl == "" ? 0 : double.Parse(var__main_sl, cul)) * (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul))) / 15)).ToString(cul))) + " SD"));
                // The Replace calls leave "HH:mm" unchanged, so the clock label always shows hours
                // and minutes.
                this.timeFormat = "HH:mm".Replace("M", "m").Replace("S", "s").Replace("T", "t");
                if (__main_cmbtime.SelectedIndex.ToString(cul) == "1") {
                    __main_labtm.Text = ((((new System.DateTime(System.DateTime.Now.Ticks)).ToString(this.timeFormat, cul)) + " LT"));
                }
                else {
                    // The stored zone offset is subtracted as ticks; an offset of 2.16e11 shows a
                    // time six hours earlier than local.
                    __main_labtm.Text = ((((new System.DateTime((long)(((System.DateTime.Now.Ticks - (var__main_dtz == "" ? 0 : double.Parse(var__main_dtz, cul))))))).ToString(this.timeFormat, cul)) + " UT"));
                }
                // timeFormat is set from var__main_curfmt after the clock label is drawn, so later
                // formatting no longer uses "HH:mm".
                this.timeFormat = var__main_curfmt.Replace("M", "m").Replace("S", "s").Replace("T", "t");
                // calcastro runs only when none of var__main_ggb, var__main_ggl and var__main_gga
                // equals the GPS invalid-data marker.
                if ((LCompareEqual(var__main_ggb, (__main_gps.InvalidData.ToString(cul)))) == false) {
                    if ((LCompareEqual(var__main_ggl, (__main_gps.InvalidData.ToString(cul)))) == false) {
                        if ((LCompareEqual(var__main_gga, (__main_gps.InvalidData.ToString(cul)))) == false) {
                            __main_calcastro();
                        }
                    }
                }

                return "";
            }
            catch (System.Exception ex) {
                ShowError(ex, "__main_timer2_tick");
                return "";
            }
        }

        private string __main_frmsetting_close()
        {
            try {
                var__main_zt = __main_txtzt.Text;
                var__main_sv = __main_numdst.Value.ToString(cul);
                // Hours are converted to DateTime ticks. A zone of +5 with a daylight-saving
                // offset of 1 gives 6 hours, 2.16e11 ticks.
                var__main_dtz = (((((var__main_zt == "" ? 0 : double.Parse(var__main_zt, cul)) + (var__main_sv == "" ? 0 : double.Parse(var__main_sv, cul))) * System.TimeSpan.TicksPerHour)).ToString(cul));
                return "";
            }
            catch (System.Exception ex) {
                ShowError(ex, "__main_frmsetting_close");
                return "";
            }
        }

        private string __main_ang(string var__main_x)
        {
            try {
                // Subtracts whole turns, giving a value in [0, 360); for example, -30 becomes -30
                // - (-1 × 360) = 330.
                return ((((var__main_x == "" ? 0 : double.Parse(var__main_x, cul)) - System.Math.Floor((((var__main_x == "" ? 0 : double.Parse(var__main_x, cul)) / 360))) * 360)).ToString(cul));
            }
            catch (System.Exception ex) {
                ShowError(ex, "__main_ang");
                return "";
            }
        }

        private string __main_timer3_tick()
        {
            try {
                // Each tick redraws the whole world map.
                __main_drawworldmap();
                return "";
            }
            catch (System.Exception ex) {
                ShowError(ex, "__main_timer3_tick");
                return "";
            }
        }

        private string __main_ni_click()
        {
            try {
                __main_frmmain.show();
                return "";
            }
            catch (System.Exception ex) {
                ShowError(ex, "__main_ni_click");
                return "";
            }
        }

        private string __main_objectlongitude(string var__main_ra)
        {
            try {
                string var__main_l1 = "";
                // The difference var__main_sl - ra - var__main_gl is first passed through
                // __main_pai.
                var__main_l1 = __main_pai(((var__main_sl == "" ? 0 : double.Parse(var__main_sl, cul)) - (var__main_ra == "" ? 0 : double.Parse(var__main_ra, cul)) - (var__main_gl == "" ? 0 : double.Parse(var__main_gl, cul))).ToString(cul));
                // A single correction step adds or subtracts var__main_pi2 at most once when the
                // value lies above var__main_pi or below its negative.
                if ((var__main_l1 == "" ? 0 : double.Parse(var__main_l1, cul)) > (var__main_pi == "" ? 0 : double.Parse(var__main_pi, cul))) {
                    var__main_l1 = (((var__main_l1 == "" ? 0 : double.Parse(var__main_l1, cul)) - (var__main_pi2 == "" ? 0 : double.Parse(var__main_pi2, cul)))).ToString(cul);
                }

                if ((var__main_l1 == "" ? 0 : double.Parse(var__main_l1, cul)) < 0 - (var__main_pi == "" ? 0 : double.Parse(var__main_pi, cul))) {
                    var__main_l1 = (((var__main_l1 == "" ? 0 : double.Parse(var__main_l1, cul)) + (var__main_pi2 == "" ? 0 : double.Parse(var__main_pi2, cul)))).ToString(cul);
                }

                // The wrapped value is returned with its sign reversed.
                return ((0 - (var__main_l1 == "" ? 0 : double.Parse(var__main_l1, cul))).ToString(cul));
            }
            catch (System.Exception ex) {
                ShowError(ex, "__main_objectlongitude");
                return "";
            }
        }
    }
}
