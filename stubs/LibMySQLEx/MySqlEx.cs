// Stand-in of the vendor's MySQL extension library LibMySQLEx.dll, which is not to be had: its
// two functions that CALROREX calls, written over the MySQL C API as MariaDB's client library
// serves it on this machine (libmariadb.so.3, 64-bit field layout).
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace LibMySQLEx
{
	public static class MySqlEx
	{
		const string DLL = "libmariadb.so.3";
		const ulong START_MARKER = 18374403900871474689UL;
		const ulong ENDE_MARKER = 13599952493558414524UL;
		static readonly byte[] NULL_MARKER = BitConverter.GetBytes(17570661638487040UL);

		[StructLayout(LayoutKind.Sequential)]
		struct MYSQL_FIELD
		{
			public IntPtr name, org_name, table, org_table, db, catalog, def;
			public nuint length, max_length;
			public uint name_length, org_name_length, table_length, org_table_length, db_length, catalog_length, def_length;
			public uint flags, decimals, charsetnr;
			public uint type;
			public IntPtr extension;
		}

		[DllImport(DLL)] static extern ulong mysql_num_rows(IntPtr result);
		[DllImport(DLL)] static extern uint mysql_num_fields(IntPtr result);
		[DllImport(DLL)] static extern IntPtr mysql_fetch_fields(IntPtr result);
		[DllImport(DLL)] static extern void mysql_data_seek(IntPtr result, ulong offset);
		[DllImport(DLL)] static extern IntPtr mysql_fetch_row(IntPtr result);
		[DllImport(DLL)] static extern IntPtr mysql_fetch_lengths(IntPtr result);

		/// <summary>
		/// Copies a stored result into one memory block and returns its size; mysql_freedata
		/// releases it. Block, in the machine's byte order: start marker (8), block size (4), rows
		/// (8), fields (4); per field name length (4), name, 0, type, flags, a value not read (0),
		/// size (4 each);
		/// per row the cell lengths (4 each), then each cell as its bytes and a 0, or, for NULL,
		/// the 8-byte null marker; the end marker (8).
		/// </summary>
		public static int mysql_loaddata(IntPtr result, ref IntPtr data)
		{
			ulong rows = mysql_num_rows(result);
			uint fields = mysql_num_fields(result);
			var block = new MemoryStream();
			var w = new BinaryWriter(block);
			w.Write(START_MARKER);
			w.Write(0u);
			w.Write(rows);
			w.Write(fields);

			IntPtr field = mysql_fetch_fields(result);
			int fieldSize = Marshal.SizeOf(typeof(MYSQL_FIELD));
			for (uint f = 0; f < fields; f++)
			{
				var info = (MYSQL_FIELD)Marshal.PtrToStructure(field + (int)f * fieldSize, typeof(MYSQL_FIELD));
				byte[] name = Encoding.UTF8.GetBytes(Marshal.PtrToStringAnsi(info.name) ?? "");
				w.Write(name.Length);
				w.Write(name);
				w.Write((byte)0);
				w.Write(info.type);
				w.Write(info.flags);
				w.Write(0u);
				w.Write((uint)info.length);
			}

			mysql_data_seek(result, 0);
			var cells = new List<byte[]>();
			for (ulong r = 0; r < rows; r++)
			{
				IntPtr row = mysql_fetch_row(result);
				IntPtr lengths = mysql_fetch_lengths(result);
				cells.Clear();
				for (int f = 0; f < fields; f++)
				{
					IntPtr cell = Marshal.ReadIntPtr(row, f * IntPtr.Size);
					byte[] bytes = null;
					if (cell != IntPtr.Zero)
					{
						bytes = new byte[(long)Marshal.ReadInt64(lengths, f * 8)];
						Marshal.Copy(cell, bytes, 0, bytes.Length);
					}
					cells.Add(bytes);
					w.Write(bytes == null ? 0 : bytes.Length);
				}
				foreach (byte[] bytes in cells)
				{
					if (bytes == null)
						w.Write(NULL_MARKER);
					else
					{
						w.Write(bytes);
						w.Write((byte)0);
					}
				}
			}
			w.Write(ENDE_MARKER);
			w.Flush();

			byte[] all = block.ToArray();
			BitConverter.GetBytes(all.Length).CopyTo(all, 8);
			data = Marshal.AllocHGlobal(all.Length);
			Marshal.Copy(all, 0, data, all.Length);
			return all.Length;
		}

		public static void mysql_freedata(IntPtr data)
		{
			Marshal.FreeHGlobal(data);
		}
	}
}
