/*
 * Clears each CheckBox that is a direct child of the given control; check boxes inside child
 * containers stay untouched.
 */
using System.Windows.Forms;

namespace HidFootSwitch
{
    class EmptyCheckBox
    {
        public static void UncheckAll(Control control)
        {
            foreach (Control obj in control.Controls)
            {
                if (obj is CheckBox)
                {
                    CheckBox cb = (CheckBox)obj;
                    cb.Checked = false;
                }
            }
        }
    }
}
