// Stand-in for EvleNoUSB, the USB library of the foot switch, and for the foot switch behind it.
// It is not the maker's library: it keeps each pedal's setting in memory while the program runs,
// as the device keeps it, and answers the packets that OneRead_css and WriteString send.
using System;
using System.Collections.Generic;

namespace HidFootSwitch
{
    class EvleNoUSB
    {
        const int FootSwitchVid = 0x0C45;
        const int FootSwitchPid = 0x7403;
        // 每个踏板保存的设置：L 个字节，从第一个数据包的 [1] 开始
        static readonly Dictionary<byte, byte[]> settings = new Dictionary<byte, byte[]>();
        static readonly HashSet<IntPtr> openHandles = new HashSet<IntPtr>();
        static int lastHandle;
        static byte pedal;
        static byte[] incoming;
        static int incomingCount;
        static int readOffset;

        public static IntPtr OpenUSBDevice(int vid, int pid)
        {
            if (vid != FootSwitchVid || pid != FootSwitchPid)
            {
                return new IntPtr(-1);
            }
            IntPtr p = new IntPtr(++lastHandle);
            openHandles.Add(p);
            return p;
        }

        public static UInt16 GetInputLength(IntPtr p)
        {
            return 9;
        }

        public static UInt16 GetOutputLength(IntPtr p)
        {
            return 9;
        }

        public static bool WriteUSB(IntPtr p, byte[] lpByte, UInt16 length, ref UInt64 lpNumberOfBytesWritten)
        {
            if (!openHandles.Contains(p))
            {
                return false;
            }
            if (lpByte[1] == 0x01 && lpByte[2] == 0x81)
            {
                // 写入头：踏板 [4] 的 [3] 个字节的设置随后到来
                pedal = lpByte[4];
                incoming = new byte[lpByte[3]];
                incomingCount = 0;
            }
            else if (lpByte[1] == 0x01 && lpByte[2] == 0x82)
            {
                // 读取请求：之后每次 ReadUSB 返回该踏板设置的下一个数据包
                pedal = lpByte[4];
                incoming = null;
                readOffset = 0;
            }
            else if (incoming != null)
            {
                for (int i = 1; i < 9 && incomingCount < incoming.Length; i++)
                {
                    incoming[incomingCount++] = lpByte[i];
                }
                if (incomingCount == incoming.Length)
                {
                    settings[pedal] = incoming;
                    incoming = null;
                }
            }
            lpNumberOfBytesWritten = 9;
            return true;
        }

        public static bool ReadUSB(IntPtr p, byte[] lpByte, UInt16 length, ref UInt64 lpNumberOfBytesRead)
        {
            if (!openHandles.Contains(p))
            {
                return false;
            }
            byte[] setting;
            settings.TryGetValue(pedal, out setting);
            lpByte[0] = 0x00;
            for (int i = 1; i < 9; i++, readOffset++)
            {
                lpByte[i] = (setting != null && readOffset < setting.Length) ? setting[readOffset] : (byte)0x00;
            }
            lpNumberOfBytesRead = 9;
            return true;
        }

        public static void CloseUSBDevice(IntPtr p)
        {
            openHandles.Remove(p);
        }
    }
}
