/*
 * Specializes the 3D style template command for region geometry. Both constructors pass GeoRegion
 * to the base and set the fill-template function ID used for usage logging.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{
	/// <summary>
	/// “创建三维面模板”工具类
	/// </summary>
	internal class _CtrlActionStyle3DTemplateFill : _CtrlActionStyle3DTemplate
	{
		public _CtrlActionStyle3DTemplateFill()
			: base(GeometryType.GeoRegion)
		{
			this.funID = FunctionID.Realspace_Style3DTemplate_Fill;
		}

		public _CtrlActionStyle3DTemplateFill(IBaseItem caller, IForm formClass)
			: base(GeometryType.GeoRegion, caller, formClass)
		{
			this.funID = FunctionID.Realspace_Style3DTemplate_Fill;
		}
	}
}
