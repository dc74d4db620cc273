/*
 * A screen of the program. The form shows a bitmap of its own as its background, and the subs
 * draw on it through graphics, circle, drawImage and drawString. The first form shown becomes the
 * main window; every later one opens over it and is only hidden when closed, so it can be shown
 * again. Closing runs the form's _close sub, which can keep the form open through cancelClose;
 * closing the main window ends the program.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dbasic;

namespace Dbasic.EnhancedControls
{
    public class CEnhancedForm : Form, IText, IEnabled
    {
        // The screens are laid out for a 240-pixel-wide Pocket PC display; the lowest controls
        // end at 270.
        private static readonly Size screenSize = new Size(240, 270);

        public string name;
        /// <summary>
        /// Set by the _close sub to keep the form open; cleared before each run of the sub.
        /// </summary>
        public bool cancelClose;
        private b4p b4p;
        private b4p.del0 delClose;
        private Bitmap bitmap;
        private Graphics bitmapGraphics;
        // The form this one was shown over, brought back when this one is hidden.
        private CEnhancedForm under;
        // The form shown last, the one a newly shown form goes over.
        private static CEnhancedForm top;
        private bool inClose;

        public CEnhancedForm(b4p b4p)
        {
            this.b4p = b4p;
            ClientSize = screenSize;
            StartPosition = FormStartPosition.Manual;
            BackgroundImageLayout = ImageLayout.None;
            DoubleBuffered = true;
            SetBitmap(new Bitmap(screenSize.Width, screenSize.Height));
            FormClosing += new FormClosingEventHandler(FormClosingEvent);
            FormClosed += new FormClosedEventHandler(FormClosedEvent);
        }

        /// <summary>
        /// Draws on the form's background bitmap.
        /// </summary>
        public Graphics graphics
        {
            get { return bitmapGraphics; }
        }

        /// <summary>
        /// Replaces the background with a copy of the bitmap, drawn at the top left over the back
        /// colour, so everything drawn before is wiped.
        /// </summary>
        public Bitmap MyBitmap
        {
            set
            {
                Bitmap b = new Bitmap(screenSize.Width, screenSize.Height);
                using (Graphics gb = Graphics.FromImage(b))
                {
                    gb.Clear(BackColor);
                    gb.DrawImage(value, 0, 0, value.Width, value.Height);
                }
                SetBitmap(b);
            }
        }

        private void SetBitmap(Bitmap b)
        {
            if (bitmapGraphics != null)
                bitmapGraphics.Dispose();
            Bitmap old = bitmap;
            bitmap = b;
            bitmapGraphics = Graphics.FromImage(bitmap);
            BackgroundImage = bitmap;
            if (old != null)
                old.Dispose();
            Invalidate();
        }

        public void circle(Graphics g, int x, int y, int radius, Color color, bool filled)
        {
            Rectangle r = new Rectangle(x - radius, y - radius, 2 * radius, 2 * radius);
            if (filled)
            {
                using (SolidBrush brush = new SolidBrush(color))
                    g.FillEllipse(brush, r);
            }
            else
            {
                using (Pen pen = new Pen(color))
                    g.DrawEllipse(pen, r);
            }
            Invalidate();
        }

        /// <summary>
        /// Draws the image into the rectangle with corners (x1, y1) and (x2, y2).
        /// </summary>
        public void drawImage(Graphics g, Image image, int x1, int y1, int x2, int y2)
        {
            g.DrawImage(image, new Rectangle(x1, y1, x2 - x1, y2 - y1));
            Invalidate();
        }

        /// <summary>
        /// Draws the text in points of the given size, wrapped inside the rectangle with corners
        /// (x1, y1) and (x2, y2).
        /// </summary>
        public void drawString(Graphics g, string text, double size, int x1, int y1, int x2, int y2, Color color)
        {
            using (Font font = new Font(Font.FontFamily, (float)size))
            using (SolidBrush brush = new SolidBrush(color))
                g.DrawString(text, font, brush, new RectangleF(x1, y1, x2 - x1, y2 - y1));
            Invalidate();
        }

        /// <summary>
        /// The first form shown is the main window, the one the program's message loop runs on.
        /// Any other form opens at the same place, owned by the main window so it stays over it.
        /// </summary>
        public void show()
        {
            if (b4p.mainForm == null)
            {
                b4p.mainForm = this;
                b4p.shownForm = this;
            }
            else if (this != b4p.mainForm)
            {
                if (!Visible)
                    under = top;
                Location = b4p.mainForm.Location;
                Owner = b4p.mainForm;
            }
            top = this;
            Show();
            Activate();
        }

        private void FormClosingEvent(object sender, FormClosingEventArgs e)
        {
            // When the program quits (ShowError's "No", CloseProgram) the forms close without
            // running subs. A close asked for while this form's own sub runs is refused: the
            // outer close goes on once the sub returns.
            if (inClose)
            {
                e.Cancel = true;
                return;
            }
            if (b4p.quitFlag)
                return;
            cancelClose = false;
            if (delClose != null)
            {
                inClose = true;
                b4p.sender = name;
                delClose.Invoke();
                inClose = false;
            }
            if (this == b4p.mainForm)
            {
                e.Cancel = cancelClose && !b4p.quitFlag;
                return;
            }
            // Other forms are hidden rather than closed, so show() can open them again. If the
            // sub chose to quit, CloseProgram has already dealt with this form.
            e.Cancel = true;
            if (cancelClose || b4p.quitFlag)
                return;
            Hide();
            top = under;
            if (under != null && under.Visible)
                under.Activate();
        }

        private void FormClosedEvent(object sender, FormClosedEventArgs e)
        {
            if (this == b4p.mainForm)
                b4p.CloseProgram();
        }

        #region Events

        public void AddEvents()
        {
            try
            {
                // The close handler is always attached; it runs the sub only when there is one.
                if (b4p.htSubs.Contains(name + "_close"))
                    delClose = (b4p.del0)b4p.htSubs[name + "_close"];
            }
            catch
            {
                throw new Exception("Error assigning event to " + name.Remove(0, 1) + ".\nCheck the number of arguments of each event sub.");
            }
        }

        #endregion
    }
}
