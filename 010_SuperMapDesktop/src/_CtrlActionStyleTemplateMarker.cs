/*
 * A style-template command for point elements. It applies templates to points, opens the point
 * template folder and symbol type, and logs under the marker function id.
 */
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class _CtrlActionStyleTemplateMarker : _CtrlActionStyleTemplate
    {
        public _CtrlActionStyleTemplateMarker(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            EnableType = _StyleCtrlAction.EnableType.Point;
            GeometryType = GeometryType.GeoPoint;
            m_funID = FunctionID.LayoutStyleMarker;
        }
    }
}
