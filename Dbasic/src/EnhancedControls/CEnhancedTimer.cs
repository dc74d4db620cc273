/*
 * A Windows Forms timer that runs its _tick sub on every tick. It stays a
 * System.Windows.Forms.Timer, because ShowError and CloseProgram find the timers by that type.
 */
using System.Windows.Forms;
using Dbasic;

namespace Dbasic.EnhancedControls
{
    public class CEnhancedTimer : System.Windows.Forms.Timer, IEnabled
    {
        public string name;
        private b4p b4p;

        public CEnhancedTimer(b4p b4p)
        {
            this.b4p = b4p;
        }

        #region Events

        /// <summary>
        /// Attaches the _tick sub when there is one. CEnhancedObject wires it as any run-time
        /// event, writing name into b4p.sender before the sub runs.
        /// </summary>
        public void AddEvents()
        {
            if (b4p.htSubs.Contains(name + "_tick"))
                b4p.CEnhancedObject.AddRunTimeEvent(this, name, "tick", name + "_tick");
        }

        #endregion
    }
}
