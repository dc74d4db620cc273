/*
 * A text box that runs its _gotfocus sub when it gains focus. multiline switches between one
 * line and several.
 */
using System;
using System.Windows.Forms;
using Dbasic;

namespace Dbasic.EnhancedControls
{
    public class CEnhancedTextBox : TextBox, IText, IEnabled
    {
        public string name;
        private b4p b4p;
        private b4p.del0 delGotFocus;

        public CEnhancedTextBox(b4p b4p)
        {
            this.b4p = b4p;
        }

        public bool multiline
        {
            get { return Multiline; }
            set { Multiline = value; }
        }

        #region Events

        private void GotFocusEvent(object sender, EventArgs e)
        {
            b4p.sender = name;
            delGotFocus.Invoke();
        }

        public void AddEvents()
        {
            try
            {
                if (b4p.htSubs.Contains(name + "_gotfocus"))
                {
                    delGotFocus = (b4p.del0)b4p.htSubs[name + "_gotfocus"];
                    GotFocus += new EventHandler(GotFocusEvent);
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
