// Stand-in for the native engine core's UGC.UGFileType (part 001): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGFileType
    {
        internal enum EmType
        {
        UGFTModel3DS,
        UGFTUnknown,
        UGFTDWG,
        UGFTDXF,
        UGFTCoverage,
        UGFTE00,
        UGFTSHP,
        UGFTTAB,
        UGFTMIF,
        UGFTWOR,
        UGFTDGN,
        UGFTLAS,
        UGFTVCT,
        UGFTENC57,
        UGFTTEMSVEC,
        UGFTTEMSBLDNGVEC,
        UGFTTEMSTEXT,
        UGFTGML,
        UGFTKML,
        UGFTKMZ,
        UGFTMAPGIS,
        UGFTDBF,
        UGFTSCV,
        UGFTCSV,
        UGFTSDEVector,
        UGFTSDERaster,
        UGFTFileGDBVector,
        UGFTFileGDBRaster,
        UGFTIMG,
        UGFTMrSID,
        UGFTTif,
        UGFTECW,
        UGFTBMP,
        UGFTJPEG,
        UGFTPNG,
        UGFTGIF,
        UGFTBIL,
        UGFTGrid,
        UGFTGBDem,
        UGFTUSGSDem,
        UGFTArcInfoBinaryGrid,
        UGFTCLT,
        UGFTBIP,
        UGFTBSQ,
        UGFTJ2k,
        UGFTRAW,
        UGFTSIT,
        UGFTModelX,
        UGFTModelOSG,
        UGFTModelDXF,
        UGFTModelFBX,
        UGFTModelOpenFlight,
        }
    }
}
