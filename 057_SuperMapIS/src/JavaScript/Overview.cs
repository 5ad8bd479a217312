/*
 * Converts overview map settings between the SuperMap.IS.Utility Overview and this namespace's
 * Overview, in both directions, returning null for null. The settings are the map name, the URL, a
 * pixel viewer rectangle and the map bounds.
 */
using System;
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
	public sealed class Overview
	{
		public string mapName;
		public string url;
		public PixelRect viewer;
		public MapRect viewBounds;
		[ Obsolete ]
		public string id;

		public static Overview ConvertFrom( SuperMap.IS.Utility.Overview objectR )
		{
			if ( null == objectR )
			{
				return null;
			}

			Overview overview = new Overview();
			overview.mapName = objectR.MapName;
			overview.url = objectR.Url;
			// The rectangles go through the PixelRect and MapRect converters, so the nested
			// objects are also turned into their counterpart types.
			overview.viewer = PixelRect.ConvertFrom( objectR.Viewer );
			overview.viewBounds = MapRect.ConvertFrom( objectR.ViewBounds );
			return overview;
		}

		public static SuperMap.IS.Utility.Overview ConvertTo( Overview objectJ )
		{
			if ( null == objectJ )
			{
				return null;
			}

			SuperMap.IS.Utility.Overview overview = new SuperMap.IS.Utility.Overview();
			overview.MapName = objectJ.mapName;
			overview.Url = objectJ.url;
			overview.Viewer = PixelRect.ConvertTo( objectJ.viewer );
			overview.ViewBounds = MapRect.ConvertTo( objectJ.viewBounds );
			return overview;
		}
	}
}
