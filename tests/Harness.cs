/*
 * The test harness: starts the program through its own constructor on a thread of its own, works
 * it from a WinForms timer one step per tick, answers its message boxes from a second timer, and
 * closes the main window when the steps are done (giving up after a time limit).
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using Dbasic;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    // Thrown by App.Until: the step runs again on the next tick.
    class NotYet : Exception
    {
    }

    public class App
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        // The program's folder (b4pdir): the test output folder, where Dbasic.exe is copied.
        public static readonly string Dir = Path.GetDirectoryName(new Uri(typeof(b4p).Assembly.CodeBase).LocalPath);

        public b4p P;
        // The text of every message box answered, in order.
        public readonly List<string> Boxes = new List<string>();
        // The answer to a box, by its text; OK-only boxes are always answered OK.
        public Func<string, DialogResult> Answer = text => DialogResult.Yes;
        public bool ErrorsExpected;
        internal Exception Failure;

        static App()
        {
            // Mono reads this once, when the registry is first used; the program's registry
            // stand-in is created at every start.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Dir, "registry"));
        }

        // A control or object by its short name ("frmmain"), or a variable by its full name.
        static FieldInfo FieldInfo(string name)
        {
            return typeof(b4p).GetField(name.StartsWith("var") || name.StartsWith("err") ? name : "__main_" + name, All);
        }

        public object Field(string name)
        {
            return FieldInfo(name).GetValue(P);
        }

        public T F<T>(string name)
        {
            return (T)Field(name);
        }

        public void Set(string name, object value)
        {
            FieldInfo(name).SetValue(P, value);
        }

        public string Sub(string name, params string[] args)
        {
            return (string)typeof(b4p).GetMethod("__main_" + name, All).Invoke(P, args);
        }

        public Image Pic(string name)
        {
            object o = Field(name);
            return o is PictureBox ? ((PictureBox)o).Image : (Image)o.GetType().GetProperty("MyBitmap").GetValue(o);
        }

        public object Prop(string name, string prop)
        {
            object o = Field(name);
            return o.GetType().GetProperty(prop).GetValue(o);
        }

        // The platform's tray icon inside the program's tray icon stand-in.
        public NotifyIcon TrayIcon()
        {
            object ni = Field("ni");
            return (NotifyIcon)ni.GetType().GetFields(All).Single(f => f.FieldType == typeof(NotifyIcon)).GetValue(ni);
        }

        // The registry, once MONO_REGISTRY_PATH is set.
        public static Microsoft.Win32.RegistryKey Machine
        {
            get { return Microsoft.Win32.Registry.LocalMachine; }
        }

        public Control C(string name)
        {
            return (Control)Field(name);
        }

        public string Text(string name)
        {
            return C(name).Text;
        }

        // A click as the user makes it, through the control's own click event and its wiring.
        public void Click(string name)
        {
            object o = Field(name);
            MethodInfo perform = o.GetType().GetMethod("PerformClick", Type.EmptyTypes);
            if (perform != null && !(o is Control))
                perform.Invoke(o, null);
            else
                Raise(o, "OnClick");
        }

        // One tick of a program timer, through its Tick event.
        public void Tick(string timer)
        {
            Raise(Field(timer), "OnTick");
        }

        public static void Raise(object o, string method)
        {
            o.GetType().GetMethod(method, All, null, new[] { typeof(EventArgs) }, null).Invoke(o, new object[] { EventArgs.Empty });
        }

        public void Until(Func<bool> condition)
        {
            if (!condition())
                throw new NotYet();
        }

        public bool Shows(string form)
        {
            return C(form).Visible;
        }

        public static bool Same(Image shown, Image expected)
        {
            Bitmap a = new Bitmap(shown), b = new Bitmap(expected);
            if (a.Size != b.Size)
                return false;
            for (int x = 0; x < a.Width; x++)
                for (int y = 0; y < a.Height; y++)
                    if (a.GetPixel(x, y) != b.GetPixel(x, y))
                        return false;
            return true;
        }

        public static bool Same(Image shown, string file)
        {
            using (Image expected = Image.FromFile(Path.Combine(Dir, file)))
                return Same(shown, expected);
        }

        // gps.ini as __main_saveinifile writes it: 15 settings, then 20 filler lines.
        public static string[] Ini(string lat = "48.2", string lon = "16.37", string zone = "1", int time = 0, int datum = 0, int units = 0)
        {
            return new[] { "1", datum.ToString(Inv), time.ToString(Inv), zone, "0", "true", "false", lat, lon, "0",
                units.ToString(Inv), "someone@example.org", "false", "false", "0" }.Concat(Enumerable.Repeat("0", 20)).ToArray();
        }

        public static void WriteIni(string[] lines)
        {
            if (lines == null)
                File.Delete(Path.Combine(Dir, "gps.ini"));
            else
                File.WriteAllLines(Path.Combine(Dir, "gps.ini"), lines);
        }

        public static string[] ReadIni()
        {
            return File.ReadAllLines(Path.Combine(Dir, "gps.ini"));
        }

        // An NMEA file of one fix at lat/lon (and, with noFix, a second fix without a position),
        // named in GPS_NMEA_FILE for the GPS stand-in.
        public static void Nmea(double lat, double lon, bool noFix = false)
        {
            string la = Dm(lat, "00") + (lat < 0 ? ",S" : ",N"), lo = Dm(lon, "000") + (lon < 0 ? ",W" : ",E");
            string text = "$GPGGA,120000.00," + la + "," + lo + ",1,03,1.2,40.0,M,36.7,M,,*00\n"
                + "$GPGSA,A,3,04,05,09,,,,,,,,,,2.5,1.3,2.1*00\n"
                + "$GPGSV,1,1,04,04,40,083,46,05,12,270,35,09,75,150,42,12,05,330,20*00\n"
                + "$GPRMC,120000.00,A," + la + "," + lo + ",0.0,0.0,210609,7.1,W,A*00\n";
            if (noFix)
                text += "$GPGGA,120002.00,,,,,0,00,,,M,,M,,*00\n$GPRMC,120002.00,V,,,,,,,210609,,,N*00\n";
            string path = Path.Combine(Dir, "test.nmea");
            File.WriteAllText(path, text);
            Environment.SetEnvironmentVariable("GPS_NMEA_FILE", path);
        }

        static string Dm(double v, string degFormat)
        {
            v = Math.Abs(v);
            double d = Math.Floor(v);
            return d.ToString(degFormat, Inv) + ((v - d) * 60).ToString("00.0000", Inv);
        }

        // Starts the program with the gps.ini given (null: none), runs the steps and closes it.
        public static App Run(string[] ini, params Action<App>[] steps)
        {
            WriteIni(ini);
            App app = new App();
            app.P = (b4p)FormatterServices.GetUninitializedObject(typeof(b4p));
            Thread thread = new Thread(() => app.Drive(steps));
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(TimeSpan.FromSeconds(90)))
            {
                thread.Abort();
                throw new TimeoutException("The program did not end.");
            }
            if (app.Failure != null)
                ExceptionDispatchInfo.Capture(app.Failure).Throw();
            if (!app.ErrorsExpected)
                Assert.DoesNotContain(app.Boxes, b => b.StartsWith("An error occurred") || b.StartsWith("Error loading program"));
            return app;
        }

        void Drive(Action<App>[] steps)
        {
            Stopwatch clock = Stopwatch.StartNew();
            int step = 0, closes = 0;
            HashSet<Form> answered = new HashSet<Form>();
            System.Windows.Forms.Timer stepper = new System.Windows.Forms.Timer { Interval = 50 };
            System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer { Interval = 50 };
            // Past the time limit every window is closed and the message loop left, even from
            // inside a dialog that is not a message box.
            Action giveUp = () =>
            {
                Failure = Failure ?? new TimeoutException("Gave up at step " + step + ".");
                step = steps.Length;
                Answer = text => DialogResult.No;
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    f.Close();
                Application.ExitThread();
            };
            answerer.Tick += (s, e) =>
            {
                if (clock.Elapsed > TimeSpan.FromSeconds(60))
                    giveUp();
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    if (!answered.Add(box))
                        continue;
                    string text = (string)box.GetType().GetField("msgbox_text", All).GetValue(box);
                    Boxes.Add(text);
                    bool okOnly = (MessageBoxButtons)box.GetType().GetField("msgbox_buttons", All).GetValue(box) == MessageBoxButtons.OK;
                    box.DialogResult = okOnly ? DialogResult.OK : Answer(text);
                }
            };
            stepper.Tick += (s, e) =>
            {
                // Nothing is done while a sub of the program waits in a dialog or DoEvents
                // (the start sub included): its work is not finished.
                if (new StackTrace().GetFrames().Any(f => f.GetMethod() != null && f.GetMethod().Name.StartsWith("__main_")))
                    return;
                if (step < steps.Length)
                {
                    try
                    {
                        steps[step](this);
                        step++;
                    }
                    catch (NotYet)
                    {
                    }
                    catch (Exception x)
                    {
                        Failure = x is TargetInvocationException ? x.InnerException : x;
                        step = steps.Length;
                    }
                }
                else if (closes++ < 5)
                {
                    // A close can be cancelled (the weather panel), so it is tried a few times.
                    if (P.mainForm != null)
                        P.mainForm.Close();
                }
                else
                    giveUp();
            };
            stepper.Start();
            answerer.Start();
            try
            {
                typeof(b4p).GetConstructor(new[] { typeof(string[]) }).Invoke(P, new object[] { new string[0] });
            }
            catch (Exception x)
            {
                Failure = Failure ?? x;
            }
            stepper.Dispose();
            answerer.Dispose();
            if (step < steps.Length && Failure == null)
                Failure = new Exception("The program ended before step " + step + ".");
        }

        // A port of 127.0.0.1 that nothing listens on.
        public static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public static void Proxy(int port)
        {
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
        }

        // The weather stand-in on a free port of 127.0.0.1, reached as the web proxy.
        public static Process Weather(out int port)
        {
            port = FreePort();
            string root = Dir;
            while (!File.Exists(Path.Combine(root, "stubs", "weather.py")))
                root = Path.GetDirectoryName(root);
            Process server = Process.Start(new ProcessStartInfo("python3", "weather.py " + port)
            {
                WorkingDirectory = Path.Combine(root, "stubs"),
                UseShellExecute = false
            });
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                        break;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            Proxy(port);
            return server;
        }
    }
}
