/*
 * SuperMap.IS.Action.js: client script of part 034's map controls, written for the part from what
 * the tool controls' rendered scripts call: the actions that a tool sets on the map control
 * (new SuperMap.IS.XxxAction(onFinished, onError, onStarting), then SetAction). Each turns the mouse
 * on the map into a view change or a measure.
 */
SuperMap.IS.Action = function (onFinished, onError, onStarting) {
	this.onFinished = onFinished;
	this.onError = onError;
	this.onStarting = onStarting;
};

SuperMap.IS.Action.prototype.Init = function (mapControl) {
	this.mapControl = mapControl;
	this.start = null;
	if (this.onStarting) this.onStarting(this);
};

SuperMap.IS.Action.prototype.Destroy = function () {
	this.mapControl.graphics.clear();
	this.mapControl = null;
};

SuperMap.IS.Action.prototype.Finish = function (result) {
	if (this.onFinished) this.onFinished(result);
};

SuperMap.IS.Action.prototype.Fail = function (error) {
	if (this.onError) this.onError(error);
};

SuperMap.IS.Action.extend = function (members) {
	var action = function (onFinished, onError, onStarting) { SuperMap.IS.Action.call(this, onFinished, onError, onStarting); };
	action.prototype = new SuperMap.IS.Action();
	for (var name in members)
		action.prototype[name] = members[name];
	return action;
};

// A drag moves the map's picture with the mouse; on release the view follows.
SuperMap.IS.PanAction = SuperMap.IS.Action.extend({
	OnMouseDown: function (e, point) { this.start = point; },
	OnMouseMove: function (e, point) {
		if (!this.start) return;
		this.mapControl.image.style.left = (point.x - this.start.x) + 'px';
		this.mapControl.image.style.top = (point.y - this.start.y) + 'px';
	},
	OnMouseUp: function (e, point) {
		if (!this.start) return;
		var dx = point.x - this.start.x, dy = point.y - this.start.y;
		this.start = null;
		if (dx != 0 || dy != 0) this.mapControl.PanByPixel(dx, dy);
		this.Finish(this.mapControl.center);
	}
});

// A box drawn shows that box; a click zooms by the given ratio around the point.
SuperMap.IS.Action.Box = function (ratio) {
	return {
		OnMouseDown: function (e, point) { this.start = point; },
		OnMouseMove: function (e, point) {
			if (!this.start) return;
			var g = this.mapControl.graphics;
			g.clear();
			g.drawRect(Math.min(this.start.x, point.x), Math.min(this.start.y, point.y), Math.abs(point.x - this.start.x), Math.abs(point.y - this.start.y));
			g.paint();
		},
		OnMouseUp: function (e, point) {
			if (!this.start) return;
			var s = this.start, map = this.mapControl;
			this.start = null;
			map.graphics.clear();
			if (Math.abs(point.x - s.x) > 2 && Math.abs(point.y - s.y) > 2) {
				if (ratio > 1) {
					map.ZoomToPixelRect(Math.min(s.x, point.x), Math.min(s.y, point.y), Math.max(s.x, point.x), Math.max(s.y, point.y));
				} else {
					// Zoom out: the whole view goes into the box.
					var factor = Math.max(Math.abs(point.x - s.x) / map.width, Math.abs(point.y - s.y) / map.height);
					map.SetView(map.PixelToMapCoord(new SuperMap.IS.PixelCoord((s.x + point.x) / 2, (s.y + point.y) / 2)), map.mapScale * factor);
				}
			} else {
				map.SetView(map.PixelToMapCoord(point), map.mapScale * ratio);
			}
			this.Finish(map.mapScale);
		}
	};
};

SuperMap.IS.ZoomInAction = SuperMap.IS.Action.extend(SuperMap.IS.Action.Box(2));
SuperMap.IS.ZoomOutAction = SuperMap.IS.Action.extend(SuperMap.IS.Action.Box(0.5));

// Clicks add the polygon's corners; a double click ends it and the map service measures its area,
// shown at the last corner.
SuperMap.IS.MeasureAreaAction = SuperMap.IS.Action.extend({
	OnClick: function (e, point) {
		this.points = this.points || [];
		var last = this.points[this.points.length - 1];
		if (!last || last.x != point.x || last.y != point.y) this.points.push(point);
		var xs = [], ys = [], g = this.mapControl.graphics;
		for (var i = 0; i < this.points.length; i++) { xs.push(this.points[i].x); ys.push(this.points[i].y); }
		g.clear();
		g.drawPolygon(xs, ys);
		g.paint();
	},
	OnDblClick: function (e, point) {
		this.OnClick(e, point);
		var points = this.points, map = this.mapControl, self = this;
		this.points = [];
		if (points.length < 3) return;
		var coords = [];
		for (var i = 0; i < points.length; i++) coords.push(map.PixelToMapCoord(points[i]));
		map.map.MeasureArea(coords, function (area) {
			if (area == null) { self.Fail('no area'); return; }
			var label = document.getElementById(map.id + '_measureResult') || document.createElement('div');
			label.id = map.id + '_measureResult';
			label.style.cssText = 'position:absolute;z-index:11;background:#fff;left:' + points[points.length - 1].x + 'px;top:' + points[points.length - 1].y + 'px';
			label.innerHTML = SuperMap.IS.Resources.Area + area;
			map.container.appendChild(label);
			self.Finish(area);
		});
	}
});
