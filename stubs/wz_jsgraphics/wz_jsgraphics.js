/*
 * Stand-in for wz_jsgraphics.js, the outside vector-drawing library that the map controls' client
 * scripts (parts 037 and 034) draw their rubber bands and measures with. Written from those callers:
 * only the calls they make. Each shape is drawn as absolutely placed div elements inside the given
 * element (a point a div, a rectangle four), kept until clear() and shown by paint().
 */
function jsGraphics(element) {
	this.cnv = typeof element == 'string' ? document.getElementById(element) : element;
	this.color = '#000000';
	this.stroke = 1;
	this.html = '';
}

jsGraphics.prototype.setColor = function (color) { this.color = color; };

jsGraphics.prototype.setStroke = function (stroke) { this.stroke = stroke > 0 ? stroke : 1; };

jsGraphics.prototype.box = function (x, y, w, h) {
	this.html += '<div style="position:absolute;overflow:hidden;left:' + Math.round(x) + 'px;top:' + Math.round(y)
		+ 'px;width:' + Math.max(1, Math.round(w)) + 'px;height:' + Math.max(1, Math.round(h)) + 'px;background-color:' + this.color + '"></div>';
};

jsGraphics.prototype.drawLine = function (x1, y1, x2, y2) {
	var steps = Math.max(Math.abs(x2 - x1), Math.abs(y2 - y1));
	if (steps == 0 || x1 == x2 || y1 == y2) {
		this.box(Math.min(x1, x2), Math.min(y1, y2), Math.abs(x2 - x1) + this.stroke, Math.abs(y2 - y1) + this.stroke);
		return;
	}
	for (var i = 0; i <= steps; i += this.stroke)
		this.box(x1 + (x2 - x1) * i / steps, y1 + (y2 - y1) * i / steps, this.stroke, this.stroke);
};

jsGraphics.prototype.drawPolyline = function (xs, ys) {
	for (var i = 1; i < xs.length; i++)
		this.drawLine(xs[i - 1], ys[i - 1], xs[i], ys[i]);
};

jsGraphics.prototype.drawPolygon = function (xs, ys) {
	this.drawPolyline(xs, ys);
	if (xs.length > 2)
		this.drawLine(xs[xs.length - 1], ys[ys.length - 1], xs[0], ys[0]);
};

jsGraphics.prototype.drawRect = function (x, y, w, h) {
	this.box(x, y, w, this.stroke);
	this.box(x, y + h - this.stroke, w, this.stroke);
	this.box(x, y, this.stroke, h);
	this.box(x + w - this.stroke, y, this.stroke, h);
};

jsGraphics.prototype.fillRect = function (x, y, w, h) { this.box(x, y, w, h); };

jsGraphics.prototype.drawEllipse = function (x, y, w, h) {
	var xs = [], ys = [];
	for (var i = 0; i < 36; i++) {
		xs.push(x + w / 2 + w / 2 * Math.cos(i * Math.PI / 18));
		ys.push(y + h / 2 + h / 2 * Math.sin(i * Math.PI / 18));
	}
	this.drawPolygon(xs, ys);
};

// Fills by horizontal spans between the polygon's edges.
jsGraphics.prototype.fillPolygon = function (xs, ys) {
	var top = Math.min.apply(null, ys), bottom = Math.max.apply(null, ys);
	for (var y = Math.round(top); y <= bottom; y++) {
		var cuts = [];
		for (var i = 0, j = xs.length - 1; i < xs.length; j = i++) {
			if ((ys[i] <= y && ys[j] > y) || (ys[j] <= y && ys[i] > y))
				cuts.push(xs[i] + (y - ys[i]) * (xs[j] - xs[i]) / (ys[j] - ys[i]));
		}
		cuts.sort(function (a, b) { return a - b; });
		for (var k = 0; k + 1 < cuts.length; k += 2)
			this.box(cuts[k], y, cuts[k + 1] - cuts[k], 1);
	}
};

jsGraphics.prototype.drawString = function (text, x, y) {
	this.html += '<div style="position:absolute;white-space:nowrap;left:' + x + 'px;top:' + y + 'px;color:' + this.color + '">' + text + '</div>';
};

jsGraphics.prototype.paint = function () {
	if (this.cnv) this.cnv.insertAdjacentHTML('beforeend', this.html);
	this.html = '';
};

jsGraphics.prototype.clear = function () {
	this.html = '';
	if (this.cnv) this.cnv.innerHTML = '';
};
