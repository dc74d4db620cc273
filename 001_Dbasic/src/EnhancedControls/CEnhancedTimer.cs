/*
 * A Windows Forms timer that runs its _tick sub on every tick. It stays a
 * System.Windows.Forms.Timer, because ShowError and CloseProgram find the timers by that type.
 */
using System;
using System.Windows.Forms;
using Dbasic;

namespace Dbasic.EnhancedControls
{
    public class CEnhancedTimer : System.Windows.Forms.Timer, IEnabled
    {
        public string name;
        private b4p b4p;
        private b4p.del0 delTick;

        public CEnhancedTimer(b4p b4p)
        {
            this.b4p = b4p;
        }

        #region Events

        private void TickEvent(object sender, EventArgs e)
        {
            b4p.sender = name;
            delTick.Invoke();
        }

        public void AddEvents()
        {
            try
            {
                if (b4p.htSubs.Contains(name + "_tick"))
                {
                    delTick = (b4p.del0)b4p.htSubs[name + "_tick"];
                    Tick += new EventHandler(TickEvent);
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
