using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace OGDC
{
	/// <summary>
	/// With no managed fields, the declared size alone reserves the native object's storage.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size=32)]
	[MiscellaneousBits(64)]
	[UnsafeValueType]
	[DebugInfoInPDB]
	[NativeCppClass]
	internal struct OgdcString
	{
		[SpecialName]
		public static unsafe void _Init(OgdcString* destination, OgdcString* source)
		{
			// Copies source into destination.
			Module1._OgdcString_Init(destination, source);
		}

		/// <summary>
		/// Nothing is checked here, so a null or invalid pointer reaches the native routine
		/// unchanged.
		/// </summary>
		[SpecialName]
		public static unsafe void _Tidy(OgdcString* target)
		{
			Module1._OgdcString_Tidy(target);
		}
	}
}
