using System;
using System.Drawing;
using System.Runtime.Remoting;
using SuperMap.IS.Utility;
using SuperMap.IS.Web;
using Xunit;

namespace Tests.P051_SuperMapISWeb
{
    public class MapAccessTests
    {
        [Fact]
        public void TileFetchedThroughTcpMapIsCachedAndFoundOnTheSecondRequest()
        {
            int port = MapServices.FreePort("127.0.0.1");
            using (new MapServices("127.0.0.1", port, "Tiles"))
            {
                TcpMap map = TcpMap.Create("127.0.0.1", port);
                MapParam defaultParam = map.GetDefaultMapImage("Tiles", -1, -1).ReturnMapParam;
                // The tile request as the tile handler builds it: a 256-pixel tile at twice the default scale.
                var tile = new MapParam("Tiles", new PixelRect(256, 256), new MapCoord(-45, 30), defaultParam.MapScale * 2);
                tile.ViewBounds = new MapRect(defaultParam.ViewBounds);
                tile.Rectify(defaultParam, MapParam.RectifyType.ByCenterAndMapScale);
                tile.MapBounds = new MapRect(defaultParam.MapBounds);

                Assert.True(string.IsNullOrEmpty(MapCacheManager.Instance.GetCachedMapUrl(tile, defaultParam, null)));
                MapImage image = map.GetCachedMapImage(tile);
                using (var bitmap = new Bitmap(new Uri(image.MapUrl).LocalPath))
                {
                    Assert.Equal(new Size(256, 256), bitmap.Size);
                }
                Assert.Equal(tile.ViewBounds, image.ReturnMapParam.ViewBounds);
                MapCacheManager.Instance.AddMapUrl(tile, defaultParam, image.MapUrl, null);

                Assert.Equal(image.MapUrl, MapCacheManager.Instance.GetCachedMapUrl(tile, defaultParam, null));
            }
        }

        [Fact]
        public void CachedMapAnswersTheSecondRequestFromTheSharedMemoryCache()
        {
            int port = MapServices.FreePort("127.0.0.1");
            string cacheName = "Tests" + Guid.NewGuid().ToString("N");
            using (new MapServices("127.0.0.1", port, "World"))
            using (var first = new MMFCache(cacheName))
            using (var second = new MMFCache(cacheName))
            {
                IMap map = CachedMap.Create("127.0.0.1", port);
                ((CachedMap)map).Cache = first;
                MapImage fetched = map.ViewEntire("World", null, 200, 100);
                Assert.Equal(200, fetched.ReturnMapParam.Viewer.Width);

                // Another map sharing the cache by its name gets the same image, not a new drawing.
                IMap other = CachedMap.Create("127.0.0.1", port);
                ((CachedMap)other).Cache = second;
                Assert.Equal(fetched.MapUrl, other.ViewEntire("World", null, 200, 100).MapUrl);
                // Asked directly, the service draws a new image each time.
                Assert.NotEqual(fetched.MapUrl, TcpMap.Create("127.0.0.1", port).ViewEntire("World", null, 200, 100).MapUrl);
            }
        }

        [Fact]
        public void BalancerTakesTheMapListOfTheServiceThatPublishesMaps()
        {
            int port = MapServices.FreePort("127.0.0.1", "127.0.0.2");
            using (new MapServices("127.0.0.1", port, ""))
            using (new MapServices("127.0.0.2", port, "Roads,Rivers"))
            {
                string[] maps = ClientAppBalancer.Instance.GetRemoteMapList(RemotingProtocol.Tcp, new[] { "127.0.0.1", "127.0.0.2" }, port);

                Assert.Equal(new[] { "Roads", "Rivers" }, maps);
            }
        }

        [Fact]
        public void NoServiceAnsweringIsReportedAsAServerException()
        {
            int port = MapServices.FreePort("127.0.0.1");
            TcpMap map = TcpMap.Create("127.0.0.1", port);

            Assert.Throws<ServerException>(() => map.GetMapNames());
        }
    }
}
