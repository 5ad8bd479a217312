/*
 * SuperMap.IS.Include.js: client script of part 034's map controls, written for the part: it
 * includes the controls' own scripts, which the page does not name, beside the map control's.
 */
(function () {
	var controls = ['SuperMap.IS.NavigationControl', 'SuperMap.IS.OverviewControl', 'SuperMap.IS.LayerControl',
		'SuperMap.IS.LegendControl', 'SuperMap.IS.MagnifierControl'];
	for (var i = 0; i < controls.length; i++)
		document.write('<script type="text/javascript" src="scripts/' + controls[i] + '.js"></script>');
})();
