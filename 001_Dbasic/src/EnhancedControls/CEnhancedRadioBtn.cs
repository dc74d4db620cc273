/*
 * A radio button that runs its _click sub when tapped; the buttons on one form make one choice.
 */
using System;
using System.Windows.Forms;
using Dbasic;

namespace Dbasic.EnhancedControls
{
    public class CEnhancedRadioBtn : RadioButton, IText, IEnabled
    {
        public string name;
        private b4p b4p;
        private b4p.del0 delClick;

        public CEnhancedRadioBtn(b4p b4p)
        {
            this.b4p = b4p;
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
