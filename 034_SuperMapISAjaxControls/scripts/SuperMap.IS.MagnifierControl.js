/*
 * SuperMap.IS.MagnifierControl.js: client script of part 034's magnifier control, written for the
 * part: a titled window showing the map at twice its scale (within the control's zoom ratios)
 * around the point under the mouse, or the map's centre; it follows the view. The window, which the
 * control renders hidden, shows at the control's position (a title alone when not expanded) until its
 * close button hides it.
 */
SuperMap.IS.MagnifierControl = function (container, mapControl, param) {
	SuperMap.IS.Compact.Init(this, container, mapControl, param);
	this.ratio = Math.min(Math.max(2, param.minZoomRadio || 2), param.maxZoomRadio > 0 ? param.maxZoomRadio : 2);
	container.innerHTML = '<div>' + (param.title || SuperMap.IS.Resources.Magnifier) + '</div>';
	if (param.closeButton) {
		var close = document.createElement('img');
		close.id = container.id + '_close';
		close.src = param.closeButtonImg;
		close.onclick = function () { container.style.display = 'none'; };
		container.firstChild.appendChild(close);
	}
	this.image = document.createElement('img');
	this.image.id = container.id + '_image';
	// Collapsed, only the title shows.
	if (param.expanded === false) this.image.style.display = 'none';
	container.appendChild(this.image);
	// The control renders itself hidden; at a position other than 0,0 it floats there.
	if (+param.left || +param.top) container.style.cssText += ';position:absolute;left:' + param.left + 'px;top:' + param.top + 'px';
	container.style.display = 'block';
	this.centre = null;
	var self = this;
	mapControl.container.addEventListener('mousemove', function (e) {
		if (mapControl.action && mapControl.action.start) return;
		self.centre = mapControl.PixelToMapCoord(SuperMap.IS.Utility.MousePoint(mapControl.container, e));
		self.Update();
	}, false);
	this.Update();
};

SuperMap.IS.MagnifierControl.prototype.Update = function () {
	var self = this, width = this.param.width || 200, height = (this.param.height || 200) - (this.param.headHeight || 20);
	this.mapControl.map.GetMapImage(this.centre || this.mapControl.center, this.mapControl.mapScale * this.ratio, width, height,
		function (url) { self.image.src = url; });
};
