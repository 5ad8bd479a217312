using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using Tests.P037_SuperMapISWebControls;
using Tests.Support;
using Xunit;

namespace Tests.P034_SuperMapISAjaxControls
{
    /// <summary>
    /// The example site's AJAX map pages in a real browser, driven as a user drives them: the part's client scripts
    /// change the view through the site's handlers, and the controls beside the map follow it.
    /// </summary>
    public class BrowserTests : IClassFixture<ExampleSite>, IClassFixture<Chromium>
    {
        private readonly ExampleSite site;
        private readonly Chromium browser;

        public BrowserTests(ExampleSite site, Chromium browser)
        {
            this.site = site;
            this.browser = browser;
            browser.Open(site.Url + "Ajax.aspx");
        }

        private double Scale()
        {
            return double.Parse(browser.Eval("MapControl1.mapScale"), CultureInfo.InvariantCulture);
        }

        private string Centre()
        {
            return browser.Eval("MapControl1.center.x + ',' + MapControl1.center.y");
        }

        private int[] OnMap(int x, int y)
        {
            return browser.PointOf("MapControl1", x, y);
        }

        // Waits until the map shows the image of its last view.
        private string WaitForImage(string before)
        {
            browser.WaitFor("MapControl1.image.src != '" + before + "' && MapControl1.image.src == MapControl1.mapUrl && MapControl1.image.complete");
            return browser.Eval("MapControl1.image.src");
        }

        [Fact]
        public void PanToolAndADragMoveTheViewToANewImage()
        {
            string centre = Centre(), image = browser.Eval("MapControl1.image.src");
            browser.ClickOn("Toolbar_Pan");
            int[] from = OnMap(300, 200);
            browser.Drag(from[0], from[1], from[0] + 60, from[1] + 30);
            WaitForImage(image);

            // 60 and 30 pixels of 0.6 map units: the view moves the other way in x, the same way in y.
            Assert.NotEqual(centre, Centre());
            Assert.Equal("-36,18", string.Join(",", Centre().Split(',').Select(v => System.Math.Round(double.Parse(v, CultureInfo.InvariantCulture)))));
        }

        [Fact]
        public void ZoomInByABoxDoublesTheScaleOnTheScaleBar()
        {
            double scale = Scale();
            string bar = browser.Eval("document.getElementById('ScaleBar_scale').innerText");
            browser.ClickOn("Toolbar_ZoomIn");
            int[] from = OnMap(150, 100), to = OnMap(450, 300);
            browser.Drag(from[0], from[1], to[0], to[1]);

            Assert.Equal(scale * 2, Scale(), 15);
            Assert.NotEqual(bar, browser.Eval("document.getElementById('ScaleBar_scale').innerText"));
        }

        [Fact]
        public void ZoomOutByAClickHalvesTheScale()
        {
            double scale = Scale();
            browser.ClickOn("Toolbar_ZoomOut");
            browser.ClickOn("MapControl1", 300, 200);

            Assert.Equal(scale / 2, Scale(), 15);
            Assert.Equal(" 1:" + System.Math.Round(2 / scale).ToString(CultureInfo.InvariantCulture) + " ", browser.Eval("document.getElementById('ScaleBar_scale').innerText"));
        }

        [Fact]
        public void NavigationButtonsPanAndZoomAndTheOverviewFollows()
        {
            double scale = Scale();
            string box = browser.Eval("document.getElementById('Overview_indexBox').style.left");
            browser.ClickOn("Navigation_east", 2, 2);
            Assert.Equal("72", browser.Eval("Math.round(MapControl1.center.x)"));
            Assert.NotEqual(box, browser.Eval("document.getElementById('Overview_indexBox').style.left"));

            browser.ClickOn("Navigation_zoomIn", 2, 2);
            Assert.Equal(scale * 2, Scale(), 15);
        }

        [Fact]
        public void MeasureAreaOverThreeClicksShowsTheAreaTheServiceMeasured()
        {
            browser.ClickOn("Toolbar_Area");
            browser.ClickOn("MapControl1", 200, 100);
            browser.ClickOn("MapControl1", 400, 100);
            browser.ClickOn("MapControl1", 400, 300);
            browser.ClickOn("MapControl1", 400, 300, 2);
            browser.WaitFor("document.getElementById('MapControl1_measureResult') != null");

            // A right triangle of 200 by 200 pixels, 120 by 120 map units.
            string shown = browser.Eval("document.getElementById('MapControl1_measureResult').innerText");
            Assert.StartsWith("Area: ", shown);
            Assert.Equal(7200, double.Parse(shown.Substring(6), CultureInfo.InvariantCulture), 6);
        }

        [Fact]
        public void MagnifierShowsTwiceTheScaleUnderTheMouseUntilClosed()
        {
            string before = browser.Eval("Magnifier.image.src");
            int[] at = OnMap(125, 100);
            browser.Mouse("mouseMoved", at[0], at[1]);
            browser.WaitFor("Magnifier.image.src != '" + before + "' && Magnifier.image.complete");

            // 0.3 map units a pixel around -105,60: the graticule's meridians -120 and -90 cross at 50 and 150.
            var seen = site.GetImage(browser.Eval("Magnifier.image.src"));
            Assert.Equal(new[] { 50, 150 }, Enumerable.Range(0, seen.Width).Where(x => seen.GetPixel(x, 150).ToArgb() == System.Drawing.Color.SteelBlue.ToArgb()));
            browser.ClickOn("Magnifier_close", 2, 2);
            Assert.Equal("none", browser.Eval("getComputedStyle(document.getElementById('Magnifier')).display"));
        }

        [Fact]
        public void PrintButtonOpensThePrintPageWithTheCurrentMap()
        {
            string before = browser.Eval("MapControl1.image.src");
            browser.ClickOn("Navigation_east", 2, 2);
            string image = WaitForImage(before);
            browser.ClickOn("print", 2, 2);
            string printPage = null;
            for (int i = 0; i < 100 && printPage == null; i++, Thread.Sleep(100))
                printPage = browser.Targets().FirstOrDefault(url => url.Contains("Print.aspx"));

            browser.Open(printPage);
            Assert.Equal(image, browser.Eval("document.querySelector('img#imgMap').src"));
            // Opened on its own, without its opener: the page's script still fills in the view it posts.
            Assert.Contains("viewBounds", browser.Eval("document.getElementById('hiddenMapParamInfo').value"));
        }

        [Fact]
        public void AClickWithNoToolKeepsTheView()
        {
            string centre = Centre();
            double scale = Scale();
            browser.ClickOn("MapControl1", 300, 200);
            Thread.Sleep(500);

            Assert.Equal(centre, Centre());
            Assert.Equal(scale, Scale());
        }

        // The graticule's pixels on the map picture that the page shows.
        private int GraticulePixels()
        {
            var seen = site.GetImage(browser.Eval("MapControl1.image.src"));
            return Enumerable.Range(0, seen.Width).Count(x => seen.GetPixel(x, 150).ToArgb() == System.Drawing.Color.SteelBlue.ToArgb());
        }

        private void TickAndRefresh()
        {
            browser.ClickOn("Layers_visible_0", 2, 2);
            browser.MarkPage();
            browser.ClickOn("Layers_submit", 2, 2);
            browser.WaitForNewPage();
        }

        [Fact]
        public void UntickingALayerAndRefreshRedrawsTheMapWithoutItUntilTickedAgain()
        {
            browser.Open(site.Url + "Layers.aspx");
            Assert.NotEqual(0, GraticulePixels());
            TickAndRefresh();

            Assert.Equal("Graticule hidden; Outline shown; Name shown;", browser.Eval("document.getElementById('changed').innerText").Trim());
            Assert.Equal(0, GraticulePixels());
            TickAndRefresh();
            Assert.NotEqual(0, GraticulePixels());
        }
    }
}
