/*
 * Sets check boxes from a shortcut description whose parts are joined by '+', such as
 * "ctrl+shift+a". Each part must equal a known word exactly. A known word checks km and, where it
 * has one, its own box. Other parts, such as plain key names, are ignored. Boxes are only ever set
 * to true, so the caller has to clear them beforehand for the result to match the string alone.
 */
using System;
using System.Windows.Forms;

namespace HidFootSwitch
{
    class WordSplit
    {
        public static void Read(CheckBox km, CheckBox alt, CheckBox ctrl, CheckBox shift, CheckBox win, CheckBox mouseleft, CheckBox mouseright, CheckBox mousemiddle, String str)
        {

            // Parts are not trimmed, so "ctrl + a" yields "ctrl " and matches nothing.
            string[] strs = str.Split(new char[] { '+' });
            foreach (string s in strs)
            {
                // "single press" and "long press" are accepted here but have no box of their own,
                // so they only check km.
                if (s == "alt" || s == "ctrl" || s == "shift" || s == "windows" || s == "mouseleft" || s == "mouseright" || s == "single press" || s == "long press" || s == "mousemiddle")
                {
                    km.Checked = true;
                    if (s == "alt")
                    {
                        alt.Checked = true;
                    }
                    if (s == "ctrl")
                    {
                        ctrl.Checked = true;
                    }
                    if (s == "shift")
                    {
                        shift.Checked = true;
                    }
                    if (s == "windows")
                    {
                        win.Checked = true;
                    }
                    if (s == "mouseleft")
                    {
                        mouseleft.Checked = true;
                    }
                    if (s == "mouseright")
                    {
                        mouseright.Checked = true;
                    }
                    if (s == "mousemiddle")
                    {
                        mousemiddle.Checked = true;
                    }

                }
            }

        }
    }
}
