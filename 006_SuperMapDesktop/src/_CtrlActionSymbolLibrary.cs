/*
 * Ribbon command that is always enabled, whatever the workspace holds, but its Run body is empty,
 * so invoking it changes nothing.
 */
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 符号库
    /// </summary>
    class _CtrlActionSymbolLibrary : CtrlAction
    {
        public _CtrlActionSymbolLibrary()
        {
        }

        public override void Run()
        {
        }

        public override bool Enable()
        {
            bool result = true;
            return result;
        }
    }
}
