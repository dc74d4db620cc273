/*
 * A text box that runs its _gotfocus sub when it gains focus. multiline switches between one
 * line and several.
 */
using System.Windows.Forms;
using Dbasic;

namespace Dbasic.EnhancedControls
{
    public class CEnhancedTextBox : TextBox, IText, IEnabled
    {
        public string name;
        private b4p b4p;

        public CEnhancedTextBox(b4p b4p)
        {
            this.b4p = b4p;
        }

        public bool multiline
        {
            get { return Multiline; }
            set { Multiline = value; }
        }

        #region Events

        /// <summary>
        /// Attaches the _gotfocus sub when there is one. CEnhancedObject wires it as any run-time
        /// event, writing name into b4p.sender before the sub runs.
        /// </summary>
        public void AddEvents()
        {
            if (b4p.htSubs.Contains(name + "_gotfocus"))
                b4p.CEnhancedObject.AddRunTimeEvent(this, name, "gotfocus", name + "_gotfocus");
        }

        #endregion
    }
}
