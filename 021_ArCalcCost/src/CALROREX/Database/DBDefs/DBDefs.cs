using System;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using CALROREX.Standard.BasicFunc;

namespace CALROREX.Database.DBDefs
{
	internal class DBDefs
	{
		/// <summary>
		/// Only ASCII letters, digits and underscore survive MakeValidMySQLName.
		/// </summary>
		internal const string VALID_DATABASE_NAME_CHARS = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789_abcdefghijklmnopqrstuvwxyz";

		/* advanced file formats */
		// 'RDDF' signature which identifies file as RDDF format
		internal const uint FILE_SIGNATURE = (uint)('R' + ('D' << 8) + ('D' << 16) + ('F' << 24));

		// file version dword types written
		internal const uint TYPE_RDDF_FILE_VERSION_04 = 0x10000004; // with partial index names
		internal const uint TYPE_RDDF_FILE_VERSION_03 = 0x10000003; // with TPF (was TYPE_FILE_VERSION_03 in V2.x)

		internal const uint TYPE_REVISION_VERSION_03 = 0x20000003; // included as payload with above

		internal const uint TYPE_TABLE_VERSION_02 = 0x21000002; // with attributes (was TYPE_FILE_VERSION_02 in V2.x)
		internal const uint TYPE_TABLE_VERSION_01 = 0x21000001; // (version 01) (was TYPE_FILE_VERSION_01 in V2.x)

		internal const uint TYPE_INDEX_VERSION_02 = 0x22000002; // with attributes (was TYPE_FILE_VERSION_02 in V2.x)
		internal const uint TYPE_INDEX_VERSION_01 = 0x22000001; // (version 01) (was TYPE_FILE_VERSION_01 in V2.x)


		internal const uint TYPE_INDEX_FIELD_VERSION_03 = 0x23000003; // with TPF (was TYPE_FILE_VERSION_03 in V2.x)
		internal const uint TYPE_INDEX_FIELD_VERSION_02 = 0x23000002; // (version 02) (was TYPE_FILE_VERSION_02 in V2.x)
		internal const uint TYPE_INDEX_FIELD_VERSION_01 = 0x23000001; // (version 01) (was TYPE_FILE_VERSION_01 in V2.x)

		internal const uint TYPE_TABLE_FIELD_VERSION_01 = 0x24000001; // (version 01)

		internal const uint TYPE_QUERY_VERSION_01 = 0x25000001;

		internal const uint TYPE_RELATION_VERSION_01 = 0x26000001;

		internal const uint TYPE_RELATION_FIELD_VERSION_01 = 0x27000001;
		// 'level 1' (version 1) is current
		internal const int CHAR_SIZE = 1;   // number of bytes for 1 char
		internal const int UNICODE_SIZE = 2;   // number of bytes for 1 Unicode character

		public DBDefs()
		{
		}

		/// <summary>
		/// Every invalid character becomes '_', then leading underscores and digits are cut, e.g.
		/// "1 Kunden-Nr" becomes "Kunden_Nr".
		/// </summary>
		internal static string MakeValidMySQLName(string Name)
		{
			// mach einen gültigen MySQL Namen Buchstabe/Zahl gehen durch / 

			StringBuilder builder = new StringBuilder(Name);
			for (int n = 0; n < builder.Length; n++)
			{
				char c = builder[n];
				if (VALID_DATABASE_NAME_CHARS.IndexOf(c) == -1)
				{
					builder[n] = '_';
				}

			}
			Name = builder.ToString();
			Name = Name.TrimStart(new char[] { '_', '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' });
			Name = Name.TrimEnd(new char[] { ' ' });
			// Replace runs once and does not rescan, so "a___b" becomes "a__b"; longer runs of
			// underscores remain.
			Name = Name.Replace("__", "_");

			return Name;
		}

		/// <summary>
		/// Length prefix: one byte below 0xFF; else 0xFF then a ushort; FF FE FF marks Unicode and
		/// restarts the byte/ushort scheme; ushort 0xFFFF leads to a uint, and uint 0xFFFFFFFF to a
		/// ulong.
		/// </summary>
		internal static uint AfxReadStringLength(BinaryReader ar, out int nCharSize)
		{
			uint dwStringLength;
			ushort wShortLen;
			byte bShortLen;

			nCharSize = CHAR_SIZE;

			// attempt to read the first BYTE
			bShortLen = ar.ReadByte();
			// if it's less than 255, that's all we need
			if (bShortLen < 0xFF)
				return bShortLen;

			// otherwise, it's a flag for something bigge
			wShortLen = ar.ReadUInt16();

			// get true Unicode indications
			if (wShortLen == 0xfffe)
			{
				// Unicode string prefix (FF FF FE FF)
				nCharSize = UNICODE_SIZE;

				// Read true length - attempt to read the first BYTE
				bShortLen = ar.ReadByte();

				// if it's less than 255, that's all we need
				if (bShortLen < 0xFF)
					return bShortLen;

				// else read next byte for length
				wShortLen = ar.ReadUInt16();
			}

			// if ffff, it's a flag for a DWORD length
			if (wShortLen < 0xffff)
				return wShortLen;

			dwStringLength = ar.ReadUInt32();
			if (dwStringLength < 0xFFFFFFFF)
				return dwStringLength;

			// 64 bit length follows
			ulong qwStringLength = ar.ReadUInt64();
			// Lengths beyond the uint range are rejected because the result must fit in a uint.
			if (qwStringLength > 0xFFFFFFFF)
				throw new FileLoadException("badSchema");

			return (uint)qwStringLength;
		}

		internal static void AfxWriteStringLength(BinaryWriter ar, uint nLength, bool bUnicode)
		{
			if (bUnicode)
			{
				// Unicode string prefix (FF FF FE FF)
				ar.Write((byte)0xff);
				ar.Write((ushort)0xfffe);
			}
			if (nLength < 255)
			{
				ar.Write((byte)nLength);
				return;
			}

			// Lengths 0xFFFE and 0xFFFF go to the uint form, since the reader treats ushort 0xFFFE
			// as the Unicode mark and 0xFFFF as the escape.
			if (nLength < 0xfffe)
			{
				ar.Write((byte)0xff);
				ar.Write((ushort)nLength);
				return;
			}

			if (nLength < 0xffffffff)
			{
				ar.Write((byte)0xff);   // esc
				ar.Write((ushort)0xFFFF);   // esc
				ar.Write(nLength);  // one dword for length
			}
			else
			{
				ar.Write((byte)0xff);   // esc
				ar.Write((ushort)0xFFFF);   // esc
				ar.Write(0xffffffff);   // esc
				ar.Write((ulong)nLength);   // 64 bit for length
			}
		}

		/// <summary>
		/// Reads one byte per character, or two bytes per character when the prefix announced
		/// Unicode.
		/// </summary>
		internal static string ReadString(BinaryReader ar)
		{
			int nCharSize = 1;
			int nStrLen = (int)AfxReadStringLength(ar, out nCharSize);
			if (nStrLen == 0)
				return "";

			StringBuilder sb = new StringBuilder(nStrLen);
			for (int n = 0; n < nStrLen; n++)
			{
				if (nCharSize == UNICODE_SIZE)
					sb.Append((char)ar.ReadUInt16());
				else
					sb.Append((char)ar.ReadByte());
			}
			return sb.ToString();
		}

		/// <summary>
		/// Each char is cut to its low byte, so characters above 255 are stored wrongly; Length
		/// counts UTF-16 units, matching one byte each.
		/// </summary>
		internal static void WriteString(BinaryWriter ar, string str)
		{
			AfxWriteStringLength(ar, (uint)str.Length, false); // We don't write in unicode only in ASCII!!!

			for (int n = 0; n < str.Length; n++)
			{
				char c = str[n];
				byte b = (byte)c;
				ar.Write(b);
			}
		}

	}

}
