/*
 * Defines a command action whose Enable always returns true and whose Check always reports
 * Unchecked. The command therefore stays available in the interface and never shows a checked
 * state.
 */
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 缓冲区构建工具
    /// </summary>
    internal class _CtrlActionBuildBuffer : CtrlAction
    {
        public _CtrlActionBuildBuffer()
        {
          
        }

        public override void Run()
        {

        }

        public override bool Enable()
        {
            return true;
        }

        public override CheckState Check()
        {
            return CheckState.Unchecked;
        }

    }
}
