/*
 * Declares value types that match native OGDC and UGC classes by size only, so managed code can
 * hold and cast pointers to them. Each struct has one private field that is never read, and its
 * total byte size comes from StructLayout Size rather than from that field; NativeCppClass marks
 * each one as a native C++ type. The import settings work with these types only through pointer
 * casts, such as the NetCDF and HDFS parameter casts, and pass them to UGImportParamsAPI calls.
 */
namespace OGDC {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using UGC;

    [StructLayout(LayoutKind.Sequential, Size=0x18), NativeCppClass]
    internal struct OgdcVariant {
        /// <summary>
        /// The field takes only the first bytes; Size sets the total, so the rest of the struct is
        /// reserved space with no managed members.
        /// </summary>
        private long m_reserved;
    }
}
namespace UGC {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;



    /// <summary>
    /// Like every struct in this namespace, it is only a sized block and exposes nothing to read or
    /// write from managed code.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size=0xb0), NativeCppClass]
    internal struct UGAcadRasterImageParams {
        private long m_reserved;
    }

    [StructLayout(LayoutKind.Sequential, Size=0x138), NativeCppClass]
    internal struct UGCSVExportParams {
        private long m_reserved;
    }

    [StructLayout(LayoutKind.Sequential, Size=320), NativeCppClass]
    internal struct UGEGCExportParams {
        private long m_reserved;
    }

    [StructLayout(LayoutKind.Sequential, Size=0x228), NativeCppClass]
    internal struct UGEGCImportParams {
        private long m_reserved;
    }

    [StructLayout(LayoutKind.Sequential, Size=0x150), NativeCppClass]
    internal struct UGGDBFVectorExportParams {
        private long m_reserved;
    }

    [StructLayout(LayoutKind.Sequential, Size=0x150), NativeCppClass]
    internal struct UGGEOJSONExportParams {
        private long m_reserved;
    }

    [StructLayout(LayoutKind.Sequential, Size=0x188), NativeCppClass]
    internal struct UGGEOJSONImportParams {
        private long m_reserved;
    }

    [StructLayout(LayoutKind.Sequential, Size=0x150), NativeCppClass]
    internal struct UGGJB9121ExportParams {
        private long m_reserved;
    }

    [StructLayout(LayoutKind.Sequential, Size=0x1a8), NativeCppClass]
    internal struct UGGJB9121ImportParams {
        private long m_reserved;
    }

    [StructLayout(LayoutKind.Sequential, Size=0x30), NativeCppClass]
    internal struct UGGJBExportLayer {
        private long m_reserved;
    }

    [StructLayout(LayoutKind.Sequential, Size=0x170), NativeCppClass]
    internal struct UGGJBExportParams {
        private long m_reserved;
    }

    [StructLayout(LayoutKind.Sequential, Size=0x1e8), NativeCppClass]
    internal struct UGGJBImportParams {
        private long m_reserved;
    }

    [StructLayout(LayoutKind.Sequential, Size=0x188), NativeCppClass]
    internal struct UGGPKGImportParams {
        private long m_reserved;
    }

    [StructLayout(LayoutKind.Sequential, Size=0x220), NativeCppClass]
    internal struct UGGRIBImportParams {
        private long m_reserved;
    }

    [StructLayout(LayoutKind.Sequential, Size=0x188), NativeCppClass]
    internal struct UGGeo3DMLImportParams {
        private long m_reserved;
    }

    /// <summary>
    /// ImportSettingHDFS.Reset casts the two settings' parameter pointers to this type and hands
    /// both to UGHDFSImportParamsAssign.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size=0x1c8), NativeCppClass]
    internal struct UGHDFSImportParams {
        private long m_reserved;
    }

    /// <summary>
    /// ImportSettingNetCDF.Reset casts both parameter pointers to this type for
    /// UGNetCDFImportParamsAssign; the cast only reinterprets the pointer, so the block it points
    /// to has to be a NetCDF parameter block.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size=0x260), NativeCppClass]
    internal struct UGNetCDFImportParams {
        private long m_reserved;
    }

    [StructLayout(LayoutKind.Sequential, Size=0x188), NativeCppClass]
    internal struct UGOSMImportParams {
        private long m_reserved;
    }

    [StructLayout(LayoutKind.Sequential, Size=0x1a8), NativeCppClass]
    internal struct UGOrangeTabImportParams {
        private long m_reserved;
    }

    [StructLayout(LayoutKind.Sequential, Size=0x150), NativeCppClass]
    internal struct UGPGDBVExportParams {
        private long m_reserved;
    }

    [StructLayout(LayoutKind.Sequential, Size=400), NativeCppClass]
    internal struct UGPGDBVImportParams {
        private long m_reserved;
    }

    [StructLayout(LayoutKind.Sequential, Size=0x150), NativeCppClass]
    internal struct UGSimpleJsonExportParams {
        private long m_reserved;
    }

    [StructLayout(LayoutKind.Sequential, Size=0x188), NativeCppClass]
    internal struct UGSimpleJsonImportParams {
        private long m_reserved;
    }

    [StructLayout(LayoutKind.Sequential, Size=400), NativeCppClass]
    internal struct UGSkpImportParams {
        private long m_reserved;
    }

    [StructLayout(LayoutKind.Sequential, Size=400), NativeCppClass]
    internal struct UGTemsTextLabelsExportParams {
        private long m_reserved;
    }

    [StructLayout(LayoutKind.Sequential, Size=0x198), NativeCppClass]
    internal struct UGVCTExportParams {
        private long m_reserved;
    }

    [StructLayout(LayoutKind.Sequential, Size=0x220), NativeCppClass]
    internal struct UGVRTImportParams {
        private long m_reserved;
    }
}
