/*
 * SuperMap.IS.OverviewControl.js: client script of part 034's overview control, written for the
 * part: the overview picture with a box on the main map's view, which follows the view; a click on
 * the overview centres the main map there. The view and the box go back to the server in
 * '<ClientID>_hiddenProperty'.
 */
SuperMap.IS.OverviewControl = function (container, mapControl, param) {
	SuperMap.IS.Compact.Init(this, container, mapControl, param);
	container.style.position = 'relative';
	container.style.overflow = 'hidden';
	this.viewBounds = param.viewBounds || mapControl.map.mapBounds;
	this.image = document.createElement('img');
	if (!param.overviewUrl) {
		// No overview yet: the site's handler draws the whole map at the overview's size.
		var overview = SuperMap.IS.Utility.FromJSON(SuperMap.IS.Utility.Request('common.ashx', { method: 'GetOverview',
			map: mapControl.mapName, viewerWidth: container.clientWidth, viewerHeight: container.clientHeight }));
		param.overviewUrl = overview ? overview.url : '';
		this.viewBounds = overview ? overview.viewBounds : this.viewBounds;
	}
	this.image.src = param.overviewUrl;
	this.image.style.cssText = 'width:100%;height:100%';
	this.image.ondragstart = function () { return false; };
	container.appendChild(this.image);
	this.box = document.createElement('div');
	this.box.id = container.id + '_indexBox';
	this.box.style.cssText = 'position:absolute;pointer-events:none;border:' + (param.indexBoxBorderWidth || '1px') + ' '
		+ (param.indexBoxBorderStyle || 'solid') + ' ' + (param.indexBoxBorderColor || '#ff0000');
	container.appendChild(this.box);
	var self = this;
	container.onclick = function (e) {
		var p = SuperMap.IS.Utility.MousePoint(container, e), b = self.viewBounds;
		mapControl.SetView(new SuperMap.IS.MapCoord(b.leftBottom.x + p.x / container.clientWidth * (b.rightTop.x - b.leftBottom.x),
			b.rightTop.y - p.y / container.clientHeight * (b.rightTop.y - b.leftBottom.y)), mapControl.mapScale);
	};
	this.Update();
};

SuperMap.IS.OverviewControl.prototype.Update = function () {
	var b = this.viewBounds, v = this.mapControl.GetViewBounds();
	if (!b) return;
	var sx = this.container.clientWidth / (b.rightTop.x - b.leftBottom.x), sy = this.container.clientHeight / (b.rightTop.y - b.leftBottom.y);
	this.box.style.left = Math.round((v.leftBottom.x - b.leftBottom.x) * sx) + 'px';
	this.box.style.top = Math.round((b.rightTop.y - v.rightTop.y) * sy) + 'px';
	this.box.style.width = Math.max(2, Math.round((v.rightTop.x - v.leftBottom.x) * sx)) + 'px';
	this.box.style.height = Math.max(2, Math.round((v.rightTop.y - v.leftBottom.y) * sy)) + 'px';
	SuperMap.IS.Compact.SaveProperty(this.container, { viewBounds: b, indexBounds: v });
};
