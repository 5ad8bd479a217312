/*
 * SMISMapControlIE.js: client script of the map control (part 037) for the pages that the control
 * serves to Internet Explorer. Written for the part: the same map script as other browsers get,
 * with the drawing library that it draws its rubber bands with.
 */
document.write('<script type="text/javascript" src="scripts/wz_jsgraphics.js"></script>');
document.write('<script type="text/javascript" src="scripts/SMISMapControlNS.js"></script>');
