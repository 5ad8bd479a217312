/*
 * SMISMapControlNS.js: client script of the map control (part 037), written for the part from what
 * its rendered pages call. The map is the control's image (ClientID + '_MVIMAGE'); a tool chosen on
 * the page starts an action on it, and the mouse on the image gives the points that the server reads
 * from the hidden fields '<image id>_Action' and '<image id>_PointsParam' ("count,x y,x y..." in
 * pixels of the image) when the image's DoPostBack posts the page back. Rubber bands are drawn with
 * jsGraphics on a work layer over the image.
 */

function SMISGetMap(clientId) {
	return document.getElementById(clientId + '_MVIMAGE');
}

function SMISPageOffset(element) {
	var rect = element.getBoundingClientRect();
	return { x: Math.round(rect.left + window.pageXOffset), y: Math.round(rect.top + window.pageYOffset) };
}

// The mouse position in pixels of the map image.
function SMISMousePoint(map, e) {
	var rect = map.getBoundingClientRect();
	return { x: Math.round(e.clientX - rect.left), y: Math.round(e.clientY - rect.top) };
}

// Shows the map image named by the page's map URL, places the busy flag, and starts the custom layer.
function SMISMapSetPosition(clientId) {
	var map = SMISGetMap(clientId);
	if (!map) return;
	map.ClientID = clientId;
	map.offset = SMISPageOffset(map);
	map.ondragstart = function () { return false; };
	map.onload = map.onerror = function () { hideBusyFlag(clientId); };
	var url = document.getElementById(clientId + '_MapUrl');
	if (url && url.value) map.src = url.value;
	var loading = document.getElementById(clientId + '_divLoading');
	if (loading) {
		loading.style.left = (map.offset.x + (map.offsetWidth - loading.offsetWidth) / 2) + 'px';
		loading.style.top = (map.offset.y + (map.offsetHeight - loading.offsetHeight) / 2) + 'px';
	}
	var attach = window[clientId + '_attachOnload'];
	if (typeof attach == 'function') attach();
}

function showBusyFlag(clientId) {
	var loading = document.getElementById(clientId + '_divLoading');
	var map = SMISGetMap(clientId);
	if (loading && !(map && map.complete && map.src == map.SMISShown)) loading.style.visibility = 'visible';
}

function hideBusyFlag(clientId) {
	var loading = document.getElementById(clientId + '_divLoading');
	var map = SMISGetMap(clientId);
	if (map) map.SMISShown = map.src;
	if (loading) loading.style.visibility = 'hidden';
}

// The work layer: a layer the size of the map, over it, that lets the mouse through to the image.
function AddImageCellsToWorkLayer(clientId) {
	var map = SMISGetMap(clientId);
	if (!map) return;
	var layer = document.createElement('div');
	layer.id = clientId + '_WorkLayer';
	layer.style.cssText = 'position:absolute;overflow:hidden;pointer-events:none;z-index:1000;left:' + map.offset.x
		+ 'px;top:' + map.offset.y + 'px;width:' + map.offsetWidth + 'px;height:' + map.offsetHeight + 'px';
	document.body.appendChild(layer);
	map.Graphics = new jsGraphics(layer);
	map.Graphics.setColor('#ff0000');
	map.Graphics.setStroke(2);
}

// The mouse wheel zooms in (forward) or out around the pointer through the control's callback.
function AddOnMouseWheelFunction(clientId) {
	var map = SMISGetMap(clientId);
	if (!map) return;
	map.addEventListener('wheel', function (e) {
		e.preventDefault();
		var p = SMISMousePoint(map, e);
		SMISCallBack(clientId, 'ZoomByPixel|' + p.x + '&' + p.y + '&' + (e.deltaY < 0 ? 2 : 0.5));
	}, false);
}

// Asks the control's callback for a view change; its answer "ClientID||MapUrl" shows the new image.
function SMISCallBack(clientId, argument) {
	if (typeof WebForm_DoCallback != 'function') return;
	showBusyFlag(clientId);
	WebForm_DoCallback(clientId, argument, function (result) {
		var parts = result.split('||');
		var map = SMISGetMap(parts[0]);
		SMISCreateHiddenField(document.forms[0], parts[0] + '_MapUrl', parts[0] + '_MapUrl', parts[1]);
		if (map && parts[1]) map.src = parts[1];
	}, clientId, function () { hideBusyFlag(clientId); }, true);
}

// Quick pan: four arrows at the map's edges post the side to pan to back in '<ClientID>_QuickPanInput'.
function RenderQuickPan(clientId, description, width, height, prefix) {
	var map = SMISGetMap(clientId);
	if (!map) return;
	var sides = { L: [0, 0.5], R: [1, 0.5], U: [0.5, 0], D: [0.5, 1] };
	for (var side in sides) {
		var arrow = document.createElement('img');
		arrow.src = prefix.replace('{0}', side);
		arrow.title = description;
		arrow.style.cssText = 'position:absolute;cursor:pointer;z-index:1001;width:' + width + 'px;height:' + height + 'px;left:'
			+ Math.round(map.offset.x + (map.offsetWidth - width) * sides[side][0]) + 'px;top:'
			+ Math.round(map.offset.y + (map.offsetHeight - height) * sides[side][1]) + 'px';
		arrow.onclick = (function (value) {
			return function () {
				SMISCreateHiddenField(document.forms[0], clientId + '_QuickPanInput', clientId + '_QuickPanInput', value);
				map.DoPostBack();
			};
		})(side);
		document.body.appendChild(arrow);
	}
}

// Starts an action on the map of the control: the page's own <ClientID>_SMISMapActionStart.
function SMISActionStart(clientId, action) {
	var map = SMISGetMap(clientId);
	var start = window[clientId + '_SMISMapActionStart'];
	if (map && typeof start == 'function') start(map, action);
}

// Ends the map's action: no mouse handlers, no rubber band.
function SMISMapActionStop(map) {
	map.onmousedown = map.onmousemove = map.onmouseup = map.onclick = map.ondblclick = null;
	map.style.cursor = 'default';
	map.style.position = '';
	map.style.left = map.style.top = '';
	map.CurrentAction = null;
	map.Dragging = null;
	if (map.Graphics) map.Graphics.clear();
}

// The points of an action, written as the server reads them: "count,x y,x y...".
function SMISPointsParam() {
	this.Points = [];
}

SMISPointsParam.prototype.Add = function (x, y) {
	this.Points.push({ x: x, y: y });
};

SMISPointsParam.prototype.toString = function () {
	var text = String(this.Points.length);
	for (var i = 0; i < this.Points.length; i++)
		text += ',' + this.Points[i].x + ' ' + this.Points[i].y;
	return text;
};

// Registers a tool control of the map in the map's '<ClientID>_ToolControls' field.
function SMISRegisterToolControl(toolId, mapClientId) {
	var id = mapClientId + '_ToolControls';
	var field = document.getElementById(id) || SMISCreateHiddenField(document.forms[0], id, id, '');
	var tools = field.value ? field.value.split(',') : [];
	if (tools.indexOf(toolId) < 0) tools.push(toolId);
	field.value = tools.join(',');
}

// Shows the tool of the action as active and the map's other tools as inactive.
function SMISSwitchCurrentTool(map, action) {
	var field = document.getElementById(map.ClientID + '_ToolControls');
	var tools = field && field.value ? field.value.split(',') : [];
	for (var i = 0; i < tools.length; i++) {
		var tool = document.getElementById(tools[i]);
		if (!tool) continue;
		var active = tool.getAttribute('ActionName') == action;
		var src = tool.getAttribute(active ? 'ActiveSrc' : 'InactiveSrc');
		if (src) tool.src = src;
		tool.SMISActive = active;
	}
}

// Posts the action and its points back to the server.
function SMISSubmitAction(map) {
	var form = document.forms[0];
	SMISCreateHiddenField(form, map.id + '_Action', map.id + '_Action', map.CurrentAction);
	SMISCreateHiddenField(form, map.id + '_PointsParam', map.id + '_PointsParam', map.PointsParam.toString());
	map.DoPostBack();
}

function SMISDrawPoints(map, closed) {
	if (!map.Graphics) return;
	var xs = [], ys = [];
	for (var i = 0; i < map.PointsParam.Points.length; i++) {
		xs.push(map.PointsParam.Points[i].x);
		ys.push(map.PointsParam.Points[i].y);
	}
	map.Graphics.clear();
	if (closed) map.Graphics.drawPolygon(xs, ys); else map.Graphics.drawPolyline(xs, ys);
	map.Graphics.paint();
}

// The built-in actions: a box (zoom in, zoom out, rectangle query; a click is a box of one point),
// a drag (pan, circle query), single clicks (point query, closest facility), or clicks ended by a
// double click (distance, area, polygon query, path).
function StartDefaultAction(map, action) {
	var kind = { ZOOMIN: 'box', ZOOMOUT: 'box', RECTQUERY: 'box', PAN: 'drag', CIRCLEQUERY: 'drag', POINTQUERY: 'point',
		CLOSESTFACILITY: 'point', MEASUREDIS: 'line', FINDPATH: 'line', MEASUREAREA: 'polygon', POLYGONQUERY: 'polygon' }[action];
	map.style.cursor = action == 'PAN' ? 'move' : 'crosshair';
	if (kind == 'box' || kind == 'drag') {
		map.onmousedown = function (e) {
			e.preventDefault();
			var p = SMISMousePoint(map, e);
			map.Dragging = { x: p.x, y: p.y, clientX: e.clientX, clientY: e.clientY };
		};
		map.onmousemove = function (e) {
			var s = map.Dragging;
			if (!s) return;
			var p = { x: s.x + e.clientX - s.clientX, y: s.y + e.clientY - s.clientY };
			if (action == 'PAN') {
				// The image follows the mouse.
				map.style.position = 'relative';
				map.style.left = (p.x - s.x) + 'px';
				map.style.top = (p.y - s.y) + 'px';
			} else if (map.Graphics) {
				map.Graphics.clear();
				if (kind == 'box') map.Graphics.drawRect(Math.min(s.x, p.x), Math.min(s.y, p.y), Math.abs(p.x - s.x), Math.abs(p.y - s.y));
				else map.Graphics.drawLine(s.x, s.y, p.x, p.y);
				map.Graphics.paint();
			}
		};
		map.onmouseup = function (e) {
			var s = map.Dragging;
			if (!s) return;
			map.Dragging = null;
			var p = { x: s.x + e.clientX - s.clientX, y: s.y + e.clientY - s.clientY };
			if (action == 'PAN' && p.x == s.x && p.y == s.y) return;
			map.PointsParam = new SMISPointsParam();
			map.PointsParam.Add(s.x, s.y);
			map.PointsParam.Add(p.x, p.y);
			SMISSubmitAction(map);
		};
	} else if (kind == 'point') {
		map.onclick = function (e) {
			var p = SMISMousePoint(map, e);
			map.PointsParam = new SMISPointsParam();
			map.PointsParam.Add(p.x, p.y);
			SMISSubmitAction(map);
		};
	} else if (kind) {
		map.onmousedown = function (e) { e.preventDefault(); };
		map.onclick = function (e) {
			var p = SMISMousePoint(map, e), points = map.PointsParam.Points, last = points[points.length - 1];
			if (!last || last.x != p.x || last.y != p.y) map.PointsParam.Add(p.x, p.y);
			SMISDrawPoints(map, kind == 'polygon');
		};
		map.ondblclick = function (e) {
			map.onclick(e);
			if (map.PointsParam.Points.length >= (kind == 'polygon' ? 3 : 2)) SMISSubmitAction(map);
		};
	}
}

// The print tool: opens the print page with the map's image and the page that asks for it.
function SMISPrintMap(clientId, inherit, printToPage, mapUrl, imageHandlerEnabled) {
	var field = document.getElementById(clientId + '_MapUrl');
	var url = field && field.value ? field.value : mapUrl;
	window.open(printToPage + (printToPage.indexOf('?') < 0 ? '?' : '&') + 'MapControlID=' + encodeURIComponent(clientId)
		+ '&Inherit=' + encodeURIComponent(inherit) + '&MapUrl=' + encodeURIComponent(url) + '&ImageHandler=' + imageHandlerEnabled);
}
