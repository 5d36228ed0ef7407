/*
 * Declares two enums: file system capability bits, each a single power of two so several combine
 * with OR and are tested with AND, and a test level ordered from basic to full.
 */
using System;

namespace CALROREX.Standard.BasicFunc
{
	[Flags()]
	public enum eFileSystemFlags : uint
	{
		FILE_CASE_SENSITIVE_SEARCH		= 1,
		FILE_CASE_PRESERVED_NAMES		= 2,
		FILE_UNICODE_ON_DISK			= 4,
		FILE_PERSISTENT_ACLS			= 8,
		FILE_FILE_COMPRESSION			= 16,
		FILE_VOLUME_QUOTAS				= 32,
		FILE_SUPPORTS_SPARSE_FILES		= 64,
		FILE_SUPPORTS_REPARSE_POINTS	= 128,
		FILE_VOLUME_IS_COMPRESSED		= 32768,
		FILE_SUPPORTS_OBJECT_IDS		= 65536,
		FILE_SUPPORTS_ENCRYPTION		= 131072,
		FILE_NAMED_STREAMS				= 262144,
		FILE_READ_ONLY_VOLUME			= 524288
	}

	public enum eTestLevel
	{
		BasicTest		= 0,
		ExtentedTest	= 1,
		FullTest		= 2
	}
}
