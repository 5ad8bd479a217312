using System;
using System.Drawing;
using SuperMap.Mapping;
using Xunit;

namespace Tests.P016_SuperMap
{
    // Theme items standing alone, outside any theme, keep their own values and check their captions.
    public class ThemeItemTests
    {
        [Fact]
        public void AStandaloneItemKeepsItsValuesAndACopyTakesThemOver()
        {
            var item = new ThemeGridRangeItem(1.5, 9.0, Color.Red, "low");
            item.Caption = "lowest";

            var copy = new ThemeGridRangeItem(item);

            Assert.Equal(1.5, copy.Start);
            Assert.Equal(9.0, copy.End);
            Assert.Equal(Color.Red.ToArgb(), copy.Color.ToArgb());
            Assert.Equal("lowest", copy.Caption);
        }

        [Fact]
        public void CaptionsThatAreMissingOrBlankAreRejected()
        {
            Assert.Throws<ArgumentNullException>(() => new ThemeGridRangeItem(0, 1, Color.Red, null));
            Assert.Throws<ArgumentException>(() => new ThemeGridRangeItem(0, 1, Color.Red, " \t"));
            Assert.Throws<ArgumentNullException>(() => new ThemeGridUniqueItem(2, Color.Blue, null));

            var item = new ThemeGridRangeItem();
            Assert.Throws<ArgumentException>(() => item.Caption = "   ");
            Assert.Equal("UntitledThemeGridRangeItem", item.Caption);
        }
    }
}
