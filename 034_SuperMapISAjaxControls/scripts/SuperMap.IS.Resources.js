/*
 * SuperMap.IS.Resources.js: client script of part 034's map controls, written for the part: the
 * texts that the other scripts show.
 */
SuperMap.IS.Resources = {
	Area: 'Area: ',
	Distance: 'Distance: ',
	LayerName: 'Layer',
	Visible: 'Visible',
	Legend: 'Legend',
	Magnifier: 'Magnifier'
};
