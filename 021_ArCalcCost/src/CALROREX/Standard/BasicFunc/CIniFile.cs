/*
 * Reads and writes one INI-style file through the Windows GetPrivateProfileString and
 * WritePrivateProfileString calls, with the file name fixed at construction. Typed readers convert
 * the text that ReadData returns, and typed writers turn values into text and pass them to
 * WriteData; both check the section and key first. Section and key lists come back as one
 * character buffer of NUL-separated names, which ToStringArray splits. Nothing is cached, so every
 * call goes to the file.
 */
using System;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace CALROREX.Standard.BasicFunc
{
	public class CIniFile
	{
		/// <summary>
		/// Passed unchanged to every profile call; Windows looks up a name that has no directory in
		/// the Windows directory, not in the working directory.
		/// </summary>
		protected string m_FileName = "";
		public CIniFile(string fileName)
		{
			m_FileName = fileName;
		}

		//---------------------------------------------------------------------

		/// <summary>
		/// Retrieves a string from the specified section in an initialization file
		/// </summary>
		/// <remarks>
		/// [sample]
		/// Key=Value
		/// MyKey = My Value
		/// </remarks>
		/// <param name="Section">Section name ("sample")</param>
		/// <param name="Key">Key name ("MyKey")</param>
		/// <param name="Default">Default value in case of error</param>
		/// <param name="ReturnedString">Destination buffer</param>
		/// <param name="nSize">Size, in characters, of the destination buffer</param>
		/// <param name="FileName">Initialization file name</param>
		/// <returns>The return value is the number of characters copied to the buffer, not including the terminating null character.</returns>
		[DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileStringW", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true)]
		static extern uint GetPrivateProfileString(
			string Section, string Key, string Default,
			StringBuilder ReturnedString, int nSize, string FileName);

		//---------------------------------------------------------------------

		/// <summary>
		/// Retrieves the section names of an initialization file, or the key names of the specified section.
		/// </summary>
		/// <remarks>
		/// [sample]
		/// Key=Value
		/// MyKey = My Value
		/// OtherKey = My Other Value
		/// </remarks>
		/// <param name="Section">Section name ("sample"), or null for all section names</param>
		/// <param name="Key">Set this to null</param>
		/// <param name="Default">Set this to null</param>
		/// <param name="ReturnedBuffer">Destination buffer</param>
		/// <param name="nSize">Size, in characters, of the destination buffer</param>
		/// <param name="FileName">Initialization file name</param>
		/// <returns>The number of characters copied to the buffer.</returns>
		[DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileStringW", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true)]
		static extern uint GetPrivateProfileSection(
			string Section, string Key, string Default,
			char[] ReturnedBuffer, int nSize, string FileName);

		//---------------------------------------------------------------------

		/// <summary>
		/// Copies a string into the specified section of an initialization file
		/// </summary>
		/// <remarks>
		/// [sample]
		/// Key=Value
		/// MyKey = My Value
		/// </remarks>
		/// <param name="Section">Section name ("sample")</param>
		/// <param name="Key">Key name ("Key" or "MyKey")</param>
		/// <param name="String">String to add. If Null the Key line will be deleted.</param>
		/// <param name="FileName">Initialization file name</param>
		/// <returns>nonzero on success, zero on failure.</returns>
		[DllImport("kernel32.dll", EntryPoint = "WritePrivateProfileStringW", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true)]
		static extern int WritePrivateProfileString(
			string Section,
			string Key,
			string String,
			string FileName);

		//---------------------------------------------------------------------

		protected string ReadData(string Section, string Key, string Default)
		{
			// Null and empty names are both rejected, and in both cases with
			// ArgumentNullException.
			if (string.IsNullOrEmpty(Section))
				throw new ArgumentNullException("Section", "The section parameter cannot be null or empty");
			if (string.IsNullOrEmpty(Key))
				throw new ArgumentNullException("Key", "The key parameter cannot be null or empty");

			// A value longer than the 2048-character buffer comes back truncated; a null default
			// is passed as empty text, so a missing key reads as empty.
			StringBuilder sb = new StringBuilder(2048);
			GetPrivateProfileString(Section, Key, Default == null ? "" : Default, sb, sb.Capacity, FileName);
			// The returned count is ignored, because the builder holds the NUL-terminated text.
			return sb.ToString();
		}

		//---------------------------------------------------------------------

		protected bool WriteData(string Section, string Key, string Value)
		{
			if (string.IsNullOrEmpty(Section))
				throw new ArgumentNullException("Section", "The section parameter cannot be null or empty");
			if (string.IsNullOrEmpty(Key))
				throw new ArgumentNullException("Key", "The key parameter cannot be null or empty");
			if (Value == null)
				throw new ArgumentNullException("Value", "The value parameter cannot be null");

			// SetLastError on the import lets Win32Exception pick up the reason for a failure.
			int ret = WritePrivateProfileString(Section, Key, Value, FileName);
			if (ret == 0)
				throw new Win32Exception();

			// Always true when reached, since a zero result has already thrown.
			return ret != 0;
		}

		/// <summary>
		/// Splits a buffer of NUL-terminated names into strings, looking only at the first maxUsed
		/// characters. For the data a\0bc\0\0 with maxUsed 5, it counts two NULs and returns a and
		/// bc; characters after the last NUL within maxUsed are dropped.
		/// </summary>
		protected string[] ToStringArray(char[] data, int maxUsed)
		{
			// A null or zero-length buffer yields an empty array, and so does a maxUsed of 0,
			// through the loops below.
			if (data == null || data.Length == 0)
				return new string[0];

			// count strings
			int nullCount = 0;
			for (int i = 0; i < maxUsed; i++)
				if (data[i] == '\0')
					nullCount++;

			string[] value = new string[nullCount];
			int cnt = 0;
			int j = 0;
			int startIndex = 0;
			int countNumChar = 0;
			while (cnt < maxUsed)
			{
				if (data[cnt] == '\0')
				{
					value[j++] = new string(data, startIndex, countNumChar);
					startIndex = cnt + 1;
					// Set to -1 because the increment below also runs for the NUL, so the next
					// name starts at length 0.
					countNumChar = -1;
				}

				cnt++;
				countNumChar++;
			}

			return value;
		}

		//---------------------------------------------------------------------

		public string FileName { get { return m_FileName; } }

		//-------------------------------------------------------------------------------------------------

		public bool FileExists { get { return File.Exists(FileName); } }

		//-------------------------------------------------------------------------------------------------


		public string Read(string Section, string Key)
		{
			return ReadData(Section, Key, "");
		}

		//-------------------------------------------------------------------------------------------------

		public string Read(string Section, string Key, string Default)
		{
			return ReadData(Section, Key, Default);
		}

		//-------------------------------------------------------------------------------------------------

		public string ReadPath(string Section, string Key)
		{
			// Leaves exactly one trailing separator: C:\temp\\ with a trailing space becomes
			// C:\temp\, and an empty or missing value stays empty.
			string s = ReadData(Section, Key, string.Empty).TrimEnd(new char[] { ' ', Path.DirectorySeparatorChar });
			if (!string.IsNullOrEmpty(s))
				return s + Path.DirectorySeparatorChar;

			return string.Empty;
		}

		//---------------------------------------------------------------------

		public int ReadInt32(string Section, string Key, int Default)
		{
			// Reads through ReadInt64 and casts the result; in the default unchecked context a
			// value outside the int range wraps, so 4294967297 becomes 1.
			return (int)ReadInt64(Section, Key, Default);
		}

		//-------------------------------------------------------------------------------------------------

		public long ReadInt64(string Section, string Key, long Default)
		{
			// The default is passed to the API as text, so a missing key returns it; text that is
			// not a number, such as abc, makes Convert.ToInt64 throw FormatException.
			string ret = Read(Section, Key, Default.ToString());

			if (string.IsNullOrEmpty(ret))
				return Default;

			return Convert.ToInt64(ret);
		}

		//-------------------------------------------------------------------------------------------------

		public double ReadDouble(string Section, string Key, double Default)
		{
			string ret = Read(Section, Key, Default.ToString());

			if (string.IsNullOrEmpty(ret))
				return Default;

			return Convert.ToDouble(ret);
		}

		//---------------------------------------------------------------------

		public bool ReadBool(string Section, string Key, bool Default)
		{
			// ToLower makes the comparison case-insensitive; any other text, such as 2 or no,
			// gives false.
			string ret = Read(Section, Key, Default ? "1" : "0");

			if (string.IsNullOrEmpty(ret))
				ret = Default ? "1" : "0";

			ret = ret.ToLower();
			if (ret == "1" || ret == "true" || ret == "yes" || ret == "on" || ret == "ja" || ret == "si" || ret == "oui")
				return true;

			return false;
		}

		//---------------------------------------------------------------------

		public string[] ReadSections()
		{
			// A null section asks the API for all section names; the returned count leaves out the
			// final terminator and bounds the split.
			char[] chars = new char[65535];
			uint bytesReturned;
			bytesReturned = GetPrivateProfileSection(null, null, null, chars, chars.Length, FileName);
			return ToStringArray(chars, (int)bytesReturned);
		}

		//-------------------------------------------------------------------------------------------------

		public string[] ReadKeys(string Section)
		{
			// Unlike ReadSections this needs a section, since a null one would list sections
			// instead of keys.
			if (Section == null || Section.Length == 0)
				throw new ArgumentNullException("Section", "The section parameter cannot be null or empty");

			char[] chars = new char[65535];
			uint bytesReturned;
			bytesReturned = GetPrivateProfileSection(Section, null, null, chars, chars.Length, FileName);
			return ToStringArray(chars, (int)bytesReturned);
		}

		//-------------------------------------------------------------------------------------------------

		public bool ExistSection(string Section)
		{
			// A case-insensitive match against the full list, which is read again from the file on
			// every call.
			string[] a = ReadSections();
			for (int i = 0; i < a.Length; i++)
				if (string.Compare(Section, a[i], true) == 0)
					return true;

			return false;
		}

		//-------------------------------------------------------------------------------------------------

		public bool ExistKey(string Section, string Key)
		{
			// ReadKeys throws for a null or empty section before any comparison.
			string[] a = ReadKeys(Section);
			for (int i = 0; i < a.Length; i++)
				if (string.Compare(Key, a[i], true) == 0)
					return true;

			return false;
		}

		//-------------------------------------------------------------------------------------------------

		public bool Write(string Section, string Key, string Value)
		{
			return WriteData(Section, Key, Value);
		}

		//-------------------------------------------------------------------------------------------------

		public bool WriteInt32(string Section, string Key, int Value)
		{
			// Widens the value to long, so the text written is the same as WriteInt64 would write.
			return WriteInt64(Section, Key, Value);
		}

		//-------------------------------------------------------------------------------------------------

		public bool WriteInt64(string Section, string Key, long Value)
		{
			return WriteData(Section, Key, Value.ToString());
		}

		//-------------------------------------------------------------------------------------------------

		public bool WriteDouble(string Section, string Key, double Value)
		{
			// Formatted with the current culture, which matches the parse in ReadDouble.
			return WriteData(Section, Key, Value.ToString());
		}

		//-------------------------------------------------------------------------------------------------

		public bool WriteBool(string Section, string Key, bool Value)
		{
			// ReadBool lowercases before comparing, so True reads back as true.
			return WriteData(Section, Key, Value ? "True" : "False");
		}

		//-------------------------------------------------------------------------------------------------

		public void DeleteSection(string Section)
		{
			if (Section == null || Section.Length == 0)
				throw new ArgumentNullException("Section", "The section parameter cannot be null or empty");

			// A null key removes the whole section, keys included.
			if (WritePrivateProfileString(Section, null, null, FileName) == 0)
				throw new Win32Exception();
		}

		//-------------------------------------------------------------------------------------------------

		public void DeleteKey(string Section, string Key)
		{
			if (Section == null || Section.Length == 0)
				throw new ArgumentNullException("Section", "The section parameter cannot be null or empty");
			if (Key == null || Key.Length == 0)
				throw new ArgumentNullException("Key", "The key parameter cannot be null or empty");

			// A null value removes only this key line.
			if (WritePrivateProfileString(Section, Key, null, FileName) == 0)
				throw new Win32Exception();
		}
	}
}
