/*
 * Top-left text alignment action: after the _CtrlActionTextAlignment base constructor runs, it
 * sets the inherited TextAlignment property to TextAlignment.TopLeft, and overrides nothing else.
 */
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 注记风格：左上对齐
    /// </summary>
    internal class _CtrlActionTextStyleTopLeft : _CtrlActionTextAlignment
    {
        public _CtrlActionTextStyleTopLeft(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.TextAlignment = TextAlignment.TopLeft;
        }
    }
}
