/*
 * Translates a one-byte key code into the byte value the device expects, using a chain of exact
 * matches and contiguous ranges. Any code that is not listed, including 0, yields 0, so callers
 * can treat 0 as "no key".
 */
namespace HidFootSwitch
{
    class KeyNumber
    {
        public byte KeyDownToData(byte KeyNumber)
        {
            byte keydowntodata;
            // 0 is checked first so that an empty key slot passes through as 0.
            if (KeyNumber == 0)
            {
                keydowntodata = 0;
            }
            else if (KeyNumber <= 90 && KeyNumber >= 65)
            {
                // Letter range 65..90 shifts down by 61, so 65 gives 4 and 90 gives 29.
                keydowntodata = (byte)(KeyNumber - 61);
            }
            else if (KeyNumber == 48)
            {
                // 48 is handled apart from 49..57 because its result comes after them: 49 gives
                // 30, 57 gives 38 and 48 gives 39.
                keydowntodata = 39;
            }
            else if (KeyNumber <= 57 && KeyNumber >= 49)
            {
                keydowntodata = (byte)(KeyNumber - 19);
            }
            else if (KeyNumber == 96)
            {
                // The 96..105 block yields exactly the same values as 48..57 (96 gives 39, 97
                // gives 30, 105 gives 38), so the two groups cannot be told apart in the result.
                keydowntodata = 39;
            }
            else if (KeyNumber <= 105 && KeyNumber >= 97)
            {
                keydowntodata = (byte)(KeyNumber - 67);
            }
            else if (KeyNumber == 110)
            {
                keydowntodata = 99;
            }
            else if (KeyNumber <= 123 && KeyNumber >= 112)
            {
                // 112..123 shifts down by 54, so 112 gives 58 and 123 gives 69.
                keydowntodata = (byte)(KeyNumber - 54);
            }
            else if (KeyNumber == 8)
            {
                // From here on each case is a single fixed pair. No input is tested twice and no
                // single value falls inside an earlier range, so these branches can be reordered
                // safely.
                keydowntodata = 42;
            }
            else if (KeyNumber == 9)
            {
                keydowntodata = 43;
            }
            else if (KeyNumber == 13)
            {
                keydowntodata = 40;
            }
            else if (KeyNumber == 19)
            {
                keydowntodata = 72;
            }
            else if (KeyNumber == 20)
            {
                keydowntodata = 57;
            }
            else if (KeyNumber == 27)
            {
                keydowntodata = 41;
            }
            else if (KeyNumber == 32)
            {
                keydowntodata = 44;
            }

            else if (KeyNumber == 33)
            {
                keydowntodata = 75;
            }
            else if (KeyNumber == 34)
            {
                keydowntodata = 78;
            }
            else if (KeyNumber == 35)
            {
                keydowntodata = 77;
            }
            else if (KeyNumber == 36)
            {
                keydowntodata = 74;
            }
            else if (KeyNumber == 37)
            {
                keydowntodata = 80;
            }
            else if (KeyNumber == 38)
            {
                keydowntodata = 82;
            }
            else if (KeyNumber == 39)
            {
                keydowntodata = 79;
            }
            else if (KeyNumber == 40)
            {
                keydowntodata = 81;
            }
            else if (KeyNumber == 45)
            {
                keydowntodata = 73;
            }
            else if (KeyNumber == 46)
            {
                keydowntodata = 76;
            }
            else if (KeyNumber == 144)
            {
                keydowntodata = 83;
            }
            else if (KeyNumber == 44)
            {
                keydowntodata = 70;
            }
            else if (KeyNumber == 145)
            {
                keydowntodata = 71;
            }
            else if (KeyNumber == 189)
            {
                keydowntodata = 45;
            }
            else if (KeyNumber == 187)
            {
                keydowntodata = 46;
            }
            else if (KeyNumber == 219)
            {
                keydowntodata = 47;
            }
            else if (KeyNumber == 221)
            {
                keydowntodata = 48;
            }
            else if (KeyNumber == 220)
            {
                keydowntodata = 49;
            }
            else if (KeyNumber == 186)
            {
                keydowntodata = 51;
            }
            else if (KeyNumber == 222)
            {
                keydowntodata = 52;
            }
            else if (KeyNumber == 111)
            {
                keydowntodata = 84;
            }
            else if (KeyNumber == 106)
            {
                keydowntodata = 85;
            }
            else if (KeyNumber == 109)
            {
                keydowntodata = 86;
            }
            else if (KeyNumber == 107)
            {
                keydowntodata = 87;
            }
            else if (KeyNumber == 188)
            {
                keydowntodata = 54;
            }
            else if (KeyNumber == 190)
            {
                keydowntodata = 55;
            }
            else if (KeyNumber == 191)
            {
                keydowntodata = 56;
            }
            else if (KeyNumber == 192)
            {
                keydowntodata = 53;
            }
            else if (KeyNumber == 93)
            {
                keydowntodata = 101;
            }
            else
                keydowntodata = 0;
            // Each shifted range starts above its offset, so the byte subtraction never wraps.
            return keydowntodata;
        }
    }
}
