using System;

namespace ZennoNex
{
    /// <summary>
    /// Commonly string methods I write over and over
    /// </summary>
    public class MyStrings
    {
        /// <summary>
        /// test for hex value
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        static public bool IsHex(char Key)
        {
            // Accepts only ASCII hex digits, in either case.
            if (Key >= 'a' && Key <= 'f') return true;
            if (Key >= 'A' && Key <= 'F') return true;
            if (Key >= '0' && Key <= '9') return true;
            return false;
        }
        
        /// <summary>
        /// Test for a string containing a hex number
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        static public bool IsHex(string str)
        {
            // An empty string passes as valid hex, since the loop has nothing to reject.
            if (str == null) return false;

            foreach(char c in str)
            {
                if (!IsHex(c)) return false;
            }

            return true;
        }

        /// <summary>
        /// Test for a string containing a binary value
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        static public bool IsBinary(string str)
        {
            // An empty string passes as valid binary, and BinaryToInt then gives 0.
            if (str == null) return false;
            foreach (char c in str)
            {
                if (c < '0' || c > '1') return false;
            }
            return true;
        }
        
        /// <summary>
        /// Convert a string to an integer
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        static public UInt16 HexToInt(string str)
        {
            UInt16 tmpResult = 0;

            // Accumulates in 16 bits with no overflow check, so more than four digits wraps; e.g.
            // "12345" gives 0x2345. Characters outside hex still multiply by 16 and add nothing.
            foreach (char c in str)
            {
                tmpResult *= 16;

                if (c >= '0' && c <= '9')
                    tmpResult += (UInt16)(c-'0');

                if (c >= 'a' && c <= 'f')
                    tmpResult += (UInt16)(c-'a'+10);

                if (c >= 'A' && c <= 'F')
                    tmpResult += (UInt16)(c-'A'+10);
            }

            return tmpResult;
        }

        /// <summary>
        /// Convert string to a binary value
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        static public UInt16 BinaryToInt(string str)
        {
            UInt16 tmpResult = 0;

            foreach (char c in str)
            {
                // Every character shifts, but only '1' sets a bit; more than 16 characters drops
                // the high bits.
                tmpResult <<= 1;

                if (c == '1') tmpResult++;
            }

            return tmpResult;
        }

        /// <summary>
        /// Convert an integer to a hex string
        /// </summary>
        /// <param name="x"></param>
        /// <param name="Digits"></param>
        /// <returns></returns>
        static public string IntToHex(Int32 x, int Digits)
        {
            string str = "";
            char newChar;
            Int32 tmp = x;

            // Exactly Digits characters are produced, left-padded with zeros and truncating higher
            // digits; e.g. IntToHex(0x1A3, 2) gives "A3" and IntToHex(5, 3) gives "005".
            for (int i = Digits; i > 0; i--)
            {
                int j = tmp % 16;
                tmp /= 16;
                if (j > 9) newChar = (char)('A' + j - 10);
                else newChar = (char)('0' + j);

                str = newChar + str;
            }
            return str;
        }

        /// <summary>
        /// convert an integer to a binary number
        /// </summary>
        /// <param name="x">integer to convert</param>
        /// <param name="bits">Number of digits - maximum of 16</param>
        /// <returns></returns>
        static public string IntToBinary(int x, int bits)
        {
            string str1 = "";
            // Walks a single-bit mask from bit (bits-1) down to bit 0; e.g. IntToBinary(5, 4)
            // gives "0101". Higher bits of x are not shown.
            for (int i = 1 << (bits - 1); i > 0; i >>= 1)
            {
                if ((i & x) != 0) str1 += '1';
                else str1 += '0';
            }

            return str1;
        }
    }
}
