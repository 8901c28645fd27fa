/*
 * Switches the current thread's UI culture to the culture name in lang. When a form is given, it
 * also reloads that form's localized resources from frmtype. The form's own entries are applied
 * under "$this", and then every nested control is walked and given its entries by control Name.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using System.Globalization;

namespace HidFootSwitch
{
    public class SetLanguage
    {
        public static void SetLang(string lang, Form form, Type frmtype)
        {
            // 设置界面语言
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);
            if (form != null)
            {
                // 创建一个ResourceManager
                ComponentResourceManager resources = new ComponentResourceManager(frmtype);
                resources.ApplyResources(form, "$this");
                // 调用方法动态加载控件资源
                AppLang(form, resources);
            }
        }
        private static void AppLang(Control control, ComponentResourceManager resources)
        {
            // 循环所有控件改变语言
            foreach (Control obj in control.Controls)
            {
                // The recursion applies to each child before its own children, so controls inside
                // panels and group boxes are reached too.
                resources.ApplyResources(obj, obj.Name);
                AppLang(obj, resources);
            }
        }
    }
}
