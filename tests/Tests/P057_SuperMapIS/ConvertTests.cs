using SuperMap.IS.JavaScript;
using Xunit;
using R = SuperMap.IS.Utility;

namespace Tests.P057_SuperMapIS
{
    public class ConvertTests
    {
        [Fact]
        public void MapStatusForThePageNamesTheImageFormatAndDefaultsAntiAliasToFalse()
        {
            var param = new R.MapParam("World", 256, 128);
            param.Option.Format = R.ImageFormat.PNG;
            param.Layers = new[] { new R.Layer { Name = "Roads@World" } };

            MapStatus status = MapStatus.ConvertFrom(param);

            Assert.Equal("World", status.mapName);
            Assert.Equal("PNG", status.imageFormat);
            Assert.Equal(false, status.antiAlias);
            Assert.Equal("Roads@World", status.layers[0].name);
        }

        [Fact]
        public void DatasetFieldTypesTravelByNumberBothWays()
        {
            var dataset = new R.Dataset { FieldTypes = new[] { R.FieldType.Text, R.FieldType.Geometry } };

            Dataset forPage = Dataset.ConvertFrom(dataset);
            R.Dataset back = Dataset.ConvertTo(forPage);

            Assert.Equal(new[] { FieldType.Text, FieldType.Geometry }, forPage.fieldTypes);
            Assert.Equal(dataset.FieldTypes, back.FieldTypes);
        }

        [Fact]
        public void GridRangeThemeComesBackEqualFromThePageForm()
        {
            var theme = new R.GridRangeTheme { Caption = "heights", BreakValues = new[] { 100.0 }, Displays = new[] { 1, 2 }, ItemCaptions = new[] { "low", "high" }, Enabled = true };

            Assert.Equal(theme, GridRangeTheme.ConvertTo(GridRangeTheme.ConvertFrom(theme)));
        }

        [Fact]
        public void AQueryResultWithoutAMapImageKeepsItsRecordsAndTheDefaultSession()
        {
            var result = new R.ResultSet { TotalCount = 1, Recordsets = new[] { new R.Recordset { LayerName = "Cities@World" } } };

            ResultSet forPage = ResultSet.ConvertFrom(result);

            Assert.Equal("Cities@World", forPage.recordsets[0].layerName);
            Assert.Equal(-1, forPage.trackingLayerIndex);
            Assert.Equal("", forPage.userID);
        }
    }
}
