/*
 * Asks a USB HID device, through the EvleNoUSB calls, what one numbered entry holds, and turns the
 * device's nine-byte reply into readable text. OneRead opens the device, writes a request carrying
 * the caller's number, waits, reads the reply into the shared lpByte buffer and branches on reply
 * byte 2. That branch builds a key name, a modifier combination, a mouse action or a character
 * string. Key names, combinations and mouse button names come back as the return value, while
 * mouse amounts and character strings are written into the TextBoxes the caller passes in.
 * ByteToChar and ByteToCharTwo decode character packets with one shared table and differ only in
 * the first index they read.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace HidFootSwitch
{
    /// <summary>
    /// All fields are working state for OneRead; each call reassigns the handle and the buffer
    /// before using them.
    /// </summary>
    internal class OneRead_css
    {
        /// <summary>
        /// Handle from OpenUSBDevice, reassigned at the start of each OneRead call and passed to
        /// CloseUSBDevice at its end.
        /// </summary>
        IntPtr p;
        /// <summary>
        /// Nothing to set up here; the fields are filled by their initialisers and by each OneRead
        /// call.
        /// </summary>
        public OneRead_css()
        { }
        /// <summary>
        /// Lengths from GetOutputLength and GetInputLength for the open handle, passed as the byte
        /// counts to WriteUSB and ReadUSB, while the array handed over is always 9 bytes long.
        /// </summary>
        UInt16 dwBytesToWrite;
        UInt16 dwBytesToRead;
        /// <summary>
        /// vid and pid are the pair given to OpenUSBDevice, so changing either changes which device
        /// the handle is opened on.
        /// </summary>
        int vid = 0x0C45;
        int pid = 0x7403;
        /// <summary>
        /// Passed by reference to WriteUSB and ReadUSB on every transfer.
        /// </summary>
        UInt64 lpNumberOfBytesWritten = 0;
        UInt64 lpNumberOfBytesRead = 0;
        /// <summary>
        /// Nine-byte buffer used first for the request and then, after clearing, for each reply
        /// packet; the two decoders also change it in place.
        /// </summary>
        Byte[] lpByte;
        /// <summary>
        /// Returns the text for a single-key, Windows-key, mouse or modifier reply. For a
        /// character-string reply it returns "" and writes the string into txt instead. x_txt,
        /// y_txt and w_txt receive bytes 6, 7 and 8 of a mouse reply. The result is also "" when
        /// reply byte 2 is none of 0x01, 0x81, 0x02, 0x03 or 0x04.
        /// </summary>
        public string OneRead(Byte number, TextBox txt,TextBox x_txt,TextBox y_txt,TextBox w_txt)
        {
            
            // A fresh array each call, so bytes from an earlier call's reply cannot leak into this
            // request.
            lpByte = new byte[9];
            //得到HID产品的连接句柄
            p = EvleNoUSB.OpenUSBDevice(vid, pid);
            //判断是否打开设备成功
            if (p.ToInt32() == -1)
            {
            }
            else
            {
                //获得设备输入输出缓存区大小
                dwBytesToRead = EvleNoUSB.GetInputLength(p);
                // These are set only when the handle is not -1; otherwise the lengths keep the
                // values from an earlier call, or 0 on the first call.
                dwBytesToWrite = EvleNoUSB.GetOutputLength(p);
            }

            // Result text; it stays "" unless one of the reply branches below assigns it.
            string a = "";
            // Request layout: byte 0 is 0, bytes 1 to 3 are fixed values and byte 4 is the
            // caller's number, with bytes 5 to 8 left 0.
            lpByte[0] = 0x00;
            lpByte[1] = 0x01;
            lpByte[2] = 0x82;
            lpByte[3] = 0x08;

            // The caller's number is the only part of the request that varies from call to call.
            lpByte[4]= number;
            // The return value of the write is not checked; the pause and read below run either
            // way.
            EvleNoUSB.WriteUSB(p, lpByte, dwBytesToWrite, ref lpNumberOfBytesWritten);//向设备写一字节检测数据
            // The 50 ms pause sits between the write and the read, giving the device time to
            // produce its reply before ReadUSB is called.
            System.Threading.Thread.Sleep(50);
            // Zeroing all nine bytes means any byte the read does not fill reads as 0, not as a
            // leftover request value. Without it, the number in byte 4 would be decoded below as a
            // key code.
            for (int i = 0; i < 9; i++)                                     //清除缓存
            {
                lpByte[i] = 0x00;
            }
            // A failed read is not reported here; if the buffer is left zeroed, byte 2 matches no
            // branch and "" is returned.
            if (!EvleNoUSB.ReadUSB(p, lpByte, dwBytesToRead, ref lpNumberOfBytesRead))//读取HID设备一字节数据
            {

            }

            // Reply byte 2 selects the kind of entry: 0x01 single key, 0x81 Windows plus key, 0x02
            // mouse, 0x03 modifiers with a key or mouse button, 0x04 character string. For the key
            // kinds, byte 4 holds the key code.
            if (0x01 == lpByte[2])//普通按键
            {
                // Codes 0x04 to 0x1D are letters: adding 61 gives 65 to 90, so 0x04 becomes "A"
                // and 0x1D becomes "Z"; this branch reports letters in upper case only.
                if (lpByte[4] >= 0x04 && lpByte[4] <= 0x1D)
                {
                    // Example: 0x10 is 16, plus 61 is 77, the character 'M'.
                    char k = (char)(lpByte[4] + 61);
                    // a is still "" here, so appending is the same as assigning the single letter.
                    a += k;
                }
                else if (lpByte[4] >= 0x1E && lpByte[4] <= 0x26)
                {
                    // Codes 0x1E to 0x26 are the digits 1 to 9: 0x1E is 30, and 30 plus 19 is 49,
                    // the character '1'; 0x26 gives '9'.
                    char k = (char)(lpByte[4] + 19);
                    // a is cleared before appending, so the result is just the one digit.
                    a = "";
                    a += k;
                }
                else if (0x3A == lpByte[4])
                {
                    // 0x3A through 0x45 are the twelve function keys in order, f1 to f12.
                    a = "f1";
                }
                else if (0x3B == lpByte[4])
                {
                    a = "f2";
                }
                else if (0x3c == lpByte[4])
                {
                    a = "f3";
                }
                else if (0x3d == lpByte[4])
                {
                    a = "f4";
                } else if (0x3e == lpByte[4])
                {
                    a = "f5";
                }
                else if (0x3f == lpByte[4])
                {
                    a = "f6";
                }
                else if (0x40 == lpByte[4])
                {
                    a = "f7";
                }
                else if (0x41 == lpByte[4])
                {
                    a = "f8";
                }
                else if (0x42 == lpByte[4])
                {
                    a = "f9";
                } else if (0x43 == lpByte[4])
                {
                    a = "f10";
                }
                else if (0x44 == lpByte[4])
                {
                    a = "f11";
                }
                else if (0x45 == lpByte[4])
                {
                    a = "f12";
                }else if (0x65 == lpByte[4])
                {
                    // 0x65 is the only code above 0x63 with a name.
                    a = "application";
                }
                else if (0x27 == lpByte[4])
                {
                    // 0x27 gives the zero that follows the 1 to 9 run at 0x1E to 0x26.
                    a = "0";
                }else if (lpByte[4] == 0x59)
                {
                    // 0x59 to 0x61 give "1" to "9" and 0x62 gives "0", a second digit block apart
                    // from 0x1E to 0x27. Both blocks yield the same strings, so the returned text
                    // does not tell them apart.
                    a = "1";
                }
                else if (lpByte[4] == 0x5A)
                {
                    a = "2";
                }
                else if (lpByte[4] == 0x5B)
                {
                    a = "3";
                }
                else if (lpByte[4] == 0x5C)
                {
                    a = "4";
                }
                else if (lpByte[4] == 0x5D)
                {
                    a = "5";
                }
                else if (lpByte[4] == 0x5E)
                {
                    a = "6";
                }
                else if (lpByte[4] == 0x5F)
                {
                    a = "7";
                }
                else if (lpByte[4] == 0x60)
                {
                    a = "8";
                }
                else if (lpByte[4] == 0x61)
                {
                    a = "9";
                }
                else if (lpByte[4] == 0x62)
                {
                    a = "0";
                }
                else if (lpByte[4] == 0x63)
                {
                    // 0x63 returns "del", which differs from the "delete" returned for 0x4C, so
                    // the two codes stay distinguishable in the text.
                    a = "del";
                }
                else if (lpByte[4] == 0x58)
                {
                    // "Enter" for 0x58 is capitalised while 0x28 gives "enter"; case is the only
                    // thing separating the two in the result.
                    a = "Enter";
                }
                else if (lpByte[4] == 0x57)
                {
                    // 0x53 to 0x57 give "numlock" and the operator keys. "-" and "/" also come
                    // from 0x2D and 0x38 below, so each of those strings stands for two codes.
                    a = "+";
                }
                else if (lpByte[4] == 0x56)
                {
                    a = "-";
                }
                else if (lpByte[4] == 0x55)
                {
                    a = "*";
                }
                else if (lpByte[4] == 0x54)
                {
                    a = "/";
                }
                else if (lpByte[4] == 0x53)
                {
                    a = "numlock";
                }
                else if (lpByte[4] == 0x52)
                {
                    // 0x4F to 0x52 are the four arrow keys, checked in the order up, down, left,
                    // right rather than in code order.
                    a = "up";
                }
                else if (lpByte[4] == 0x51)
                {
                    a = "down";
                }
                else if (lpByte[4] == 0x46)
                {
                    // 0x46 is tested among the navigation keys; 0x47 to 0x4E follow below in
                    // descending order, and since each test is an exact match the order does not
                    // affect the result.
                    a = "printscreen";
                }
                else if (lpByte[4] == 0x50)
                {
                    a = "left";
                }
                else if (lpByte[4] == 0x4F)
                {
                    a = "right";
                }
                else if (lpByte[4] == 0x4E)
                {
                    a = "page down";
                }
                else if (lpByte[4] == 0x4D)
                {
                    a = "end";
                }
                else if (lpByte[4] == 0x4C)
                {
                    a = "delete";
                }
                else if (lpByte[4] == 0x4B)
                {
                    a = "page up";
                }
                else if (lpByte[4] == 0x4A)
                {
                    a = "home";
                }
                else if (lpByte[4] == 0x49)
                {
                    a = "insert";
                }
                else if (lpByte[4] == 0x48)
                {
                    a = "pause";
                }
                else if (lpByte[4] == 0x47)
                {
                    a = "scroll lock";
                }
                else if (lpByte[4] == 0x39)
                {
                    // 0x39 down to 0x28 cover caps lock, punctuation and editing keys; 0x32 has no
                    // case, so it leaves a as "".
                    a = "caps lock";
                }
                else if (lpByte[4] == 0x38)
                {
                    a = "/";
                }
                else if (lpByte[4] == 0x37)
                {
                    a = ".";
                }
                else if (lpByte[4] == 0x36)
                {
                    a = ",";
                }
                else if (lpByte[4] == 0x35)
                {
                    a = "`";
                }
                else if (lpByte[4] == 0x34)
                {
                    a = "'";
                }
                else if (lpByte[4] == 0x33)
                {
                    a = ";";
                }
                else if (lpByte[4] == 0x31)
                {
                    a = "\\";
                }
                else if (lpByte[4] == 0x30)
                {
                    a = "]";
                }
                else if (lpByte[4] == 0x2F)
                {
                    a = "[";
                }
                else if (lpByte[4] == 0x2E)
                {
                    a = "=";
                }
                else if (lpByte[4] == 0x2D)
                {
                    a = "-";
                }
                else if (lpByte[4] == 0x2C)
                {
                    a = "space";
                }
                else if (lpByte[4] == 0x2b)
                {
                    a = "tab";
                }
                else if (lpByte[4] == 0x2A)
                {
                    // The branch returns "back" for 0x2A and "escape" for 0x29; the Windows and
                    // modifier branches use "esc" for 0x29 instead.
                    a = "back";
                }
                else if (lpByte[4] == 0x29)
                {
                    a = "escape";
                }
                else if (lpByte[4] == 0x28)
                {
                    // Any byte 4 value not listed leaves a as "" for this kind.
                    a = "enter";
                }
            }
            //win键
            if (0x81 == lpByte[2])
            {
                // Prefix joined in front of the key text at the end of this branch; the lookup
                // below uses the same codes as the plain-key table.
                string t = "windows+";
                // Same letter arithmetic as the plain-key branch: 0x04 plus 61 is 65, 'A'.
                if (lpByte[4] >= 0x04 && lpByte[4] <= 0x1D)
                {
                    char k = (char)(lpByte[4] + 61);
                    a += k;
                }
                else if (lpByte[4] >= 0x1E && lpByte[4] <= 0x26)
                {
                    // Same digit arithmetic: 0x1E plus 19 is 49, '1'; a is cleared first so only
                    // the digit remains before the prefix is added.
                    char k = (char)(lpByte[4] + 19);
                    a = "";
                    a += k;
                }
                else if (0x3A == lpByte[4])
                {
                    a = "f1";
                }
                else if (0x3B == lpByte[4])
                {
                    a = "f2";
                }
                else if (0x3c == lpByte[4])
                {
                    a = "f3";
                }
                else if (0x3d == lpByte[4])
                {
                    a = "f4";
                }
                else if (lpByte[4] == 0x46)
                {
                    // 0x46 is tested earlier here than in the plain-key table; every test is an
                    // exact match, so the position does not change the outcome.
                    a = "printscreen";
                }
                else if (0x3e == lpByte[4])
                {
                    a = "f5";
                }
                else if (0x3f == lpByte[4])
                {
                    a = "f6";
                }
                else if (0x40 == lpByte[4])
                {
                    a = "f7";
                }
                else if (0x41 == lpByte[4])
                {
                    a = "f8";
                }
                else if (0x42 == lpByte[4])
                {
                    a = "f9";
                }
                else if (0x43 == lpByte[4])
                {
                    a = "f10";
                }
                else if (0x44 == lpByte[4])
                {
                    a = "f11";
                }
                else if (0x45 == lpByte[4])
                {
                    a = "f12";
                }
                else if (0x27 == lpByte[4])
                {
                    a = "0";
                }
                else if (lpByte[4] == 0x59)
                {
                    a = "1";
                }
                else if (lpByte[4] == 0x5A)
                {
                    a = "2";
                }
                else if (lpByte[4] == 0x5B)
                {
                    a = "3";
                }
                else if (lpByte[4] == 0x5C)
                {
                    a = "4";
                }
                else if (lpByte[4] == 0x5D)
                {
                    a = "5";
                }
                else if (lpByte[4] == 0x65)
                {
                    // 0x65 is also placed differently from the plain-key table, with the same
                    // result.
                    a = "application";
                }
                else if (lpByte[4] == 0x5E)
                {
                    a = "6";
                }
                else if (lpByte[4] == 0x5F)
                {
                    a = "7";
                }
                else if (lpByte[4] == 0x60)
                {
                    a = "8";
                }
                else if (lpByte[4] == 0x61)
                {
                    a = "9";
                }
                else if (lpByte[4] == 0x62)
                {
                    a = "0";
                }
                else if (lpByte[4] == 0x63)
                {
                    a = "del";
                }
                else if (lpByte[4] == 0x58)
                {
                    a = "Enter";
                }
                else if (lpByte[4] == 0x57)
                {
                    a = "+";
                }
                else if (lpByte[4] == 0x56)
                {
                    a = "-";
                }
                else if (lpByte[4] == 0x55)
                {
                    a = "*";
                }
                else if (lpByte[4] == 0x54)
                {
                    a = "/";
                }
                else if (lpByte[4] == 0x53)
                {
                    a = "numlock";
                }
                else if (lpByte[4] == 0x52)
                {
                    a = "up";
                }
                else if (lpByte[4] == 0x51)
                {
                    a = "down";
                }
                else if (lpByte[4] == 0x50)
                {
                    a = "left";
                }
                else if (lpByte[4] == 0x4F)
                {
                    a = "right";
                }
                else if (lpByte[4] == 0x4E)
                {
                    a = "page down";
                }
                else if (lpByte[4] == 0x4D)
                {
                    a = "end";
                }
                else if (lpByte[4] == 0x4C)
                {
                    a = "delete";
                }
                else if (lpByte[4] == 0x4B)
                {
                    a = "page up";
                }
                else if (lpByte[4] == 0x4A)
                {
                    a = "home";
                }
                else if (lpByte[4] == 0x49)
                {
                    a = "insert";
                }
                else if (lpByte[4] == 0x48)
                {
                    a = "pause";
                }
                else if (lpByte[4] == 0x47)
                {
                    a = "scroll lock";
                }
                else if (lpByte[4] == 0x39)
                {
                    a = "caps lock";
                }
                else if (lpByte[4] == 0x38)
                {
                    a = "/";
                }
                else if (lpByte[4] == 0x37)
                {
                    a = ".";
                }
                else if (lpByte[4] == 0x36)
                {
                    a = ",";
                }
                else if (lpByte[4] == 0x35)
                {
                    a = "`";
                }
                else if (lpByte[4] == 0x34)
                {
                    a = "'";
                }
                else if (lpByte[4] == 0x33)
                {
                    a = ";";
                }
                else if (lpByte[4] == 0x31)
                {
                    a = "\\";
                }
                else if (lpByte[4] == 0x30)
                {
                    a = "]";
                }
                else if (lpByte[4] == 0x2F)
                {
                    a = "[";
                }
                else if (lpByte[4] == 0x2E)
                {
                    a = "=";
                }
                else if (lpByte[4] == 0x2D)
                {
                    a = "-";
                }
                else if (lpByte[4] == 0x2C)
                {
                    a = "space";
                }
                else if (lpByte[4] == 0x2b)
                {
                    a = "tab";
                }
                else if (lpByte[4] == 0x2A)
                {
                    a = "back";
                }
                else if (lpByte[4] == 0x29)
                {
                    // This branch yields "esc" for 0x29 where the plain-key branch yields
                    // "escape".
                    a = "esc";
                }
                else if (lpByte[4] == 0x28)
                {
                    a = "enter";
                }
                // The prefix is added after the lookup, so kind 0x81 with byte 4 = 0x04 returns
                // "windows+A", and an unlisted code returns just "windows+".
                a = t + a;

            }
            // Mouse kind: byte 5 names the button, and bytes 6 to 8 hold values shown in x_txt,
            // y_txt and w_txt.
            if (0x02 == lpByte[2])
            {
                // The button tests are exact matches, so at most one name is set; a byte 5 value
                // other than 1, 2 or 4 sets none.
                if (0x01 == lpByte[5])
                {
                    a = "mouseleft";
                }
                if (0x02 == lpByte[5])
                {
                    a = "mouseright";
                }
                if (0x04 == lpByte[5])
                {
                    a = "mousemiddle";
                }
                // A nonzero byte 6 replaces any button name with the movement message picked by
                // the language setting and writes the byte as a decimal number into x_txt.
                if (lpByte[6] != 0)
                {
                    x_txt.Text = lpByte[6].ToString();
                    // A true language setting selects the first message, false the English one.
                    if (Properties.Settings.Default.language)
                    {
                        a = "当前该键是鼠标移动设置";
                    }
                    else
                    {
                        a = "The key is the current mouse set";
                    }
                }
                // Byte 7 only updates y_txt and never changes the returned text. Each TextBox is
                // written only for a nonzero byte, so a zero leaves whatever text the box already
                // held.
                if (lpByte[7] != 0)
                {
                    y_txt.Text = lpByte[7].ToString();
                }
                // Checked last, so when bytes 6 and 8 are both nonzero the wheel message replaces
                // the movement message, while x_txt is still written.
                if (lpByte[8] != 0)
                {
                    w_txt.Text = lpByte[8].ToString();
                    if (Properties.Settings.Default.language)
                    {
                        a = "当前该键是鼠标滑轮设置";
                    }
                    else
                    {
                        a = "The key is the mouse pulley set";
                    }
                }
            }
            // Modifier kind: byte 3 is a modifier mask, byte 4 an optional key code and byte 5 an
            // optional mouse button. The three parts are built separately and joined as modifiers,
            // then mouse, then key.
            if (0x03 == lpByte[2])
            {
                // c gets the modifiers, d the key and e the mouse button; each stays "" when its
                // byte is 0 or matches no case.
                string c = "";
                string d = "";
                string e = "";
                // Mask bits traced from the cases are 0x01 ctrl, 0x02 shift, 0x04 alt and 0x08
                // windows, so 0x05 is 0x01 plus 0x04, giving "ctrl+alt". All fifteen nonzero masks
                // have a case; a mask of 0 leaves c empty.
                if (0x01 == lpByte[3])
                {
                    // A trailing "+" is added only when a key or mouse button follows, so a mask
                    // with nothing after it gives "ctrl" without a dangling plus.
                    if (lpByte[4] != 0 || lpByte[5] != 0)
                        c = "ctrl+";

                    else
                        c = "ctrl";
                }
                else if (0x02 == lpByte[3])
                {
                    if (lpByte[4] != 0 || lpByte[5] != 0)
                        c = "shift+";
                    else
                        c = "shift";
                }
                else if (0x04 == lpByte[3])
                {
                    if (lpByte[4] != 0 || lpByte[5] != 0)
                        c = "alt+";
                    else
                        c = "alt";
                }
                else if (0x08 == lpByte[3])
                {
                    if (lpByte[4] != 0 || lpByte[5] != 0)
                        c = "windows+";
                    else
                        c = "windows";
                }
                else if (0x05 == lpByte[3])
                {
                    // The word order in combined names is fixed per case, not by bit position; for
                    // example 0x0b gives "ctrl+windows+shift" and 0x0c gives "windows+alt".
                    if (lpByte[4] != 0 || lpByte[5] != 0)
                        c = "ctrl+alt+";
                    else
                        c = "ctrl+alt";
                }
                else if (0x03 == lpByte[3])
                {
                    if (lpByte[4] != 0 || lpByte[5] != 0)
                        c = "ctrl+shift+";
                    else
                        c = "ctrl+shift";
                }
                else if (0x09 == lpByte[3])
                {
                    if (lpByte[4] != 0 || lpByte[5] != 0)
                        c = "ctrl+windows+";
                    else
                        c = "ctrl+windows";
                }
                else if (0x06 == lpByte[3])
                {
                    if (lpByte[4] != 0 || lpByte[5] != 0)
                        c = "alt+shift+";
                    else
                        c = "alt+shift";
                }
                else if (0x0a == lpByte[3])
                {
                    if (lpByte[4] != 0 || lpByte[5] != 0)
                        c = "shift+windows+";
                    else
                        c = "shift+windows";
                }
                else if (0x0c == lpByte[3])
                {
                    if (lpByte[4] != 0 || lpByte[5] != 0)
                        c = "windows+alt+";
                    else
                        c = "windows+alt";
                }
                else if (0x07 == lpByte[3])
                {
                    if (lpByte[4] != 0 || lpByte[5] != 0)
                        c = "ctrl+alt+shift+";
                    else
                        c = "ctrl+alt+shift";
                }
                else if (0x0d == lpByte[3])
                {
                    if (lpByte[4] != 0 || lpByte[5] != 0)
                        c = "ctrl+alt+windows+";
                    else
                        c = "ctrl+alt+windows";
                }
                else if (0x0b == lpByte[3])
                {
                    if (lpByte[4] != 0 || lpByte[5] != 0)
                        c = "ctrl+windows+shift+";
                    else
                        c = "ctrl+windows+shift";
                }
                else if (0x0e == lpByte[3])
                {
                    if (lpByte[4] != 0 || lpByte[5] != 0)
                        c = "windows+alt+shift+";
                    else
                        c = "windows+alt+shift";
                }
                else if (0x0f == lpByte[3])
                {
                    if (lpByte[4] != 0 || lpByte[5] != 0)
                        c = "ctrl+alt+windows+shift+";
                    else
                        c = "ctrl+alt+windows+shift";

                }


                // A zero key code leaves d empty, so only the modifiers and any mouse button
                // appear in the result.
                if (lpByte[4] != 0)
                {
                    // Letters use the same plus-61 arithmetic as above: 0x04 gives 'A', appended
                    // to an empty d.
                    if (lpByte[4] >= 0x04 && lpByte[4] <= 0x1D)
                    {
                        char k = (char)(lpByte[4] + 61);
                        d += k;
                    }
                    // The digit text that reaches the result comes from the single-value tests
                    // that follow, which set d for 0x1E to 0x27.
                    if (lpByte[4] >= 0x1E && lpByte[4] <= 0x26)
                    {
                        char k = (char)(lpByte[4] + 19);
                        a = "";
                        a += k;
                    }
                    // 0x1E to 0x26 give "1" to "9" in d, one test per code.
                    if (0x1E == lpByte[4])
                    {
                        d = "1";
                    }
                    if (0x1F == lpByte[4])
                    {
                        d = "2";
                    }
                    if (0x20 == lpByte[4])
                    {
                        d = "3";
                    }
                    if (0x21 == lpByte[4])
                    {
                        d = "4";
                    }
                    if (0x22 == lpByte[4])
                    {
                        d = "5";
                    }
                    if (0x23 == lpByte[4])
                    {
                        d = "6";
                    }
                    if (0x24 == lpByte[4])
                    {
                        d = "7";
                    }
                    if (0x25 == lpByte[4])
                    {
                        d = "8";
                    }
                    if (0x26 == lpByte[4])
                    {
                        d = "9";
                    }
                    if (0x27 == lpByte[4])
                    {
                        d = "0";
                    }
                    // 0x3A to 0x45 give f1 to f12, as in the other branches.
                    if (0x3A == lpByte[4])
                    {
                        d = "f1";
                    }
                    if (0x3B == lpByte[4])
                    {
                        d = "f2";
                    }
                    if (0x3c == lpByte[4])
                    {
                        d = "f3";
                    }
                    if (0x3d == lpByte[4])
                    {
                        d = "f4";
                    }
                    if (0x3e == lpByte[4])
                    {
                        d = "f5";
                    }
                    if (0x3f == lpByte[4])
                    {
                        d = "f6";
                    }
                    if (0x40 == lpByte[4])
                    {
                        d = "f7";
                    }
                    if (0x41 == lpByte[4])
                    {
                        d = "f8";
                    }
                    if (0x42 == lpByte[4])
                    {
                        d = "f9";
                    }
                    if (0x43 == lpByte[4])
                    {
                        d = "f10";
                    }
                    if (0x44 == lpByte[4])
                    {
                        d = "f11";
                    }
                    if (0x45 == lpByte[4])
                    {
                        d = "f12";
                    }
                    // 0x27 is tested a second time with the same "0", so the outcome is unchanged.
                    if (0x27 == lpByte[4])
                    {
                        d = "0";
                    }
                    // Unlike the plain-key table, this table has no case for 0x46 or for 0x53 to
                    // 0x63, so those codes leave d empty.
                    if (0x65 == lpByte[4])
                    {
                        d = "application";
                    }
                    if (lpByte[4] == 0x52)
                    {
                        d = "up";
                    }
                    if (lpByte[4] == 0x51)
                    {
                        d = "down";
                    }
                    if (lpByte[4] == 0x50)
                    {
                        d = "left";
                    }
                    if (lpByte[4] == 0x4F)
                    {
                        d = "right";
                    }
                    if (lpByte[4] == 0x4E)
                    {
                        d = "page down";
                    }
                    if (lpByte[4] == 0x4D)
                    {
                        d = "end";
                    }
                    if (lpByte[4] == 0x4C)
                    {
                        d = "delete";
                    }
                    if (lpByte[4] == 0x4B)
                    {
                        d = "page up";
                    }
                    if (lpByte[4] == 0x4A)
                    {
                        d = "home";
                    }
                    if (lpByte[4] == 0x49)
                    {
                        d = "insert";
                    }
                    if (lpByte[4] == 0x48)
                    {
                        d = "pause";
                    }
                    if (lpByte[4] == 0x47)
                    {
                        d = "scroll lock";
                    }
                    if (lpByte[4] == 0x39)
                    {
                        d = "caps lock";
                    }
                    if (lpByte[4] == 0x38)
                    {
                        d = "/";
                    }
                    if (lpByte[4] == 0x37)
                    {
                        d = ".";
                    }
                    if (lpByte[4] == 0x36)
                    {
                        d = ",";
                    }
                    if (lpByte[4] == 0x35)
                    {
                        d = "`";
                    }
                    if (lpByte[4] == 0x34)
                    {
                        d = "'";
                    }
                    if (lpByte[4] == 0x33)
                    {
                        d = ";";
                    }
                    if (lpByte[4] == 0x31)
                    {
                        d = "\\";
                    }
                    if (lpByte[4] == 0x30)
                    {
                        d = "]";
                    }
                    if (lpByte[4] == 0x2F)
                    {
                        d = "[";
                    }
                    if (lpByte[4] == 0x2E)
                    {
                        d = "=";
                    }
                    if (lpByte[4] == 0x2D)
                    {
                        d = "-";
                    }
                    if (lpByte[4] == 0x2C)
                    {
                        d = "space";
                    }
                    if (lpByte[4] == 0x2b)
                    {
                        d = "tab";
                    }
                    if (lpByte[4] == 0x2A)
                    {
                        d = "back";
                    }
                    if (lpByte[4] == 0x29)
                    {
                        // "esc" here, matching the Windows branch.
                        d = "esc";
                    }
                    if (lpByte[4] == 0x28)
                    {
                        d = "enter";
                    }
                }
                //左键
                if (0x01 == lpByte[5])
                {
                    // Button codes 1, 2 and 4 are exact matches. A "+" follows the button name
                    // only when a key code is present, because the key comes after the button in
                    // the join.
                    if (lpByte[4] != 0)
                        e = "mouseleft+";
                    else
                        e = "mouseleft";
                }
                //右键
                if (0x02 == lpByte[5])
                {
                    if (lpByte[4] != 0)
                        e = "mouseright+";
                    else
                        e = "mouseright";
                }
                //中键
                if (0x04 == lpByte[5])
                {
                    if (lpByte[4] != 0)
                        e = "mousemiddle+";
                    else
                        e = "mousemiddle";
                }

                // Example: mask 0x05, key 0x04 and button 0 give "ctrl+alt+" plus "" plus "A", so
                // "ctrl+alt+A". Mask 0x01, key 0 and button 0x01 give "ctrl+" plus "mouseleft", so
                // "ctrl+mouseleft".
                a = c + e + d;

            }
            //字符
            if (0x04 == lpByte[2])
            {
                // Character kind: byte 1 gives a length, and the number of further packets read
                // follows from it in steps of eight. a stays "" here, so the string reaches the
                // caller only through txt.
                string text = "";
                // Lengths up to 8 are decoded from this reply alone; 9 to 16 read one more packet,
                // 17 to 24 two, 25 to 32 three, 33 to 40 four, and above 40 nothing is decoded.
                if (lpByte[1] <= 0x08)
                {
                    // ByteToChar starts at index 3, skipping the length in byte 1 and the kind
                    // byte 0x04 in byte 2, which its table would otherwise decode as 'a'.
                    text += ByteToChar(lpByte);
                    txt.Text = text;
                }
                else if (0x08 < lpByte[1] && lpByte[1] <= 0x10)
                {
                    // Two-packet case: txt is set after the first packet and again once the second
                    // has been appended.
                    text += ByteToChar(lpByte);
                    txt.Text = text;
                    // Each further packet is read into the same buffer, overwriting the previous
                    // one, so its text must be appended to text before the next read.
                    if (!EvleNoUSB.ReadUSB(p, lpByte, dwBytesToRead, ref lpNumberOfBytesRead))//读取HID设备一字节数据
                    {
                        // On a failed read a message box is shown and decoding continues on
                        // whatever the buffer holds.
                        MessageBox.Show("Read Fail.");
                    }
                    // ByteToCharTwo decodes bytes 1 to 8 of the later packet, with no header bytes
                    // skipped.
                    text += ByteToCharTwo(lpByte);
                    txt.Text = text;
                }
                else if (0x10 < lpByte[1] && lpByte[1] <= 0x18)
                {
                    // Lengths 17 to 24: the first reply plus two more packets, appended in arrival
                    // order, with txt set once at the end.
                    text += ByteToChar(lpByte);
                    if (!EvleNoUSB.ReadUSB(p, lpByte, dwBytesToRead, ref lpNumberOfBytesRead))//读取HID设备一字节数据
                    {
                        MessageBox.Show("Read Fail.");
                    }
                    text += ByteToCharTwo(lpByte);
                    if (!EvleNoUSB.ReadUSB(p, lpByte, dwBytesToRead, ref lpNumberOfBytesRead))
                    {
                        MessageBox.Show("Read Fail");
                    }
                    text += ByteToCharTwo(lpByte);
                    txt.Text = text;
                }
                else if (0x18 < lpByte[1] && lpByte[1] <= 0x20)
                {
                    // Lengths 25 to 32: the first reply plus three more packets.
                    text += ByteToChar(lpByte);
                    if (!EvleNoUSB.ReadUSB(p, lpByte, dwBytesToRead, ref lpNumberOfBytesRead))
                    {
                        MessageBox.Show("Read Fail.");
                    }
                    text += ByteToCharTwo(lpByte);
                    if (!EvleNoUSB.ReadUSB(p, lpByte, dwBytesToRead, ref lpNumberOfBytesRead))
                    {
                        MessageBox.Show("Read Fail.");
                    }
                    text += ByteToCharTwo(lpByte);
                    if (!EvleNoUSB.ReadUSB(p, lpByte, dwBytesToRead, ref lpNumberOfBytesRead))
                    {
                        MessageBox.Show("Read Fail.");
                    }
                    text += ByteToCharTwo(lpByte);
                    txt.Text = text;
                }
                else if (0x20 < lpByte[1] && lpByte[1] <= 0x28)
                {
                    // Lengths 33 to 40: the first reply plus four more packets.
                    text += ByteToChar(lpByte);
                    if (!EvleNoUSB.ReadUSB(p, lpByte, dwBytesToRead, ref lpNumberOfBytesRead))
                    {
                        MessageBox.Show("Read Fail.");
                    }
                    text += ByteToCharTwo(lpByte);
                    if (!EvleNoUSB.ReadUSB(p, lpByte, dwBytesToRead, ref lpNumberOfBytesRead))
                    {
                        MessageBox.Show("Read Fail");
                    }
                    text += ByteToCharTwo(lpByte);
                    if (!EvleNoUSB.ReadUSB(p, lpByte, dwBytesToRead, ref lpNumberOfBytesRead))
                    {
                        MessageBox.Show("Read Fail.");
                    }
                    text += ByteToCharTwo(lpByte);
                    if (!EvleNoUSB.ReadUSB(p, lpByte, dwBytesToRead, ref lpNumberOfBytesRead))
                    {
                        MessageBox.Show("Read Fail.");
                    }
                    text += ByteToCharTwo(lpByte);

                    txt.Text = text;
                }
            }
            // Closes the handle opened at the top of this call, after all reads including the
            // extra packets; the next call opens it again.
            EvleNoUSB.CloseUSBDevice(p);//（可略去不用）
            // For kinds 0x01, 0x81, 0x02 and 0x03 this is the decoded text; for kind 0x04 and
            // unknown kinds it is "".
            return a;
        }
      
        /// <summary>
        /// Decodes bytes 3 to 8 of the first character packet into a string in array order,
        /// skipping zero bytes. Codes with 0x80 set are shifted forms: the bit is cleared in the
        /// array itself before a different offset is applied, so the caller's buffer is changed.
        /// </summary>
        public string ByteToChar(Byte[] lpByte)
        {
            // a collects the decoded characters; c holds the most recently decoded character and
            // starts as a space.
            string a = "";
            char c = ' ';
            // Six positions, 3 through 8, the last index of a nine-byte buffer; a shorter array
            // would throw IndexOutOfRangeException.
            for (int i = 3; i < 9; i++)
            {
                // Tests run in order and stop at the first match. Worked values: 0x04 plus 93 is
                // 97 'a', lower case unlike the key branches of OneRead; 0x84 minus 0x80 is 0x04,
                // plus 61 is 65 'A'; 0x27 plus 9 is 48 '0'; 0x9E minus 0x80 is 0x1E, plus 3 is 33
                // '!'; 0x2C minus 12 is 32, a space.
                if ((lpByte[i] >= 0x04) && (lpByte[i] <= 0x1d)) c = (char)(lpByte[i] + 93);                         //a-z
                else if ((lpByte[i] >= 0x84) && (lpByte[i] <= 0x9d)) { lpByte[i] -= 0x80; c = (char)(lpByte[i] + 61); }            //大写A-Z
                else if ((lpByte[i] >= 0x1e) && (lpByte[i] <= 0x26)) c = (char)(lpByte[i] + 19);                  //1-9
                else if (lpByte[i] == 0x27) c = (char)(lpByte[i] + 9);                                                  //0
                else if ((lpByte[i] == 0x9E) || ((lpByte[i] >= 0xA0) && (lpByte[i] <= 0xA2))) { lpByte[i] -= 0x80; c = (char)(lpByte[i] + 3); }  //!,#,$,%
                else if (lpByte[i] == 0x9F) { lpByte[i] -= 0x80; c = (char)(lpByte[i] + 33); }    //@
                else if (lpByte[i] == 0xA3) { lpByte[i] -= 0x80; c = (char)(lpByte[i] + 59); }    //^
                else if ((lpByte[i] == 0xA4) || (lpByte[i] == 0xA6) || (lpByte[i] == 0xA7)) { lpByte[i] -= 0x80; c = (char)(lpByte[i] + 2); }   //&,(,)
                else if (lpByte[i] == 0xA5) { lpByte[i] -= 0x80; c = (char)(lpByte[i] + 5); }    //*
                else if (lpByte[i] == 0xAD) { lpByte[i] -= 0x80; c = (char)(lpByte[i] + 50); } //_
                else if (lpByte[i] == 0x2D) c = (char)(lpByte[i]);    //-
                else if (lpByte[i] == 0xAE) { lpByte[i] -= 0x80; c = (char)(lpByte[i] - 3); } //+
                else if (lpByte[i] == 0x2E) c = (char)(lpByte[i] + 15); //=
                else if (lpByte[i] == 0xAF) { lpByte[i] -= 0x80; c = (char)(lpByte[i] + 76); }  //{
                else if (lpByte[i] == 0x2F) c = (char)(lpByte[i] + 44); //[
                else if (lpByte[i] == 0xB0) { lpByte[i] -= 0x80; c = (char)(lpByte[i] + 77); } //}
                else if (lpByte[i] == 0x30) c = (char)(lpByte[i] + 45); //]
                else if (lpByte[i] == 0xB1) { lpByte[i] -= 0x80; c = (char)(lpByte[i] + 75); } //|
                else if (lpByte[i] == 0x31) c = (char)(lpByte[i] + 43); // '\'
                else if (lpByte[i] == 0xB3) { lpByte[i] -= 0x80; c = (char)(lpByte[i] + 7); } //:
                else if (lpByte[i] == 0x33) c = (char)(lpByte[i] + 8);   //;
                else if (lpByte[i] == 0xB4) { lpByte[i] -= 0x80; c = (char)(lpByte[i] - 18); }    //"
                else if (lpByte[i] == 0x34) c = (char)(lpByte[i] - 13);          //' 引号
                else if (lpByte[i] == 0xB5) { lpByte[i] -= 0x80; c = (char)(lpByte[i] + 73); } //~
                else if (lpByte[i] == 0xB6) { lpByte[i] -= 0x80; c = (char)(lpByte[i] + 6); } //<
                else if (lpByte[i] == 0x36) c = (char)(lpByte[i] - 10);  //,
                else if (lpByte[i] == 0xB7) { lpByte[i] -= 0x80; c = (char)(lpByte[i] + 7); } //>
                else if (lpByte[i] == 0xB8) { lpByte[i] -= 0x80; c = (char)(lpByte[i] + 7); } //?
                else if (lpByte[i] == 0x37) c = (char)(lpByte[i] - 9);   //.
                else if (lpByte[i] == 0x38) c = (char)(lpByte[i] - 9);   ///
                else if (lpByte[i] == 0x35) c = (char)(lpByte[i] + 43);    //`
                else if (lpByte[i] == 0x2c) c = (char)(lpByte[i] - 12);    //space
                else if (lpByte[i] == 0x58) c = (char)(lpByte[i] + 12215);   //』
                // A nonzero byte that matches no case still appends c, which then holds the
                // previous position's character, or a space if none came before. A cleared shifted
                // byte never reaches 0 here, since the smallest, 0x84, becomes 0x04.
                if (lpByte[i] != 0x00)
                {
                    a += c;
                }
            }
            // An all-zero packet returns "".
            return a;
        }
        /// <summary>
        /// Same table as ByteToChar but over bytes 1 to 8, eight characters per packet; OneRead
        /// uses it for the packets read after the first. It also clears the 0x80 bit in the array
        /// in place.
        /// </summary>
        public string ByteToCharTwo(Byte[] lpByte)
        {
            string a = "";
            char c = ' ';
            // Starts at index 1, so byte 0 is never decoded.
            for (int i = 1; i < 9; i++)
            {
                // Same first-match order and offsets as ByteToChar, so a change to one table needs
                // the same change in the other to keep first and later packets decoding alike.
                if ((lpByte[i] >= 0x04) && (lpByte[i] <= 0x1d)) c = (char)(lpByte[i] + 93);                         //a-z
                else if ((lpByte[i] >= 0x84) && (lpByte[i] <= 0x9d)) { lpByte[i] -= 0x80; c = (char)(lpByte[i] + 61); }            //大写A-Z
                else if ((lpByte[i] >= 0x1e) && (lpByte[i] <= 0x26)) c = (char)(lpByte[i] + 19);                  //1-9
                else if (lpByte[i] == 0x27) c = (char)(lpByte[i] + 9);                                                  //0
                else if ((lpByte[i] == 0x9E) || ((lpByte[i] >= 0xA0) && (lpByte[i] <= 0xA2))) { lpByte[i] -= 0x80; c = (char)(lpByte[i] + 3); }  //!,#,$,%
                else if (lpByte[i] == 0x9F) { lpByte[i] -= 0x80; c = (char)(lpByte[i] + 33); }    //@
                else if (lpByte[i] == 0xA3) { lpByte[i] -= 0x80; c = (char)(lpByte[i] + 59); }    //^
                else if ((lpByte[i] == 0xA4) || (lpByte[i] == 0xA6) || (lpByte[i] == 0xA7)) { lpByte[i] -= 0x80; c = (char)(lpByte[i] + 2); }   //&,(,)
                else if (lpByte[i] == 0xA5) { lpByte[i] -= 0x80; c = (char)(lpByte[i] + 5); }    //*
                else if (lpByte[i] == 0xAD) { lpByte[i] -= 0x80; c = (char)(lpByte[i] + 50); } //_
                else if (lpByte[i] == 0x2D) c = (char)(lpByte[i]);    //-
                else if (lpByte[i] == 0xAE) { lpByte[i] -= 0x80; c = (char)(lpByte[i] - 3); } //+
                else if (lpByte[i] == 0x2E) c = (char)(lpByte[i] + 15); //=
                else if (lpByte[i] == 0xAF) { lpByte[i] -= 0x80; c = (char)(lpByte[i] + 76); }  //{
                else if (lpByte[i] == 0x2F) c = (char)(lpByte[i] + 44); //[
                else if (lpByte[i] == 0xB0) { lpByte[i] -= 0x80; c = (char)(lpByte[i] + 77); } //}
                else if (lpByte[i] == 0x30) c = (char)(lpByte[i] + 45); //]
                else if (lpByte[i] == 0xB1) { lpByte[i] -= 0x80; c = (char)(lpByte[i] + 75); } //|
                else if (lpByte[i] == 0x31) c = (char)(lpByte[i] + 43); // '\'
                else if (lpByte[i] == 0xB3) { lpByte[i] -= 0x80; c = (char)(lpByte[i] + 7); } //:
                else if (lpByte[i] == 0x33) c = (char)(lpByte[i] + 8);   //;
                else if (lpByte[i] == 0xB4) { lpByte[i] -= 0x80; c = (char)(lpByte[i] - 18); }    //"
                else if (lpByte[i] == 0x34) c = (char)(lpByte[i] - 13);          //' 引号
                else if (lpByte[i] == 0xB5) { lpByte[i] -= 0x80; c = (char)(lpByte[i] + 73); } //~
                else if (lpByte[i] == 0xB6) { lpByte[i] -= 0x80; c = (char)(lpByte[i] + 6); } //<
                else if (lpByte[i] == 0x36) c = (char)(lpByte[i] - 10);  //,
                else if (lpByte[i] == 0xB7) { lpByte[i] -= 0x80; c = (char)(lpByte[i] + 7); } //>
                else if (lpByte[i] == 0xB8) { lpByte[i] -= 0x80; c = (char)(lpByte[i] + 7); } //?
                else if (lpByte[i] == 0x37) c = (char)(lpByte[i] - 9);   //.
                else if (lpByte[i] == 0x38) c = (char)(lpByte[i] - 9);   ///
                else if (lpByte[i] == 0x35) c = (char)(lpByte[i] + 43);    //`
                else if (lpByte[i] == 0x2c) c = (char)(lpByte[i] - 12);    //space
                else if (lpByte[i] == 0x58) c = (char)(lpByte[i] + 12215);   //』
                // Zero bytes add nothing, so trailing zeros in the last packet do not lengthen the
                // string; an unmatched nonzero byte repeats the previous character or adds a
                // space.
                if (lpByte[i] != 0x00)
                {
                    a += c;
                }
            }
            return a;
        }
    }
}
