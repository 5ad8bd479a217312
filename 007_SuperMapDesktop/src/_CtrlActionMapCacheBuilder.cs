/*
 * Provides the command that opens one map cache window for the map named by the selected workspace
 * tree node. The static field _CtrlActionCacheBuilderMap.m_formCacheBuilderMap ties its methods
 * together: Enable returns true only while that field is null and the first selected node is a
 * Map3DCache node, Run stores the new form there, and the FormClosed handler sets it back to null
 * so the command becomes available again.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 地图缓存工具的控制按钮
    /// </summary>
    internal class _CtrlActionMapCacheBuilder : CtrlAction
    {
        public _CtrlActionMapCacheBuilder()
        {
        }

        public _CtrlActionMapCacheBuilder(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// Resetting the shared field lets Enable turn the command back on.
        /// </summary>
        private void m_formCacheBuilderMap_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                _CtrlActionCacheBuilderMap.m_formCacheBuilderMap = null;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            // A non-null field means a window is already open, so the command stays disabled.
            if (_CtrlActionCacheBuilderMap.m_formCacheBuilderMap == null)
            {
                WorkspaceControl workspaceControl = UI.CommonToolkit.GetWorkspaceManager();
                // The length test runs first, so SelectedNodes[0] is read only when something is
                // selected.
                if (workspaceControl.WorkspaceTree.SelectedNodes.Length > 0 && (workspaceControl.WorkspaceTree.SelectedNodes[0] as WorkspaceTreeNodeBase).NodeType == WorkspaceTreeNodeDataType.Map3DCache)
                {
                    enable = true;
                }
            }

            return enable;
        }

        /// <summary>
        /// Opens the map cache window on the map of the selected map cache node; it stays in the shared field until it closes.
        /// </summary>
        public override void Run()
        {
            try
            {
                FormMapCacheBuilder form = new FormMapCacheBuilder(UI.CommonToolkit.GetWorkspaceManager().WorkspaceTree.SelectedNodes[0].Text);
                // Subscribing before Show ensures the field is cleared whenever this form closes.
                form.FormClosed += new FormClosedEventHandler(m_formCacheBuilderMap_FormClosed);
                _CtrlActionCacheBuilderMap.m_formCacheBuilderMap = form;
                form.Show();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        public override CheckState Check()
        {
            return CheckState.Unchecked;
        }
    }
}
