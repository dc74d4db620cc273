/*
 * A panel that groups controls, so they can be shown and hidden together, and runs its _click
 * sub when tapped.
 */
using System.Windows.Forms;
using Dbasic;

namespace Dbasic.EnhancedControls
{
    public class CEnhancedPanel : Panel, IEnabled
    {
        public string name;
        private b4p b4p;

        public CEnhancedPanel(b4p b4p)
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
