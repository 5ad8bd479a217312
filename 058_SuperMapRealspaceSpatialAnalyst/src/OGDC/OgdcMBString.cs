/*
 * Defines a fieldless 32-byte struct whose two static helpers pass raw pointers straight to
 * Module1, leaving all work on its bytes there.
 */
using System.Runtime.InteropServices;

namespace OGDC
{
    /// <summary>
    /// Size fixes the struct at 32 bytes even though it declares no fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal unsafe struct OgdcMBString
    {
        public static unsafe void MarshalCopy(OgdcMBString* target, OgdcMBString* source)
        {
            Module1.fb(target, source);
        }

        public static unsafe void MarshalDestroy(OgdcMBString* target)
        {
            Module1.ey(target);
        }
    }
}
