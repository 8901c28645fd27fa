/*
 * Drives Form1 through its event handlers against the in-memory device: each test writes a pedal's
 * setting and reads it back through the form. Forms are never shown except in PedalsAfterChoosing,
 * so elsewhere Load and its Form2 dialog do not run. Clicks and key presses are raised through
 * Control's protected handlers. The device state is static, so settings written by one test stay
 * in the process.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// 模拟设备在整个进程中只有一个：测试不并行
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HidFootSwitch.Tests
{
    public class Form1Tests
    {
        static T Find<T>(Control form, string name) where T : Control
        {
            // Searches nested controls too, since the check boxes sit inside groupBox1. Takes the
            // first match and throws if the name is absent.
            return (T)form.Controls.Find(name, true)[0];
        }

        // 窗体未显示时 PerformClick 不起作用：直接引发控件的事件
        static void Raise(Control control, string method, EventArgs e)
        {
            // The MethodInfo comes from Control, but invoking this virtual method still runs the
            // control's own override, so Button's click and the form's handlers fire.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        static void Click(Form1 form1, string button)
        {
            Raise(Find<Button>(form1, button), "OnClick", EventArgs.Empty);
        }

        static Form1 WithPedal(int pedal)
        {
            // The form is never shown, so Form1_Load and Form2 do not run; getType offers pedals 1
            // to 3 directly.
            Form1 form1 = new Form1();
            form1.getType("Hid FootSwitch 3");
            Find<ComboBox>(form1, "cboNumber").SelectedIndex = pedal - 1;
            return form1;
        }

        static string[] PedalsAfterChoosing(Action<Form2> choose)
        {
            using (Form1 form1 = new Form1())
            {
                EventHandler idle = null;
                // Show raises Load, which blocks in Form2's modal loop, and Idle fires inside that
                // loop. Once Form2 is visible the handler unsubscribes, so choose runs only once.
                idle = (s, e) =>
                {
                    Form2 form2 = Application.OpenForms.OfType<Form2>().FirstOrDefault();
                    if (form2 != null && form2.Visible)
                    {
                        Application.Idle -= idle;
                        choose(form2);
                    }
                };
                Application.Idle += idle;
                form1.Show();
                // Show returns only after the dialog has closed, so these items are the ones the
                // choice left.
                return Find<ComboBox>(form1, "cboNumber").Items.Cast<string>().ToArray();
            }
        }

        // MessageBox 等待点击：在它的消息循环中关闭它，返回是否显示过
        static bool ClosingMessageBox(Action act)
        {
            bool shown = false;
            EventHandler idle = (s, e) =>
            {
                // ToArray copies the list before any form is closed, since closing removes forms
                // from OpenForms during the walk.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !(f is Form1)).ToArray())
                {
                    shown = true;
                    form.Close();
                }
            };
            Application.Idle += idle;
            try
            {
                act();
            }
            finally
            {
                // The handler is removed even if act throws, so it cannot close forms in later
                // tests.
                Application.Idle -= idle;
            }
            return shown;
        }

        [Fact]
        public void ChoosingTheTypeInForm2LeavesItsPedals()
        {
            // Index 1 in Form2's list leaves one pedal, and clicking pictwo leaves three. Each
            // call builds and disposes its own Form1.
            Assert.Equal(new[] { "1" }, PedalsAfterChoosing(form2 => Find<ComboBox>(form2, "comboBox1").SelectedIndex = 1));
            Assert.Equal(new[] { "1", "2", "3" }, PedalsAfterChoosing(form2 => Raise(Find<PictureBox>(form2, "pictwo"), "OnClick", EventArgs.Empty)));
        }

        [Fact]
        public void KeyReadsBackWithoutTheModifiersWhenCombinationIsNotTicked()
        {
            Form1 form1 = WithPedal(2);
            TextBox txtKey = Find<TextBox>(form1, "txtKey");
            Raise(txtKey, "OnKeyDown", new KeyEventArgs(Keys.F5));
            Assert.Equal("f5", txtKey.Text);
            // Ctrl is ticked but the combination box is not, so a plain key is written without
            // modifiers and the read clears Ctrl.
            Find<CheckBox>(form1, "chkCtrl").Checked = true;
            Click(form1, "btnWrite");
            Click(form1, "btnRead");
            Assert.Equal("f5", txtKey.Text);
            Assert.False(Find<CheckBox>(form1, "chkCtrl").Checked);
        }

        [Fact]
        public void CombinationReadsBackWithOnlyItsBoxesTicked()
        {
            Form1 form1 = WithPedal(1);
            // Only A is recorded from this key press; Ctrl and Shift reach the device through the
            // boxes ticked next.
            Raise(Find<TextBox>(form1, "txtKey"), "OnKeyDown", new KeyEventArgs(Keys.A | Keys.Control | Keys.Shift));
            foreach (string box in new[] { "chkKM", "chkCtrl", "chkShift" })
            {
                Find<CheckBox>(form1, box).Checked = true;
            }
            Click(form1, "btnWrite");
            // These are ticked after the write, so the read has to clear them. The expected names
            // follow groupBox1's Controls order.
            Find<CheckBox>(form1, "chkAlt").Checked = true;
            Find<CheckBox>(form1, "chkMouseLeft").Checked = true;
            Click(form1, "btnRead");
            Assert.Equal("ctrl+shift+A", Find<TextBox>(form1, "txtKey").Text);
            string[] ticked = form1.Controls.Find("groupBox1", false)[0].Controls.OfType<CheckBox>().Where(c => c.Checked).Select(c => c.Name).ToArray();
            Assert.Equal(new[] { "chkKM", "chkCtrl", "chkShift" }, ticked);

            Raise(Find<TextBox>(form1, "txtKey"), "OnKeyDown", new KeyEventArgs(Keys.Apps | Keys.Control));
            // Unticking Shift leaves only Ctrl's bit, 1, beside the Apps key.
            Find<CheckBox>(form1, "chkShift").Checked = false;
            Click(form1, "btnWrite");
            Click(form1, "btnRead");
            Assert.Equal("ctrl+application", Find<TextBox>(form1, "txtKey").Text);

            // 设备中保存的 windows 键设置（类型 0x81）
            IntPtr p = EvleNoUSB.OpenUSBDevice(0x0C45, 0x7403);
            UInt64 written = 0;
            EvleNoUSB.WriteUSB(p, new byte[] { 0, 0x01, 0x81, 0x08, 1, 0, 0, 0, 0 }, 9, ref written);
            EvleNoUSB.WriteUSB(p, new byte[] { 0, 0x08, 0x81, 0, 0x04, 0, 0, 0, 0 }, 9, ref written);
            EvleNoUSB.CloseUSBDevice(p);
            Click(form1, "btnRead");
            Assert.Equal("windows+A", Find<TextBox>(form1, "txtKey").Text);
            Assert.True(Find<CheckBox>(form1, "chkWin").Checked);
        }

        [Fact]
        public void MouseMovementAndButtonReadBack()
        {
            Form1 form1 = WithPedal(3);
            Find<RadioButton>(form1, "rdoMouse").Checked = true;
            Find<CheckBox>(form1, "chkMouseLeft").Checked = true;
            Find<TextBox>(form1, "txtX").Text = "10";
            Find<TextBox>(form1, "txtY").Text = "20";
            Click(form1, "btnWrite");
            Click(form1, "btnRead");
            Assert.Equal("10", Find<TextBox>(form1, "txtX").Text);
            Assert.Equal("20", Find<TextBox>(form1, "txtY").Text);

            // Ticked again after the read reset the boxes. Blank X and Y write 0, and the read
            // names the button "mouseleft".
            Find<CheckBox>(form1, "chkMouseLeft").Checked = true;
            Find<TextBox>(form1, "txtX").Text = "";
            Find<TextBox>(form1, "txtY").Text = "";
            Click(form1, "btnWrite");
            Click(form1, "btnRead");
            Assert.Equal("mouseleft", Find<TextBox>(form1, "txtKey").Text);
            Assert.True(Find<CheckBox>(form1, "chkMouseLeft").Checked);

            // 超出字节范围的值：提示后不写入，踏板保留原来的设置
            Find<TextBox>(form1, "txtX").Text = "300";
            Assert.True(ClosingMessageBox(() => Click(form1, "btnWrite")));
            Click(form1, "btnRead");
            Assert.Equal("mouseleft", Find<TextBox>(form1, "txtKey").Text);
        }

        [Fact]
        public void TextOf38CharactersReadsBack()
        {
            // Letters, digits, punctuation, a backslash and a space, 38 characters in all, written
            // through WriteString and read back unchanged.
            const string text = "abcdefghijklm0123456789-=[]\\;',./` xyz";
            Form1 form1 = WithPedal(2);
            Find<RadioButton>(form1, "rdoString").Checked = true;
            Find<TextBox>(form1, "txtString").Text = text;
            Click(form1, "btnWrite");
            Click(form1, "btnRead");
            Assert.Equal(text, Find<TextBox>(form1, "txtString").Text);
        }

        [Fact]
        public void LanguageButtonSwitchesTheTextsAndFlipsTheSetting()
        {
            // Each click saves the setting, so two clicks restore the starting value; the expected
            // texts depend on that value.
            bool chinese = Properties.Settings.Default.language;
            Form1 form1 = new Form1();
            Click(form1, "btnLanguage");
            Assert.Equal(!chinese, Properties.Settings.Default.language);
            Assert.Equal(chinese ? "Read" : "读取", Find<Button>(form1, "btnRead").Text);
            Assert.Equal(chinese ? "中文" : "English", Find<Button>(form1, "btnLanguage").Text);
            Click(form1, "btnLanguage");
            Assert.Equal(chinese, Properties.Settings.Default.language);
            Assert.Equal(chinese ? "读取" : "Read", Find<Button>(form1, "btnRead").Text);
        }
    }
}
