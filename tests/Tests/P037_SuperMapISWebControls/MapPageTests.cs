using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Web;
using Xunit;

namespace Tests.P037_SuperMapISWebControls
{
    public class MapPageTests : IClassFixture<ExampleSite>
    {
        private readonly ExampleSite site;

        public MapPageTests(ExampleSite site)
        {
            this.site = site;
        }

        private static string Field(string html, string name)
        {
            return Regex.Match(html, "name=\"" + name + "\" id=\"[^\"]*\" value=\"([^\"]*)\"").Groups[1].Value;
        }

        internal static double Scale(string html)
        {
            return double.Parse(Regex.Match(html, "id=\"scale\">([^<]*)<").Groups[1].Value, CultureInfo.InvariantCulture);
        }

        [Fact]
        public void MapPageRendersTheMapWithTheServiceImageAndTheToolScripts()
        {
            string html = site.Get("Default.aspx");

            Assert.Contains("<div id=\"MapControl1\"", html);
            Assert.Matches("World_[0-9]+\\.png$", Field(html, "MapControl1_MapUrl"));
            Assert.Contains("function MapControl1_SMISMapActionStart(map,action)", html);
            Assert.Contains("onclick=\"SMISActionStart('MapControl1', 'ZOOMIN');\"", html);
            Assert.Contains("SMISRegisterToolControl(\"Pan\", \"MapControl1\")", html);
        }

        [Fact]
        public void BrowserShowsTheMapImageThatThePageNamesOverHttp()
        {
            string url = Field(site.Get("Default.aspx"), "MapControl1_MapUrl");

            Assert.StartsWith(site.Url + "output/", url);
            // The browser centres the 600x400 image in its 800x600 window: the map's background above the globe.
            Assert.Equal(Color.AliceBlue.ToArgb(), site.Screenshot(url).GetPixel(400, 130).ToArgb());
        }

        [Fact]
        public void OverviewThroughTheImageHandlerAndLegendShowTheWholeMapAndItsLayers()
        {
            string html = site.Get("Overview.aspx");

            string overview = HttpUtility.HtmlDecode(Regex.Match(html, "<img id=\"Overview_Image\" src=\"([^\"]*)\"").Groups[1].Value);
            Assert.StartsWith("ImageHandler.ashx?IU=" + site.Url + "output/", overview);
            Assert.Equal(new Size(200, 150), site.GetImage(overview).Size);
            // A row for each of the three layers the service draws.
            string legend = Regex.Match(html, "<img src=\"([^\"]*_Legend_[0-9]+\\.png)\"").Groups[1].Value;
            Assert.Equal(60, site.GetImage(legend).Height);
        }

        [Fact]
        public void ZoomInRectanglePostedBackRedrawsTheMapAtTheRectanglesScale()
        {
            string first = site.Get("Default.aspx");

            // The zoom-in tool's rectangle, half the 600x400 map, as the client script posts it.
            string zoomed = site.PostBack("Default.aspx", first, new Dictionary<string, string>
            {
                { "__EVENTTARGET", "MapControl1" },
                { "MapControl1_MVIMAGE_Action", "ZOOMIN" },
                { "MapControl1_MVIMAGE_PointsParam", "2,150 100,450 300" },
            });

            Assert.Equal(Scale(first) * 2, Scale(zoomed), 6);
            Assert.NotEqual(Field(first, "MapControl1_MapUrl"), Field(zoomed, "MapControl1_MapUrl"));
        }

        [Fact]
        public void CircleQueryClickWithoutADragKeepsTheMap()
        {
            string first = site.Get("Default.aspx");

            string clicked = site.PostBack("Default.aspx", first, new Dictionary<string, string>
            {
                { "__EVENTTARGET", "MapControl1" },
                { "MapControl1_MVIMAGE_Action", "CIRCLEQUERY" },
                { "MapControl1_MVIMAGE_PointsParam", "1,300 200" },
            });

            Assert.Equal(Field(first, "MapControl1_MapUrl"), Field(clicked, "MapControl1_MapUrl"));
        }
    }
}
