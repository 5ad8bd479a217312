/*
 * Specializes the style-template action for point geometry; both constructors set the
 * advanced-marker function ID used for run tracking and logged errors.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{
	internal class _CtrlActionStyle3DTemplateMarker : _CtrlActionStyle3DTemplate
	{
		//构造函数
		public _CtrlActionStyle3DTemplateMarker()
			: base(GeometryType.GeoPoint)
		{
			this.funID = FunctionID._3d_advancedMarker;
		}

		public _CtrlActionStyle3DTemplateMarker(IBaseItem caller, IForm formClass)
			: base(GeometryType.GeoPoint, caller, formClass)
		{
			this.funID = FunctionID._3d_advancedMarker;
		}
	}
}
