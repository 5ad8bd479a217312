/*
 * Shared toggle logic for layout drawing tools: each subclass names its control action, and
 * clicking the tool either enters that action or drops back to Select. Run, Enable and Check each
 * look up the active form on every call rather than holding a window.
 */
using SuperMap.Layout;
using SuperMap.UI;
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 抽象类，用来画图。这类ActionItem，当在创建和不创建状态间切换时，不需要做有关TrackMode切换的操作。
    /// TrackMode：控制点跟踪模式
    /// </summary>
    internal abstract class _CtrlActionLayoutDraw : CtrlAction
    {
        /// <summary>
        /// The action each subclass draws with; Run sets it on the control and Check compares
        /// against it.
        /// </summary>
        internal abstract SuperMap.UI.Action LayoutControlAction { get; }

        public _CtrlActionLayoutDraw()
        {
        }

        public _CtrlActionLayoutDraw(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// Three cases. If TrackMode is not Default (for example Track, as set by the
        /// geometry-drawing manager), it is reset to Default and this action is set. If tracking is
        /// Default and this action is already current, the control returns to Select, turning the
        /// tool off. Otherwise this action replaces the current one. m_funID is whatever the
        /// subclass constructor assigned.
        /// </summary>
        public override void Run()
        {
            try
            {
                //功能标记
                Application.ActiveApplication.UserInfoManage.FunctionRun(this.m_funID);
                IFormLayout ifrmMap = Application.ActiveForm as IFormLayout;
                if (ifrmMap.MapLayoutControl.TrackMode != TrackMode.Default)
                {
                    ifrmMap.MapLayoutControl.TrackMode = TrackMode.Default;
                    ifrmMap.MapLayoutControl.LayoutAction = LayoutControlAction;
                }
                else
                {
                    if (ifrmMap.MapLayoutControl.LayoutAction == LayoutControlAction)
                    {
                        ifrmMap.MapLayoutControl.LayoutAction = SuperMap.UI.Action.Select;
                    }
                    else
                    {
                        ifrmMap.MapLayoutControl.LayoutAction = LayoutControlAction;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, m_funID);
            }
        }

        /// <summary>
        /// 当前布局窗口中没有激活的地图元素时，此项可用
        /// </summary>
        /// <returns>是否可用</returns>
        public override bool Enable()
        {
            bool bEnable = false;
            try
            {
                IFormLayout ifrmLay = Application.ActiveForm as IFormLayout;
                if (ifrmLay != null)
                {
                    // -1 is the ID treated here as no active map; any exception leaves the item
                    // disabled.
                    if (ifrmLay.MapLayoutControl.ActiveGeoMapID == -1)
                    {
                        bEnable = true;
                    }
                }
            }
            catch
            {
            }
            return bEnable;
        }

        /// <summary>
        /// Compares only the action, not TrackMode; several subclasses override this to also
        /// require a particular TrackMode.
        /// </summary>
        public override CheckState Check()
        {
            CheckState state = CheckState.Unchecked;
            try
            {
                IFormLayout ifrmLay = Application.ActiveForm as IFormLayout;
                if (ifrmLay != null)
                {
                    if (ifrmLay.MapLayoutControl.LayoutAction == LayoutControlAction)
                    {
                        state = CheckState.Checked;
                    }
                }
            }
            catch
            {
            }
            return state;
        }
    }
}
