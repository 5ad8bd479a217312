/*
 * Paper orientation command for the layout view; Enable always returns true, so the command stays
 * available regardless of which form is active.
 */
using SuperMap.UI;
using SuperMap.Layout;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 图片排版：纸张方向
    /// </summary>
    internal class _CtrlActionPaperOrientation : CtrlAction
    {

        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionPaperOrientation()
            : base()
        {

        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionPaperOrientation(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                    enable = true;
            }
            catch { }
            return enable;
        }
    }
}
