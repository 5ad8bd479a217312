using System;
using SuperMap.Data;

namespace SuperMap.Data.Conversion
{
    // Constructors that the format settings lack: a new setting (part 040 makes them through the
    // parameterless constructor) allocates its native parameter block; the copy that ImportSettings
    // keeps (ImportSetting.CreateInstanse) takes the source's parameters and is marked disposable or
    // not by its owner.
    partial class ImportSettingBMP
    {
        public ImportSettingBMP()
        {
            Initialize();
        }

        internal ImportSettingBMP(ImportSettingBMP importSettingBMP, bool isDisposable)
        {
            Initialize();
            Reset(importSettingBMP);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingCSV
    {
        public ImportSettingCSV()
        {
            Initialize();
        }

        internal ImportSettingCSV(ImportSettingCSV importSettingCSV, bool isDisposable)
        {
            Initialize();
            Reset(importSettingCSV);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingCoverage
    {
        public ImportSettingCoverage()
        {
            Initialize();
        }

        internal ImportSettingCoverage(ImportSettingCoverage importSettingCoverage, bool isDisposable)
        {
            Initialize();
            Reset(importSettingCoverage);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingDBF
    {
        public ImportSettingDBF()
        {
            Initialize();
        }

        internal ImportSettingDBF(ImportSettingDBF importSettingDBF, bool isDisposable)
        {
            Initialize();
            Reset(importSettingDBF);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingDGN
    {
        public ImportSettingDGN()
        {
            Initialize();
        }

        internal ImportSettingDGN(ImportSettingDGN importSettingDGN, bool isDisposable)
        {
            Initialize();
            Reset(importSettingDGN);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingDWG
    {
        public ImportSettingDWG()
        {
            Initialize();
        }

        internal ImportSettingDWG(ImportSettingDWG importSettingDWG, bool isDisposable)
        {
            Initialize();
            Reset(importSettingDWG);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingDXF
    {
        public ImportSettingDXF()
        {
            Initialize();
        }

        internal ImportSettingDXF(ImportSettingDXF importSettingDXF, bool isDisposable)
        {
            Initialize();
            Reset(importSettingDXF);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingE00
    {
        public ImportSettingE00()
        {
            Initialize();
        }

        internal ImportSettingE00(ImportSettingE00 importSettingE00, bool isDisposable)
        {
            Initialize();
            Reset(importSettingE00);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingENCS57
    {
        public ImportSettingENCS57()
        {
            Initialize();
        }

        internal ImportSettingENCS57(ImportSettingENCS57 importSettingENCS57, bool isDisposable)
        {
            Initialize();
            Reset(importSettingENCS57);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingFileGDBRaster
    {
        public ImportSettingFileGDBRaster()
        {
            Initialize();
        }

        internal ImportSettingFileGDBRaster(ImportSettingFileGDBRaster importSettingFileGDBRaster, bool isDisposable)
        {
            Initialize();
            Reset(importSettingFileGDBRaster);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingFileGDBVector
    {
        public ImportSettingFileGDBVector()
        {
            Initialize();
        }

        internal ImportSettingFileGDBVector(ImportSettingFileGDBVector importSettingFileGDBVector, bool isDisposable)
        {
            Initialize();
            Reset(importSettingFileGDBVector);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingGIF
    {
        public ImportSettingGIF()
        {
            Initialize();
        }

        internal ImportSettingGIF(ImportSettingGIF importSettingGIF, bool isDisposable)
        {
            Initialize();
            Reset(importSettingGIF);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingGJB
    {
        public ImportSettingGJB()
        {
            Initialize();
        }

        internal ImportSettingGJB(ImportSettingGJB importSettingGJB, bool isDisposable)
        {
            Initialize();
            Reset(importSettingGJB);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingGJB9121
    {
        public ImportSettingGJB9121()
        {
            Initialize();
        }

        internal ImportSettingGJB9121(ImportSettingGJB9121 importSettingGJB9121, bool isDisposable)
        {
            Initialize();
            Reset(importSettingGJB9121);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingGML
    {
        public ImportSettingGML()
        {
            Initialize();
        }

        internal ImportSettingGML(ImportSettingGML importSettingGML, bool isDisposable)
        {
            Initialize();
            Reset(importSettingGML);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingGRIB
    {
        public ImportSettingGRIB()
        {
            Initialize();
        }

        internal ImportSettingGRIB(ImportSettingGRIB importSettingGRIB, bool isDisposable)
        {
            Initialize();
            Reset(importSettingGRIB);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingHDFS
    {
        public ImportSettingHDFS()
        {
            Initialize();
        }

        internal ImportSettingHDFS(ImportSettingHDFS importSettingHDFS, bool isDisposable)
        {
            Initialize();
            Reset(importSettingHDFS);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingIMG
    {
        public ImportSettingIMG()
        {
            base.Initialize();
            Initialize();
        }

        public ImportSettingIMG(string sourceFilePath, Datasource targetDatasource)
        {
            base.Initialize();
            Initialize();
            this.SourceFilePath = sourceFilePath;
            this.TargetDatasource = targetDatasource;
        }

        internal ImportSettingIMG(ImportSettingIMG importSettingIMG, bool isDisposable)
        {
            base.Initialize();
            Initialize();
            Reset(importSettingIMG);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingJPG
    {
        public ImportSettingJPG()
        {
            Initialize();
        }

        internal ImportSettingJPG(ImportSettingJPG importSettingJPG, bool isDisposable)
        {
            Initialize();
            Reset(importSettingJPG);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingKML
    {
        public ImportSettingKML()
        {
            Initialize();
        }

        internal ImportSettingKML(ImportSettingKML importSettingKML, bool isDisposable)
        {
            Initialize();
            Reset(importSettingKML);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingKMZ
    {
        public ImportSettingKMZ()
        {
            Initialize();
        }

        internal ImportSettingKMZ(ImportSettingKMZ importSettingKMZ, bool isDisposable)
        {
            Initialize();
            Reset(importSettingKMZ);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingLIDAR
    {
        public ImportSettingLIDAR()
        {
            Initialize();
        }

        internal ImportSettingLIDAR(ImportSettingLIDAR importSettingLIDAR, bool isDisposable)
        {
            Initialize();
            Reset(importSettingLIDAR);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingMAPGIS
    {
        public ImportSettingMAPGIS()
        {
            Initialize();
        }

        internal ImportSettingMAPGIS(ImportSettingMAPGIS importSettingMAPGIS, bool isDisposable)
        {
            Initialize();
            Reset(importSettingMAPGIS);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingMIF
    {
        public ImportSettingMIF()
        {
            Initialize();
        }

        public ImportSettingMIF(string sourceFilePath, Datasource targetDatasource)
        {
            Initialize();
            this.SourceFilePath = sourceFilePath;
            this.TargetDatasource = targetDatasource;
        }

        internal ImportSettingMIF(ImportSettingMIF importSettingMIF, bool isDisposable)
        {
            Initialize();
            Reset(importSettingMIF);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingPNG
    {
        public ImportSettingPNG()
        {
            Initialize();
        }

        internal ImportSettingPNG(ImportSettingPNG importSettingPNG, bool isDisposable)
        {
            Initialize();
            Reset(importSettingPNG);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingRAW
    {
        public ImportSettingRAW()
        {
            Initialize();
        }

        internal ImportSettingRAW(ImportSettingRAW importSettingRAW, bool isDisposable)
        {
            Initialize();
            Reset(importSettingRAW);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingSCV
    {
        public ImportSettingSCV()
        {
            Initialize();
        }

        internal ImportSettingSCV(ImportSettingSCV importSettingSCV, bool isDisposable)
        {
            Initialize();
            Reset(importSettingSCV);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingSDEVector
    {
        internal ImportSettingSDEVector(ImportSettingSDEVector importSettingSDEVector, bool isDisposable)
        {
            Initialize();
            Reset(importSettingSDEVector);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingSHP
    {
        public ImportSettingSHP()
        {
            Initialize();
        }

        public ImportSettingSHP(string sourceFilePath, Datasource targetDatasource)
        {
            Initialize();
            this.SourceFilePath = sourceFilePath;
            this.TargetDatasource = targetDatasource;
        }

        internal ImportSettingSHP(ImportSettingSHP importSettingSHP, bool isDisposable)
        {
            Initialize();
            Reset(importSettingSHP);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingSIT
    {
        public ImportSettingSIT()
        {
            Initialize();
        }

        public ImportSettingSIT(string sourceFilePath, Datasource targetDatasource)
        {
            Initialize();
            this.SourceFilePath = sourceFilePath;
            this.TargetDatasource = targetDatasource;
        }

        internal ImportSettingSIT(ImportSettingSIT importSettingSIT, bool isDisposable)
        {
            Initialize();
            Reset(importSettingSIT);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingSKP
    {
        public ImportSettingSKP()
        {
            Initialize();
        }

        internal ImportSettingSKP(ImportSettingSKP importSettingSKP, bool isDisposable)
        {
            Initialize();
            Reset(importSettingSKP);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingTAB
    {
        public ImportSettingTAB()
        {
            Initialize();
        }

        public ImportSettingTAB(string sourceFilePath, Datasource targetDatasource)
        {
            Initialize();
            this.SourceFilePath = sourceFilePath;
            this.TargetDatasource = targetDatasource;
        }

        internal ImportSettingTAB(ImportSettingTAB importSettingTAB, bool isDisposable)
        {
            Initialize();
            Reset(importSettingTAB);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingTEMSBuildingVector
    {
        public ImportSettingTEMSBuildingVector()
        {
            Initialize();
        }

        internal ImportSettingTEMSBuildingVector(ImportSettingTEMSBuildingVector importSettingTEMSBuildingVector, bool isDisposable)
        {
            Initialize();
            Reset(importSettingTEMSBuildingVector);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingTEMSClutter
    {
        public ImportSettingTEMSClutter()
        {
            Initialize();
        }

        internal ImportSettingTEMSClutter(ImportSettingTEMSClutter importSettingTEMSClutter, bool isDisposable)
        {
            Initialize();
            Reset(importSettingTEMSClutter);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingTEMSTextLabels
    {
        public ImportSettingTEMSTextLabels()
        {
            Initialize();
        }

        internal ImportSettingTEMSTextLabels(ImportSettingTEMSTextLabels importSettingTEMSTextLabels, bool isDisposable)
        {
            Initialize();
            Reset(importSettingTEMSTextLabels);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingTEMSVector
    {
        public ImportSettingTEMSVector()
        {
            Initialize();
        }

        internal ImportSettingTEMSVector(ImportSettingTEMSVector importSettingTEMSVector, bool isDisposable)
        {
            Initialize();
            Reset(importSettingTEMSVector);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingVCT
    {
        public ImportSettingVCT()
        {
            Initialize();
        }

        internal ImportSettingVCT(ImportSettingVCT importSettingVCT, bool isDisposable)
        {
            Initialize();
            Reset(importSettingVCT);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingWOR
    {
        public ImportSettingWOR()
        {
            Initialize();
        }

        internal ImportSettingWOR(ImportSettingWOR importSettingWOR, bool isDisposable)
        {
            Initialize();
            Reset(importSettingWOR);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingGPKG
    {
        public ImportSettingGPKG()
        {
            Initialize();
        }

        internal ImportSettingGPKG(ImportSettingGPKG importSettingGPKG, bool isDisposable)
        {
            Initialize();
            Reset(importSettingGPKG);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingOrangeTab
    {
        public ImportSettingOrangeTab()
        {
            Initialize();
        }

        internal ImportSettingOrangeTab(ImportSettingOrangeTab importSettingOrangeTab, bool isDisposable)
        {
            Initialize();
            Reset(importSettingOrangeTab);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingGeoJson
    {
        public ImportSettingGeoJson()
        {
            Initialize();
        }

        internal ImportSettingGeoJson(ImportSettingGeoJson importSettingGeoJson, bool isDisposable)
        {
            Initialize();
            Reset(importSettingGeoJson);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingOSM
    {
        public ImportSettingOSM()
        {
            Initialize();
        }

        internal ImportSettingOSM(ImportSettingOSM importSettingOSM, bool isDisposable)
        {
            Initialize();
            Reset(importSettingOSM);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingSimpleJson
    {
        public ImportSettingSimpleJson()
        {
            Initialize();
        }

        internal ImportSettingSimpleJson(ImportSettingSimpleJson importSettingSimpleJson, bool isDisposable)
        {
            Initialize();
            Reset(importSettingSimpleJson);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingPersonalGDBVector
    {
        public ImportSettingPersonalGDBVector()
        {
            Initialize();
        }

        internal ImportSettingPersonalGDBVector(ImportSettingPersonalGDBVector importSettingPersonalGDBVector, bool isDisposable)
        {
            Initialize();
            Reset(importSettingPersonalGDBVector);
            m_isDisposable = isDisposable;
        }
    }

    partial class ImportSettingVRT
    {
        public ImportSettingVRT()
        {
            Initialize();
        }

        internal ImportSettingVRT(ImportSettingVRT importSettingVRT, bool isDisposable)
        {
            Initialize();
            Reset(importSettingVRT);
            m_isDisposable = isDisposable;
        }
    }
}
