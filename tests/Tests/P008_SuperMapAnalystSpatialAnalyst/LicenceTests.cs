using System.ComponentModel;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using Xunit;

namespace Tests.P008_SuperMapAnalystSpatialAnalyst
{
    // The licence guard: with the licence stand-in refusing, the guarded jobs throw the code's LicenseException.
    public class LicenceTests
    {
        [Fact]
        public void SettingTheGridAnalysisEnvironmentNeedsTheLicence()
        {
            Assert.Throws<LicenseException>(() => Interpolator.AnalystSetting = new GridAnalystSetting());
            Assert.Throws<LicenseException>(() => MathAnalyst.AnalystSetting = null);
            Assert.Null(Interpolator.AnalystSetting);
        }

        [Fact]
        public void OverlayNeedsTheLicence()
        {
            Assert.Throws<LicenseException>(() => OverlayAnalyst.Clip(new Geometry[0], new Geometry[0], 0.1));
        }
    }
}
