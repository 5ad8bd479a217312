using Tests.Support;
using Xunit;

namespace Tests.P037_SuperMapISWebControls
{
    /// <summary>
    /// The example site's map page in a real browser, driven as a user drives it: a tool clicked, then a box, a drag or
    /// clicks on the map, which the part's client scripts turn into the post back that the map control reads.
    /// </summary>
    public class BrowserTests : IClassFixture<ExampleSite>, IClassFixture<Chromium>
    {
        private readonly ExampleSite site;
        private readonly Chromium browser;

        public BrowserTests(ExampleSite site, Chromium browser)
        {
            this.site = site;
            this.browser = browser;
            browser.Open(site.Url + "Default.aspx");
        }

        private string Text(string id)
        {
            return browser.Eval("document.getElementById('" + id + "').innerText");
        }

        private double Scale()
        {
            return double.Parse(Text("scale"), System.Globalization.CultureInfo.InvariantCulture);
        }

        private string MapImage()
        {
            return browser.Eval("document.getElementById('MapControl1_MVIMAGE').src");
        }

        private int[] OnMap(int x, int y)
        {
            return browser.PointOf("MapControl1_MVIMAGE", x, y);
        }

        [Fact]
        public void ZoomInByABoxShowsANewImageAtTheBoxsLargerScale()
        {
            double scale = Scale();
            string image = MapImage();
            browser.ClickOn("ZoomIn");
            int[] from = OnMap(150, 100), to = OnMap(450, 300);
            browser.MarkPage();
            browser.Drag(from[0], from[1], to[0], to[1]);
            browser.WaitForNewPage();

            Assert.Equal(scale * 2, Scale(), 15);
            Assert.NotEqual(image, MapImage());
        }

        [Fact]
        public void PanByADragMovesTheViewTheWayItIsDraggedAndKeepsTheScale()
        {
            double scale = Scale();
            browser.ClickOn("Pan");
            int[] from = OnMap(300, 200);
            browser.MarkPage();
            browser.Drag(from[0], from[1], from[0] + 100, from[1] + 40);
            browser.WaitForNewPage();

            // The picture dragged 100 pixels right and 40 down, at 0.6 map units a pixel: the centre goes left and up.
            Assert.Equal("-60, 24", Text("center"));
            Assert.Equal(scale, Scale(), 15);
        }

        [Fact]
        public void ZoomOutByAClickHalvesTheScale()
        {
            double scale = Scale();
            browser.ClickOn("ZoomOut");
            int[] at = OnMap(300, 200);
            browser.MarkPage();
            browser.Click(at[0], at[1]);
            browser.WaitForNewPage();

            Assert.Equal(scale / 2, Scale(), 15);
        }

        [Fact]
        public void DistanceOverThreeClicksIsShownOnThePage()
        {
            browser.ClickOn("Distance");
            int[] a = OnMap(100, 100), b = OnMap(200, 100), c = OnMap(200, 250);
            browser.MarkPage();
            browser.Click(a[0], a[1]);
            browser.Click(b[0], b[1]);
            browser.Click(c[0], c[1]);
            // A double click ends the line at the last point.
            browser.Click(c[0], c[1], 2);
            browser.WaitForNewPage();

            // 250 pixels of the first view, at 0.6 of a map unit each.
            Assert.Equal(150, double.Parse(Text("measured"), System.Globalization.CultureInfo.InvariantCulture), 6);
        }

        [Fact]
        public void DraggingTheOverviewsBoxMovesTheMainMap()
        {
            browser.Open(site.Url + "Overview.aspx");
            string centre = Text("center");
            int[] box = browser.PointOf("Overview_IndexBox", 10, 10);
            browser.MarkPage();
            browser.Drag(box[0], box[1], box[0] + 20, box[1] + 10);
            browser.WaitForNewPage();

            Assert.NotEqual(centre, Text("center"));
        }

        [Fact]
        public void AClickWithNoToolChosenKeepsThePageAndTheView()
        {
            string centre = Text("center");
            int[] at = OnMap(300, 200);
            browser.MarkPage();
            browser.Click(at[0], at[1]);
            System.Threading.Thread.Sleep(1500);

            Assert.Equal("true", browser.Eval("window.shownBefore"));
            Assert.Equal(centre, Text("center"));
        }
    }
}
