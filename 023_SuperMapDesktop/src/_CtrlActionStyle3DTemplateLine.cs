/*
 * Style-template action for line geometry: each constructor passes GeoLine to the base template
 * action and sets funID to LineObjectTemplate for usage tracking.
 */
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionStyle3DTemplateLine : _CtrlActionStyle3DTemplate
    {
        public _CtrlActionStyle3DTemplateLine()
            : base(GeometryType.GeoLine)
        {
            this.funID = FunctionID.LineObjectTemplate;
        }

        public _CtrlActionStyle3DTemplateLine(IBaseItem caller, IForm formClass)
            : base(GeometryType.GeoLine, caller, formClass)
        {
            this.funID = FunctionID.LineObjectTemplate;
        }
    }
}
