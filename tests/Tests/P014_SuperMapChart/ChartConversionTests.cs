using System;
using System.ComponentModel;
using SuperMap.Chart.Conversion;
using SuperMap.Data;
using Xunit;

namespace Tests.P014_SuperMapChart
{
    public class ChartConversionTests
    {
        [Fact]
        public void ImportAndExportAreRefusedWithoutTheChartLicence()
        {
            var setting = new ImportSettingChartS57 { SourceFilePath = "cell.000", TargetDatasource = new Datasource() };
            var dataImport = new DataImportChart();
            Assert.Throws<LicenseException>(() => dataImport.ImportSettingCharts.Add(setting));
            Assert.Throws<LicenseException>(() => dataImport.Run());

            var dataExport = new DataExportChart();
            Assert.Throws<LicenseException>(() => dataExport.ExportSettingCharts.Add(new ExportSettingChartS57()));
            Assert.Throws<LicenseException>(() => dataExport.Run());

            // A disposed converter says so before it asks the licence.
            dataImport.Dispose();
            dataExport.Dispose();
            Assert.Throws<ObjectDisposedException>(() => dataImport.Run());
            Assert.Throws<ObjectDisposedException>(() => dataExport.ExportSettingCharts);
        }

        [Fact]
        public void ImportTargetsReplaceEachOther()
        {
            var datasource = new Datasource();
            var group = new DatasetGroup();
            var setting = new ImportSettingChartS57 { TargetDatasource = datasource };

            setting.TargetDatasetGroup = group;
            Assert.Null(setting.TargetDatasource);

            setting.TargetDatasource = datasource;
            Assert.Null(setting.TargetDatasetGroup);

            setting.TargetDatasetGroup = null;
            Assert.Same(datasource, setting.TargetDatasource);
        }

        [Fact]
        public void ImportSettingsHoldOwnedCopiesThatRemoveReleases()
        {
            var setting = new ImportSettingChartS57 { SourceFilePath = "a.000", ConvertToMercator = true, TargetEncodeType = EncodeType.LZW, IsImportUpdates = true };
            var settings = new ImportSettingCharts();

            Assert.Equal(1, settings.Add(setting));
            setting.SourceFilePath = "b.000";
            var copy = (ImportSettingChartS57)settings[0];
            Assert.Equal("a.000", copy.SourceFilePath);
            Assert.True(copy.ConvertToMercator);
            Assert.Equal(EncodeType.LZW, copy.TargetEncodeType);
            Assert.True(copy.IsImportUpdates);
            Assert.Throws<InvalidOperationException>(() => copy.Dispose());

            settings.Remove(0);
            Assert.Throws<ObjectDisposedException>(() => copy.SourceFilePath);

            setting.Dispose();
            Assert.Throws<ObjectDisposedException>(() => settings.Add(setting));
        }

        [Fact]
        public void ExportSettingsAreS57FilesWithTheChartExtension()
        {
            var setting = new ExportSettingChartS57(new DatasetGroup(), "cell");
            Assert.Throws<InvalidOperationException>(() => setting.TargetFileType = FileTypeChart.None);
            Assert.Equal("cell.000", setting.AddExtension(setting.TargetFilePath, setting.TargetFileType));
            Assert.Equal(@"D:\A.000", setting.AddExtension(@"D:\A.000", FileTypeChart.S57));

            var settings = new ExportSettingCharts();
            Assert.Equal(0, settings.Add(setting));
            setting.TargetFilePath = "other";
            Assert.Equal("cell", settings[0].TargetFilePath);
            Assert.Throws<ObjectDisposedException>(() => settings[1]);
        }
    }
}
