/*
 * SMISCustomEvents.js: client script of the map control (part 037), written for the part from what
 * its rendered pages call: hidden fields, window events and the custom layer of marks, lines and
 * polygons that the server places over the map.
 */

// Adds a named global function to a window event ('onload' ...), after the handlers already there.
function SMISAddFuncToWindowEvent(funcName, eventName) {
	var type = eventName.replace(/^on/, '');
	var run = function () { var f = window[funcName]; if (typeof f == 'function') f(); };
	if (type == 'load' && document.readyState == 'complete') run();
	else window.addEventListener(type, run, false);
}

// Gives the form a hidden field of that id and name holding the value, or sets the one it has.
function SMISCreateHiddenField(form, id, name, value) {
	var field = document.getElementById(id);
	if (!field) {
		field = document.createElement('input');
		field.type = 'hidden';
		field.id = id;
		field.name = name;
		form.appendChild(field);
	}
	field.value = value;
	return field;
}

// Moves a mark's div so that its anchor point is the corner, edge or centre named by its align style.
function SMISAdjustCustomDivPosition(id, alignStyle) {
	var div = document.getElementById(id);
	if (!div) return;
	var style = String(alignStyle);
	var column = style.indexOf('Center') == 0 ? 0.5 : style.indexOf('Right') == 0 ? 1 : 0;
	var row = /Middle$/.test(style) ? 0.5 : /Bottom$/.test(style) ? 1 : 0;
	div.style.left = (parseInt(div.style.left, 10) - Math.round(div.offsetWidth * column)) + 'px';
	div.style.top = (parseInt(div.style.top, 10) - Math.round(div.offsetHeight * row)) + 'px';
}

// Places the custom layer over the map with its marks, then draws its lines and polygons from the
// hidden fields the server wrote ("x,y,x,y...&" a shape, "weight@stroke@fill@opacity" a style).
function SMISOnCustomLayerLoad(clientId) {
	var place = window[clientId + '_SetDivCustomLayer'];
	if (typeof place == 'function') place();
	var points = document.getElementById(clientId + '_pointsValue');
	var layer = document.getElementById(clientId + '_divCustomLayer');
	if (!points || !points.value || !layer || typeof jsGraphics == 'undefined') return;
	var styles = document.getElementById(clientId + '_stylesValue').value.split('&');
	var polygons = document.getElementById(clientId + '_polygonType').value.split('&');
	var shapes = points.value.split('&');
	var graphics = new jsGraphics(layer);
	for (var i = 0; i < shapes.length; i++) {
		if (!shapes[i]) continue;
		var numbers = shapes[i].split(','), xs = [], ys = [];
		for (var k = 0; k + 1 < numbers.length; k += 2) { xs.push(+numbers[k]); ys.push(+numbers[k + 1]); }
		var style = (styles[i] || '').split('@');
		graphics.setStroke(parseInt(style[0], 10) || 1);
		if (polygons[i] == 'True' && style[2]) { graphics.setColor(style[2]); graphics.fillPolygon(xs, ys); }
		graphics.setColor(style[1] || '#ff0000');
		graphics.drawPolyline(xs, ys);
	}
	graphics.paint();
}
