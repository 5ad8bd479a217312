/*
 * Configures the style-template action for point geometry by setting the Point enable type,
 * GeoPoint templates and the marker function id.
 */
using SuperMap.Desktop;
using SuperMap.Data;
using SuperMap.UI.Controls;

using System.Windows.Forms;

using SuperMap.UI;

namespace SuperMap.Desktop
{
	internal class _CtrlActionStyleTemplateMarker : _CtrlActionStyleTemplate
	{
		public _CtrlActionStyleTemplateMarker(IBaseItem caller, IForm formClass) : base(caller, formClass)
		{
			base.EnableType = _StyleCtrlAction.EnableType.Point;
			base.GeometryType = GeometryType.GeoPoint;
			this.funID = FunctionID.CtrlActionStyleTemplateMarkerModel;
		}
	}
}
