using System;

namespace CALROREX.Standard.BasicFunc
{
	/// <summary>
	/// Conversion helpers.
	/// </summary>
	public static class CBasicFunc
	{
		/// <summary>
		/// Reads the leading whole number of a text the way atoi does: leading blanks and a sign
		/// are taken, reading stops at the first non-digit; "3  01.02.2024 [..]" gives 3, a text
		/// without leading digits gives 0.
		/// </summary>
		public static int StrToInt32(string text)
		{
			if (string.IsNullOrEmpty(text))
				return 0;
			int i = 0;
			while (i < text.Length && char.IsWhiteSpace(text[i]))
				i++;
			bool negative = false;
			if (i < text.Length && (text[i] == '-' || text[i] == '+'))
				negative = text[i++] == '-';
			long value = 0;
			for (; i < text.Length && text[i] >= '0' && text[i] <= '9' && value <= int.MaxValue; i++)
				value = value * 10 + (text[i] - '0');
			if (negative)
				value = -value;
			return (int)Math.Max(int.MinValue, Math.Min(int.MaxValue, value));
		}
	}
}
