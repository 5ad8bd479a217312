#pragma warning disable 1591, 0105

partial class Module1
{
    internal static SuperMap.Data.Conversion.FileType ToFileType(UGC.UGFileType.EmType type)
    {
        SuperMap.Data.Conversion.FileType _returnValue;
        switch (type)
        {
            case UGC.UGFileType.EmType.UGFTModel3DS:
                _returnValue = SuperMap.Data.Conversion.FileType.Model3DS;
                break;

            case UGC.UGFileType.EmType.UGFTUnknown:
                _returnValue = SuperMap.Data.Conversion.FileType.None;
                break;

            case UGC.UGFileType.EmType.UGFTDWG:
                _returnValue = SuperMap.Data.Conversion.FileType.DWG;
                break;

            case UGC.UGFileType.EmType.UGFTDXF:
                _returnValue = SuperMap.Data.Conversion.FileType.DXF;
                break;

            case UGC.UGFileType.EmType.UGFTCoverage:
                _returnValue = SuperMap.Data.Conversion.FileType.COVERAGE;
                break;

            case UGC.UGFileType.EmType.UGFTE00:
                _returnValue = SuperMap.Data.Conversion.FileType.E00;
                break;

            case UGC.UGFileType.EmType.UGFTSHP:
                _returnValue = SuperMap.Data.Conversion.FileType.SHP;
                break;

            case UGC.UGFileType.EmType.UGFTTAB:
                _returnValue = SuperMap.Data.Conversion.FileType.TAB;
                break;

            case UGC.UGFileType.EmType.UGFTMIF:
                _returnValue = SuperMap.Data.Conversion.FileType.MIF;
                break;

            case UGC.UGFileType.EmType.UGFTWOR:
                _returnValue = SuperMap.Data.Conversion.FileType.WOR;
                break;

            case UGC.UGFileType.EmType.UGFTDGN:
                _returnValue = SuperMap.Data.Conversion.FileType.DGN;
                break;

            case UGC.UGFileType.EmType.UGFTLAS:
                _returnValue = SuperMap.Data.Conversion.FileType.LIDAR;
                break;

            case UGC.UGFileType.EmType.UGFTVCT:
                _returnValue = SuperMap.Data.Conversion.FileType.VCT;
                break;

            case UGC.UGFileType.EmType.UGFTENC57:
                _returnValue = SuperMap.Data.Conversion.FileType.ENCS57;
                break;

            case UGC.UGFileType.EmType.UGFTTEMSVEC:
                _returnValue = SuperMap.Data.Conversion.FileType.TEMSVector;
                break;

            case UGC.UGFileType.EmType.UGFTTEMSBLDNGVEC:
                _returnValue = SuperMap.Data.Conversion.FileType.TEMSBuildingVector;
                break;

            case UGC.UGFileType.EmType.UGFTTEMSTEXT:
                _returnValue = SuperMap.Data.Conversion.FileType.TEMSTEXT;
                break;

            case UGC.UGFileType.EmType.UGFTGML:
                _returnValue = SuperMap.Data.Conversion.FileType.GML;
                break;

            case UGC.UGFileType.EmType.UGFTKML:
                _returnValue = SuperMap.Data.Conversion.FileType.KML;
                break;

            case UGC.UGFileType.EmType.UGFTKMZ:
                _returnValue = SuperMap.Data.Conversion.FileType.KMZ;
                break;

            case UGC.UGFileType.EmType.UGFTMAPGIS:
                _returnValue = SuperMap.Data.Conversion.FileType.MAPGIS;
                break;

            case UGC.UGFileType.EmType.UGFTDBF:
                _returnValue = SuperMap.Data.Conversion.FileType.DBF;
                break;

            case UGC.UGFileType.EmType.UGFTSCV:
                _returnValue = SuperMap.Data.Conversion.FileType.SCV;
                break;

            case UGC.UGFileType.EmType.UGFTCSV:
                _returnValue = SuperMap.Data.Conversion.FileType.CSV;
                break;

            case UGC.UGFileType.EmType.UGFTSDEVector:
                _returnValue = SuperMap.Data.Conversion.FileType.SDEVector;
                break;

            case UGC.UGFileType.EmType.UGFTSDERaster:
                _returnValue = SuperMap.Data.Conversion.FileType.SDERaster;
                break;

            case UGC.UGFileType.EmType.UGFTFileGDBVector:
                _returnValue = SuperMap.Data.Conversion.FileType.FileGDBVector;
                break;

            case UGC.UGFileType.EmType.UGFTFileGDBRaster:
                _returnValue = SuperMap.Data.Conversion.FileType.FileGDBRaster;
                break;

            case UGC.UGFileType.EmType.UGFTIMG:
                _returnValue = SuperMap.Data.Conversion.FileType.IMG;
                break;

            case UGC.UGFileType.EmType.UGFTMrSID:
                _returnValue = SuperMap.Data.Conversion.FileType.MrSID;
                break;

            case UGC.UGFileType.EmType.UGFTTif:
                _returnValue = SuperMap.Data.Conversion.FileType.TIF;
                break;

            case UGC.UGFileType.EmType.UGFTECW:
                _returnValue = SuperMap.Data.Conversion.FileType.ECW;
                break;

            case UGC.UGFileType.EmType.UGFTBMP:
                _returnValue = SuperMap.Data.Conversion.FileType.BMP;
                break;

            case UGC.UGFileType.EmType.UGFTJPEG:
                _returnValue = SuperMap.Data.Conversion.FileType.JPG;
                break;

            case UGC.UGFileType.EmType.UGFTPNG:
                _returnValue = SuperMap.Data.Conversion.FileType.PNG;
                break;

            case UGC.UGFileType.EmType.UGFTGIF:
                _returnValue = SuperMap.Data.Conversion.FileType.GIF;
                break;

            case UGC.UGFileType.EmType.UGFTBIL:
                _returnValue = SuperMap.Data.Conversion.FileType.BIL;
                break;

            case UGC.UGFileType.EmType.UGFTGrid:
                _returnValue = SuperMap.Data.Conversion.FileType.GRD;
                break;

            case UGC.UGFileType.EmType.UGFTGBDem:
                _returnValue = SuperMap.Data.Conversion.FileType.GBDEM;
                break;

            case UGC.UGFileType.EmType.UGFTUSGSDem:
                _returnValue = SuperMap.Data.Conversion.FileType.USGSDEM;
                break;

            case UGC.UGFileType.EmType.UGFTArcInfoBinaryGrid:
                _returnValue = SuperMap.Data.Conversion.FileType.ArcInfoBinGrid;
                break;

            case UGC.UGFileType.EmType.UGFTCLT:
                _returnValue = SuperMap.Data.Conversion.FileType.TEMSClutter;
                break;

            case UGC.UGFileType.EmType.UGFTBIP:
                _returnValue = SuperMap.Data.Conversion.FileType.BIP;
                break;

            case UGC.UGFileType.EmType.UGFTBSQ:
                _returnValue = SuperMap.Data.Conversion.FileType.BSQ;
                break;

            case UGC.UGFileType.EmType.UGFTJ2k:
                _returnValue = SuperMap.Data.Conversion.FileType.JP2;
                break;

            case UGC.UGFileType.EmType.UGFTRAW:
                _returnValue = SuperMap.Data.Conversion.FileType.RAW;
                break;

            case UGC.UGFileType.EmType.UGFTSIT:
                _returnValue = SuperMap.Data.Conversion.FileType.SIT;
                break;

            case UGC.UGFileType.EmType.UGFTModelX:
                _returnValue = SuperMap.Data.Conversion.FileType.ModelX;
                break;

            case UGC.UGFileType.EmType.UGFTModelOSG:
                _returnValue = SuperMap.Data.Conversion.FileType.ModelOSG;
                break;

            case UGC.UGFileType.EmType.UGFTModelDXF:
                _returnValue = SuperMap.Data.Conversion.FileType.ModelDXF;
                break;

            case UGC.UGFileType.EmType.UGFTModelFBX:
                _returnValue = SuperMap.Data.Conversion.FileType.ModelFBX;
                break;

            case UGC.UGFileType.EmType.UGFTModelOpenFlight:
                _returnValue = SuperMap.Data.Conversion.FileType.ModelOpenFlight;
                break;

            default:
                throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, typeof(SuperMap.Data.Conversion.FileType));
        }
        return _returnValue;
    }

    internal static UGC.UGAcadExportParams.EmVersion ToAcadVersion(SuperMap.Data.Conversion.CADVersion type)
    {
        switch (type)
        {
            case SuperMap.Data.Conversion.CADVersion.CAD12:
                return UGC.UGAcadExportParams.EmVersion.Version12;
            case SuperMap.Data.Conversion.CADVersion.CAD13:
                return UGC.UGAcadExportParams.EmVersion.Version13;
            case SuperMap.Data.Conversion.CADVersion.CAD14:
                return UGC.UGAcadExportParams.EmVersion.Version14;
            case SuperMap.Data.Conversion.CADVersion.CAD2000:
                return UGC.UGAcadExportParams.EmVersion.Version2000;
            case SuperMap.Data.Conversion.CADVersion.CAD2004:
                return UGC.UGAcadExportParams.EmVersion.Version2004;
            case SuperMap.Data.Conversion.CADVersion.CAD2007:
                return UGC.UGAcadExportParams.EmVersion.Version2007;
            default:
                throw new System.ComponentModel.InvalidEnumArgumentException("version", (int)type, typeof(SuperMap.Data.Conversion.CADVersion));
        }
    }

    internal static unsafe void ExportSteppedCallBack(void* pParam, char* pchTitle, char* pchMessage, int nPercent, char* pchRemainTime, byte* bCancel, uint nRemainTime)
    {
        int completed;
        SuperMap.Data.Conversion.DataExport export;
        SuperMap.Data.Conversion.ExportSteppedEventArgs args;
        int count;
        SuperMap.Data.Conversion.ExportSetting setting;
        System.IntPtr handlePtr;
        handlePtr = new System.IntPtr(pParam);
        System.Runtime.InteropServices.GCHandle handle;
        handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(handlePtr);
        export = (SuperMap.Data.Conversion.DataExport)handle.Target;
        count = export.ExportSettings.Count;
        completed = export.Completed;
        setting = export.ExportSettings[completed];
        int totalPercent;
        totalPercent = completed * 100 / count;
        *bCancel = 0;
        args = new SuperMap.Data.Conversion.ExportSteppedEventArgs(totalPercent, nPercent, setting, count, false);
        export.OnStepped(args);
        if (args.Cancel)
        {
            export.SetCancel();
            *bCancel = 1;
        }
    }
}
