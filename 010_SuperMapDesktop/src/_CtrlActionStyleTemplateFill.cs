/*
 * Sets up the style template command for fill styles by giving it the Region enable type, the
 * GeoRegion geometry type and the fill template function ID.
 */
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Layout;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.UI.Controls;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 填充风格模板
	/// </summary>
	internal class _CtrlActionStyleTemplateFill:_CtrlActionStyleTemplate
	{
        public _CtrlActionStyleTemplateFill(IBaseItem caller, IForm formClass)
        :base(caller,formClass)	
        {
            // The Region enable type and the GeoRegion geometry type together tie this template to
            // region objects.
            EnableType = _StyleCtrlAction.EnableType.Region;
            GeometryType = SuperMap.Data.GeometryType.GeoRegion;
            m_funID = FunctionID.ToolboxStyleTemplateFill;
        }
    }
}
