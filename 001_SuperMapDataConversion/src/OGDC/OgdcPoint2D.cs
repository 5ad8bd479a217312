/*
 * Declares a sequential, fixed-size value type matching a native 2D point class.
 */
namespace OGDC {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;


    [StructLayout(LayoutKind.Sequential, Size=0x10), NativeCppClass]
    internal struct OgdcPoint2D {
        private double m_reserved;
    }
}
