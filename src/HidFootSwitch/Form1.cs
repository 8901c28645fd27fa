/*
 * Reads and writes the setting of one pedal of a USB foot switch. getType sets how many pedals the
 * combo box offers. Read fills the controls from the chosen pedal. Write sends a header packet
 * naming the pedal, then one data packet for a key, a combination with modifiers and mouse
 * buttons, or mouse movement; text is handed to WriteString instead. keyCode carries the last key
 * pressed from the key handler to Write.
 */
using System;
using System.Windows.Forms;

namespace HidFootSwitch
{
    public partial class Form1 : Form, HandUSB
    {
        /// <summary>
        /// Device code of the last key pressed in txtKey; it stays 0 until a key is pressed, and 0
        /// is then what a key or combination write sends.
        /// </summary>
        byte keyCode = 0;

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Parses what follows the fixed prefix, e.g. "Hid FootSwitch 3" gives items "1", "2", "3".
        /// Any non-numeric remainder makes Convert.ToInt32 throw, and a count below 1 adds no
        /// items, so setting SelectedIndex to 0 throws.
        /// </summary>
        public void getType(string type)
        {
            int number = Convert.ToInt32(type.Replace("Hid FootSwitch ", ""));
            cboNumber.Items.Clear();
            for (int i = 1; i <= number; i++)
            {
                cboNumber.Items.Add(i.ToString());
            }
            cboNumber.SelectedIndex = 0;
        }

        private void ApplyLanguage()
        {
            SetLanguage.SetLang(Properties.Settings.Default.language ? "zh-CN" : "en", this, typeof(Form1));
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            ApplyLanguage();
            // Load waits here until Form2 closes; it holds this form as its HandUSB, so the type
            // chosen there can fill the pedal list.
            Form2 form2 = new Form2();
            form2.handusb = this;
            form2.ShowDialog();
        }

        private void txtKey_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyValue excludes Ctrl, Shift and Alt, so only the key itself is stored and
            // modifiers reach the device only through the check boxes. Suppressing the key press
            // keeps the typed character out of the box, leaving just the key's name, e.g. "f5".
            keyCode = new KeyNumber().KeyDownToData((byte)e.KeyValue);
            txtKey.Text = new StringReplace().Replace(e.KeyCode.ToString().ToLower());
            e.SuppressKeyPress = true;
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            // Everything is cleared first, so nothing from an earlier read or edit is left beside
            // the new values.
            EmptyCheckBox.UncheckAll(groupBox1);
            txtKey.Text = "";
            txtString.Text = "";
            txtX.Text = "";
            txtY.Text = "";
            txtW.Text = "";
            // Pedals count from 1, so index 0 reads pedal 1; the returned description, e.g.
            // "ctrl+shift+A", is shown and parsed back into ticks.
            string a = new OneRead_css().OneRead((byte)(cboNumber.SelectedIndex + 1), txtString, txtX, txtY, txtW);
            txtKey.Text = a;
            WordSplit.Read(chkKM, chkAlt, chkCtrl, chkShift, chkWin, chkMouseLeft, chkMouseRight, chkMouseMiddle, a);
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            byte pedal = (byte)(cboNumber.SelectedIndex + 1);
            byte x = 0, y = 0, w = 0;
            // Only mouse mode is checked; an empty box counts as 0. Returning before the device is
            // opened leaves the pedal's stored setting unchanged.
            if (rdoMouse.Checked && !(TextToByte(txtX, ref x) && TextToByte(txtY, ref y) && TextToByte(txtW, ref w)))
            {
                MessageBox.Show("X, Y and W must be numbers from 0 to 255.");
                return;
            }
            IntPtr p = EvleNoUSB.OpenUSBDevice(0x0C45, 0x7403);
            if (p.ToInt32() == -1)
            {
                MessageBox.Show("Open USB Device Failure.");
                return;
            }
            UInt16 outputLength = EvleNoUSB.GetOutputLength(p);
            UInt64 written = 0;
            byte[] lpByte = new byte[9];
            if (rdoString.Checked)
            {
                new WriteString().WriteStringOne(txtString.Text, pedal, p, lpByte, outputLength, written);
            }
            else
            {
                // 写入头
                lpByte[1] = 0x01;
                lpByte[2] = 0x81;
                // [3] = 8 announces the eight bytes [1]..[8] of the single data packet sent next.
                lpByte[3] = 0x08;
                lpByte[4] = pedal;
                if (!EvleNoUSB.WriteUSB(p, lpByte, outputLength, ref written))
                {
                    MessageBox.Show("Write USB Device Failure.");
                }
                else
                {
                    // A fresh array zeroes every byte the mode does not set, such as the modifier
                    // byte [3] for a plain key.
                    lpByte = new byte[9];
                    lpByte[1] = 0x08;
                    // Mouse mode takes precedence over the combination box, which takes precedence
                    // over a plain key; a plain key ignores the modifier boxes.
                    if (rdoMouse.Checked)
                    {
                        lpByte[2] = 0x02;
                        lpByte[5] = MouseButton();
                        lpByte[6] = x;
                        lpByte[7] = y;
                        lpByte[8] = w;
                    }
                    else if (chkKM.Checked)
                    {
                        lpByte[2] = 0x03;
                        // Modifier bits are Ctrl 1, Shift 2, Alt 4 and Win 8; Ctrl plus Shift
                        // gives 3.
                        lpByte[3] = (byte)((chkCtrl.Checked ? 1 : 0) | (chkShift.Checked ? 2 : 0) | (chkAlt.Checked ? 4 : 0) | (chkWin.Checked ? 8 : 0));
                        lpByte[4] = keyCode;
                        lpByte[5] = MouseButton();
                    }
                    else
                    {
                        lpByte[2] = 0x01;
                        lpByte[4] = keyCode;
                    }
                    if (!EvleNoUSB.WriteUSB(p, lpByte, outputLength, ref written))
                    {
                        MessageBox.Show("Write USB Device Failure.");
                    }
                }
            }
            EvleNoUSB.CloseUSBDevice(p);
        }

        private byte MouseButton()
        {
            return (byte)((chkMouseLeft.Checked ? 1 : 0) | (chkMouseRight.Checked ? 2 : 0) | (chkMouseMiddle.Checked ? 4 : 0));
        }

        /// <summary>
        /// Empty text is accepted and leaves value as the caller set it (0). Otherwise the text
        /// must parse as 0 to 255, so "300", "-1" or letters fail.
        /// </summary>
        private static bool TextToByte(TextBox txt, ref byte value)
        {
            return txt.Text == "" || byte.TryParse(txt.Text, out value);
        }

        private void btnLanguage_Click(object sender, EventArgs e)
        {
            // Save persists the flipped flag, so later starts use the new language too.
            Properties.Settings.Default.language = !Properties.Settings.Default.language;
            Properties.Settings.Default.Save();
            ApplyLanguage();
        }
    }
}
