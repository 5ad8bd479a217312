using SuperMap.Data;
#if PLUGIN
using SuperMap.Desktop;
#endif
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionStyleTemplateFill : _CtrlActionStyleTemplate
    {
        public _CtrlActionStyleTemplateFill(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            EnableType = _StyleCtrlAction.EnableType.Region;

            GeometryType = GeometryType.GeoRegion;
            funID = FunctionID.FillStyleTemplate;
        }

    }
}
