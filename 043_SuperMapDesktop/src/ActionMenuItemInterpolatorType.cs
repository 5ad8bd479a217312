/*
 * Two menu actions for the desktop. The first opens the interpolation dialog preset to the RBF
 * algorithm type. The second records a function-run entry and then opens the surface extraction
 * dialog set to produce line datasets. Both actions are enabled only when the active workspace
 * holds at least one datasource. Exceptions raised while running are written to the output window
 * as stack traces instead of being propagated.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.Analyst.SpatialAnalyst;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 径向基函数内插方法空间分析的菜单动作
    /// </summary>
    class _CtrlActionInterpolatorRBF : CtrlAction
    {
        public _CtrlActionInterpolatorRBF()
            : base()
        {
        }

        /// <summary>
        /// 执行径向基函数内插方法空间分析动作，弹出内插对话框并进行内插分析
        /// </summary>
        public override void Run()
        {
            try
            {
                // The algorithm type is fixed by the constructor argument, and ShowDialog blocks
                // until the user closes the modal dialog, so Run returns only after the analysis
                // dialog is finished.
                _FormInterpolationAnalyst InterporationForm = new _FormInterpolationAnalyst(InterpolationAlgorithmType.RBF);
                InterporationForm.ShowDialog();
            }
            catch (Exception ex)
            {
                // Only the stack trace is sent to the output window with the Exception info type;
                // the exception message itself is not written.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 决定菜单动作是否可用，需要存在数据源时才可用。
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // Zero datasources gives false. Any exception while reading the workspace or its
                // datasources leaves enable at false, so a broken workspace disables the menu item
                // instead of raising an error.
                enable = Application.ActiveApplication.Workspace.Datasources.Count > 0;
            }
            catch
            {
                return enable;
            }
            return enable;
        }
    }

    /// <summary>
    /// 提取一个数据集中所有栅格数据集的等值线的菜单动作
    /// </summary>
    internal class _CtrlActionExtrsctIsoLineAll : CtrlAction
    {
        /// <summary>
        /// 执行提取一个数据集中所有栅格数据集的等值线的菜单动作
        /// </summary>
        public override void Run()
        {
            try
            {
                // The function-run entry is recorded before the dialog is built, so it is counted
                // even if constructing or showing the form throws.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SURFACE_EXTRACT_ISOLINE_ALL);
                _FormSurfaceExtractAll textReplacerCallingForm = new _FormSurfaceExtractAll();
                // The extraction type must be set before ShowDialog so the dialog starts in
                // line-output mode.
                textReplacerCallingForm.ExtractType = SuperMap.Data.DatasetType.Line;
                textReplacerCallingForm.ShowDialog();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 决定菜单动作是否可用，需要存在数据源时才可用。
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // The same rule as the interpolation action applies here: at least one datasource
                // enables the item, and a failure while reading the count falls through to the
                // catch, which returns false.
                if (Application.ActiveApplication.Workspace.Datasources.Count > 0)
                {
                    enable = true;
                }
            }
            catch
            {
                return enable;
            }
            return enable;
        }
    }
}
