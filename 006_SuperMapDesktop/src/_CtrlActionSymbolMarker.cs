/*
 * Command that asks the data-view plugin to show the symbol library for marker (point) symbols. It
 * is always enabled, and any exception raised while showing the library is discarded with nothing
 * written to the output.
 */
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 点符号库操作
    /// </summary>
    internal class _CtrlActionSymbolMarker : CtrlAction
    {
        #region 初始化
        public _CtrlActionSymbolMarker()
        {
        }
        #endregion

        #region 基本接口方法实现
        /// <summary>
        /// 显示点符号库
        /// </summary>
        public override void Run()
        {
            // The catch is empty, so a failure here leaves no trace in the output window.
            try
            {
                _PluginDataView.ShowSymbolLibrary(SymbolType.Marker);
            }
            catch
            {
            }
        }

        public override bool Enable()
        {
            bool enable = true;           
            return enable;
        }
        #endregion
    }
}
