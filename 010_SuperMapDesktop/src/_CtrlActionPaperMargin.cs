/*
 * Command for adding a border in picture layout. Run does nothing, and Enable always returns true,
 * so the command is always shown as available.
 */
namespace SuperMap.Desktop
{
    /// <summary>
    /// 图片排版：添加边框
    /// </summary>
    internal class _CtrlActionPaperMargin : CtrlAction
    {

        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionPaperMargin()
            : base()
        {

        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionPaperMargin(IBaseItem caller, IForm formClass)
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
