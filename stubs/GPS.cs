/*
 * Stands in for the device's GPS library: GPSDriver, the receiver behind the device's GPS driver,
 * and GPSConverter, its datum change. The receiver is replaced by an NMEA 0183 file, named by the
 * environment variable GPS_NMEA_FILE, or gps.nmea in the program's folder when that is unset.
 * Each GetGpsData call reads the next fix (the sentences that share one time) from the file and
 * starts over at its end. GGA, RMC, GSA and GSV are read; other sentences are skipped. Every
 * value that is not known holds InvalidData (NaN, whose text "NaN" never occurs in a number).
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace GPS
{
    public class GPSDriver
    {
        private static readonly CultureInfo inv = CultureInfo.InvariantCulture;
        private StreamReader reader;
        // A GGA or RMC line that began the next fix, held for the next call.
        private string pending;
        private string fixTime;
        private List<string[]> inView = new List<string[]>();
        private List<string[]> gsvParts = new List<string[]>();
        private List<string> used = new List<string>();

        public bool Opened { get; private set; }
        public string DeviceState { get; private set; } = "Off";
        public double InvalidData { get { return double.NaN; } }
        public double Latitude { get; private set; } = double.NaN;
        public double Longitude { get; private set; } = double.NaN;
        public double SeaLevelAltitude { get; private set; } = double.NaN;
        public double EllipsoidAltitude { get; private set; } = double.NaN;
        public string FixType { get; private set; } = "Unknown";
        public double PositionDilutionOfPrecision { get; private set; } = double.NaN;
        public double SatelliteUsedCount { get; private set; } = double.NaN;
        public double SatellitesInViewCount { get; private set; } = double.NaN;
        public double MagneticVariation { get; private set; } = double.NaN;
        public long Time { get; private set; }

        public void Open()
        {
            string path = Environment.GetEnvironmentVariable("GPS_NMEA_FILE");
            if (string.IsNullOrEmpty(path))
            {
                path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "gps.nmea");
            }
            try
            {
                reader = new StreamReader(path);
                Opened = true;
            }
            catch (IOException)
            {
                // The caller reads Opened to tell a missing receiver.
                Opened = false;
            }
        }

        public void Close()
        {
            if (reader != null)
            {
                reader.Dispose();
                reader = null;
            }
            pending = null;
            Opened = false;
        }

        public void GetDeviceData()
        {
            DeviceState = Opened ? "On" : "Off";
        }

        // The file never keeps a caller waiting, so the timeout is not needed.
        public bool GetGpsData(int timeoutMs)
        {
            bool got = false;
            bool rewound = false;
            while (true)
            {
                string line = pending ?? reader.ReadLine();
                pending = null;
                if (line == null)
                {
                    if (got || rewound)
                    {
                        return got;
                    }
                    reader.BaseStream.Position = 0;
                    reader.DiscardBufferedData();
                    rewound = true;
                    continue;
                }
                int star = line.IndexOf('*');
                string[] f = (star < 0 ? line : line.Substring(0, star)).Trim().Split(',');
                if (f[0].Length != 6 || f[0][0] != '$')
                {
                    continue;
                }
                string type = f[0].Substring(3);
                if ((type == "GGA" || type == "RMC") && f.Length > 1)
                {
                    if (got && f[1] != fixTime)
                    {
                        pending = line;
                        return true;
                    }
                    fixTime = f[1];
                    got = true;
                }
                Parse(type, f);
            }
        }

        private void Parse(string type, string[] f)
        {
            if (type == "GGA" && f.Length > 11)
            {
                bool fix = f[6] != "" && f[6] != "0";
                Latitude = fix ? Coordinate(f[2], f[3]) : double.NaN;
                Longitude = fix ? Coordinate(f[4], f[5]) : double.NaN;
                SatelliteUsedCount = Number(f[7]);
                SeaLevelAltitude = fix ? Number(f[9]) : double.NaN;
                EllipsoidAltitude = SeaLevelAltitude + Number(f[11]);
                if (!fix)
                {
                    FixType = "Unknown";
                }
            }
            else if (type == "RMC" && f.Length > 11)
            {
                bool fix = f[2] == "A";
                Latitude = fix ? Coordinate(f[3], f[4]) : double.NaN;
                Longitude = fix ? Coordinate(f[5], f[6]) : double.NaN;
                MagneticVariation = Number(f[10]) * (f[11] == "W" ? -1 : 1);
                // The date is ddmmyy, the time hhmmss.ss.
                DateTime d;
                double t = Number(f[1]);
                if (DateTime.TryParseExact(f[9], "ddMMyy", inv, DateTimeStyles.None, out d) && !double.IsNaN(t))
                {
                    double seconds = Math.Floor(t / 10000) * 3600 + Math.Floor(t / 100) % 100 * 60 + t % 100;
                    Time = d.Ticks + (long)(seconds * TimeSpan.TicksPerSecond);
                }
                else
                {
                    Time = 0;
                }
            }
            else if (type == "GSA" && f.Length > 15)
            {
                FixType = f[2] == "3" ? "3D" : f[2] == "2" ? "2D" : "Unknown";
                used.Clear();
                for (int i = 3; i <= 14; i++)
                {
                    if (f[i] != "")
                    {
                        used.Add(f[i].TrimStart('0'));
                    }
                }
                PositionDilutionOfPrecision = Number(f[15]);
            }
            else if (type == "GSV" && f.Length > 3)
            {
                // Message 1 of a GSV group starts a new list; the last message completes it.
                if (f[2] == "1")
                {
                    gsvParts.Clear();
                }
                for (int i = 4; i + 3 < f.Length; i += 4)
                {
                    gsvParts.Add(new[] { f[i], f[i + 3], f[i + 2], f[i + 1] });
                }
                if (f[1] == f[2])
                {
                    inView = new List<string[]>(gsvParts);
                    SatellitesInViewCount = Number(f[3]);
                }
            }
        }

        // Rows of PRN, signal strength, azimuth, elevation and "true"/"false" in use; one row per
        // signal bar, the unused rows empty.
        public string[,] GetSatellitesData()
        {
            string[,] sats = new string[12, 5];
            for (int row = 0; row < 12; row++)
            {
                for (int col = 0; col < 5; col++)
                {
                    sats[row, col] = row < inView.Count && col < 4 ? inView[row][col] : "";
                }
                if (row < inView.Count)
                {
                    sats[row, 4] = used.Contains(inView[row][0].TrimStart('0')) ? "true" : "false";
                }
            }
            return sats;
        }

        private static double Number(string s)
        {
            double d;
            return double.TryParse(s, NumberStyles.Float, inv, out d) ? d : double.NaN;
        }

        // NMEA gives degrees and minutes as dddmm.mmmm.
        private static double Coordinate(string value, string hemisphere)
        {
            double v = Number(value);
            double deg = Math.Floor(v / 100);
            return (deg + (v - deg * 100) / 60) * (hemisphere == "S" || hemisphere == "W" ? -1 : 1);
        }
    }

    public class GPSConverter
    {
        // Standard Molodensky transform from the ellipsoid (a2, f2) to (a, f). dx, dy and dz are
        // the shift from the (a, f) datum to the (a2, f2) one, so they are applied reversed: the
        // program passes Bessel with Tokyo's shift to WGS-84 to get Tokyo coordinates from WGS-84.
        public double[] ChangeDatum(double lat, double lon, double a, double f, double a2, double f2, double dx, double dy, double dz)
        {
            double phi = lat * Math.PI / 180;
            double lam = lon * Math.PI / 180;
            double da = a - a2;
            double df = f - f2;
            double e2 = 2 * f2 - f2 * f2;
            double b2 = a2 * (1 - f2);
            double sinPhi = Math.Sin(phi);
            double cosPhi = Math.Cos(phi);
            double w = 1 - e2 * sinPhi * sinPhi;
            double rn = a2 / Math.Sqrt(w);
            double rm = a2 * (1 - e2) / (w * Math.Sqrt(w));
            dx = -dx;
            dy = -dy;
            dz = -dz;
            double dPhi = (-dx * sinPhi * Math.Cos(lam) - dy * sinPhi * Math.Sin(lam) + dz * cosPhi
                + da * rn * e2 * sinPhi * cosPhi / a2
                + df * (rm * a2 / b2 + rn * b2 / a2) * sinPhi * cosPhi) / rm;
            double dLam = (-dx * Math.Sin(lam) + dy * Math.Cos(lam)) / (rn * cosPhi);
            return new[] { (phi + dPhi) * 180 / Math.PI, (lam + dLam) * 180 / Math.PI };
        }
    }
}
