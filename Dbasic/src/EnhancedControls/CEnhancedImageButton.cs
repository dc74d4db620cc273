/*
 * A button drawn as a bitmap with its text on top. imageMode places the bitmap ("cStretchImage"
 * fills the button, "cCenterImage" centres it, "cNormalImage" puts it at the top left at its own
 * size), and with Transparent set the pixels of b4p.transColor are left out so the back colour
 * shows through. A tap runs the button's _click sub.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Dbasic;

namespace Dbasic.EnhancedControls
{
    public class CEnhancedImageButton : Control, IText, IEnabled
    {
        public string name;
        private b4p b4p;
        private Bitmap bitmap;
        private string mode = "cNormalImage";
        private bool transparent;

        public CEnhancedImageButton(b4p b4p)
        {
            this.b4p = b4p;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public Bitmap MyBitmap
        {
            get { return bitmap; }
            set
            {
                bitmap = value;
                Invalidate();
            }
        }

        public string imageMode
        {
            get { return mode; }
            set
            {
                mode = value;
                Invalidate();
            }
        }

        public bool Transparent
        {
            get { return transparent; }
            set
            {
                transparent = value;
                Invalidate();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (bitmap != null)
            {
                Rectangle r;
                if (mode == "cStretchImage")
                    r = ClientRectangle;
                else if (mode == "cCenterImage")
                    r = new Rectangle((Width - bitmap.Width) / 2, (Height - bitmap.Height) / 2, bitmap.Width, bitmap.Height);
                else
                    r = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
                using (ImageAttributes ia = new ImageAttributes())
                {
                    if (transparent)
                        ia.SetColorKey(b4p.transColor, b4p.transColor);
                    e.Graphics.DrawImage(bitmap, r, 0, 0, bitmap.Width, bitmap.Height, GraphicsUnit.Pixel, ia);
                }
            }
            using (SolidBrush brush = new SolidBrush(ForeColor))
            using (StringFormat sf = new StringFormat())
            {
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                e.Graphics.DrawString(Text, Font, brush, ClientRectangle, sf);
            }
            base.OnPaint(e);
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
