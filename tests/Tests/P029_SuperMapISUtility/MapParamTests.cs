using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using SuperMap.IS.Utility;
using Xunit;

namespace Tests.P029_SuperMapISUtility
{
    public class MapParamTests
    {
        private static T RoundTrip<T>(T value)
        {
            var formatter = new BinaryFormatter();
            using (var stream = new MemoryStream())
            {
                formatter.Serialize(stream, value);
                stream.Position = 0;
                return (T)formatter.Deserialize(stream);
            }
        }

        [Fact]
        public void ReadsBackThroughItsSerialisedFormWithLayerThemes()
        {
            var param = new MapParam("World", 256, 128);
            var layer = new Layer();
            layer.ThemeGridRange = new GridRangeTheme { Caption = "heights", BreakValues = new[] { 10.0, 20.0 }, Displays = new[] { 255, 65280, 16711680 } };
            layer.ThemeCustom = new CustomTheme { Caption = "fills", BrushColorField = "COLOR", MaxScale = 0.5 };
            param.Layers = new[] { layer };

            MapParam copy = RoundTrip(param);

            Assert.Equal("World", copy.MapName);
            Assert.Equal(256, copy.Viewer.RightBottom.X);
            Assert.Equal(param, copy);
            Assert.Equal(new[] { 10.0, 20.0 }, copy.Layers[0].ThemeGridRange.BreakValues);
            Assert.Equal("COLOR", copy.Layers[0].ThemeCustom.BrushColorField);
            copy.Layers[0].ThemeGridRange.Displays[1] = 0;
            Assert.NotEqual(param, copy);
        }

        [Fact]
        public void AnIsoLineParamKeepsItsBoundsThroughItsSerialisedForm()
        {
            var param = new IsoLineParam(10) { Bounds = new MapRect(0, 0, 100, 50) };

            IsoLineParam copy = RoundTrip(param);

            Assert.Equal(100, copy.Bounds.RightTop.X);
        }

        [Fact]
        public void StandardizeFillsAnEmptyParamFromTheReferenceWithoutItsToken()
        {
            var reference = new MapParam("World", 256, 128) { MapScale = 0.001 };
            MapParam param = new MapParam();

            MapParam.Standardize(ref param, reference);

            Assert.Equal("World", param.MapName);
            Assert.Equal(0.001, param.MapScale);
            Assert.Null(param.UserToken);
        }

        [Fact]
        public void StandardizeBuildsTheBackStyleFromTheMergedColourAndTransparency()
        {
            var option = new MapOption { Transparent = true };
            var reference = new MapOption { BgColor = 0x00FF00, Transparent = false };

            MapOption.Standardize(ref option, reference);

            Assert.Equal(0x00FF00, option.BackStyle.BrushColor);
            Assert.True(option.BackStyle.BrushBackTransparent);
        }
    }
}
