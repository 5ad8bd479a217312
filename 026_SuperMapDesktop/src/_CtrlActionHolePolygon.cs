/*
 * Defines a map command whose Run does nothing and whose Enable always returns false, so the
 * command is always shown as unavailable and can never start.
 */
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 简单面体挖空
    /// </summary>
    internal class _CtrlActionHolePolygon : CtrlAction
    {
        public _CtrlActionHolePolygon(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
        }

        public override bool Enable()
        {
            return false;
        }
    }
}
