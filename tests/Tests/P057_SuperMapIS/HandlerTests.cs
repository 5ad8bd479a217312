using System.Drawing;
using System.Globalization;
using System.Net;
using Tests.P037_SuperMapISWebControls;
using Xunit;

namespace Tests.P057_SuperMapIS
{
    /// <summary>The Ajax handlers as the example site registers them, asked as the controls' scripts ask them.</summary>
    public class HandlerTests : IClassFixture<ExampleSite>
    {
        private readonly ExampleSite site;

        public HandlerTests(ExampleSite site)
        {
            this.site = site;
        }

        [Fact]
        public void CommonHandlerAnswersTheMapNames()
        {
            Assert.Equal("[\"World\"]", site.Get("common.ashx?method=GetMapNames"));
        }

        [Fact]
        public void MapHandlerServesTilesOfTwoPositionsAsTwoImagesAndNoneOfAnUnknownMap()
        {
            string scale = MapPageTests.Scale(site.Get("Default.aspx")).ToString("R", CultureInfo.InvariantCulture);

            Bitmap first = site.GetImage("map.ashx/ajax/World/" + scale + "/0/0/256/png");
            Bitmap second = site.GetImage("map.ashx/ajax/World/" + scale + "/1/1/256/png");

            Assert.Equal(new Size(256, 256), first.Size);
            Assert.Equal(new Size(256, 256), second.Size);
            bool differ = false;
            for (int x = 0; x < 256 && !differ; x++)
                for (int y = 0; y < 256 && !differ; y++)
                    differ = first.GetPixel(x, y) != second.GetPixel(x, y);
            Assert.True(differ);
            var error = Assert.Throws<WebException>(() => site.GetImage("map.ashx/ajax/Nowhere/" + scale + "/0/0/256/png"));
            Assert.Equal(HttpStatusCode.NotFound, ((HttpWebResponse)error.Response).StatusCode);
        }
    }
}
