using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using Tests.P037_SuperMapISWebControls;
using Xunit;

namespace Tests.P034_SuperMapISAjaxControls
{
    public class AjaxPageTests : IClassFixture<ExampleSite>
    {
        private readonly ExampleSite site;

        public AjaxPageTests(ExampleSite site)
        {
            this.site = site;
        }

        private static string MapUrl(string html)
        {
            return Regex.Match(html, "<img id=\"MapControl1_image\" src=\"([^\"]*)\"").Groups[1].Value;
        }

        [Fact]
        public void AjaxPageShowsTheServiceMapAndCreatesTheToolsAfterTheMapObject()
        {
            string html = site.Get("Ajax.aspx");

            Assert.Matches("World_[0-9]+\\.png$", MapUrl(html));
            Assert.Contains("src=\"scripts/SuperMap.IS.MapControl.js\"", html);
            int map = html.IndexOf("MapControl1=new SuperMap.IS.MapControl(document.getElementById('MapControl1'),param);", System.StringComparison.Ordinal);
            int navigation = html.IndexOf("Navigation = new SuperMap.IS.NavigationControl(container,MapControl1,param);", System.StringComparison.Ordinal);
            Assert.True(map >= 0 && navigation > map);
            Assert.Contains("onclick=\"MapControl1.ZoomOut(0.25);\"", html);
            Assert.Contains("MapControl1.SetAction(MapControl1_SuperMap_IS_PanAction);", html);
        }

        [Fact]
        public void BrowserShowsTheMapImageOverHttp()
        {
            // The map's background above the globe, where the page places the 600x400 image.
            Assert.Equal(Color.AliceBlue.ToArgb(), site.Screenshot("Ajax.aspx").GetPixel(308, 38).ToArgb());
        }

        [Fact]
        public void LayerControlFiltersTheLayersThatTheServiceDraws()
        {
            string html = site.Get("Layers.aspx");

            Assert.Contains("name=\"Layers_hiddenFilter\" id=\"Layers_hiddenFilter\" value=\"true,true,true\"", html);
            Assert.Equal(new Size(600, 400), site.GetImage(MapUrl(html)).Size);
        }

        [Fact]
        public void PrintPageLoadsTheMapThroughTheImageHandlerWhenAskedTo()
        {
            string html = site.Get("Print.aspx?Url=output%2FWorld_1.png&MapName=World&MapScale=0.001&MapControlPage=Ajax.aspx&ImageHandlerEnabled=true");

            Assert.Contains("<img id=\"imgMap\" src=\"ImageHandler.ashx?IU=output/World_1.png\"", html);
        }

        [Fact]
        public void PostBackKeepsTheMapViewAndTakesTheSettingsTheClientPosted()
        {
            string first = site.Get("Ajax.aspx");

            string posted = site.PostBack("Ajax.aspx", first, new Dictionary<string, string>
            {
                { "Navigation_hiddenProperty", "{\"backgroundImageUrl\":\"images/nav2.gif\",\"navigationInterval\":20,\"navigationRate\":3}" },
            });

            // The view comes back from the map control's state: the service is not asked for a new map.
            Assert.Equal(MapUrl(first), MapUrl(posted));
            Assert.Contains("param.navigationRate=3;param.navigationInterval=20;param.backgroundUrl='images/nav2.gif';", posted);
        }
    }
}
