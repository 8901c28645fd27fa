/*
 * Sends a text string to a USB device as a series of output reports, converting each character to
 * a one-byte code first. WriteStringOne first writes a header report carrying the key number and
 * the string length plus two. Only if that write succeeds does it send the characters in chunks:
 * six in the first data report and up to eight in each later one, for at most 38 characters.
 * CharToByte supplies each character's code. Every report is built in the single caller-supplied
 * buffer lpByte, which is cleared and refilled between writes, and any failed write shows a
 * message box and stops the remaining reports.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace HidFootSwitch
{
    /// <summary>
    /// Holds no fields; all state comes in through the arguments of WriteStringOne.
    /// </summary>
    class WriteString
    {
        /// <summary>
        /// Writes str for the key given by number to the device behind handle p. lpByte must have
        /// at least nine elements because indices up to 8 are written, and outputLength is passed
        /// unchanged to every EvleNoUSB.WriteUSB call. lpNumberOfBytesWritten is a by-value
        /// parameter, so the count WriteUSB returns through ref stays inside this method. Nothing
        /// is returned; failures surface only as message boxes.
        /// </summary>
        public void WriteStringOne(string str, byte number, IntPtr p, byte[] lpByte, UInt16 outputLength, UInt64 lpNumberOfBytesWritten)
        {
            int i;
            // Clears indices 1 to 7 only, so index 0 keeps the caller's value for the header and
            // first data report.
            for (i = 1; i < 8; i++)
            {
                lpByte[i] = 0x00;
            }
            // Null or empty strings skip every write and only show a message.
            if (str != null && str != "")
            {
                // Header layout: index 1 is 1, index 2 the 0x81 tag, index 3 the length plus two,
                // index 4 the key number; for "hello" index 3 becomes 7.
                lpByte[1] = 1;
                lpByte[2] = 0x81;
                lpByte[3] = (byte)(str.Length + 2);
                lpByte[4] = number;
                // Data reports are sent only after the header write succeeds.
                if (!EvleNoUSB.WriteUSB(p, lpByte, outputLength, ref lpNumberOfBytesWritten))
                {
                    MessageBox.Show("Open USB Device Failure.");
                }
                else
                {
                    // Picks one to five data reports by length: the first carries str[0] to str[5]
                    // and each later one the next eight characters, so the limits 6, 14, 22, 30
                    // and 38 are 6 plus multiples of 8.
                    if (str.Length <= 6)
                    {
                        // First data report repeats the length-plus-two byte at index 1 and puts
                        // the 0x04 tag at index 2, with characters from index 3; a six-character
                        // string fills indices 3 to 8.
                        lpByte[1] = (byte)(str.Length + 2);
                        lpByte[2] = 0x04;
                        for (i = 3; i < (str.Length + 3); i++)
                        {
                            lpByte[i] = CharToByte(str[i - 3]);
                        }
                        if (!EvleNoUSB.WriteUSB(p, lpByte, outputLength, ref lpNumberOfBytesWritten))
                        {
                            MessageBox.Show("Write USB Device Failure.");
                        }
                    }
                    else if (str.Length > 6 && str.Length <= 14)
                    {
                        // Same first report as the short case, but always exactly six characters,
                        // str[0] to str[5] at indices 3 to 8.
                        lpByte[1] = (byte)(str.Length + 2);
                        lpByte[2] = 0x04;
                        for (i = 3; i < 9; i++)
                        {
                            lpByte[i] = CharToByte(str[i - 3]);
                        }
                        if (!EvleNoUSB.WriteUSB(p, lpByte, outputLength, ref lpNumberOfBytesWritten))
                        {
                            MessageBox.Show("Write USB Device Failure.");
                        }
                        else
                        {
                            // Continuation reports are cleared from index 0 to 8 and carry no
                            // length or tag byte; characters start at index 1.
                            for (i = 0; i < 9; i++)
                            {
                                lpByte[i] = 0x00;
                            }
                            // i runs from 1 to Length-6, so str[5+i] covers str[6] through the
                            // last character; 14 characters fill indices 1 to 8.
                            for (i = 1; i < (str.Length - 5); i++)
                            {
                                lpByte[i] = CharToByte(str[5 + i]);
                            }
                            if (!EvleNoUSB.WriteUSB(p, lpByte, outputLength, ref lpNumberOfBytesWritten))
                            {
                                MessageBox.Show("Write USB Device Failure.");
                            }
                        }
                    }
                    else if (str.Length > 14 && str.Length <= 22)
                    {
                        lpByte[1] = (byte)(str.Length + 2);
                        lpByte[2] = 0x04;
                        for (i = 3; i < 9; i++)
                        {
                            lpByte[i] = CharToByte(str[i - 3]);
                        }
                        if (!EvleNoUSB.WriteUSB(p, lpByte, outputLength, ref lpNumberOfBytesWritten))
                        {
                            MessageBox.Show("Write USB Device Failure.");
                        }
                        else
                        {
                            for (i = 0; i < 9; i++)
                            {
                                lpByte[i] = 0x00;
                            }
                            // Middle chunks are always full: i from 1 to 8 copies str[6] to
                            // str[13].
                            for (i = 1; i < 9; i++)
                            {
                                lpByte[i] = CharToByte(str[5 + i]);
                            }
                            if (!EvleNoUSB.WriteUSB(p, lpByte, outputLength, ref lpNumberOfBytesWritten))
                            {
                                MessageBox.Show("Write USB Device Failure.");
                            }
                            else
                            {
                                for (i = 0; i < 9; i++)
                                {
                                    lpByte[i] = 0x00;
                                }
                                // Last chunk takes str[14] onward; for 20 characters i runs 1 to
                                // 6, copying str[14] to str[19].
                                for (i = 1; i < (str.Length - 13); i++)
                                {
                                    lpByte[i] = CharToByte(str[13 + i]);
                                }
                                if (!EvleNoUSB.WriteUSB(p, lpByte, outputLength, ref lpNumberOfBytesWritten))
                                {
                                    MessageBox.Show("Write USB Device Failure.");
                                }
                            }
                        }
                    }
                    else if (str.Length > 22 && str.Length <= 30)
                    {
                        lpByte[1] = (byte)(str.Length + 2);
                        lpByte[2] = 0x04;
                        for (i = 3; i < 9; i++)
                        {
                            lpByte[i] = CharToByte(str[i - 3]);
                        }
                        if (!EvleNoUSB.WriteUSB(p, lpByte, outputLength, ref lpNumberOfBytesWritten))
                        {
                            MessageBox.Show("Write USB Device Failure.");
                        }
                        else
                        {
                            for (i = 0; i < 9; i++)
                            {
                                lpByte[i] = 0x00;
                            }
                            for (i = 1; i < 9; i++)
                            {
                                lpByte[i] = CharToByte(str[5 + i]);
                            }
                            if (!EvleNoUSB.WriteUSB(p, lpByte, outputLength, ref lpNumberOfBytesWritten))
                            {
                                MessageBox.Show("Write USB Device Failure.");
                            }
                            else
                            {
                                for (i = 0; i < 9; i++)
                                {
                                    lpByte[i] = 0x00;
                                }
                                // Third report covers str[14] to str[21].
                                for (i = 1; i < 9; i++)
                                {
                                    lpByte[i] = CharToByte(str[13 + i]);
                                }
                                if (!EvleNoUSB.WriteUSB(p, lpByte, outputLength, ref lpNumberOfBytesWritten))
                                {
                                    MessageBox.Show("Write USB Device Failure.");
                                }
                                else
                                {
                                    for (i = 0; i < 9; i++)
                                    {
                                        lpByte[i] = 0x00;
                                    }
                                    // Remainder starts at str[22]; 30 characters fill indices 1 to
                                    // 8 with str[22] to str[29].
                                    for (i = 1; i < (str.Length - 21); i++)
                                    {
                                        lpByte[i] = CharToByte(str[21 + i]);
                                    }
                                    if (!EvleNoUSB.WriteUSB(p, lpByte, outputLength, ref lpNumberOfBytesWritten))
                                    {
                                        MessageBox.Show("Write USB Device Failure.");
                                    }
                                }
                            }
                        }
                    }
                    else if (str.Length > 30 && str.Length <= 38)
                    {
                        // Longest accepted range; a longer string still gets the header report,
                        // then only a message and no data reports.
                        lpByte[1] = (byte)(str.Length + 2);
                        lpByte[2] = 0x04;
                        for (i = 3; i < 9; i++)
                        {
                            lpByte[i] = CharToByte(str[i - 3]);
                        }
                        if (!EvleNoUSB.WriteUSB(p, lpByte, outputLength, ref lpNumberOfBytesWritten))
                        {
                            MessageBox.Show("Write USB Device Failure.");
                        }
                        else
                        {
                            for (i = 0; i < 9; i++)
                            {
                                lpByte[i] = 0x00;
                            }
                            for (i = 1; i < 9; i++)
                            {
                                lpByte[i] = CharToByte(str[5 + i]);
                            }
                            if (!EvleNoUSB.WriteUSB(p, lpByte, outputLength, ref lpNumberOfBytesWritten))
                            {
                                MessageBox.Show("Write USB Device Failure.");
                            }
                            else
                            {
                                for (i = 0; i < 9; i++)
                                {
                                    lpByte[i] = 0x00;
                                }
                                for (i = 1; i < 9; i++)
                                {
                                    lpByte[i] = CharToByte(str[13 + i]);
                                }
                                if (!EvleNoUSB.WriteUSB(p, lpByte, outputLength, ref lpNumberOfBytesWritten))
                                {
                                    MessageBox.Show("Write USB Device Failure.");
                                }
                                else
                                {
                                    for (i = 0; i < 9; i++)
                                    {
                                        lpByte[i] = 0x00;
                                    }
                                    for (i = 1; i < 9; i++)
                                    {
                                        lpByte[i] = CharToByte(str[21 + i]);
                                    }
                                    if (!EvleNoUSB.WriteUSB(p, lpByte, outputLength, ref lpNumberOfBytesWritten))
                                    {
                                        MessageBox.Show("Write USB Device Failure.");
                                    }
                                    else
                                    {
                                        // Blocks the calling thread for one second before the
                                        // fifth report, which only this branch sends.
                                        Thread.Sleep(1000);
                                        for (i = 0; i < 9; i++)
                                        {
                                            lpByte[i] = 0x00;
                                        }
                                        // Final chunk holds str[30] onward; 38 characters give i
                                        // from 1 to 8.
                                        for (i = 1; i < (str.Length - 29); i++)
                                        {
                                            lpByte[i] = CharToByte(str[29 + i]);
                                        }
                                        if (!EvleNoUSB.WriteUSB(p, lpByte, outputLength, ref lpNumberOfBytesWritten))
                                        {
                                            MessageBox.Show("Write USB Device Failure.");
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                        MessageBox.Show("The Length Of String Had Move Than 38.");
                }

            }
            else
            {
                // Puts the numeric key number in front of the message text.
                MessageBox.Show(number + "键数据写入失败**");
            }
        }
        /// <summary>
        /// Maps one character to a byte by arithmetic on its code point, returning 0 for any
        /// unmatched character such as a tab or a non-ASCII letter. Matched results run from 4 to
        /// 56, and most codes are shared by two characters, so the byte alone does not tell them
        /// apart.
        /// </summary>
        public byte CharToByte(char a)
        {
            // Lowercase: 'a' (97) gives 4 and 'z' (122) gives 29.
            if (a >= 97 && a <= 122)
            {
                return (byte)(a - 93);
            }
            else if (a >= 65 && a <= 90)
            {
                // Uppercase lands on the same codes: 'A' (65) minus 61 is 4, so case is lost.
                return (byte)(a - 61);
            }
            else if (a >= 49 && a <= 57)
            {

                // '1' to '9' give 30 to 38; '0' below gives 39, placing zero after nine.
                return (byte)(a - 19);
            }
            else if (a == 48)
            {
                return (byte)(a - 9);
            }
            else if (a == 33 || a == 35 || a == 36 || a == 37)
            {
                // Shifted digit symbols reuse digit codes: '!' gives 30 like '1', '#' 32 like '3',
                // '$' 33 and '%' 34.
                return (byte)(a - 3);
            }
            else if (a == 64)
            {
                // '@' gives 31, the same as '2'.
                return (byte)(a - 33);
            }
            else if (a == 94)
            {
                // '^' gives 35, the same as '6'.
                return (byte)(a - 59);
            }
            else if (a == 38 || a == 40 || a == 41)
            {
                // '&' gives 36, '(' 38 and ')' 39, matching '7', '9' and '0'.
                return (byte)(a - 2);
            }
            else if (a == 42)
            {
                // '*' gives 37, the same as '8'.
                return (byte)(a - 5);
            }
            else if (a == 95)
            {
                // '_' gives 45, the byte '-' maps to unchanged below.
                return (byte)(a - 50);
            }
            else if (a == 45)
            {
                return (byte)a;
            }
            else if (a == 43)
            {
                // '+' gives 46, shared with '=' below.
                return (byte)(a + 3);
            }
            else if (a == 61)
            {
                return (byte)(a - 15);
            }
            else if (a == 123)
            {
                // '{' and '[' both give 47; '}' and ']' both 48; '|' and '\' both 49.
                return (byte)(a - 76);
            }
            else if (a == 91)
            {
                return (byte)(a - 44);
            }
            else if (a == 125)
            {
                return (byte)(a - 77);
            }
            else if (a == 93)
            {
                return (byte)(a - 45);
            }
            else if (a == 124)
            {
                return (byte)(a - 75);
            }
            else if (a == 92)
            {
                return (byte)(a - 43);
            }
            else if (a == 32)
            {
                // Space returns the fixed value 44.
                return 44;
            }
            else if (a == 58)
            {
                // ':' and ';' both give 51; '"' and the apostrophe both give 52.
                return (byte)(a - 7);
            }
            else if (a == 59)
            {
                return 51;
            }
            else if (a == 34)
            {
                return (byte)(a + 18);
            }
            else if (a == 39)
            {
                return 52;
            }
            else if (a == 126)
            {
                // '~' and '`' both give 53; '<' and ',' both give 54.
                return (byte)(a - 73);
            }
            else if (a == 60)
            {
                return (byte)(a - 6);
            }
            else if (a == 44)
            {
                return 54;
            }
            else if (a == 62 || a == 63)
            {
                // '>' (62) and '?' (63) minus 7 give 55 and 56, the codes of '.' and '/' below.
                return (byte)(a - 7);
            }
            else if (a == 46)
            {
                return 55;
            }
            else if (a == 96)
            {
                return 53;
            }
            else if (a == 47)
            {
                // '/' is the last match; any other character falls through to 0, which
                // WriteStringOne copies into the report like any other code.
                return 56;
            }
            else
                return 0;
        }
    }
}
