using SuperMap.IS.Utility;
using Xunit;

namespace Tests.P029_SuperMapISUtility
{
    public class RangeThemeTests
    {
        [Fact]
        public void ReadsBackItsBreaksAndCaptionsFromItsXml()
        {
            var theme = new RangeTheme { Expression = "POP", Caption = "population", BreakValues = new[] { 10.5, 20.0 }, ItemCaptions = new[] { "low", "middle", "high" } };

            var copy = new RangeTheme();
            Assert.True(copy.FromXml(theme.ToXml(System.Text.Encoding.UTF8)));

            Assert.Equal("POP", copy.Expression);
            Assert.Equal(new[] { 10.5, 20.0 }, copy.BreakValues);
            Assert.Equal(new[] { "low", "middle", "high" }, copy.ItemCaptions);
        }

        [Fact]
        public void WritesAndReadsBackASingleRangeWithoutBreaks()
        {
            var theme = new RangeTheme { Expression = "POP", BreakValues = new double[0], ItemCaptions = new[] { "all" } };

            var copy = new RangeTheme();
            Assert.True(copy.FromXml(theme.ToXml(System.Text.Encoding.UTF8)));

            Assert.Empty(copy.BreakValues);
            Assert.Equal(new[] { "all" }, copy.ItemCaptions);
        }

        [Fact]
        public void RefusesTheXmlOfAnotherThemeAndKeepsItsValues()
        {
            var theme = new RangeTheme { Expression = "POP" };

            Assert.False(theme.FromXml("<sml:ThemeUnique xmlns:sml=\"http://www.supermap.com\"/>"));
            Assert.Equal("POP", theme.Expression);
        }
    }
}
