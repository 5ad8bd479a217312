/*
 * SuperMap.IS.LegendControl.js: client script of part 034's legend control, written for the part:
 * the map's layers as the map service tells them, one line each, under an optional title.
 */
SuperMap.IS.LegendControl = function (container, mapControl, param) {
	SuperMap.IS.Compact.Init(this, container, mapControl, param);
	if (param.legendWidth > 0) container.style.width = param.legendWidth + 'px';
	if (param.overFlowEnabled) container.style.overflow = 'auto';
	var html = param.isNeedTitle ? '<b>' + SuperMap.IS.Resources.Legend + '</b>' : '';
	var layers = mapControl.layers;
	for (var i = 0; i < layers.length; i++)
		html += '<div>' + (layers[i].caption || layers[i].name) + '</div>';
	container.innerHTML = html;
};
