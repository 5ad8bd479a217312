/*
 * SuperMap.IS.Map.js: client script of part 034's map controls, written for the part from what the
 * other scripts call: a map of the service as the site's common.ashx handler tells it (bounds,
 * reference scale, layers), its images for a view, and its measures.
 */
SuperMap.IS.Map = function (mapName) {
	this.mapName = mapName;
	var status = SuperMap.IS.Utility.FromJSON(SuperMap.IS.Utility.Request('common.ashx', { method: 'GetMapStatus', map: mapName })) || {};
	this.mapBounds = status.mapBounds;
	this.layers = status.layers || [];
	// Map units a pixel covers at the reference scale; at another scale it changes inversely.
	this.referScale = status.referScale || 1;
	this.referUnitsPerPixel = status.referViewBounds
		? (status.referViewBounds.rightTop.x - status.referViewBounds.leftBottom.x) / (status.referViewer.rightBottom.x - status.referViewer.leftTop.x)
		: 1;
};

SuperMap.IS.Map.prototype.UnitsPerPixel = function (scale) {
	return this.referUnitsPerPixel * this.referScale / scale;
};

SuperMap.IS.Map.prototype.ScaleOf = function (unitsPerPixel) {
	return this.referUnitsPerPixel * this.referScale / unitsPerPixel;
};

// The URL of the map's image of that view, given to the callback.
SuperMap.IS.Map.prototype.GetMapImage = function (center, scale, width, height, callback) {
	var param = {
		mapName: this.mapName, mapScale: scale, center: { x: center.x, y: center.y },
		pixelRect: { leftTop: { x: 0, y: 0 }, rightBottom: { x: width, y: height } }
	};
	SuperMap.IS.Utility.Request('common.ashx', { method: 'GetMapImage', mapParam: SuperMap.IS.Utility.ToJSON(param) }, callback);
};

// The area of the polygon of map coordinates, given to the callback (null when it can't be measured).
SuperMap.IS.Map.prototype.MeasureArea = function (points, callback) {
	SuperMap.IS.Utility.Request('common.ashx', { method: 'MeasureArea', map: this.mapName, points: SuperMap.IS.Utility.ToJSON(points), isHighlight: false },
		function (text) { var result = SuperMap.IS.Utility.FromJSON(text); callback(result ? result.area : null); });
};
