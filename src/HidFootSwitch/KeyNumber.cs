namespace HidFootSwitch
{
    class KeyNumber
    {
        public byte KeyDownToDate(byte KeyNumber)
        {
            byte keydowntodate;
            if (KeyNumber == 0)
            {
                keydowntodate = 0;
            }
            else if (KeyNumber <= 90 && KeyNumber >= 65)
            {
                keydowntodate = (byte)(KeyNumber - 61);
            }
            else if (KeyNumber == 48)
            {
                keydowntodate = 39;
            }
            else if (KeyNumber <= 57 && KeyNumber >= 49)
            {
                keydowntodate = (byte)(KeyNumber - 19);
            }
            else if (KeyNumber == 96)
            {
                keydowntodate = 39;
            }
            else if (KeyNumber <= 105 && KeyNumber >= 97)
            {
                keydowntodate = (byte)(KeyNumber - 67);
            }
            else if (KeyNumber == 110)
            {
                keydowntodate = 99;
            }
            else if (KeyNumber <= 123 && KeyNumber >= 112)
            {
                keydowntodate = (byte)(KeyNumber - 54);
            }
            else if (KeyNumber == 8)
            {
                keydowntodate = 42;
            }
            else if (KeyNumber == 9)
            {
                keydowntodate = 43;
            }
            else if (KeyNumber == 13)
            {
                keydowntodate = 40;
            }
            else if (KeyNumber == 19)
            {
                keydowntodate = 72;
            }
            else if (KeyNumber == 20)
            {
                keydowntodate = 57;
            }
            else if (KeyNumber == 27)
            {
                keydowntodate = 41;
            }
            else if (KeyNumber == 32)
            {
                keydowntodate = 44;
            }

            else if (KeyNumber == 33)
            {
                keydowntodate = 75;
            }
            else if (KeyNumber == 34)
            {
                keydowntodate = 78;
            }
            else if (KeyNumber == 35)
            {
                keydowntodate = 77;
            }
            else if (KeyNumber == 36)
            {
                keydowntodate = 74;
            }
            else if (KeyNumber == 37)
            {
                keydowntodate = 80;
            }
            else if (KeyNumber == 38)
            {
                keydowntodate = 82;
            }
            else if (KeyNumber == 39)
            {
                keydowntodate = 79;
            }
            else if (KeyNumber == 40)
            {
                keydowntodate = 81;
            }
            else if (KeyNumber == 45)
            {
                keydowntodate = 73;
            }
            else if (KeyNumber == 46)
            {
                keydowntodate = 76;
            }
            else if (KeyNumber == 144)
            {
                keydowntodate = 83;
            }
            else if (KeyNumber == 44)
            {
                keydowntodate = 70;
            }
            else if (KeyNumber == 145)
            {
                keydowntodate = 71;
            }
            else if (KeyNumber == 189)
            {
                keydowntodate = 45;
            }
            else if (KeyNumber == 187)
            {
                keydowntodate = 46;
            }
            else if (KeyNumber == 219)
            {
                keydowntodate = 47;
            }
            else if (KeyNumber == 221)
            {
                keydowntodate = 48;
            }
            else if (KeyNumber == 220)
            {
                keydowntodate = 49;
            }
            else if (KeyNumber == 186)
            {
                keydowntodate = 51;
            }
            else if (KeyNumber == 222)
            {
                keydowntodate = 52;
            }
            else if (KeyNumber == 111)
            {
                keydowntodate = 84;
            }
            else if (KeyNumber == 106)
            {
                keydowntodate = 85;
            }
            else if (KeyNumber == 109)
            {
                keydowntodate = 86;
            }
            else if (KeyNumber == 107)
            {
                keydowntodate = 87;
            }
            else if (KeyNumber == 188)
            {
                keydowntodate = 54;
            }
            else if (KeyNumber == 190)
            {
                keydowntodate = 55;
            }
            else if (KeyNumber == 191)
            {
                keydowntodate = 56;
            }
            else if (KeyNumber == 192)
            {
                keydowntodate = 53;
            }
            else if (KeyNumber == 93)
            {
                keydowntodate = 101;
            }
            else
                keydowntodate = 0;
            return keydowntodate;
        }
    }
}
