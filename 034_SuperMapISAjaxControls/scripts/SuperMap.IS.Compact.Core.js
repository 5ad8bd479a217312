/*
 * SuperMap.IS.Compact.Core.js: client script of part 034's map controls, written for the part: what
 * the controls beside the map share: their container sized from the server's parameters, the map
 * control that they follow, small buttons, and the hidden field through which the server reads
 * their state.
 */
SuperMap.IS.Compact = {
	// Binds the control to its container and map control; the control's Update runs on each new view.
	Init: function (control, container, mapControl, param) {
		control.container = container;
		control.mapControl = mapControl;
		control.param = param || {};
		if (param && param.width) container.style.width = param.width + 'px';
		if (param && param.height) container.style.height = param.height + 'px';
		if (mapControl && control.Update)
			mapControl.AttachViewChanged(function () { control.Update(); });
	},

	// A button of the control with its id, text and action.
	Button: function (container, id, text, onclick) {
		var button = document.createElement('input');
		button.type = 'button';
		button.id = id;
		button.value = text;
		button.onclick = function (e) { e.preventDefault(); onclick(); };
		container.appendChild(button);
		return button;
	},

	// Writes the control's state, as JSON, into '<ClientID>_hiddenProperty' for the server.
	SaveProperty: function (container, property) {
		SuperMap.IS.Utility.SetHidden(container.id + '_hiddenProperty', SuperMap.IS.Utility.ToJSON(property));
	}
};
