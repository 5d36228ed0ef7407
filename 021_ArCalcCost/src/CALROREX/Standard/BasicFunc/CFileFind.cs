/*
 * Enumerates directory entries through the Win32 FindFirstFile, FindNextFile and FindClose calls,
 * keeping one open search handle and the data of the current entry. A caller runs FindFirst once,
 * then FindNext until it returns false, and every property such as Name, Length or IsDirectory
 * reads the entry last returned. The instance owns the handle: FindNext closes it at the end of
 * the listing, and otherwise Dispose or the finalizer closes it. The static helpers each open a
 * temporary instance inside a using block to count entries, sum file sizes recursively, or test
 * whether a directory holds files or subdirectories.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace CALROREX.Standard.BasicFunc
{
	public class CFileFind : IDisposable
	{
		/// <summary>
		/// Handle value that FindFirstFile returns on failure; together with zero it lets the code
		/// tell a real handle from none.
		/// </summary>
		private nint INVALID_HANDLE_VALUE = new IntPtr(-1);

		/// <summary>
		/// Zero whenever no search is open: the constructor sets it so, and so does every close.
		/// </summary>
		private nint m_hFileFind;
		/// <summary>
		/// Directory part of the last FindFirst pattern; FullName puts it in front of each entry
		/// name.
		/// </summary>
		private string m_sPath = "";
		/// <summary>
		/// Filled by each FindFirstFile or FindNextFile call, so every entry accessor returns
		/// different data after each FindNext.
		/// </summary>
		private WIN32_FIND_DATA m_data;

		private const int MAX_PATH = 260;
		private const int MAX_ALTERNATE = 14;
		/// <summary>
		/// 2^32, the factor that places a high 32-bit half above a low one.
		/// </summary>
		private const ulong HIGH_WORD = 4294967296;

		/// <summary>
		/// Managed mirror of the native FILETIME: two 32-bit halves, low half first, laid out in
		/// sequence as the native structure is.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct FILETIME
		{
			public uint dwLowDateTime;
			public uint dwHighDateTime;
		};

		//-------------------------------------------------------------------------------------------------

		private DateTime ConvertTime(FILETIME time)
		{
			// Joins the halves into one 64-bit count, which DateTime.FromFileTime reads as
			// 100-nanosecond ticks since 1601 UTC and returns as local time; high 1 and low 5, for
			// example, give 4294967301.
			return DateTime.FromFileTime((long)(time.dwLowDateTime + (long)time.dwHighDateTime * 4294967296L));
		}

		//-------------------------------------------------------------------------------------------------

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		private struct WIN32_FIND_DATA
		{
			/// <summary>
			/// Field order and types must match the native Unicode WIN32_FIND_DATA exactly, because
			/// the marshaller copies by position; inserting or reordering a field would shift every
			/// later value.
			/// </summary>
			public FileAttributes dwFileAttributes;
			public FILETIME ftCreationTime;
			public FILETIME ftLastAccessTime;
			public FILETIME ftLastWriteTime;
			public uint nFileSizeHigh;
			public uint nFileSizeLow;
			public uint dwReserved0;
			public uint dwReserved1;
			/// <summary>
			/// The name arrives as an inline array of MAX_PATH characters and the alternate name as
			/// one of 14; ByValTStr turns each into a string that ends at its first NUL.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATH)]
			public String cFileName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_ALTERNATE)]
			public String cAlternate;
		}

		//---[ Platform invocation ]-------------------------------------------------

		[DllImport("kernel32", CharSet = CharSet.Unicode, SetLastError = true)]
		private static extern nint FindFirstFile(string lpFileName,	out WIN32_FIND_DATA lpFindFileData);

		/// <summary>
		/// Advances the search behind the handle and overwrites the find data; returns false at the
		/// end of the listing or on error.
		/// </summary>
		[DllImport("kernel32", CharSet = CharSet.Unicode, SetLastError = true)]
		private static extern bool FindNextFile(nint hFindFile, out WIN32_FIND_DATA lpFindFileData);

		[DllImport("kernel32", CharSet = CharSet.Unicode, SetLastError = true)]
		private static extern bool FindClose(nint hFindFile);

		//---------------------------------------------------------------------------

		public CFileFind()
		{
			// No search is open until FindFirst succeeds.
			m_hFileFind = IntPtr.Zero;
			m_data = new WIN32_FIND_DATA();
		}

		//-------------------------------------------------------------------------------------------------

		~CFileFind()
		{
			// Releases a handle that is still open because Dispose was never called.
			this.FindClose();
		}

		//-------------------------------------------------------------------------------------------------

		public void Dispose()
		{
			this.FindClose();
			// The handle is already closed, so running the finalizer would add nothing.
			GC.SuppressFinalize(this);
		}

		//-------------------------------------------------------------------------------------------------

		public void FindClose()
		{
			// Closes only a real handle and skips zero and -1; with the reset below, this lets the
			// method run any number of times without closing a handle twice. The call below passes
			// the handle, so it binds to the kernel32 import and not to this parameterless method.
			if (m_hFileFind != IntPtr.Zero && m_hFileFind != INVALID_HANDLE_VALUE/*-1*/)
				FindClose(m_hFileFind);

			m_hFileFind = IntPtr.Zero;
		}

		//-------------------------------------------------------------------------------------------------

		public bool FindFirst(string FileName)
		{
			// Ends any earlier search, so one instance can be reused.
			FindClose();
			// A name with no * or ? is taken as a directory: trailing spaces and separators are
			// removed and \*.* is added, so on Windows C:\data\ becomes C:\data\*.*.
			if (FileName.LastIndexOf('*') == -1 && FileName.LastIndexOf('?') == -1)
				FileName = FileName.TrimEnd(new char[] { ' ', Path.DirectorySeparatorChar }) + Path.DirectorySeparatorChar + "*.*";
			
			// For C:\data\*.* this is C:\data, the prefix that FullName relies on.
			m_sPath = Path.GetDirectoryName(FileName);
			
			m_hFileFind = FindFirstFile(FileName, out m_data);
			
			// On failure the last Win32 error is turned into an exception and thrown, so a missing
			// directory surfaces as an exception and not as false; the return below runs only if
			// nothing was thrown.
			if (m_hFileFind == INVALID_HANDLE_VALUE/*-1*/)
			{
				Marshal.GetLastWin32Error();
				Marshal.ThrowExceptionForHR(Marshal.GetHRForLastWin32Error());
				return false;
			}

			// Skip "." and ".." directories
			while (Name == "." || Name == "..")
			{
				// If nothing follows the dot entries, FindNext has already closed the handle, and
				// the second FindClose is harmless because of the checks in FindClose; only dot
				// entries at the head of the listing are skipped here.
				if (!FindNext())
				{
					this.FindClose();
					return false;
				}
			}

			// Reached only with an open handle, so this yields true.
			return (m_hFileFind != INVALID_HANDLE_VALUE/*-1*/);
		}

		//-------------------------------------------------------------------------------------------------

		public bool FindNext()
		{
			// Needs a handle from a successful FindFirst. At the end of the listing, or on any
			// failure, the handle is closed, so any call made after a false result passes a zero
			// handle.
			if (FindNextFile(m_hFileFind, out m_data))
				return true;

			this.FindClose();
			return false;
		}

		//-------------------------------------------------------------------------------------------------

		// High "file entry" accessors
		public bool Exists { get { return (IsDirectory) ? System.IO.Directory.Exists(FullName) : System.IO.File.Exists(FullName); } }
		/// <summary>
		/// These tests read the attribute flags captured when the entry was found, not the current
		/// state on disk; only Exists goes back to the disk.
		/// </summary>
		public bool IsReadOnly { get { return (Attributes & FileAttributes.ReadOnly) != 0; } }
		public bool IsDirectory { get { return (Attributes & FileAttributes.Directory) != 0; } }

		//-------------------------------------------------------------------------------------------------

		public string FullName { get { return DirectoryName + Path.DirectorySeparatorChar + Name; } }
		/// <summary>
		/// Taken from the pattern given to FindFirst; FullName joins it, a separator and Name, so
		/// C:\data and a.txt give C:\data\a.txt.
		/// </summary>
		public string DirectoryName { get { return m_sPath; } }

		//-------------------------------------------------------------------------------------------------

		public string Name { get { return m_data.cFileName; } }
		public string Extension
		{
			get
			{
				// A directory reports no extension even if its name contains a dot: a folder v1.2
				// gives an empty string, while a file a.txt gives .txt.
				if (IsDirectory)
					return "";

				return Path.GetExtension(Name);
			}
		}

		//-------------------------------------------------------------------------------------------------

		public System.IO.FileAttributes Attributes { get { return m_data.dwFileAttributes; } }

		//-------------------------------------------------------------------------------------------------

		public long Length
		{
			get
			{
				// The size arrives as two 32-bit halves; high 1 and low 0 give 4294967296 bytes.
				if (m_data.nFileSizeHigh == 0)
					return (long)m_data.nFileSizeLow;
				else
					return (long)m_data.nFileSizeLow + (long)m_data.nFileSizeHigh * 4294967296L;
			}
		}

		//-------------------------------------------------------------------------------------------------

		public DateTime CreationTime { get { return ConvertTime(m_data.ftCreationTime); } }
		/// <summary>
		/// ConvertTime already produced local time, so the UTC variants convert back from it.
		/// </summary>
		public DateTime CreationTimeUtc { get { return CreationTime.ToUniversalTime(); } }

		//-------------------------------------------------------------------------------------------------

		public DateTime LastAccessTime { get { return ConvertTime(m_data.ftLastAccessTime); } }
		public DateTime LastAccessTimeUtc { get { return LastAccessTime.ToUniversalTime(); } }

		//-------------------------------------------------------------------------------------------------

		public DateTime LastWriteTime { get { return ConvertTime(m_data.ftLastWriteTime); } }
		public DateTime LastWriteTimeUtc { get { return LastWriteTime.ToUniversalTime(); } }

		//-------------------------------------------------------------------------------------------------

		public FileSystemInfo GetInfo()
		{
			// Wraps FullName in a DirectoryInfo or a FileInfo, so the caller gets fresh data from
			// the disk instead of the captured find data.
			if (IsDirectory)
				return new System.IO.DirectoryInfo(FullName);
			else
				return new System.IO.FileInfo(FullName);
		}

		//-------------------------------------------------------------------------------------------------

		private static void CountRecursive(string path, bool bSubDirs, ref int directories, ref int files)
		{
			// Each recursion level keeps its own search handle open until its loop ends, so the
			// number of open handles equals the nesting depth.
			using (CFileFind ff = new CFileFind())
			{
				// Strips trailing spaces, dots, asterisks and separators, so C:\data\*.* and
				// C:\data\ both become C:\data before \*.* is added again.
				string sPath = path.TrimEnd(new char[] { ' ', '.', '*', Path.DirectorySeparatorChar });
				for (bool b = ff.FindFirst(sPath + Path.DirectorySeparatorChar + "*.*"); b; b = ff.FindNext())
				{
					// Each subdirectory is counted whether or not bSubDirs is set; recursion only
					// adds what lies inside it.
					if (ff.IsDirectory)
					{
						directories++;
						if (bSubDirs)
							CountRecursive(ff.FullName, bSubDirs, ref directories, ref files);
					}
					else
						files++;
				}
			}
		}

		//-------------------------------------------------------------------------------------------------

		public static int CountEntries(string path, bool bSubDirs)
		{
			// The three counting methods all run the full walk and differ only in which total they
			// return, so a caller that needs two totals walks the tree twice.
			int dirs = 0;
			int files = 0;
			CountRecursive(path, bSubDirs, ref dirs, ref files);
			return dirs + files;
		}

		//-------------------------------------------------------------------------------------------------

		public static int CountDirectories(string path, bool bSubDirs)
		{
			int dirs = 0;
			int files = 0;
			CountRecursive(path, bSubDirs, ref dirs, ref files);
			return dirs;
		}

		//-------------------------------------------------------------------------------------------------

		public static int CountFiles(string path, bool bSubDirs)
		{
			int dirs = 0;
			int files = 0;
			CountRecursive(path, bSubDirs, ref dirs, ref files);
			return files;
		}

		//-------------------------------------------------------------------------------------------------

		private static long CountRecursiveFileSize(string path, bool bSubDirs)
		{
			long result = 0;
			using (CFileFind ff = new CFileFind())
			{
				string sPath = path.TrimEnd(new char[] { ' ', '.', '*', Path.DirectorySeparatorChar });
				// Uses the same path normalization as CountRecursive; directories add to the sum
				// only through recursion, and files through Length.
				for (bool b = ff.FindFirst(sPath + Path.DirectorySeparatorChar + "*.*"); b; b = ff.FindNext())
				{
					if (ff.IsDirectory)
					{
						if (bSubDirs)
							result += CountRecursiveFileSize(ff.FullName, bSubDirs);
					}
					else
						result += ff.Length;
				}
			}

			return result;
		}

		//-------------------------------------------------------------------------------------------------

		public static long CountFileLength(string path, bool bSubDirs)
		{
			return CountRecursiveFileSize(path, bSubDirs);
		}

		//-------------------------------------------------------------------------------------------------

		public static bool HasEntries(string path)
		{
			bool b = false;
			using (CFileFind ff = new CFileFind())
			{
				// The path goes to FindFirst unchanged, so a bare directory name gets \*.*
				// appended, and true means at least one entry was found besides leading . and ..
				// entries.
				b = ff.FindFirst(path);
			}

			return b;
		}

		//-------------------------------------------------------------------------------------------------

		public static bool HasDirectories(string path, int CheckMaxFiles)
		{
			using (CFileFind ff = new CFileFind())
			{
				// Examines at most CheckMaxFiles entries: with 3 only the first three are tested,
				// and with 0 or less the body never runs and the answer is false, though FindFirst
				// has still been called.
				for (bool b = ff.FindFirst(path); b && CheckMaxFiles > 0; CheckMaxFiles--)
				{
					if (ff.IsDirectory)
						return true;

					b = ff.FindNext();
				}
			}

			return false;
		}

		//-------------------------------------------------------------------------------------------------

		public static bool HasDirectories(string path)
		{
			// int.MaxValue lifts the bound in practice, so the whole listing may be scanned.
			return HasDirectories(path, int.MaxValue);
		}

		//-------------------------------------------------------------------------------------------------

		public static bool HasFiles(string path, int CheckMaxFiles)
		{
			using (CFileFind ff = new CFileFind())
			{
				// The same bounded scan as HasDirectories, returning true at the first entry that
				// is not a directory.
				for (bool b = ff.FindFirst(path); b && CheckMaxFiles > 0; CheckMaxFiles--)
				{
					if (!ff.IsDirectory)
						return true;

					b = ff.FindNext();
				}
			}

			return false;
		}

		//-------------------------------------------------------------------------------------------------

		public static bool HasFiles(string path)
		{
			return HasFiles(path, int.MaxValue);
		}
	}
}
