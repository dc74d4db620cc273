/*
 * A numeric up-down box that runs its _valuechanged sub whenever Value changes.
 */
using System.Windows.Forms;
using Dbasic;

namespace Dbasic.EnhancedControls
{
    public class CEnhancedNumUpDown : NumericUpDown, IText, IEnabled
    {
        public string name;
        private b4p b4p;

        public CEnhancedNumUpDown(b4p b4p)
        {
            this.b4p = b4p;
        }

        #region Events

        /// <summary>
        /// Attaches the _valuechanged sub when there is one. CEnhancedObject wires it as any run-time
        /// event, writing name into b4p.sender before the sub runs.
        /// </summary>
        public void AddEvents()
        {
            if (b4p.htSubs.Contains(name + "_valuechanged"))
                b4p.CEnhancedObject.AddRunTimeEvent(this, name, "valuechanged", name + "_valuechanged");
        }

        #endregion
    }
}
