/*
 * Reconciles the version of the dataset being edited and, after a successful reconcile, offers to
 * commit it. Enable checks only that the active map has an editable vector or grid layer. Run
 * takes the dataset from _VersionManagerToolkit and does the reconcile and the commit through that
 * toolkit.
 */
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 去版本处理
    /// </summary>
    internal class _CtrlActionVersionReconcile : CtrlAction
    {
        public _CtrlActionVersionReconcile()
        {
        }
        public _CtrlActionVersionReconcile(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }
        /// <summary>
        /// 重写基类的方法
        /// </summary>
        public override void Run()
        {
            try
            {
                Dataset dataset = _VersionManagerToolkit.GetCurrentEditableDataset();
                bool result = false;
                // Each link from the dataset to its version manager is checked first. If any of
                // them is null, result stays false and no prompt appears.
                if (dataset != null && dataset.Datasource != null && dataset.Datasource.VersionManager != null)
                {
                    // 放弃版本
                    result = _VersionManagerToolkit.VersionReconcileHandle(dataset);
                }
                // 判断是否要弹出提示
                if (result)
                {
                    // The Yes/No prompt appears only after VersionReconcileHandle returns true;
                    // choosing No skips VersionCommit.
                    DialogResult dlgResult = MessageBox.Show(Properties.AssistanceResources.String_VersionReconcileHandleSuccess, "SuperMap iDesktop", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (dlgResult == DialogResult.Yes)
                    {
                        // 弹出提示后，用户选择了提交最新版本
                        _VersionManagerToolkit.VersionCommit(dataset);
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace);
            }
        }
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap != null && formMap.MapControl.ActiveEditableLayer != null)
                {
                    Layer layer = formMap.MapControl.ActiveEditableLayer;
                    // Unlike the save-version command, this asks the version manager nothing, so
                    // it is enabled for any editable vector or grid layer.
                    if (layer.Dataset is DatasetVector || layer.Dataset is DatasetGrid)
                    {
                        enable = true;
                    }
                }
            }
            catch { }
            return enable;
        }
    }
}
