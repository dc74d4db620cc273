/*
 * A picture box whose bitmap and placement the program sets through MyBitmap and MyImageMode
 * ("cStretchImage", "cCenterImage" or "cNormalImage"). A tap runs the image's _click sub.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dbasic;

namespace Dbasic.EnhancedControls
{
    public class CEnhancedImage : PictureBox, IEnabled
    {
        public string name;
        private b4p b4p;
        private b4p.del0 delClick;

        public CEnhancedImage(b4p b4p)
        {
            this.b4p = b4p;
        }

        public Bitmap MyBitmap
        {
            set { Image = value; }
        }

        public string MyImageMode
        {
            set
            {
                if (value == "cStretchImage")
                    SizeMode = PictureBoxSizeMode.StretchImage;
                else if (value == "cCenterImage")
                    SizeMode = PictureBoxSizeMode.CenterImage;
                else
                    SizeMode = PictureBoxSizeMode.Normal;
            }
        }

        #region Events

        private void ClickEvent(object sender, EventArgs e)
        {
            b4p.sender = name;
            delClick.Invoke();
        }

        public void AddEvents()
        {
            try
            {
                if (b4p.htSubs.Contains(name + "_click"))
                {
                    delClick = (b4p.del0)b4p.htSubs[name + "_click"];
                    Click += new EventHandler(ClickEvent);
                }
            }
            catch
            {
                throw new Exception("Error assigning event to " + name.Remove(0, 1) + ".\nCheck the number of arguments of each event sub.");
            }
        }

        #endregion
    }
}
