using System;
using System.ComponentModel;
using SuperMap.Data.Conversion;
using Xunit;

namespace Tests.P001_SuperMapDataConversion
{
    // The licence stand-in refuses every licence, so the guarded imports stop with the code's own exceptions.
    public class LicenceTests
    {
        [Theory]
        [InlineData(typeof(ImportSettingSHP))]
        [InlineData(typeof(ImportSettingRAW))]
        [InlineData(typeof(ImportSettingDWG))]
        public void AnImportThroughFmeIsRefusedWithALicenseException(Type settingType)
        {
            var setting = (ImportSetting)Activator.CreateInstance(settingType);
            setting.IsUseFME = true;
            using (var dataImport = new DataImport())
            {
                dataImport.ImportSettings.Add(setting);

                Assert.Throws<LicenseException>(() => dataImport.Run());
            }
        }

        [Fact]
        public void WithoutTheFmeLicenceAnImageImportsOnlyAsComposite()
        {
            var setting = new ImportSettingBMP();

            Assert.Throws<ArgumentException>(() => setting.MultiBandImportMode = MultiBandImportMode.MultiBand);
            setting.MultiBandImportMode = MultiBandImportMode.Composite;
            Assert.Equal(MultiBandImportMode.Composite, setting.MultiBandImportMode);
        }
    }
}
