/*
 * A menu item on a form's menu bar. AddToObject puts it on the bar of the form registered in
 * b4p.htControls under that name, and choosing it runs its _click sub.
 */
using System;
using System.Windows.Forms;
using Dbasic;

namespace Dbasic.EnhancedControls
{
    public class CEnhancedMenu : MenuItem, IText, IEnabled
    {
        public string name;
        private b4p b4p;
        private b4p.del0 delClick;

        public CEnhancedMenu(b4p b4p)
        {
            this.b4p = b4p;
        }

        public void AddToObject(string formName)
        {
            Form form = (Form)b4p.htControls[formName];
            // The bar takes room from the form, so the client area is set again to keep the
            // screen's layout size.
            System.Drawing.Size size = form.ClientSize;
            if (form.Menu == null)
                form.Menu = new MainMenu();
            form.Menu.MenuItems.Add(this);
            form.ClientSize = size;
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
