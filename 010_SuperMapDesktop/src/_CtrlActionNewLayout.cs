/*
 * Opens a new layout window. The parameterless Run asks the layout toolkit for a name based on the
 * layouts caption resource. It passes that name through Run(string) to Run(string, bool) with
 * isNew set to true, which hands it to _PluginLayoutView.ShowLayout. The template overload goes to
 * a separate ShowLayout overload.
 */
using System;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionNewLayout : CtrlAction
    {
        #region 构造函数

        public _CtrlActionNewLayout()
        {
        }

        public _CtrlActionNewLayout(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }
        #endregion

        /// <summary>
        /// 新建Action
        /// </summary>
        public override void Run()
        {
            try
            {
                Layouts layout = Application.ActiveApplication.Workspace.Layouts;

                string strLayoutName = CommonToolkit.LayoutWrap.GetAvailableLayoutName(CoreResources.String_WorkspaceNodeCaptionLayouts, false);

                
                Run(strLayoutName);
            }
            catch (Exception ex)
            {
                // Any exception from naming or showing the layout is written to output as a stack
                // trace only.
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        public void Run(string strLayoutName)
        {
            this.Run(strLayoutName, true);
        }

        public void Run(string strLayoutName, string template)
        {
            _PluginLayoutView.ShowLayout(strLayoutName, template, true);
        }

        internal void Run(string strLayoutName, bool isNew)
        {
            _PluginLayoutView.ShowLayout(strLayoutName, isNew);
        }

        /// <summary>
        /// The command is enabled unconditionally, even when no layout window is open.
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            enable = true;
            return enable;
        }

    }
}
