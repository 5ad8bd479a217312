/*
 * Line variant of the style template action; the constructor only sets the enable type, geometry
 * type and function ID that the base _CtrlActionStyleTemplate works from.
 */
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    class _CtrlActionStyleTemplateLine:_CtrlActionStyleTemplate
    {
        public _CtrlActionStyleTemplateLine(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.EnableType = _StyleCtrlAction.EnableType.Line;
            this.GeometryType = SuperMap.Data.GeometryType.GeoLine;
            this.funID = FunctionID.lineStyleTemplate;

        }
    }  
}
