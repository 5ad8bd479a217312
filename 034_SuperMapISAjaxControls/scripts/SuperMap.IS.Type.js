/*
 * SuperMap.IS.Type.js: client script of part 034's map controls, written for the part from what the
 * controls' rendered scripts and the other scripts call: the coordinate types.
 */
Type.registerNamespace('SuperMap.IS');

SuperMap.IS.MapCoord = function (x, y) {
	this.x = x || 0;
	this.y = y || 0;
};

SuperMap.IS.MapRect = function (left, bottom, right, top) {
	this.leftBottom = new SuperMap.IS.MapCoord(left, bottom);
	this.rightTop = new SuperMap.IS.MapCoord(right, top);
};

SuperMap.IS.MapRect.prototype.Width = function () { return this.rightTop.x - this.leftBottom.x; };
SuperMap.IS.MapRect.prototype.Height = function () { return this.rightTop.y - this.leftBottom.y; };

SuperMap.IS.PixelCoord = function (x, y) {
	this.x = x || 0;
	this.y = y || 0;
};
