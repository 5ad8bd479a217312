/*
 * Shadow-type action that makes the selected 3D layers cast shadows in every mode, by giving the
 * shared base logic ShadowType.All.
 */
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.Realspace;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 当前图层投射阴影
    /// </summary>
    class _CtrlActionLayer3DShadowTypeAll : _CtrlActionLayer3DShadowTypeBase
    {
        public _CtrlActionLayer3DShadowTypeAll(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        /// <summary>
        /// 设置三维图层阴影启用状态
        /// </summary>
        public override ShadowType ShadowType
        {
            get
            {
                // The base Run and Check read this value, so it is both the type written to the
                // layers and the type tested for the check mark.
                return ShadowType.All;
            }
        }
    }
}
