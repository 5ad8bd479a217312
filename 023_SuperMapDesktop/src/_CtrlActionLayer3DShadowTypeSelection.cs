/*
 * Shadow-type command whose only contribution is choosing ShadowType.Selection; construction and
 * all other behavior are inherited from _CtrlActionLayer3DShadowTypeBase.
 */
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class _CtrlActionLayer3DShadowTypeSelection : _CtrlActionLayer3DShadowTypeBase
    {
        /// <summary>
        /// 选择物体阴影
        /// </summary>
        public _CtrlActionLayer3DShadowTypeSelection(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        public override ShadowType ShadowType
        {
            get
            {
                return ShadowType.Selection;
            }
        }
    }
}
