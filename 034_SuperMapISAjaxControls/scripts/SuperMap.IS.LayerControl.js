/*
 * SuperMap.IS.LayerControl.js: client script of part 034's layer control, written for the part: the
 * layer items that the server wrote into '<ClientID>_hiddenLayerItems', a visible box each; a
 * change goes back in that field and posts the page with 'LayerItemsChanged' (at once with quick
 * submit, else by the Submit button).
 */
SuperMap.IS.LayerControl = function (container, mapControl, param) {
	SuperMap.IS.Compact.Init(this, container, mapControl, param);
	var field = document.getElementById(container.id + '_hiddenLayerItems');
	var items = SuperMap.IS.Utility.FromJSON(field ? field.value : '') || [];
	// Before the server has listed the items, they are the map's layers as the map service tells them.
	for (var k = 0, fromMap = items.length == 0; fromMap && k < mapControl.layers.length; k++) {
		var layer = mapControl.layers[k];
		items.push({ value: k, order: k, renderStyle: 0, caption: layer.caption || layer.name, visibleChecked: layer.visible, queryableChecked: layer.queryable });
	}
	var table = document.createElement('table');
	var header = table.insertRow(-1);
	header.insertCell(-1).innerHTML = param.layerNameText || SuperMap.IS.Resources.LayerName;
	header.insertCell(-1).innerHTML = param.visibleText || SuperMap.IS.Resources.Visible;
	var post = function () {
		SuperMap.IS.Utility.SetHidden(container.id + '_hiddenLayerItems', SuperMap.IS.Utility.ToJSON(items));
		window[container.id + '_doPostBack'](container.id, 'LayerItemsChanged');
	};
	for (var i = 0; i < items.length; i++) {
		var row = table.insertRow(-1);
		row.insertCell(-1).innerHTML = items[i].caption;
		var box = document.createElement('input');
		box.type = 'checkbox';
		box.id = container.id + '_visible_' + i;
		box.checked = items[i].visibleChecked;
		box.onclick = (function (item, box) {
			return function () { item.visibleChecked = box.checked; if (param.quickSubmitEnabled) post(); };
		})(items[i], box);
		row.insertCell(-1).appendChild(box);
	}
	container.appendChild(table);
	if (!param.quickSubmitEnabled)
		SuperMap.IS.Compact.Button(container, container.id + '_submit', param.submitButtonText || 'Submit', post);
};
