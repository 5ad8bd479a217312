/*
 * Supplies runtime support types for a module that mixes managed and native code, plus the public
 * enums and opaque native layout structs that the conversion settings use. A module load failure
 * is reported as ModuleLoadException. A failure raised while handling that one is reported as
 * ModuleLoadExceptionHandlerException, which keeps both exceptions and prints them together.
 * ModuleUninitializer is one shared stack of cleanup handlers: its static constructor creates the
 * lock and the instance, the instance hooks the current domain's unload and process exit events,
 * and on either event it runs every pushed handler under that lock. Each native struct carries one
 * placeholder field and gets its full byte size from StructLayout.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime;
using System.Runtime.ConstrainedExecution;
using System.Security;


#region Module1.cs
namespace CrtImplementationDetails
{
    [Serializable]
    internal class ModuleLoadException : Exception
    {
        public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";
        /// <summary>
        /// Serialization constructor: it only forwards to Exception, which restores the message and
        /// inner exception.
        /// </summary>
        protected ModuleLoadException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
        public ModuleLoadException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
        public ModuleLoadException(string message)
            : base(message)
        {
        }
    }

    [Serializable]
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        private Exception nestedException;
        /// <summary>
        /// ToString fills the placeholders in order: {0} the runtime type, {1} the message, {2} the
        /// primary (inner) exception text and {3} the nested exception text.
        /// </summary>
        private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";
        protected ModuleLoadExceptionHandlerException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // Reads back the entry that GetObjectData writes under the same key, so the two key
            // strings must stay equal or deserialization cannot find the value.
            this.NestedException = (Exception)info.GetValue("NestedException", typeof(Exception));
        }
        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
            : base(message, innerException)
        {
            this.NestedException = nestedException;
        }
        /// <summary>
        /// A null message, inner exception or nested exception becomes an empty string, so the
        /// output keeps its start and end markers even when a part is absent.
        /// </summary>
        public override string ToString()
        {
            String s = InnerException != null ? InnerException.ToString() : string.Empty;
            String nested = this.NestedException != null ? this.NestedException.ToString() : string.Empty;

            return string.Format(ModuleLoadExceptionHandlerException.formatString,
                new Object[] { GetType(), Message == null ? string.Empty : Message, s, nested });
        }
        [SecurityCritical]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            // The value is stored with the declared type Exception so that the serialization
            // constructor can cast it back.
            info.AddValue("NestedException", this.NestedException, typeof(Exception));
        }

        /// <summary>
        /// Both public constructors set this, and it may be null, in which case ToString prints an
        /// empty nested section.
        /// </summary>
        public Exception NestedException
        {
            get
            {
                return this.nestedException;
            }
            set
            {
                this.nestedException = value;
            }
        }
    }

    /// <summary>
    /// Derives from the non-generic Stack, so enumeration in SingletonDomainUnload yields the most
    /// recently added handler first, running handlers in reverse order of registration.
    /// </summary>
    internal class ModuleUninitializer : System.Collections.Stack
    {
        /// <summary>
        /// Guards both pushing and running handlers, and is shared by every caller because it is
        /// static.
        /// </summary>
        private static Object @lock;

        [SecuritySafeCritical]
        internal void AddHandler(EventHandler handler)
        {
            lock (@lock)
            {
                // Prepares the handler's code ahead of time so that it is ready to run during
                // unload before being pushed.
                System.Runtime.CompilerServices.RuntimeHelpers.PrepareDelegate(handler);
                base.Push(handler);
            }
        }
        [SecurityCritical]

        static ModuleUninitializer()
        {
            // The lock is created before the instance, so it exists by the time any caller reaches
            // AddHandler through _ModuleUninitializer.
            @lock = new object();
            _ModuleUninitializer = new ModuleUninitializer();
            return;
        }

        /// <summary>
        /// The single instance: the constructor is private, so handlers are registered only through
        /// this field.
        /// </summary>
        internal static ModuleUninitializer _ModuleUninitializer;

        //
        // Summary:
        //     This constructor adds a hook on the AppDomain#ProcessExit and AppDomain#DomainUnload
        //     events
        [SecuritySafeCritical]

        private ModuleUninitializer()
        {
            // One delegate serves both events, so the same walk over the stack runs on domain
            // unload and on process exit.
            EventHandler handler = new EventHandler(this.SingletonDomainUnload);
            AppDomain.CurrentDomain.DomainUnload += handler;
            AppDomain.CurrentDomain.ProcessExit += handler;
            return;
        }
        [PrePrepareMethod]
        [SecurityCritical]
        private void SingletonDomainUnload(Object source, EventArgs arguments)
        {
            
            // Holding the lock while iterating keeps AddHandler on other threads from pushing in
            // the middle of the walk.
            lock (@lock)
            {
                // Handlers are not popped, so they stay on the stack after running. An exception
                // from one handler leaves the loop, and the handlers below it are not invoked.
                foreach (EventHandler eventHandler in this)
                {
                     eventHandler.Invoke(source, arguments);
                }
            }
        }
    }
}
#endregion

namespace SuperMap.Data.Conversion
{
    #region Export_Header_File

    /// <summary>
    /// Each value equals the number in its name, so (int)CADVersion.CAD2004 is 2004.
    /// </summary>
    public enum CADVersion
    {
        CAD12 = 12,
        CAD13 = 13,
        CAD14 = 14,
        CAD2000 = 2000,
        CAD2004 = 2004,
        CAD2007 = 2007
    }
    public delegate void ExportSteppedEventHandler(object sender, ExportSteppedEventArgs e);

    /// <summary>
    /// Values are explicit and not contiguous, and a member without an initializer takes the
    /// previous member's value plus one.
    /// </summary>
    public enum FileType
    {
        None = 0,
        BMP = 121,
        PNG = 123,
        TIF = 103,
        JPG = 122,
        GIF = 124,
        IMG = 101,
        GRD = 142,
        RAW = 161,
        SIT = 204,
        GBDEM = 143,
        USGSDEM = 144,
        TEMSClutter = 146,
        TEMSTEXT = 43,

        SCV = 63,
        CSV = 64,
        SHP = 8,
        COVERAGE = 6,
        E00 = 7,

        TAB = 11,
        MIF = 12,
        WOR = 13,

        DXF = 3,
        DWG = 2,
        KML = 53,
        KMZ = 54,
        GML = 51,
        MAPGIS = 55,
        LIDAR = 0x11,
        TEMSBuildingVector = 0x2a,

        TEMSVector = 0x29,
        SDEVector = 0x44,
        SDERaster = 0x45,
        FileGDBVector = 70,
        FileGDBRaster = 0x47,
        ENCS57 = 40,
        DGN = 0x10,
        ModelX = 0x1f7,
        ModelOSG = 0x1f9,
        ModelDXF = 0x1fb,
        ModelFBX = 0x1fc,
        ModelOpenFlight = 0x1fd,
        Model3DS = 0x1f5,
        BIL = 0x8d,
        BIP = 0x94,
        BSQ = 0x95,
        ArcInfoBinGrid = 0x91,
        MrSID = 0x66,
        ECW = 0x6a,

        DBF = 0x3d,
        JP2 = 150,
        VCT = 0x16,
        // The formats that the export settings name and the list above lacks, numbered on from VCT.
        EGC,
        /// <summary>
        /// Counting on from VCT = 0x16 (22), EGC is 23 and GEOJSON is 24, up to PersonalGDBVector
        /// at 28. Inserting a member before these renumbers every implicit member after it.
        /// </summary>
        GEOJSON,
        GJB5068,
        GJB9121,
        NetCDF,
        PersonalGDBVector,
        // The formats that part 040's import and export dialogs name and the list above lacks, numbered on.
        GJB,
        /// <summary>
        /// GJB continues at 29, so SimpleJson is 30 and RAM ends at 34. None of 23 to 34 is taken
        /// by an explicit member, so the implicit values stay unique.
        /// </summary>
        SimpleJson,
        OSM,
        GPX,
        SDB,
        RAM
    }

    public enum GMLVersion
    {
        GML = 0,
        GMLSF = 1,
        GML212 = 2
    }

    /// <summary>
    /// The ImportSetting classes translate each member to a native ignore mode and back.
    /// </summary>
    public enum IgnoreMode
    {
        IgnoreNone,
        IgnoreSignal,
        IgnoreBorder
    }

    public enum ImportMode
    {
        None,
        Overwrite,
        Append
    }

    public delegate void ImportSteppedEventHandler(object sender, ImportSteppedEventArgs e);

    /// <summary>
    /// Stored natively as two flags read through getUGCompositeRGB and getUGMakeBandToFile, and the
    /// ImportSetting classes map each member to a pair of flag values.
    /// </summary>
    public enum MultiBandImportMode
    {
        /// <summary>
        /// 单波段导入模式
        /// </summary>
        SingleBand,

        /// <summary>
        /// 多波段导入模式
        /// </summary>
        MultiBand,

        /// <summary>
        /// 复合波段导入模式
        /// </summary>
        Composite
    }

    #endregion
}

namespace UGC
{
    #region UGDefs.cs
    /// <summary>
    /// 栅格对象属性结构体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 336)]
    [NativeCppClass]
    public struct RasterInfo
    {
        /// <summary>
        /// StructLayout Size pads the struct to 336 bytes, so the single long reserves only the
        /// first 8. The rest of the block is opaque to managed code.
        /// </summary>
        private long long1;
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    internal struct RasterInfos
    {
        private long long1;
    }
    #endregion

    #region UGDefs.h
    [StructLayout(LayoutKind.Sequential, Size = 320)]
    [NativeCppClass]
    internal partial struct UGAcadExportParams
    {
        /// <summary>
        /// Same scheme: one placeholder field, with the full 320 bytes fixed by the Size argument.
        /// </summary>
        private long long1;
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 320)]
    internal struct UGAcadImportParams
    {
        private long long1;
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 472)]
    internal struct UGAiGridImportParams
    {
        private long long1;
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 528)]
    internal struct UGBILImportParams
    {
        private long long1;
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 528)]
    internal struct UGBIPImportParams
    {
        private long long1;
    }
    [StructLayout(LayoutKind.Sequential, Size = 528)]
    [NativeCppClass]
    internal struct UGBSQImportParams
    {
        private long long1;
    }
    [StructLayout(LayoutKind.Sequential, Size = 256)]
    [NativeCppClass]
    internal struct UGBmpExportParams
    {
        private long long1;
    }
    #endregion
}

namespace OGDC
{
    #region OgdcBaseShape.h
    /// <summary>
    /// 二维矩形
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct OgdcRect2D
    {
        /// <summary>
        /// The placeholder here is a double, but the Size of 32 still fixes the full extent.
        /// </summary>
        private double double1;
    }

    #endregion

    #region OgdcDatasourceConnection.h
    [StructLayout(LayoutKind.Sequential, Size = 392)]
    [NativeCppClass]
    internal struct OgdcDsConnection
    {
        private long long1;
    }
    #endregion

    #region OgdcFieldInfo.h
    [StructLayout(LayoutKind.Sequential, Size = 608)]
    [NativeCppClass]
    internal partial struct OgdcFieldInfo
    {
        private long long1;
    }
    #endregion

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct OgdcHandle32
    {
        private long long1;
    }

    [StructLayout(LayoutKind.Sequential, Size = 32)]
    [NativeCppClass]
    internal struct OgdcRecord32
    {
        private long long1;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct OgdcBuffer32
    {
        private long long1;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct OgdcRef16
    {
        private long long1;
    }

}

namespace CrtImplementationDetails
{
    #region Module1.cs

    #region LanguageSupport.cs
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct LanguageSupport
    {
        private long long1;
    }
    #endregion

    #endregion
}

/// <summary>
/// Declared outside any namespace, and like the other structs it is an 8-byte block with no managed
/// meaning.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct HandleSlot
{
    private long long1;
}
