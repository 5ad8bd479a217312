/*
 * SuperMap.IS.Utility.js: client script of part 034's map controls, written for the part from what
 * the controls, the print page and the other scripts call: requests to the site's handlers, JSON,
 * positions, hidden fields.
 */
if (!window.SuperMap) window.SuperMap = {};
if (!SuperMap.IS) SuperMap.IS = {};

SuperMap.IS.Utility = {
	// Asks a handler of the site ("common.ashx" ...) with the parameters; the answer's text goes to
	// the callback, or is returned when no callback is given (then the request waits for it).
	Request: function (handler, parameters, callback) {
		var query = [];
		for (var name in parameters)
			query.push(encodeURIComponent(name) + '=' + encodeURIComponent(parameters[name]));
		var request = new XMLHttpRequest();
		request.open('POST', handler, !!callback);
		request.setRequestHeader('Content-Type', 'application/x-www-form-urlencoded');
		if (callback)
			request.onload = function () { callback(request.responseText); };
		request.send(query.join('&'));
		return callback ? null : request.responseText;
	},

	ToJSON: function (value) {
		return JSON.stringify(value);
	},

	FromJSON: function (text) {
		return text ? JSON.parse(text) : null;
	},

	// The mouse position relative to the element's top-left corner.
	MousePoint: function (element, e) {
		var rect = element.getBoundingClientRect();
		return new SuperMap.IS.PixelCoord(Math.round(e.clientX - rect.left), Math.round(e.clientY - rect.top));
	},

	SetHidden: function (id, value) {
		var field = document.getElementById(id);
		if (!field) {
			field = document.createElement('input');
			field.type = 'hidden';
			field.id = field.name = id;
			document.forms[0].appendChild(field);
		}
		field.value = value;
	}
};

// The print page: takes the map's state from the page that opened it (its query string names the
// map control's page variable) into the hidden fields that the print control reads.
function SMISGetMapParam() {
	var query = {}, pairs = location.search.substring(1).split('&');
	for (var i = 0; i < pairs.length; i++) {
		var pair = pairs[i].split('=');
		query[decodeURIComponent(pair[0])] = decodeURIComponent(pair[1] || '');
	}
	var map = window.opener && query.MapControlID ? window.opener[query.MapControlID] : null;
	var layers = map ? map.layers : [];
	var view = map ? map.GetViewBounds() : new SuperMap.IS.MapRect(0, 0, 0, 0);
	var param = {
		center: map ? map.center : new SuperMap.IS.MapCoord(0, 0),
		viewer: { leftTop: { x: 0, y: 0 }, rightBottom: { x: map ? map.width : 0, y: map ? map.height : 0 } },
		viewBounds: view
	};
	SuperMap.IS.Utility.SetHidden('hiddenLayersInfo', SuperMap.IS.Utility.ToJSON(layers || []));
	SuperMap.IS.Utility.SetHidden('hiddenMapParamInfo', SuperMap.IS.Utility.ToJSON(param));
}
