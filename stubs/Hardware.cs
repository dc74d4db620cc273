/*
 * Stands in for the device's hardware library: the backlight and keep-alive calls only report
 * what they were told on standard error, NetVersion is the running runtime's version and the
 * clipboard is the real one.
 */
using System.Windows.Forms;

namespace System
{
    public class Hardware
    {
        public string NetVersion
        {
            get { return Environment.Version.ToString(); }
        }

        public void BackLightOn()
        {
            Console.Error.WriteLine("Hardware: backlight on");
        }

        public void BackLightNormal()
        {
            Console.Error.WriteLine("Hardware: backlight normal");
        }

        public void KeepAlive()
        {
            Console.Error.WriteLine("Hardware: keep alive");
        }

        public void SetClipboardData(string text)
        {
            Clipboard.SetText(text);
        }
    }
}
