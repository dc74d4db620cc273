/*
 * A picture box whose bitmap and placement the program sets through MyBitmap and MyImageMode
 * ("cStretchImage", "cCenterImage" or "cNormalImage"). A tap runs the image's _click sub.
 */
using System.Drawing;
using System.Windows.Forms;
using Dbasic;

namespace Dbasic.EnhancedControls
{
    public class CEnhancedImage : PictureBox, IEnabled
    {
        public string name;
        private b4p b4p;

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

        /// <summary>
        /// Attaches the _click sub when there is one. CEnhancedObject wires it as any run-time
        /// event, writing name into b4p.sender before the sub runs.
        /// </summary>
        public void AddEvents()
        {
            if (b4p.htSubs.Contains(name + "_click"))
                b4p.CEnhancedObject.AddRunTimeEvent(this, name, "click", name + "_click");
        }

        #endregion
    }
}
