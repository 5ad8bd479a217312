/*
 * Sets up the 3D style template action for text objects by passing GeometryType.GeoText to the
 * _CtrlActionStyle3DTemplate base in both constructors, with or without a caller and form.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 文本对象样式模板选择控件
    /// 用于选择文本对象的三维样式
    /// </summary>
    internal class _CtrlActionStyle3DTemplateText : _CtrlActionStyle3DTemplate
    {
        public _CtrlActionStyle3DTemplateText()
            : base(GeometryType.GeoText)
        {
        }

        public _CtrlActionStyle3DTemplateText(IBaseItem caller, IForm formClass)
            : base(GeometryType.GeoText, caller, formClass)
        {
        }
    }
}
