/*
 * Builds the client-side map status from either a MapParam request or a Utility MapStatus, through
 * two ConvertFrom overloads. Both return null for null input. Both pass rectangles to MapRect, the
 * viewer to PixelRect and each layer to Layer. The MapParam overload needs mpR.Option to be
 * non-null, because it reads Format and AntiAlias from it. Only the MapStatus overload fills
 * mapNames and referBounds. The MapParam overload also makes sure antiAlias is never null.
 */
namespace SuperMap.IS.JavaScript
{
	public class MapStatus
	{
		public MapStatus()
		{
		}
		
		public static SuperMap.IS.JavaScript.MapStatus ConvertFrom(SuperMap.IS.Utility.MapParam mpR)
		{
			if (mpR == null)
			{
				return null;
			}
			else
			{
				SuperMap.IS.JavaScript.MapStatus ms = new SuperMap.IS.JavaScript.MapStatus();
				ms.mapBounds = SuperMap.IS.JavaScript.MapRect.ConvertFrom(mpR.MapBounds);
				ms.mapName = mpR.MapName;
				// The request's MapScale becomes referScale.
				ms.referScale = mpR.MapScale;
				ms.referViewBounds = SuperMap.IS.JavaScript.MapRect.ConvertFrom(mpR.ViewBounds);
				ms.referViewer = SuperMap.IS.JavaScript.PixelRect.ConvertFrom(mpR.Viewer);
				// An empty layer array counts the same as null, so ms.layers stays null in both
				// cases.
				if (mpR.Layers != null && mpR.Layers.Length > 0)
				{
					ms.layers = new SuperMap.IS.JavaScript.Layer[mpR.Layers.Length];
					for (int i = 0; i < ms.layers.Length; ++i)
					{
						ms.layers[i] = SuperMap.IS.JavaScript.Layer.ConvertFrom(mpR.Layers[i]);
					}
				}
				// imageFormat holds the name text that ToString gives for the Format value, not
				// its number.
				ms.imageFormat = mpR.Option.Format.ToString();
				// A missing AntiAlias is stored as false. The other overload copies the nullable
				// value as it is and may leave it null.
				if (mpR.Option.AntiAlias.HasValue)
				{
					ms.antiAlias = mpR.Option.AntiAlias;
				}
				else
				{
					ms.antiAlias = false;
				}
				return ms;
			}
		}
		
		public static SuperMap.IS.JavaScript.MapStatus ConvertFrom(SuperMap.IS.Utility.MapStatus mapStatusR)
		{
			if (mapStatusR == null)
			{
				return null;
			}
			else
			{
				SuperMap.IS.JavaScript.MapStatus mapStatus = new SuperMap.IS.JavaScript.MapStatus();
				mapStatus.antiAlias = mapStatusR.AntiAlias;
				mapStatus.imageFormat = mapStatusR.ImageFormat;
				mapStatus.mapName = mapStatusR.MapName;
				mapStatus.referScale = mapStatusR.ReferScale;
				// The names go into a new array one element at a time. A null or empty MapNames
				// leaves mapNames null.
				if (mapStatusR.MapNames != null && mapStatusR.MapNames.Length > 0)
				{
					mapStatus.mapNames = new string[mapStatusR.MapNames.Length];
					for (int i = 0; i < mapStatusR.MapNames.Length; ++i)
					{
						mapStatus.mapNames[i] = mapStatusR.MapNames[i];
					}
				}
				if (mapStatusR.Layers != null && mapStatusR.Layers.Length > 0)
				{
					mapStatus.layers = new SuperMap.IS.JavaScript.Layer[mapStatusR.Layers.Length];
					for (int i = 0; i < mapStatusR.Layers.Length; ++i)
					{
						mapStatus.layers[i] = SuperMap.IS.JavaScript.Layer.ConvertFrom(mapStatusR.Layers[i]);
					}
				}
				// Each rectangle and the viewer are converted only when present. A missing one
				// leaves the matching field null.
				if (mapStatusR.MapBounds != null)
				{
					mapStatus.mapBounds = SuperMap.IS.JavaScript.MapRect.ConvertFrom(mapStatusR.MapBounds);
				}
				if (mapStatusR.ReferBounds != null)
				{
					mapStatus.referBounds = SuperMap.IS.JavaScript.MapRect.ConvertFrom(mapStatusR.ReferBounds);
				}
				if (mapStatusR.ReferViewBounds != null)
				{
					mapStatus.referViewBounds = SuperMap.IS.JavaScript.MapRect.ConvertFrom(mapStatusR.ReferViewBounds);
				}
				if (mapStatusR.ReferViewer != null)
				{
					mapStatus.referViewer = SuperMap.IS.JavaScript.PixelRect.ConvertFrom(mapStatusR.ReferViewer);
				}
				return mapStatus;
			}
		}
		
		public string mapName;
		
		public MapRect mapBounds;
		
		public MapRect referViewBounds;
		
		public double referScale;
		
		public PixelRect referViewer;
		
		public Layer[] layers;
		
		public string[] mapNames;
		
		public string imageFormat;
		
		/// <summary>
		/// antiAlias can be null only when it comes from the MapStatus overload.
		/// </summary>
		public bool? antiAlias;
		
		public MapRect referBounds;
	}
}
