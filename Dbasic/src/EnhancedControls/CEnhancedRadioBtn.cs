/*
 * A radio button that runs its _click sub when tapped; the buttons on one form make one choice.
 */
using System.Windows.Forms;
using Dbasic;

namespace Dbasic.EnhancedControls
{
    public class CEnhancedRadioBtn : RadioButton, IText, IEnabled
    {
        public string name;
        private b4p b4p;

        public CEnhancedRadioBtn(b4p b4p)
        {
            this.b4p = b4p;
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
