/*
 * SMISMapPrint.js: client script of part 034's map print control, written for the part: opens the
 * page holding the print control with the map control's current map, in the query string that the
 * print control reads (Url, MapName, MapScale, MapControlPage, ImageHandlerEnabled); MapControlID
 * lets the print page's SMISGetMapParam read the map's view and layers from this page.
 */
function SMISMapPrint(mapControl, printPage) {
	var query = 'Url=' + encodeURIComponent(mapControl.mapUrl) + '&MapName=' + encodeURIComponent(mapControl.mapName)
		+ '&MapScale=' + mapControl.mapScale + '&MapControlPage=' + encodeURIComponent(location.pathname)
		+ '&MapControlID=' + encodeURIComponent(mapControl.id) + '&ImageHandlerEnabled=false';
	return window.open(printPage + (printPage.indexOf('?') < 0 ? '?' : '&') + query);
}
