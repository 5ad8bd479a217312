/*
 * Ribbon command that opens the interpolation analysis dialog preset to kriging and writes any
 * exception's stack trace to the application output. It is enabled only when the active workspace
 * holds at least one datasource.
 */
using System;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionInterpolatorKriging : CtrlAction
    {
        public _CtrlActionInterpolatorKriging()
        {
        }

        #region 重载方法
        public override void Run()
        {
            try
            {
                // The dialog is built with the kriging algorithm type and shown modally, so Run
                // returns only after the user closes it.
                _FormInterpolationAnalyst formInterpolationAnalyst = new _FormInterpolationAnalyst(InterpolationAlgorithmType.KRIGING);
                formInterpolationAnalyst.ShowDialog();
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 工作空间中没有数据源，则不可用
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool result = false;
            try
            {
                // Any exception while reading the workspace is swallowed, so the command stays
                // disabled instead of failing.
                result = Application.ActiveApplication.Workspace.Datasources.Count > 0;
            }
            catch
            {
            }
            return result;
        }
        #endregion
    }
}
