/*
 * A drop-down list that runs its _selectionchanged sub with the new index and item text, both
 * when the user picks an item and when the program sets SelectedIndex (loading the settings
 * relies on that).
 */
using System;
using System.Windows.Forms;
using Dbasic;

namespace Dbasic.EnhancedControls
{
    public class CEnhancedCombo : ComboBox, IText, IEnabled
    {
        public string name;
        private b4p b4p;
        private b4p.del2 delIndexChanged;

        public CEnhancedCombo(b4p b4p)
        {
            this.b4p = b4p;
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        #region Events

        private void SelectedIndexChangedEvent(object sender, EventArgs e)
        {
            b4p.sender = name;
            // As in the list box: with no selection the sub gets "-1" and an empty string.
            delIndexChanged.Invoke(SelectedIndex.ToString(Dbasic.b4p.cul), SelectedIndex > -1 ? SelectedItem.ToString() : "");
        }

        public void AddEvents()
        {
            try
            {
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
    }
}
