/*
 * Turns the Julian date in var__main_jd into the Moon's ecliptic longitude, latitude and parallax
 * by adding fixed tables of cosine terms to base values. Longitude and latitude then go to the
 * shared equator-conversion and azimuth routines, and distance, age, phase angle and apparent
 * diameter are derived from the results. Every quantity lives in a string field of the partial
 * class b4p and is parsed back with the culture cul each time it is read, so the method exchanges
 * data with the rest of the program only through those fields. var__main_jd, var__main_rad,
 * var__main_pi2 and var__main_l_sun must be filled before the call, and the angle results are left
 * in radians. Any parse or helper failure is passed to ShowError instead of reaching the caller.
 */
using System;

namespace Dbasic
{
	public partial class b4p
	{
		/// <summary>
		/// Runs in a fixed order: time first, then longitude, latitude and parallax, each summed in
		/// degrees and converted to radians at the end of its block, then the coordinate calls,
		/// distance, age, phase and diameter. The order matters because later steps read fields
		/// written by earlier ones. The age step reads the longitude only after it has been
		/// wrapped, and the diameter step reads the parallax only after it has been converted.
		/// </summary>
		private string __main_moonposition()
		{
			// The string handed back to the caller. The computed values reach the caller through
			// the var__main_ fields, not through this return value.
			string result = "";
			// One try covers the whole computation. If a step throws, the fields written before it
			// keep their new values and the fields after it keep whatever they held from an
			// earlier call.
			try
			{
				// Time in Julian centuries, kept as text like the shared fields. Every use parses
				// it again with cul, so all of the more than 150 reads below see the same value.
				string t;

				// Days from the epoch 2451545, plus a small fixed offset, divided by 36525 days
				// per century. For example, jd = 2451545 gives t of about 2.03e-8, and jd =
				// 2451545 + 36525 gives t of about 1.00000002. An empty var__main_jd counts as 0
				// and gives t of about -67.1.
				t = (((this.var__main_jd == "" ? 0 : double.Parse(var__main_jd, cul)) - 2451545 + 0.00074074) / 36525).ToString(cul);

				// liung
				var__main_l_moon = (218.3166 + 481267.8811 * (t == "" ? 0 : double.Parse(t, cul)) - 0.0015 * (t == "" ? 0 : double.Parse(t, cul)) * (t == "" ? 0 : double.Parse(t, cul))).ToString(cul);
				// Each periodic line has the same shape: amplitude in degrees times Math.Cos of
				// (rate times t plus phase), with that degree argument divided by var__main_rad so
				// Math.Cos receives radians. At t near 0 this term adds 6.2888 times cos(44.963
				// degrees), about 4.449, lifting the base 218.3166 to about 222.77 degrees.
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 6.2888 * Math.Cos(((477198.868 * (t == "" ? 0 : double.Parse(t, cul)) + 44.963) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))))	.ToString(cul);
				// liung corecton
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 1.274 * Math.Cos((413335.35 * (t == "" ? 0 : double.Parse(t, cul)) + 10.74) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				// Amplitudes run in non-increasing order from 6.2888 down to 0.0004 on the last
				// line, so each later line shifts the sum by less. All periodic longitude terms
				// together move the base value by at most about 9.20 degrees either way.
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.6583 * Math.Cos((890534.22 * (t == "" ? 0 : double.Parse(t, cul)) + 145.7) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.2136 * Math.Cos((954397.74 * (t == "" ? 0 : double.Parse(t, cul)) + 179.93)/ (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.1851 * Math.Cos((35999.05 * (t == "" ? 0 : double.Parse(t, cul)) + 87.53)/ (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.1144 * Math.Cos((966404 * (t == "" ? 0 : double.Parse(t, cul)) + 276.5) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0588 * Math.Cos((63863.5 * (t == "" ? 0 : double.Parse(t, cul)) + 124.2) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0571 * Math.Cos((377336.3 * (t == "" ? 0 : double.Parse(t, cul)) + 13.2) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0533 * Math.Cos((1367733.1 * (t == "" ? 0 : double.Parse(t, cul)) + 280.7) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0458 * Math.Cos((854535.2 * (t == "" ? 0 : double.Parse(t, cul)) + 148.2) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0409 * Math.Cos((441199.8 * (t == "" ? 0 : double.Parse(t, cul)) + 47.4) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0347 * Math.Cos((445267.1 * (t == "" ? 0 : double.Parse(t, cul)) + 27.9) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0304 * Math.Cos((513197.9 * (t == "" ? 0 : double.Parse(t, cul)) + 222.5) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				// From here on every amplitude is below 0.02 degrees. These lines refine the value
				// rather than change its size, but each still reparses t and var__main_rad.
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0154 * Math.Cos((75870 * (t == "" ? 0 : double.Parse(t, cul)) + 41) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0125 * Math.Cos((1443603 * (t == "" ? 0 : double.Parse(t, cul)) + 52) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0110 * Math.Cos((489205 * (t == "" ? 0 : double.Parse(t, cul)) + 142) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0107 * Math.Cos((1303870 * (t == "" ? 0 : double.Parse(t, cul)) + 246) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0100 * Math.Cos((1431597 * (t == "" ? 0 : double.Parse(t, cul)) + 315) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0085 * Math.Cos((826671 * (t == "" ? 0 : double.Parse(t, cul)) + 111) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0079 * Math.Cos((449334 * (t == "" ? 0 : double.Parse(t, cul)) + 188) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0068 * Math.Cos((926533 * (t == "" ? 0 : double.Parse(t, cul)) + 323) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0052 * Math.Cos((31932 * (t == "" ? 0 : double.Parse(t, cul)) + 107) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				// The rate 481266 nearly equals the base rate 481267.8811, so this argument
				// advances at almost the same pace as the base longitude. At t near 0 it adds
				// 0.0050 times cos(205 degrees), about -0.0045.
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0050 * Math.Cos((481266 * (t == "" ? 0 : double.Parse(t, cul)) + 205) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0040 * Math.Cos((1331734 * (t == "" ? 0 : double.Parse(t, cul)) + 283) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0040 * Math.Cos((1844932 * (t == "" ? 0 : double.Parse(t, cul)) + 56) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				// With a rate of only 133 degrees per century, this term changes very little over
				// short spans. At t near 0 it adds 0.0040 times cos(29 degrees), about 0.0035.
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0040 * Math.Cos((133 * (t == "" ? 0 : double.Parse(t, cul)) + 29) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0038 * Math.Cos((1781068 * (t == "" ? 0 : double.Parse(t, cul)) + 21) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0037 * Math.Cos((541062 * (t == "" ? 0 : double.Parse(t, cul)) + 259) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				// A rate of 1934 degrees per century completes one cycle in about 360 / 1934 ×
				// 100, or roughly 18.6 years. This makes it the slowest cycle among the small
				// terms apart from the 133 rate above.
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0028 * Math.Cos((1934 * (t == "" ? 0 : double.Parse(t, cul)) + 145) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0027 * Math.Cos((918399 * (t == "" ? 0 : double.Parse(t, cul)) + 182) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0026 * Math.Cos((1379739 * (t == "" ? 0 : double.Parse(t, cul)) + 17) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0024 * Math.Cos((99863 * (t == "" ? 0 : double.Parse(t, cul)) + 122) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0023 * Math.Cos((922466 * (t == "" ? 0 : double.Parse(t, cul)) + 163) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0022 * Math.Cos((818536 * (t == "" ? 0 : double.Parse(t, cul)) + 151) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0021 * Math.Cos((990397 * (t == "" ? 0 : double.Parse(t, cul)) + 357) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0021 * Math.Cos((71998 * (t == "" ? 0 : double.Parse(t, cul)) + 85) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0021 * Math.Cos((341337 * (t == "" ? 0 : double.Parse(t, cul)) + 16) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0018 * Math.Cos((401329 * (t == "" ? 0 : double.Parse(t, cul)) + 274) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0016 * Math.Cos((1856938 * (t == "" ? 0 : double.Parse(t, cul)) + 152) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0012 * Math.Cos((1267871 * (t == "" ? 0 : double.Parse(t, cul)) + 249) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0011 * Math.Cos((1920802 * (t == "" ? 0 : double.Parse(t, cul)) + 186) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0009 * Math.Cos((858602 * (t == "" ? 0 : double.Parse(t, cul)) + 129) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0008 * Math.Cos((1403732 * (t == "" ? 0 : double.Parse(t, cul)) + 98) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0007 * Math.Cos((790672 * (t == "" ? 0 : double.Parse(t, cul)) + 114) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0007 * Math.Cos((405201 * (t == "" ? 0 : double.Parse(t, cul)) + 50) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0007 * Math.Cos((485333 * (t == "" ? 0 : double.Parse(t, cul)) + 186) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0007 * Math.Cos((27864 * (t == "" ? 0 : double.Parse(t, cul)) + 127) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0006 * Math.Cos((111869 * (t == "" ? 0 : double.Parse(t, cul)) + 38) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0006 * Math.Cos((2258267 * (t == "" ? 0 : double.Parse(t, cul)) + 156) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0005 * Math.Cos((1908795 * (t == "" ? 0 : double.Parse(t, cul)) + 90) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0005 * Math.Cos((1745069 * (t == "" ? 0 : double.Parse(t, cul)) + 24) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0005 * Math.Cos((509131 * (t == "" ? 0 : double.Parse(t, cul)) + 242) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0004 * Math.Cos((39871 * (t == "" ? 0 : double.Parse(t, cul)) + 223) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				// Last longitude term. A new term must go before the next line, in degrees and
				// with the same division inside Math.Cos, because everything after that line is in
				// radians.
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0004 * Math.Cos((12006 * (t == "" ? 0 : double.Parse(t, cul)) + 187) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);

				// Converts the degree sum to radians. If var__main_rad holds degrees per radian,
				// about 57.2958, then 222.77 degrees becomes about 3.888. An empty var__main_rad
				// counts as 0 here and in every cosine argument above.
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul))).ToString(cul);
				// Wraps by subtracting whole multiples of var__main_pi2, using floor so negative
				// inputs also move up. With var__main_pi2 about 6.2832: 7.0 gives floor(1.114) = 1
				// and a result of 0.7168, and -1.0 gives floor(-0.159) = -1 and a result of
				// 5.2832.
				var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) - Math.Floor(((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) / (var__main_pi2 == "" ? 0 : double.Parse(var__main_pi2, cul)))) * (var__main_pi2 == "" ? 0 : double.Parse(var__main_pi2, cul))).ToString(cul);

				// Adds one more full var__main_pi2 if the wrapped value is still below zero, so
				// the stored longitude is not negative when the age step subtracts the Sun's
				// longitude.
				if ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) < 0) var__main_l_moon = ((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + (var__main_pi2 == "" ? 0 : double.Parse(var__main_pi2, cul))).ToString(cul);

				// bet perigeo moon
				var__main_b_moon = (5.1281 * Math.Cos((483202.019 * (t == "" ? 0 : double.Parse(t, cul)) + 3.273) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);

				// bet corecton
				var__main_b_moon = ((var__main_b_moon == "" ? 0 : double.Parse(var__main_b_moon, cul)) + 0.2806 * Math.Cos((960400.89 * (t == "" ? 0 : double.Parse(t, cul)) + 138.24) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				// The latitude sum starts from the first cosine term alone, with no constant base
				// and no t-squared part. It is never wrapped, because the amplitudes add to only
				// about 6.08 degrees, so the value stays within that distance of zero.
				var__main_b_moon = ((var__main_b_moon == "" ? 0 : double.Parse(var__main_b_moon, cul)) + 0.2777 * Math.Cos((6003.15 * (t == "" ? 0 : double.Parse(t, cul)) + 48.31)/ (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_b_moon = ((var__main_b_moon == "" ? 0 : double.Parse(var__main_b_moon, cul)) + 0.1733 * Math.Cos((407332.2 * (t == "" ? 0 : double.Parse(t, cul)) + 52.43)/ (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_b_moon = ((var__main_b_moon == "" ? 0 : double.Parse(var__main_b_moon, cul)) + 0.0554 * Math.Cos((896537.4 * (t == "" ? 0 : double.Parse(t, cul)) + 104)/ (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_b_moon = ((var__main_b_moon == "" ? 0 : double.Parse(var__main_b_moon, cul)) + 0.0463 * Math.Cos((69866.7 * (t == "" ? 0 : double.Parse(t, cul)) + 82.5)/ (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				// Same term shape as the longitude block: degrees inside, divided by var__main_rad
				// before Math.Cos, amplitude in degrees outside. Amplitudes again fall line by
				// line, from 5.1281 to 0.0004.
				var__main_b_moon = ((var__main_b_moon == "" ? 0 : double.Parse(var__main_b_moon, cul)) + 0.0326 * Math.Cos((1373736.2 * (t == "" ? 0 : double.Parse(t, cul)) + 239)/ (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_b_moon = ((var__main_b_moon == "" ? 0 : double.Parse(var__main_b_moon, cul)) + 0.0172 * Math.Cos((1437599.8 * (t == "" ? 0 : double.Parse(t, cul)) + 273.2)/ (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_b_moon = ((var__main_b_moon == "" ? 0 : double.Parse(var__main_b_moon, cul)) + 0.0093 * Math.Cos((884531 * (t == "" ? 0 : double.Parse(t, cul)) + 187)/ (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_b_moon = ((var__main_b_moon == "" ? 0 : double.Parse(var__main_b_moon, cul)) + 0.0088 * Math.Cos((471196 * (t == "" ? 0 : double.Parse(t, cul)) + 87)/ (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_b_moon = ((var__main_b_moon == "" ? 0 : double.Parse(var__main_b_moon, cul)) + 0.0082 * Math.Cos((371333 * (t == "" ? 0 : double.Parse(t, cul)) + 55)/ (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_b_moon = ((var__main_b_moon == "" ? 0 : double.Parse(var__main_b_moon, cul)) + 0.0043 * Math.Cos((547066 * (t == "" ? 0 : double.Parse(t, cul)) + 217)/ (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_b_moon = ((var__main_b_moon == "" ? 0 : double.Parse(var__main_b_moon, cul)) + 0.0042 * Math.Cos((1850935 * (t == "" ? 0 : double.Parse(t, cul)) + 14)/ (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_b_moon = ((var__main_b_moon == "" ? 0 : double.Parse(var__main_b_moon, cul)) + 0.0034 * Math.Cos((443331 * (t == "" ? 0 : double.Parse(t, cul)) + 230)/ (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_b_moon = ((var__main_b_moon == "" ? 0 : double.Parse(var__main_b_moon, cul)) + 0.0025 * Math.Cos((860538 * (t == "" ? 0 : double.Parse(t, cul)) + 106)/ (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				// The rate 481268 is close to the longitude base rate, and 1337737 on the next
				// line is close to the 1331734 longitude rate. Only the amplitudes and phases tell
				// these terms apart.
				var__main_b_moon = ((var__main_b_moon == "" ? 0 : double.Parse(var__main_b_moon, cul)) + 0.0022 * Math.Cos((481268 * (t == "" ? 0 : double.Parse(t, cul)) + 308)/ (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_b_moon = ((var__main_b_moon == "" ? 0 : double.Parse(var__main_b_moon, cul)) + 0.0022 * Math.Cos((1337737 * (t == "" ? 0 : double.Parse(t, cul)) + 241)/ (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_b_moon = ((var__main_b_moon == "" ? 0 : double.Parse(var__main_b_moon, cul)) + 0.0021 * Math.Cos((105866 * (t == "" ? 0 : double.Parse(t, cul)) + 80)/ (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_b_moon = ((var__main_b_moon == "" ? 0 : double.Parse(var__main_b_moon, cul)) + 0.0019 * Math.Cos((924402 * (t == "" ? 0 : double.Parse(t, cul)) + 141)/ (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_b_moon = ((var__main_b_moon == "" ? 0 : double.Parse(var__main_b_moon, cul)) + 0.0018 * Math.Cos((820668 * (t == "" ? 0 : double.Parse(t, cul)) + 153)/ (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_b_moon = ((var__main_b_moon == "" ? 0 : double.Parse(var__main_b_moon, cul)) + 0.0018 * Math.Cos((519201 * (t == "" ? 0 : double.Parse(t, cul)) + 181)/ (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_b_moon = ((var__main_b_moon == "" ? 0 : double.Parse(var__main_b_moon, cul)) + 0.0018 * Math.Cos((1449606 * (t == "" ? 0 : double.Parse(t, cul)) + 10)/ (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_b_moon = ((var__main_b_moon == "" ? 0 : double.Parse(var__main_b_moon, cul)) + 0.0015 * Math.Cos((42002 * (t == "" ? 0 : double.Parse(t, cul)) + 46)/ (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_b_moon = ((var__main_b_moon == "" ? 0 : double.Parse(var__main_b_moon, cul)) + 0.0015 * Math.Cos((928469 * (t == "" ? 0 : double.Parse(t, cul)) + 121)/ (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_b_moon = ((var__main_b_moon == "" ? 0 : double.Parse(var__main_b_moon, cul)) + 0.0015 * Math.Cos((996400 * (t == "" ? 0 : double.Parse(t, cul)) + 316)/ (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				// A slow term at 29996 degrees per century. At t near 0 it adds 0.0014 times
				// cos(129 degrees), about -0.00088.
				var__main_b_moon = ((var__main_b_moon == "" ? 0 : double.Parse(var__main_b_moon, cul)) + 0.0014 * Math.Cos((29996 * (t == "" ? 0 : double.Parse(t, cul)) + 129)/ (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_b_moon = ((var__main_b_moon == "" ? 0 : double.Parse(var__main_b_moon, cul)) + 0.0013 * Math.Cos((447203 * (t == "" ? 0 : double.Parse(t, cul)) + 6)/ (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_b_moon = ((var__main_b_moon == "" ? 0 : double.Parse(var__main_b_moon, cul)) + 0.0013 * Math.Cos((37935 * (t == "" ? 0 : double.Parse(t, cul)) + 65)/ (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_b_moon = ((var__main_b_moon == "" ? 0 : double.Parse(var__main_b_moon, cul)) + 0.0011 * Math.Cos((1914799 * (t == "" ? 0 : double.Parse(t, cul)) + 48)/ (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_b_moon = ((var__main_b_moon == "" ? 0 : double.Parse(var__main_b_moon, cul)) + 0.0010 * Math.Cos((1297866 * (t == "" ? 0 : double.Parse(t, cul)) + 288)/ (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_b_moon = ((var__main_b_moon == "" ? 0 : double.Parse(var__main_b_moon, cul)) + 0.0009 * Math.Cos((1787072 * (t == "" ? 0 : double.Parse(t, cul)) + 340)/ (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_b_moon = ((var__main_b_moon == "" ? 0 : double.Parse(var__main_b_moon, cul)) + 0.0008 * Math.Cos((972407 * (t == "" ? 0 : double.Parse(t, cul)) + 235)/ (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_b_moon = ((var__main_b_moon == "" ? 0 : double.Parse(var__main_b_moon, cul)) + 0.0007 * Math.Cos((1309873 * (t == "" ? 0 : double.Parse(t, cul)) + 205)/ (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_b_moon = ((var__main_b_moon == "" ? 0 : double.Parse(var__main_b_moon, cul)) + 0.0006 * Math.Cos((559072 * (t == "" ? 0 : double.Parse(t, cul)) + 134)/ (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_b_moon = ((var__main_b_moon == "" ? 0 : double.Parse(var__main_b_moon, cul)) + 0.0006 * Math.Cos((1361730 * (t == "" ? 0 : double.Parse(t, cul)) + 322)/ (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_b_moon = ((var__main_b_moon == "" ? 0 : double.Parse(var__main_b_moon, cul)) + 0.0005 * Math.Cos((848532 * (t == "" ? 0 : double.Parse(t, cul)) + 190)/ (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_b_moon = ((var__main_b_moon == "" ? 0 : double.Parse(var__main_b_moon, cul)) + 0.0005 * Math.Cos((419339 * (t == "" ? 0 : double.Parse(t, cul)) + 149)/ (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_b_moon = ((var__main_b_moon == "" ? 0 : double.Parse(var__main_b_moon, cul)) + 0.0005 * Math.Cos((948395 * (t == "" ? 0 : double.Parse(t, cul)) + 222)/ (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_b_moon = ((var__main_b_moon == "" ? 0 : double.Parse(var__main_b_moon, cul)) + 0.0004 * Math.Cos((2328134 * (t == "" ? 0 : double.Parse(t, cul)) + 149)/ (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				// Last latitude term. New terms belong above the conversion on the next line,
				// because values added after it would be in radians.
				var__main_b_moon = ((var__main_b_moon == "" ? 0 : double.Parse(var__main_b_moon, cul)) + 0.0004 * Math.Cos((1024264 * (t == "" ? 0 : double.Parse(t, cul)) + 352)/ (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);

				// Converts latitude to radians. The largest possible magnitude, 6.08 degrees,
				// becomes about 0.106 with var__main_rad near 57.2958. The result is passed
				// unwrapped to the equator conversion.
				var__main_b_moon = ((var__main_b_moon == "" ? 0 : double.Parse(var__main_b_moon, cul)) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul))).ToString(cul);
				// pigreco moon
				var__main_p_moon = "0.950725";
				// Parallax starts from the constant 0.950725 degrees set just above and then adds
				// cosine terms. Several rates repeat longitude rates with phases 90 degrees
				// higher: 477198.868 with 134.963 against 44.963, and 413335.35 with 100.74
				// against 10.74. Since cos(x + 90°) = -sin x, each such term follows the negative
				// sine of its longitude counterpart.
				var__main_p_moon = ((var__main_p_moon == "" ? 0 : double.Parse(var__main_p_moon, cul)) + 0.0518200 * Math.Cos((477198.868 * (t == "" ? 0 : double.Parse(t, cul)) + 134.963) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_p_moon = ((var__main_p_moon == "" ? 0 : double.Parse(var__main_p_moon, cul)) + 0.0095300 * Math.Cos((413335.35 * (t == "" ? 0 : double.Parse(t, cul)) + 100.74) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_p_moon = ((var__main_p_moon == "" ? 0 : double.Parse(var__main_p_moon, cul)) + 0.0078420 * Math.Cos((890534.22 * (t == "" ? 0 : double.Parse(t, cul)) + 235.7) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_p_moon = ((var__main_p_moon == "" ? 0 : double.Parse(var__main_p_moon, cul)) + 0.0028240 * Math.Cos((954397.74 * (t == "" ? 0 : double.Parse(t, cul)) + 269.93) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				// Here the phase 10.7 pairs with 280.7 on the matching longitude line: 280.7 + 90
				// = 370.7, which is 10.7 after a full turn, so the same 90-degree offset holds.
				var__main_p_moon = ((var__main_p_moon == "" ? 0 : double.Parse(var__main_p_moon, cul)) + 0.0008580 * Math.Cos((1367733.1 * (t == "" ? 0 : double.Parse(t, cul)) + 10.7) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_p_moon = ((var__main_p_moon == "" ? 0 : double.Parse(var__main_p_moon, cul)) + 0.0005310 * Math.Cos((854535.2 * (t == "" ? 0 : double.Parse(t, cul)) + 238.2) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_p_moon = ((var__main_p_moon == "" ? 0 : double.Parse(var__main_p_moon, cul)) + 0.0004000 * Math.Cos((377336.3 * (t == "" ? 0 : double.Parse(t, cul)) + 103.2) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_p_moon = ((var__main_p_moon == "" ? 0 : double.Parse(var__main_p_moon, cul)) + 0.0003190 * Math.Cos((441199.8 * (t == "" ? 0 : double.Parse(t, cul)) + 137.4) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_p_moon = ((var__main_p_moon == "" ? 0 : double.Parse(var__main_p_moon, cul)) + 0.0002710 * Math.Cos((445267 * (t == "" ? 0 : double.Parse(t, cul)) + 118) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_p_moon = ((var__main_p_moon == "" ? 0 : double.Parse(var__main_p_moon, cul)) + 0.0002630 * Math.Cos((513198 * (t == "" ? 0 : double.Parse(t, cul)) + 312) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_p_moon = ((var__main_p_moon == "" ? 0 : double.Parse(var__main_p_moon, cul)) + 0.0001970 * Math.Cos((489205 * (t == "" ? 0 : double.Parse(t, cul)) + 232) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_p_moon = ((var__main_p_moon == "" ? 0 : double.Parse(var__main_p_moon, cul)) + 0.0001730 * Math.Cos((1431597 * (t == "" ? 0 : double.Parse(t, cul)) + 45) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_p_moon = ((var__main_p_moon == "" ? 0 : double.Parse(var__main_p_moon, cul)) + 0.0001670 * Math.Cos((1303870 * (t == "" ? 0 : double.Parse(t, cul)) + 336) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				// Rate 35999 pairs with the 35999.05 longitude term, and phase 178 is about 87.53
				// plus 90, so the same pattern applies to this slower cycle.
				var__main_p_moon = ((var__main_p_moon == "" ? 0 : double.Parse(var__main_p_moon, cul)) + 0.0001110 * Math.Cos((35999 * (t == "" ? 0 : double.Parse(t, cul)) + 178) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_p_moon = ((var__main_p_moon == "" ? 0 : double.Parse(var__main_p_moon, cul)) + 0.0001030 * Math.Cos((826671 * (t == "" ? 0 : double.Parse(t, cul)) + 201) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_p_moon = ((var__main_p_moon == "" ? 0 : double.Parse(var__main_p_moon, cul)) + 0.0000840 * Math.Cos((63864 * (t == "" ? 0 : double.Parse(t, cul)) + 214) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_p_moon = ((var__main_p_moon == "" ? 0 : double.Parse(var__main_p_moon, cul)) + 0.0000830 * Math.Cos((926533 * (t == "" ? 0 : double.Parse(t, cul)) + 53) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_p_moon = ((var__main_p_moon == "" ? 0 : double.Parse(var__main_p_moon, cul)) + 0.0000780 * Math.Cos((1844932 * (t == "" ? 0 : double.Parse(t, cul)) + 146) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_p_moon = ((var__main_p_moon == "" ? 0 : double.Parse(var__main_p_moon, cul)) + 0.0000780 * Math.Cos((1781068 * (t == "" ? 0 : double.Parse(t, cul)) + 111) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_p_moon = ((var__main_p_moon == "" ? 0 : double.Parse(var__main_p_moon, cul)) + 0.0000640 * Math.Cos((1331734 * (t == "" ? 0 : double.Parse(t, cul)) + 13) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_p_moon = ((var__main_p_moon == "" ? 0 : double.Parse(var__main_p_moon, cul)) + 0.0000630 * Math.Cos((449334 * (t == "" ? 0 : double.Parse(t, cul)) + 278) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_p_moon = ((var__main_p_moon == "" ? 0 : double.Parse(var__main_p_moon, cul)) + 0.0000410 * Math.Cos((481266 * (t == "" ? 0 : double.Parse(t, cul)) + 295) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_p_moon = ((var__main_p_moon == "" ? 0 : double.Parse(var__main_p_moon, cul)) + 0.0000340 * Math.Cos((918399 * (t == "" ? 0 : double.Parse(t, cul)) + 272) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_p_moon = ((var__main_p_moon == "" ? 0 : double.Parse(var__main_p_moon, cul)) + 0.0000330 * Math.Cos((541062 * (t == "" ? 0 : double.Parse(t, cul)) + 349) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_p_moon = ((var__main_p_moon == "" ? 0 : double.Parse(var__main_p_moon, cul)) + 0.0000310 * Math.Cos((922466 * (t == "" ? 0 : double.Parse(t, cul)) + 253) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				// Amplitudes this far down are near 0.00003 degrees. They matter only at the
				// precision kept by the text round trip.
				var__main_p_moon = ((var__main_p_moon == "" ? 0 : double.Parse(var__main_p_moon, cul)) + 0.0000300 * Math.Cos((75870 * (t == "" ? 0 : double.Parse(t, cul)) + 131) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_p_moon = ((var__main_p_moon == "" ? 0 : double.Parse(var__main_p_moon, cul)) + 0.0000290 * Math.Cos((990397 * (t == "" ? 0 : double.Parse(t, cul)) + 87) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_p_moon = ((var__main_p_moon == "" ? 0 : double.Parse(var__main_p_moon, cul)) + 0.0000260 * Math.Cos((818536 * (t == "" ? 0 : double.Parse(t, cul)) + 241) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_p_moon = ((var__main_p_moon == "" ? 0 : double.Parse(var__main_p_moon, cul)) + 0.0000230 * Math.Cos((553069 * (t == "" ? 0 : double.Parse(t, cul)) + 266) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_p_moon = ((var__main_p_moon == "" ? 0 : double.Parse(var__main_p_moon, cul)) + 0.0000190 * Math.Cos((1267871 * (t == "" ? 0 : double.Parse(t, cul)) + 339) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_p_moon = ((var__main_p_moon == "" ? 0 : double.Parse(var__main_p_moon, cul)) + 0.0000130 * Math.Cos((1403732 * (t == "" ? 0 : double.Parse(t, cul)) + 188) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_p_moon = ((var__main_p_moon == "" ? 0 : double.Parse(var__main_p_moon, cul)) + 0.0000130 * Math.Cos((341337 * (t == "" ? 0 : double.Parse(t, cul)) + 106) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_p_moon = ((var__main_p_moon == "" ? 0 : double.Parse(var__main_p_moon, cul)) + 0.0000130 * Math.Cos((401329 * (t == "" ? 0 : double.Parse(t, cul)) + 4) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_p_moon = ((var__main_p_moon == "" ? 0 : double.Parse(var__main_p_moon, cul)) + 0.0000120 * Math.Cos((2258267 * (t == "" ? 0 : double.Parse(t, cul)) + 246) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_p_moon = ((var__main_p_moon == "" ? 0 : double.Parse(var__main_p_moon, cul)) + 0.0000110 * Math.Cos((1908795 * (t == "" ? 0 : double.Parse(t, cul)) + 180) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				var__main_p_moon = ((var__main_p_moon == "" ? 0 : double.Parse(var__main_p_moon, cul)) + 0.0000110 * Math.Cos((858602 * (t == "" ? 0 : double.Parse(t, cul)) + 219) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				// The amplitudes of all parallax terms add to about 0.0762 degrees, so the sum
				// stays roughly between 0.8745 and 1.0269 degrees.
				var__main_p_moon = ((var__main_p_moon == "" ? 0 : double.Parse(var__main_p_moon, cul)) + 0.0000100 * Math.Cos((1745069 * (t == "" ? 0 : double.Parse(t, cul)) + 114) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
				// Converts parallax to radians. The distance step after the coordinate calls
				// divides 6378.14 by Math.Sin of this value: 0.950725 degrees, or 0.016593 rad,
				// gives about 384,400 in that constant's unit. The range ends give about 417,900
				// and 355,900.
				var__main_p_moon = ((var__main_p_moon == "" ? 0 : double.Parse(var__main_p_moon, cul)) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul))).ToString(cul);

				// coordinate equatoriali:
				__main_ecliptic2equator(var__main_l_moon, var__main_b_moon);

				// azimuth:
				__main_azimuth(var__main_raz, var__main_dez);

				// distanza
				var__main_re = (6378.14 / Math.Sin((var__main_p_moon == "" ? 0 : double.Parse(var__main_p_moon, cul)))).ToString(cul);

				// By now the equator conversion, azimuth and distance steps have run. This method
				// reads var__main_l_sun but never writes it, so the caller must have set it for
				// the same date. The Moon-minus-Sun difference in radians, for example 3.888 - 1.0
				// = 2.888, is passed as text through __main_pai, and the returned text is stored
				// as var__main_mage.
				var__main_mage = __main_pai(((var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) - (var__main_l_sun == "" ? 0 : double.Parse(var__main_l_sun, cul))).ToString(cul));

				// Math.Acos of Math.Cos folds any angle into 0 to π, so 2.888 stays 2.888, while
				// 4.0 gives cos -0.6536 and an angle of 2.2832, that is 2π - 4.0. This step has to
				// run before the next line rescales var__main_mage.
				var__main_ph = Math.Acos(Math.Cos(var__main_mage == "" ? 0 : double.Parse(var__main_mage, cul))).ToString(cul);

				// Divides the radian difference by a fixed constant, so 1.0 becomes about 4.70 and
				// π becomes about 14.77. Moving this line above the phase step would feed the
				// rescaled number into Math.Cos.
				var__main_mage = ((var__main_mage == "" ? 0 : double.Parse(var__main_mage, cul)) / 0.21276871038558).ToString(cul);

				// Parallax in radians times var__main_rad gives degrees, times 60 gives
				// arc-minutes, and the factor 2 doubles the product. At 0.950725 degrees this
				// gives 0.272493 × 57.04 × 2, about 31.09, and across the parallax range it runs
				// from about 28.6 to 33.6.
				var__main_sd = (0.272493 * (var__main_p_moon == "" ? 0 : double.Parse(var__main_p_moon, cul)) * 60.0 * (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)) * 2.0).ToString(cul);
			}
			catch (Exception err)
			{
				// Catches any exception, such as a FormatException from double.Parse when a field
				// is not a number in the cul format, or one thrown by a called helper. It reports
				// the error with this method's name as the label, and execution then falls through
				// to the return.
				ShowError(err, "__main_moonposition");
			}
			// Reached on both paths. Callers read the results from the var__main_ fields, which
			// after a failure may be only partly updated.
			return result;
		}
	}
}
