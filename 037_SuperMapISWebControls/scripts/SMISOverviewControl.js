/*
 * SMISOverviewControl.js: client script of the overview control (part 037), written for the part
 * from what it renders: the box marking the main map's view over the overview image is shown and
 * dragged; the pixels it moved go back in '<ClientID>_OffsetX', '_OffsetY' and '_Action', and the
 * overview's DoPostBack posts the page, on which the server pans the main map.
 */
function SMISOverviewTrackStart(clientId, action) {
	var layer = document.getElementById(clientId + '_Layer');
	var box = document.getElementById(clientId + '_IndexBox');
	if (!layer || !box) return;
	layer.style.position = 'relative';
	box.style.visibility = 'visible';
	box.style.cursor = 'move';
	var image = document.getElementById(clientId + '_Image');
	if (image) image.ondragstart = function () { return false; };
	var start = null, left = parseInt(box.style.left, 10) || 0, top = parseInt(box.style.top, 10) || 0;
	box.onmousedown = function (e) {
		e.preventDefault();
		start = { x: e.clientX, y: e.clientY };
	};
	document.addEventListener('mousemove', function (e) {
		if (!start) return;
		box.style.left = (left + e.clientX - start.x) + 'px';
		box.style.top = (top + e.clientY - start.y) + 'px';
	}, false);
	document.addEventListener('mouseup', function (e) {
		if (!start) return;
		var dx = e.clientX - start.x, dy = e.clientY - start.y;
		start = null;
		if (dx == 0 && dy == 0) return;
		var form = document.forms[0];
		SMISCreateHiddenField(form, clientId + '_OffsetX', clientId + '_OffsetX', dx);
		SMISCreateHiddenField(form, clientId + '_OffsetY', clientId + '_OffsetY', dy);
		SMISCreateHiddenField(form, clientId + '_Action', clientId + '_Action', action);
		layer.DoPostBack();
	}, false);
}
