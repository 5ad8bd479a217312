/*
 * SuperMap.IS.MapControl.js: client script of part 034's map control, written for the part from
 * what the controls' rendered scripts call: the map image in the control's container, the view
 * (centre and scale) changed by the actions, the tool buttons and the other controls, and the
 * listeners told of each new view.
 */
SuperMap.IS.MapControl = function (container, param) {
	this.container = container;
	this.id = container.id;
	this.mapName = param.mapName;
	this.width = param.width;
	this.height = param.height;
	this.mapScale = param.mapScale;
	this.center = param.center || new SuperMap.IS.MapCoord(0, 0);
	this.mapUrl = param.mapUrl;
	this.map = new SuperMap.IS.Map(param.mapName);
	this.layers = this.map.layers;
	this.listeners = [];
	this.action = null;
	this.image = document.getElementById(this.id + '_image');
	container.style.position = 'relative';
	container.style.overflow = 'hidden';
	container.style.width = this.width + 'px';
	container.style.height = this.height + 'px';
	this.image.style.position = 'absolute';
	this.image.style.left = this.image.style.top = '0px';
	this.image.ondragstart = function () { return false; };
	// Rubber bands and measures are drawn on a layer over the image that lets the mouse through.
	this.workLayer = document.createElement('div');
	this.workLayer.style.cssText = 'position:absolute;left:0;top:0;overflow:hidden;pointer-events:none;z-index:10;width:'
		+ this.width + 'px;height:' + this.height + 'px';
	container.appendChild(this.workLayer);
	this.graphics = new jsGraphics(this.workLayer);
	var self = this;
	var forward = function (name) {
		return function (e) {
			if (self.action && self.action[name]) {
				e.preventDefault();
				self.action[name](e, SuperMap.IS.Utility.MousePoint(container, e));
			}
		};
	};
	container.onmousedown = forward('OnMouseDown');
	container.onmousemove = forward('OnMouseMove');
	container.onmouseup = forward('OnMouseUp');
	container.onclick = forward('OnClick');
	container.ondblclick = forward('OnDblClick');
};

SuperMap.IS.MapControl.prototype.UnitsPerPixel = function () {
	return this.map.UnitsPerPixel(this.mapScale);
};

SuperMap.IS.MapControl.prototype.PixelToMapCoord = function (point) {
	var units = this.UnitsPerPixel();
	return new SuperMap.IS.MapCoord(this.center.x + (point.x - this.width / 2) * units, this.center.y - (point.y - this.height / 2) * units);
};

SuperMap.IS.MapControl.prototype.MapCoordToPixel = function (coord) {
	var units = this.UnitsPerPixel();
	return new SuperMap.IS.PixelCoord(Math.round(this.width / 2 + (coord.x - this.center.x) / units), Math.round(this.height / 2 - (coord.y - this.center.y) / units));
};

SuperMap.IS.MapControl.prototype.GetViewBounds = function () {
	var halfWidth = this.width / 2 * this.UnitsPerPixel(), halfHeight = this.height / 2 * this.UnitsPerPixel();
	return new SuperMap.IS.MapRect(this.center.x - halfWidth, this.center.y - halfHeight, this.center.x + halfWidth, this.center.y + halfHeight);
};

// Calls the function with the control each time the view changes.
SuperMap.IS.MapControl.prototype.AttachViewChanged = function (listener) {
	this.listeners.push(listener);
};

SuperMap.IS.MapControl.prototype.SetView = function (center, scale) {
	this.center = new SuperMap.IS.MapCoord(center.x, center.y);
	this.mapScale = scale;
	var self = this;
	this.map.GetMapImage(this.center, scale, this.width, this.height, function (url) {
		self.mapUrl = url;
		self.image.src = url;
		self.image.style.left = self.image.style.top = '0px';
	});
	for (var i = 0; i < this.listeners.length; i++)
		this.listeners[i](this);
};

SuperMap.IS.MapControl.prototype.SetAction = function (action) {
	if (this.action && this.action.Destroy)
		this.action.Destroy();
	this.action = action;
	if (action && action.Init)
		action.Init(this);
};

// Moves the view by map units.
SuperMap.IS.MapControl.prototype.Pan = function (offsetX, offsetY) {
	this.SetView(new SuperMap.IS.MapCoord(this.center.x + offsetX, this.center.y + offsetY), this.mapScale);
};

// Moves the map's picture by pixels (right and down are positive): the view moves the other way.
SuperMap.IS.MapControl.prototype.PanByPixel = function (offsetX, offsetY) {
	var units = this.UnitsPerPixel();
	this.Pan(-offsetX * units, offsetY * units);
};

// Multiplies the scale by the ratio around the centre.
SuperMap.IS.MapControl.prototype.Zoom = function (ratio) {
	this.SetView(this.center, this.mapScale * ratio);
};

SuperMap.IS.MapControl.prototype.ZoomIn = function (ratio) {
	this.Zoom(ratio > 1 ? ratio : 2);
};

// Zooms out by the ratio (a ratio below 1 is the scale's factor, as the quick zoom-out tool gives it).
SuperMap.IS.MapControl.prototype.ZoomOut = function (ratio) {
	this.Zoom(ratio > 0 && ratio < 1 ? ratio : 1 / (ratio > 1 ? ratio : 2));
};

// Shows the pixel rectangle of the current view (left, top, right, bottom) in the whole control.
SuperMap.IS.MapControl.prototype.ZoomToPixelRect = function (left, top, right, bottom) {
	var centre = this.PixelToMapCoord(new SuperMap.IS.PixelCoord((left + right) / 2, (top + bottom) / 2));
	var factor = Math.min(this.width / Math.max(right - left, 1), this.height / Math.max(bottom - top, 1));
	this.SetView(centre, this.mapScale * factor);
};

SuperMap.IS.MapControl.prototype.ViewEntire = function () {
	var bounds = this.map.mapBounds;
	if (!bounds) return;
	var units = Math.max((bounds.rightTop.x - bounds.leftBottom.x) / this.width, (bounds.rightTop.y - bounds.leftBottom.y) / this.height);
	this.SetView(new SuperMap.IS.MapCoord((bounds.leftBottom.x + bounds.rightTop.x) / 2, (bounds.leftBottom.y + bounds.rightTop.y) / 2), this.map.ScaleOf(units));
};
