using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace OGDC
{
	/// <summary>
	/// Fixed 32-byte sequential layout; managed code holds it only as an opaque block passed by
	/// pointer to native code.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size=32)]
	[MiscellaneousBits(64)]
	[UnsafeValueType]
	[DebugInfoInPDB]
	[NativeCppClass]
	internal struct OgdcString
	{
		[SpecialName]
		public static unsafe void _Init(OgdcString* A_0, OgdcString* A_1)
		{
			// Copies A_1 into A_0.
			Module1._OgdcString_Init(A_0, A_1);
		}

		[SpecialName]
		public static unsafe void _Tidy(OgdcString* A_0)
		{
			Module1._OgdcString_Tidy(A_0);
		}
	}
}
