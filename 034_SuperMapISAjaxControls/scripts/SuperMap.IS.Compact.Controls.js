/*
 * SuperMap.IS.Compact.Controls.js: client script of part 034's map controls, written for the part:
 * the scale bar, which shows the map's scale as 1:N with zoom buttons, and follows the view.
 */
SuperMap.IS.ScaleBarControl = function (container, mapControl, param) {
	SuperMap.IS.Compact.Init(this, container, mapControl, param);
	SuperMap.IS.Compact.Button(container, container.id + '_zoomIn', '+', function () { mapControl.ZoomIn(); });
	this.label = document.createElement('span');
	this.label.id = container.id + '_scale';
	container.appendChild(this.label);
	SuperMap.IS.Compact.Button(container, container.id + '_zoomOut', '-', function () { mapControl.ZoomOut(); });
	this.Update();
};

SuperMap.IS.ScaleBarControl.prototype.Update = function () {
	this.label.innerHTML = ' 1:' + Math.round(1 / this.mapControl.mapScale) + ' ';
};
