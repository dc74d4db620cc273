/*
 * Wraps a Windows Forms list box so that gaining focus, losing focus and changing the selection
 * call subs held in b4p.htSubs. AddEvents attaches subs whose names are the control name plus an
 * event suffix, and AddRunTimeEvent attaches a named sub to a given event. Both store the sub's
 * delegate in a field and subscribe a private handler to the matching control event. Each handler
 * writes name into b4p.sender before it invokes the delegate, so the sub can tell which control
 * fired. Set name before either call, because the lookups and messages read it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dbasic;

namespace Dbasic.EnhancedControls
{
    public class CEnhancedListBox : ListBox, IEnhancedControl, IText, IEnabled
    {
        /// <summary>
        /// Script-side control name; AddEvents builds its sub lookups from it, and every handler
        /// copies it to b4p.sender.
        /// </summary>
        public string name;
        private b4p b4p;
        private b4p.del0 delGotFocus, delLostFocus;
        private b4p.del2 delIndexChanged;
        /// <summary>
        /// When false, selection changes call no sub, though the handler stays subscribed.
        /// </summary>
        public bool selectionEvent = true;

        public CEnhancedListBox(b4p b4p)
        {
            this.b4p = b4p;
        }

        #region IEnhancedControl Members

        public string propName
        {
            get { return name; }
        }

        public void AddRunTimeEvent(string eventName, string subName)
        {
            try
            {
                // Event names match only in lowercase; any other name falls through and attaches
                // nothing.
                switch (eventName)
                {
                    case "gotfocus":
                        delGotFocus = (b4p.del0)b4p.htSubs[subName];
                        GotFocus += new EventHandler(GotFocusEvent);
                        break;
                    case "lostfocus":
                        delLostFocus = (b4p.del0)b4p.htSubs[subName];
                        LostFocus += new EventHandler(LostFocusEvent);
                        break;
                    case "selectionchanged":
                        delIndexChanged = (b4p.del2)b4p.htSubs[subName];
                        SelectedIndexChanged += new EventHandler(SelectedIndexChangedEvent);
                        break;
                }
            }
            catch
            {
                // Any failure, such as a cast to the wrong delegate type when the sub's argument
                // count does not fit, is rethrown with a message that drops the first character of
                // name.
                throw new Exception("Error assigning event to " + name.Remove(0, 1) + ".\nCheck the number of arguments of each event sub.");
            }
        }

        private void GotFocusEvent(object sender, EventArgs e)
        {
            b4p.sender = name;
            delGotFocus.Invoke();
        }
        private void LostFocusEvent(object sender, EventArgs e)
        {
            b4p.sender = name;
            delLostFocus.Invoke();
        }

        private void SelectedIndexChangedEvent(object sender, EventArgs e)
        {
            if (!selectionEvent) return;
            b4p.sender = name;
            // Passes the index formatted with b4p.cul and the item text; with no selection the
            // index is -1, so the sub gets "-1" and an empty string.
            delIndexChanged.Invoke(SelectedIndex.ToString(Dbasic.b4p.cul), SelectedIndex > -1 ? SelectedItem.ToString() : "");
        }

        public void AddEvents()
        {
            try
            {
                // For name "lst1" this looks for "lst1_gotfocus"; events with no matching sub stay
                // unattached.
                if (b4p.htSubs.Contains(name + "_gotfocus"))
                {
                    delGotFocus = (b4p.del0)b4p.htSubs[name + "_gotfocus"];
                    GotFocus += new EventHandler(GotFocusEvent);
                }
                if (b4p.htSubs.Contains(name + "_lostfocus"))
                {
                    delLostFocus = (b4p.del0)b4p.htSubs[name + "_lostfocus"];
                    LostFocus += new EventHandler(LostFocusEvent);
                }
                if (b4p.htSubs.Contains(name + "_selectionchanged"))
                {
                    delIndexChanged = (b4p.del2)b4p.htSubs[name + "_selectionchanged"];
                    SelectedIndexChanged += new EventHandler(SelectedIndexChangedEvent);
                }
            }
            catch
            {
                throw new Exception("Error assigning event to " + name.Remove(0, 1) + ".\nCheck the number of arguments of each event sub.");
            }
        }

        #endregion

        #region IEnabled Members


        /// <summary>
        /// Explicit implementation that forwards to the inherited Control.Enabled.
        /// </summary>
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
