/*
 * Events of the objects that are not enhanced controls: library objects such as the tray icon,
 * and run-time events on plain controls. htObjectNames maps each object to its name, so one
 * handler can tell which object fired and run that object's sub from b4p.htSubs.
 */
using System;
using System.Collections;
using System.Reflection;

namespace Dbasic
{
    public class CEnhancedObject
    {
        /// <summary>
        /// Object to name, e.g. the tray icon to "__main_ni"; filled in __main_app_start.
        /// </summary>
        public Hashtable htObjectNames = new Hashtable();
        private b4p b4p;

        public CEnhancedObject(b4p b4p)
        {
            this.b4p = b4p;
        }

        /// <summary>
        /// Click handler for library objects: runs the sub named after the object plus "_click"
        /// (__main_ni_click for the tray icon), when there is one.
        /// </summary>
        public void ObjectClick(object sender, EventArgs e)
        {
            string name = (string)htObjectNames[sender];
            b4p.sender = name;
            if (b4p.htSubs.Contains(name + "_click"))
                ((b4p.del0)b4p.htSubs[name + "_click"]).Invoke();
        }

        /// <summary>
        /// Attaches the sub subName to the .NET event eventName (any case) of control; the enhanced
        /// controls wire their own events through it too.
        /// </summary>
        public void AddRunTimeEvent(object control, string name, string eventName, string subName)
        {
            try
            {
                EventInfo ev = control.GetType().GetEvent(eventName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                SubCaller caller = new SubCaller(b4p, name, (b4p.del0)b4p.htSubs[subName]);
                // The handler takes (object, EventArgs), which binds to any standard event type.
                ev.AddEventHandler(control, Delegate.CreateDelegate(ev.EventHandlerType, caller, typeof(SubCaller).GetMethod("Run")));
            }
            catch
            {
                // As the enhanced controls report it, e.g. for a sub with arguments.
                throw new Exception("Error assigning event to " + name.Remove(0, 1) + ".\nCheck the number of arguments of each event sub.");
            }
        }

        /// <summary>
        /// Returns the control registered under the module and name, e.g. the form frmSave.
        /// </summary>
        public object GetControlStringOrRef(string module, string name)
        {
            return b4p.htControls["__" + module + "_" + name.ToLower(b4p.cul)];
        }

        // Holds what one run-time event needs: the control's name for b4p.sender and its sub.
        private class SubCaller
        {
            private b4p b4p;
            private string name;
            private b4p.del0 sub;

            public SubCaller(b4p b4p, string name, b4p.del0 sub)
            {
                this.b4p = b4p;
                this.name = name;
                this.sub = sub;
            }

            public void Run(object sender, EventArgs e)
            {
                b4p.sender = name;
                sub.Invoke();
            }
        }
    }
}
