/*
 * Turns a tile request into a redirect to a WMS GetMap URL instead of drawing the tile. GetTile
 * formats the tile's view bounds as BBOX, puts it after the query that ReadConfig builds from the
 * web configuration on every call, and adds the viewer's pixel width and height.
 */
using System.Globalization;
using System.Text;
using System.Web;
using System.Web.Configuration;

using SuperMap.IS.Configuration;

namespace SuperMap.IS.Ajax
{
    public class WmsTileHandler : TileHandlerBase, IHttpHandler
    {
        protected override TileResult GetTile(TileParam tileParam, HttpContext context)
        {
            Utility.MapRect viewBounds = tileParam.ViewBounds;

            // Invariant culture keeps '.' as the decimal separator whatever the server culture is,
            // and the order is left-bottom X, left-bottom Y, right-top X, right-top Y, for example
            // 0,0,10,5.
            string bounds = string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}", viewBounds.LeftBottom.X, viewBounds.LeftBottom.Y, viewBounds.RightTop.X, viewBounds.RightTop.Y);
            
            string requestUrl = ReadConfig();

            requestUrl += "&BBOX=" + bounds + "&width=" + tileParam.Viewer.Width + "&height=" + tileParam.Viewer.Height;

            TileResult result = new TileResult();
            result.TileUrl = requestUrl;
            result.Redirect = true;

            return result;
        }

        private static string ReadConfig()
        {
            TileSection tileSection = WebConfigurationManager.GetSection("SuperMap.Web/tileSettings") as TileSection;


            WmsTileElement mapurl = tileSection.wmsTileSetting;

            // Parameters are appended with '&' straight after the configured base URL, so that URL
            // must already contain a query part.
            StringBuilder url = new StringBuilder(mapurl.getMapUrl);
            url.Append("&SERVICE=WMS&REQUEST=GetMap");

            url.Append("&LAYERS=" + mapurl.layers);
            url.Append("&SRS=" + mapurl.srs);
            url.Append("&FORMAT=" + mapurl.format);
            url.Append("&BGCOLOR=" + mapurl.bgColor);
            url.Append("&VERSION=" + mapurl.version);

            return url.ToString();
        }
    }
}
