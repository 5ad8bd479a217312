/*
 * Declares an opaque 32-byte value type with no managed fields, whose copying and destruction are
 * handed to Module1 routines through raw pointers.
 */
namespace OGDC
{
    using System.Runtime.CompilerServices;
    using Microsoft.VisualC;
    using System.Runtime.InteropServices;

    [NativeCppClass, MiscellaneousBits(0x40), DebugInfoInPDB, UnsafeValueType]
    [StructLayout(LayoutKind.Sequential, Size=0x20)]
    internal struct OgdcMBString
    {


        /// <summary>
        /// Takes raw pointers, so callers need an unsafe context.
        /// </summary>
        [SpecialName]
        public unsafe static void MarshalCopy(OgdcMBString* source,
                                      OgdcMBString* destination)
        {
            Module1.aia(source, destination);
        }

        [SpecialName]
        public unsafe static void MarshalDestroy(
    OgdcMBString* target)
        {
            Module1.ahy(target);
        }
    }
}
