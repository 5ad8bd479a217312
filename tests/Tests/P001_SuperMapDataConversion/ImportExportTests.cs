using System;
using System.ComponentModel;
using SuperMap.Data;
using SuperMap.Data.Conversion;
using Xunit;

namespace Tests.P001_SuperMapDataConversion
{
    // The import and export runners and the settings, used as the conversion plugin (part 040) uses them:
    // a new setting of the chosen class, its path, target and mode set, handed to a DataImport and run.
    public class ImportExportTests
    {
        [Fact]
        public void ImportRunsACopyOfEachSettingAndReportsItFailedWithoutANativeReader()
        {
            var setting = new ImportSettingSHP();
            setting.SourceFilePath = "/data/roads.shp";
            setting.TargetDatasetName = "roads";
            setting.IsAttributeIgnored = true;
            using (var dataImport = new DataImport())
            {
                dataImport.ImportSettings.Add(setting);

                ImportResult result = dataImport.Run();

                Assert.Empty(result.SucceedSettings);
                var failed = Assert.IsType<ImportSettingSHP>(Assert.Single(result.FailedSettings));
                Assert.NotSame(setting, failed);
                Assert.Equal(new object[] { "/data/roads.shp", "roads", true }, new object[] { failed.SourceFilePath, failed.TargetDatasetName, failed.IsAttributeIgnored });
            }
        }

        [Fact]
        public void ExportRunsEachSettingAndReportsItFailedWithoutANativeWriter()
        {
            var setting = new ExportSetting(new DatasetVector(), "/data/out.shp", FileType.SHP);
            using (var dataExport = new DataExport())
            {
                dataExport.ExportSettings.Add(setting);

                ExportResult result = dataExport.Run();

                Assert.Empty(result.SucceedSettings);
                Assert.Equal("/data/out.shp", Assert.Single(result.FailedSettings).TargetFilePath);
            }
        }

        [Fact]
        public void ExportKeepsTheSourceEachSettingHadWhenAddedThoughTheSettingIsReused()
        {
            var roads = new DatasetVector();
            var towns = new DatasetVector();
            var setting = new ExportSettingKML(roads, "/data/roads.kml");
            using (var dataExport = new DataExport())
            {
                dataExport.ExportSettings.Add(setting);
                setting.SourceData = towns;
                dataExport.ExportSettings.Add(setting);

                Assert.Same(roads, dataExport.ExportSettings[0].SourceData);
                Assert.Same(towns, dataExport.ExportSettings[1].SourceData);
            }
        }

        [Fact]
        public void RasterSettingsKeepTheIgnoreModeThatIgnoresTheNoValueSignal()
        {
            var ecw = new ImportSettingECW();
            var jp2 = new ImportSettingJP2();

            ecw.IgnoreMode = IgnoreMode.IgnoreSignal;
            jp2.IgnoreMode = IgnoreMode.IgnoreSignal;

            Assert.Equal(IgnoreMode.IgnoreSignal, ecw.IgnoreMode);
            Assert.Equal(IgnoreMode.IgnoreSignal, jp2.IgnoreMode);
        }

        [Fact]
        public void RasterSettingsReadBackWhetherTheyImportAsGrid()
        {
            var ecw = new ImportSettingECW();
            var jp2 = new ImportSettingJP2();

            ecw.ImportingAsGrid = true;
            jp2.ImportingAsGrid = true;
            Assert.Equal(new[] { true, true }, new[] { ecw.ImportingAsGrid, jp2.ImportingAsGrid });

            ecw.ImportingAsGrid = false;
            jp2.ImportingAsGrid = false;
            Assert.Equal(new[] { false, false }, new[] { ecw.ImportingAsGrid, jp2.ImportingAsGrid });
        }

        [Fact]
        public void EachSettingNamesTheFormatItImports()
        {
            Assert.Equal(FileType.SHP, new ImportSettingSHP().SourceFileType);
            Assert.Equal(FileType.COVERAGE, new ImportSettingCoverage().SourceFileType);
            Assert.Equal(FileType.ModelOpenFlight, new ImportSettingModelFLT().SourceFileType);
            Assert.Equal(FileType.ArcInfoBinGrid, new ImportSettingAiBinGrid().SourceFileType);
            Assert.Equal(FileType.None, new ImportSettingGPKG().SourceFileType);
        }

        [Fact]
        public void ImportModeIsKeptInTheTwoNativeFlagsAndRefusesOtherValues()
        {
            var setting = new ImportSettingTAB();
            Assert.Equal(ImportMode.None, setting.ImportMode);

            setting.ImportMode = ImportMode.Append;
            Assert.Equal(ImportMode.Append, setting.ImportMode);
            setting.ImportMode = ImportMode.Overwrite;
            Assert.Equal(ImportMode.Overwrite, setting.ImportMode);

            Assert.Throws<InvalidEnumArgumentException>(() => setting.ImportMode = (ImportMode)99);
            Assert.Equal(ImportMode.Overwrite, setting.ImportMode);
        }

        [Fact]
        public void TargetIsADatasourceOrAnOwnCopyOfAConnectionNeverBoth()
        {
            var setting = new ImportSettingTIF();
            var connection = new DatasourceConnectionInfo { Server = "/data/target.udb" };
            setting.TargetDatasource = new Datasource();

            setting.TargetDatasourceConnectionInfo = connection;
            connection.Server = "changed";

            Assert.Null(setting.TargetDatasource);
            Assert.NotSame(connection, setting.TargetDatasourceConnectionInfo);
            Assert.Equal("/data/target.udb", setting.TargetDatasourceConnectionInfo.Server);

            var datasource = new Datasource();
            setting.TargetDatasource = datasource;
            Assert.Null(setting.TargetDatasourceConnectionInfo);

            var copy = new ImportSettingTIF(setting);
            Assert.Same(datasource, copy.TargetDatasource);
        }

        [Fact]
        public void DisposedObjectsRefuseUseAndTheRunnersCopiesCannotBeDisposedByCallers()
        {
            var setting = new ImportSettingDXF();
            setting.Dispose();
            Assert.Throws<ObjectDisposedException>(() => setting.SourceFilePath);
            Assert.Throws<ObjectDisposedException>(() => new ImportSettingTIF(DisposedTif()));

            using (var dataImport = new DataImport())
            {
                Assert.Throws<ObjectDisposedException>(() => dataImport.ImportSettings.Add(setting));
                dataImport.ImportSettings.Add(new ImportSettingDXF());
                Assert.Throws<InvalidOperationException>(() => dataImport.ImportSettings[0].Dispose());
                dataImport.Dispose();
                Assert.Throws<ObjectDisposedException>(() => dataImport.Run());
            }
        }

        private static ImportSettingTIF DisposedTif()
        {
            var tif = new ImportSettingTIF();
            tif.Dispose();
            return tif;
        }
    }
}
