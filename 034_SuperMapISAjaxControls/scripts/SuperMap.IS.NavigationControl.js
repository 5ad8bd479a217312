/*
 * SuperMap.IS.NavigationControl.js: client script of part 034's navigation control, written for the
 * part: buttons that pan the map by a part of its size (its navigation rate) and zoom it.
 */
SuperMap.IS.NavigationControl = function (container, mapControl, param) {
	SuperMap.IS.Compact.Init(this, container, mapControl, param);
	var rate = param.navigationRate > 0 ? param.navigationRate : 5;
	var stepX = Math.round(mapControl.width / rate), stepY = Math.round(mapControl.height / rate);
	var buttons = { north: [0, stepY, '\u2191'], west: [stepX, 0, '\u2190'], east: [-stepX, 0, '\u2192'], south: [0, -stepY, '\u2193'] };
	for (var name in buttons)
		(function (move) {
			SuperMap.IS.Compact.Button(container, container.id + '_' + name, move[2], function () { mapControl.PanByPixel(move[0], move[1]); });
		})(buttons[name]);
	SuperMap.IS.Compact.Button(container, container.id + '_zoomIn', '+', function () { mapControl.ZoomIn(); });
	SuperMap.IS.Compact.Button(container, container.id + '_zoomOut', '-', function () { mapControl.ZoomOut(); });
};
