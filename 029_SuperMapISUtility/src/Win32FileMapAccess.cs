/*
 * Holds bit flags for file-mapping access, and [Flags] lets values combine with bitwise OR.
 */
using System;
using System.Runtime.Serialization.Formatters;
using System.Security.Permissions;

namespace SuperMap.IS.Utility
{
	[Flags]
	enum Win32FileMapAccess
	{
		/// <summary>
		/// Represents any access (read|write)
		/// </summary>
		FILE_MAP_ALL_ACCESS = 0xF001F,
		FILE_MAP_COPY = 0x0001,
		FILE_MAP_READ = 0x0004,
		/// <summary>
		/// READ | WRITE gives 0x6, which is not FILE_MAP_ALL_ACCESS.
		/// </summary>
		FILE_MAP_WRITE = 0x0002
	}
}
