using System;
using System.Windows.Forms;
using System.Threading;

namespace HidFootSwitch
{
    class WriteString
    {
        public void WriteStringOne(string str, byte number, IntPtr p, byte[] lpByte, UInt16 outputLength, UInt64 lpNumberOfBytesWritten)
        {
            int i;
            for (i = 1; i < 8; i++)
            {
                lpByte[i] = (byte)(0x00);
            }
            if (str != null && str != "")
            {
                lpByte[1] = (byte)1;
                lpByte[2] = (byte)0x81;
                lpByte[3] = (byte)(str.Length + 2);
                lpByte[4] = number;
                if (!EvleNoUSB.WriteUSB(p, lpByte, outputLength, ref lpNumberOfBytesWritten))
                {
                    MessageBox.Show("Open USB Device Failure.");
                }
                else
                {
                    if (str.Length <= 6)
                    {
                        lpByte[1] = (byte)(str.Length + 2);
                        lpByte[2] = (byte)0x04;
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
                        lpByte[1] = (byte)(str.Length + 2);
                        lpByte[2] = (byte)0x04;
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
                                lpByte[i] = (byte)(0x00);
                            }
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
                        lpByte[2] = (byte)0x04;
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
                                lpByte[i] = (byte)(0x00);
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
                                    lpByte[i] = (byte)(0x00);
                                }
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
                        lpByte[2] = (byte)0x04;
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
                                lpByte[i] = (byte)(0x00);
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
                                    lpByte[i] = (byte)(0x00);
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
                                        lpByte[i] = (byte)(0x00);
                                    }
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
                        lpByte[1] = (byte)(str.Length + 2);
                        lpByte[2] = (byte)0x04;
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
                                lpByte[i] = (byte)(0x00);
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
                                    lpByte[i] = (byte)(0x00);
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
                                        lpByte[i] = (byte)(0x00);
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
                                        Thread.Sleep(1000);
                                        for (i = 0; i < 9; i++)
                                        {
                                            lpByte[i] = (byte)(0x00);
                                        }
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
                MessageBox.Show(number + "键数据写入失败**");
            }
        }
        public byte CharToByte(char a)
        {
            if (a >= 97 && a <= 122)
            {
                return ((byte)((byte)a - (byte)93));
            }
            else if (a >= 65 && a <= 90)
            {
                return ((byte)((byte)a - (byte)61));
            }
            else if (a >= 49 && a <= 57)
            {

                return ((byte)((byte)a - (byte)19));
            }
            else if (a == 48)
            {
                return ((byte)((byte)a - (byte)9));
            }
            else if (a == 33 || a == 35 || a == 36 || a == 37)
            {
                return ((byte)((byte)a - (byte)3));
            }
            else if (a == 64)
            {
                return ((byte)((byte)a - (byte)33));
            }
            else if (a == 94)
            {
                return ((byte)((byte)a - (byte)59));
            }
            else if (a == 38 || a == 40 || a == 41)
            {
                return ((byte)((byte)a - (byte)2));
            }
            else if (a == 42)
            {
                return ((byte)((byte)a - (byte)5));
            }
            else if (a == 95)
            {
                return ((byte)((byte)a - (byte)50));
            }
            else if (a == 45)
            {
                return ((byte)a);
            }
            else if (a == 43)
            {
                return ((byte)((byte)a + (byte)3));
            }
            else if (a == 61)
            {
                return ((byte)((byte)a - (byte)15));
            }
            else if (a == 123)
            {
                return ((byte)((byte)a - (byte)76));
            }
            else if (a == 91)
            {
                return ((byte)((byte)a - (byte)44));
            }
            else if (a == 125)
            {
                return ((byte)((byte)a - (byte)77));
            }
            else if (a == 93)
            {
                return ((byte)((byte)a - (byte)45));
            }
            else if (a == 124)
            {
                return ((byte)((byte)a - (byte)75));
            }
            else if (a == 92)
            {
                return ((byte)((byte)a - (byte)43));
            }
            else if (a == 32)
            {
                return ((byte)44);
            }
            else if (a == 58)
            {
                return ((byte)((byte)a - (byte)7));
            }
            else if (a == 59)
            {
                return ((byte)51);
            }
            else if (a == 34)
            {
                return ((byte)((byte)a + (byte)18));
            }
            else if (a == 39)
            {
                return ((byte)52);
            }
            else if (a == 126)
            {
                return ((byte)((byte)a - (byte)73));
            }
            else if (a == 60)
            {
                return ((byte)((byte)a - (byte)6));
            }
            else if (a == 44)
            {
                return ((byte)54);
            }
            else if (a == 62 || a == 63)
            {
                return ((byte)((byte)a - (byte)7));
            }
            else if (a == 46)
            {
                return ((byte)55);
            }
            else if (a == 96)
            {
                return ((byte)53);
            }
            else if (a == 47)
            {
                return ((byte)56);
            }
            else
                return ((byte)0);
        }
    }
}
