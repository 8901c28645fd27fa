/*
 * Turns a lowercase key-name string into a short display label. Digit, punctuation and numpad
 * names become characters. Modifier and mouse words and other filler words are stripped, and all
 * spaces are removed. The matching is case-sensitive and runs strictly in chain order, so each
 * Replace sees the output of the ones before it.
 */
using System;
using System.Windows.Forms;
namespace HidFootSwitch
{
    class StringReplace
    {
        public string Replace(string str)
        {
            // A null str makes the first Replace throw, and the empty catch turns that into this
            // empty result.
            string result = "";
            try
            {
                // Order matters. "numpad1" first loses "d1" and becomes "numpa1", which the later
                // numpa rules turn into "1". "next" becomes "page down", and the space removal
                // further on turns that into "pagedown". "apps" comes last, so "application" is
                // not cut up by the word removals.
                result = str.Replace("d1", "1").Replace("d2", "2").Replace("d3", "3").Replace("d4", "4").Replace("d5", "5").Replace("d6", "6").Replace("d7", "7").Replace("d8", "8").Replace("d9", "9").Replace("d0", "0").
                    Replace("oemminus", "-").Replace("oemplus", "=").Replace("oem5", "\\").Replace("oemtilde", "`").Replace("oemopenbrackets", "[").Replace("oem6", "]").Replace("oem1", ";").Replace("oem7", "'").Replace("oemcomma", ",").Replace("oemperiod", ".").Replace("oemquestion", "/")
                    .Replace("menu", "").Replace("controlkey", "").Replace("shiftkey", "").Replace("numpa0", "0").Replace("numpa1", "1").Replace("numpa2", "2").Replace("numpa3", "3").Replace("numpa4", "4").Replace("numpa5", "5").Replace("numpa6", "6")
                    .Replace("numpa7", "7").Replace("numpa8", "8").Replace("numpa9", "9").Replace("decimal", ".").Replace("return", "Enter").Replace("add", "+").Replace("divide", "/").Replace("multiply", "*").Replace("subtract", "-").Replace("next", "page down")
                    .Replace("_", "").Replace("当前该键是鼠标移动设置", "").Replace("当前该键是鼠标滑轮设置", "").Replace("the", "").Replace("key", "").Replace("is", "").Replace("the", "").Replace("current", "").Replace("mouse", "").Replace("set", "").Replace("pulley", "").Replace(" ", "").Replace("shiftkey", "").Replace("apps", "application");
            }
            catch
            {
            }
            return result;

        }
    }
}
