using System.Runtime.InteropServices;

namespace OGDC
{
	//!A Point in a 2D coordinate system.
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct OgdcPoint2D
	{
		/// <summary>
		/// Size is fixed at 16 bytes to match the native layout.
		/// </summary>
		private double x;

		public static unsafe void Release(OgdcPoint2D* pPoint)
		{
			OgdcNative.DestroyPoint2D(pPoint);
		}
	}
}
