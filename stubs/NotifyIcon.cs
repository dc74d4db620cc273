/*
 * Stands in for the device's notification icon library: an icon that Add shows, Remove takes
 * away, Click reports and Dispose releases. It hands on to System.Windows.Forms.NotifyIcon.
 */
using System;
using System.Drawing;

namespace NotifyIconNS
{
    public class NotifyIcon : IDisposable
    {
        private readonly System.Windows.Forms.NotifyIcon icon = new System.Windows.Forms.NotifyIcon();

        public event EventHandler Click;

        public NotifyIcon()
        {
            icon.Icon = SystemIcons.Application;
            // The sender must be this object: the program finds the sub to call by its sender.
            icon.Click += (sender, e) =>
            {
                if (Click != null)
                {
                    Click(this, e);
                }
            };
        }

        public void Add()
        {
            icon.Visible = true;
        }

        public void Remove()
        {
            icon.Visible = false;
        }

        // The program's CloseProgram disposes what is IDisposable, so the icon goes with it.
        public void Dispose()
        {
            icon.Dispose();
        }
    }
}
