/*
 * Wraps a Windows Forms label so the runtime can read its name through propName and switch its
 * enabled state through IEnabled.
 */
using System.Windows.Forms;

namespace Dbasic.EnhancedControls
{
    public class CEnhancedLabel : Label, IEnhancedControl, IEnabled, IText
    {
        public string name;
        private b4p b4p;

        public CEnhancedLabel(b4p b4p)
        {
            this.b4p = b4p;
    }

        #region IEnhancedControl Members

        public string propName
        {
            get { return name; }
        }

        /// <summary>
        /// Empty body: the label accepts any event name and sub name and attaches nothing.
        /// </summary>
        void IEnhancedControl.AddRunTimeEvent(string eventName, string subName)
        {

        }
        #endregion

        #region IEnabled Members

        bool IEnabled.Enabled
        {
            get
            {
                return Enabled;
            }
            set
            {
                Enabled = value;
            }
        }

        #endregion
    }
}
