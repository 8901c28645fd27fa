using System.Windows.Forms;

namespace HidFootSwitch
{
    class EnmptyCheckBox
    {
        public static void Six(Control control)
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
