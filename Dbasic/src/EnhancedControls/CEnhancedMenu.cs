/*
 * A menu item on a form's menu bar. AddToObject puts it on the bar of the form registered in
 * b4p.htControls under that name, and choosing it runs its _click sub.
 */
using System.Windows.Forms;
using Dbasic;

namespace Dbasic.EnhancedControls
{
    public class CEnhancedMenu : MenuItem, IText, IEnabled
    {
        public string name;
        private b4p b4p;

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
