/*
 * A numeric up-down box that runs its _valuechanged sub whenever Value changes.
 */
using System;
using System.Windows.Forms;
using Dbasic;

namespace Dbasic.EnhancedControls
{
    public class CEnhancedNumUpDown : NumericUpDown, IText, IEnabled
    {
        public string name;
        private b4p b4p;
        private b4p.del0 delValueChanged;

        public CEnhancedNumUpDown(b4p b4p)
        {
            this.b4p = b4p;
        }

        #region Events

        private void ValueChangedEvent(object sender, EventArgs e)
        {
            b4p.sender = name;
            delValueChanged.Invoke();
        }

        public void AddEvents()
        {
            try
            {
                if (b4p.htSubs.Contains(name + "_valuechanged"))
                {
                    delValueChanged = (b4p.del0)b4p.htSubs[name + "_valuechanged"];
                    ValueChanged += new EventHandler(ValueChangedEvent);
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
