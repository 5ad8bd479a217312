/*
 * Text alignment action that only fixes its alignment to MiddleCenter in the constructor and
 * otherwise behaves as its base.
 */
using SuperMap.Desktop.Properties;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionTextStyleMiddleCenter : _CtrlActionTextAlignment
    {
        public _CtrlActionTextStyleMiddleCenter(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.TextAlignment = TextAlignment.MiddleCenter;
        }
    }
}
