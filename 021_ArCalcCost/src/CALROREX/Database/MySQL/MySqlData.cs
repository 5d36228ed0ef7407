using System;

using CALROREX.Standard.CALROREXDateTime;
using CALROREX.Standard.BasicFunc;

namespace CALROREX.Database.MySQL
{
	/// <summary>
	/// The position of each engine here fixes its numeric value. This order differs from
	/// eEngineTypes (there InnoDB is 1, here MyISAM is 1), so the two enums cannot be converted by
	/// casting the number.
	/// </summary>
	public enum eTableTypes
	{
		Unknown = 0,

		// if engine type is specified, this list must not be changed!!
		MyISAM,
		InnoDB,
		Bdb,
		Memory,
		Merge,
		Example,
		Federated,
		Archive,
		Csv,
		Blackhole
	}

	/// <summary>
	/// The values follow the MySQL protocol field type codes, which jump from 16 to 246. Unknown is
	/// 999, outside the one-byte code range, so it never matches a real type.
	/// </summary>
	public enum eMySQLTypes : uint
	{
		Decimal			= 0,
		Tiny			= 1,
		Short			= 2,
		Long			= 3,
		Float			= 4,
		Double			= 5,
		Null			= 6,
		Timestamp		= 7,
		Longlong		= 8,
		Int24			= 9,
		Date			= 10,
		Time			= 11,
		Datetime		= 12,
		Year			= 13,
		Newdate			= 14,
		Varchar			= 15,
		Bit				= 16,
		Newdecimal		= 246,
		Enum			= 247,
		Set				= 248,
		Tiny_blob		= 249,
		Medium_blob		= 250,
		Long_blob		= 251,
		Blob			= 252,
		Var_string		= 253,
		String			= 254,
		Geometry		= 255,

		Unknown			= 999
	}

	/// <summary>
	/// These are MySQL column flags and can be combined bitwise. For example, a not-null primary
	/// key is NOT_NULL_FLAG | PRI_KEY_FLAG = 3.
	/// </summary>
	[Flags()]
	public enum eFieldAttr
	{
		NOT_NULL_FLAG			=	1,		/* Field can't be NULL */
		PRI_KEY_FLAG			=	2,		/* Field is part of a primary key */
		UNIQUE_KEY_FLAG			=	4,		/* Field is part of a unique key */
		MULTIPLE_KEY_FLAG		=	8,		/* Field is part of a key */
		BLOB_FLAG				=	16,		/* Field is a blob */
		BINARY_FLAG				=	128,	/* The binary attribute of the field */
		AUTO_INCREMENT_FLAG		=	512,	/* Field is an autoincrement field */
		NUM_FLAG				=	32768,	/* Field is num (for clients) */
		PART_KEY_FLAG			=	16384  /* Intern: Part of some key */
	}

	/// <summary>
	/// Each category is its own power of two, so several can be held in one mask.
	/// FIRST_DATABASE_TYPE shares value 1 with FAKTURA_DATABASE.
	/// </summary>
	public enum eDatabaseTypes: uint 
	{ 
		UNKNOWN_DATABASE			= 0,
		
		/// <summary>
		/// Because this alias has the same value, converting 1 to a name may give either member.
		/// </summary>
		FIRST_DATABASE_TYPE			= 1,
		FAKTURA_DATABASE			= 1,
		FAKTURA_ELEKTRO_DATABASE	= 2,
		FAKTURA_SANITAER_DATABASE	= 4,
		ADDRESS_DATABASE			= 8,
		KATALOG_DATABASE			= 16,
		PROJEKT_DATABASE			= 32,
		DISPO_DATABASE				= 64,
		PROGRAMM_DATABASE			= 128,
		FAKTURA_NAKA_DATABASE		= 256,
		FIBU_DATABASE				= 512,
		AKQUISITION_DATABASE		= 1024,
		BAUAD_DATABASE				= 2048,
		BAUAD_ELEKTRO_DATABASE		= 4096,
		NPK_DATABASE				= 8192,
		EKG_DATABASE				= 16384,
		LAST_DATABASE_TYPE			= EKG_DATABASE
	}

	public enum eEngineTypes
	{
		MyISAM		= 0,
		InnoDB		= 1,
		MERGE		= 2,
		MEMORY		= 3,
		BDB			= 4,
		EXAMPLE		= 5,
		FEDERATED	= 6,
		ARCHIVE		= 7,
		CSV			= 8,
		BLACKHOLE	= 9
	};
}
