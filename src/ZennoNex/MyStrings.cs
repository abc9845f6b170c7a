/*
 * Converts between numbers and hex or binary digit strings; the parse methods read any character
 * they don't recognise as a zero digit, so IsHex and IsBinary are the input checks.
 */
using System.Windows.Forms;

namespace ZennoNex
{
public class MyStrings
{
	public static bool IsHex(char Key)
	{
		if ((Key >= 'a') && (Key <= 'f')) return true;
		else if ((Key >= 'A') && (Key <= 'F')) return true;
		else if ((Key >= '0') && (Key <= '9')) return true;
		return false;
	}

	public static bool IsHex(string str)
	{
		// Null is false, but an empty string passes.
		if (str == null) return false;
		foreach (char c in str)
		{
			if (!IsHex(c)) return false;
		}
		return true;
	}

	public static bool IsBinary(string str)
	{
		if (str == null) return false;
		foreach (char c in str)
		{
			if ((c < '0') || (c > '1')) return false;
		}
		return true;
	}

	public static ushort HexToInt(string str)
	{
		ushort r = 0;
		foreach (char c in str)
		{
			// Shifting into a ushort keeps only the last four digits: "12345" gives 0x2345.
			r <<= 4;
			if ((c >= '0') && (c <= '9')) r += (ushort)(c - '0');
			if ((c >= 'a') && (c <= 'f')) r += (ushort)(c - 'a' + 0xA);
			if ((c >= 'A') && (c <= 'F')) r += (ushort)(c - 'A' + 0xA);
		}
		return r;
	}

	public static ushort BinaryToInt(string str)
	{
		ushort r = 0;
		foreach (char c in str)
		{
			r <<= 1;
			if (c == '1') r++;
		}
		return r;
	}

	public static string IntToHex(int x, int Digits)
	{
		string r = "";
		char c;
		int b = x;
		for (; Digits > 0; Digits--)
		{
			// Digits are built lowest first and prepended, giving a zero-padded result of exactly
			// Digits characters: 255 with 4 gives "00FF".
			int n = b % 0x10;
			b /= 0x10;
			if (n > 9) c = (char)('A' + n - 10);
			else c = (char)('0' + n);
			r = c + r;
		}
		return r;
	}

	public static string IntToBinary(int x, int bits)
	{
		string r = "";
		// The mask walks down from bit bits-1: 5 with 4 bits gives "0101".
		int b = 1 << (bits - 1);
		while (b > 0)
		{
			if ((b & x) != 0) r += '1'; else r += '0';
			b >>= 1;
		}
		return r;
	}

}
} // namespace ZennoNex ends
