/*
 * Alignment button whose constructor sets the inherited TextAlignment to BottomRight; everything
 * else comes from the alignment base class.
 */
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Desktop.Core;
using SuperMap.Desktop.Core.Ribbon;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 右下角对齐
    /// </summary>
    internal class _CtrlActionTextStyleBottomRight : _CtrlActionTextAlignment
    {
        public _CtrlActionTextStyleBottomRight(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            TextAlignment = TextAlignment.BottomRight;
        }
    }
}
