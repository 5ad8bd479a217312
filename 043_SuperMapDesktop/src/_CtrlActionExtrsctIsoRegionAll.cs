/*
 * Menu command that records a run of the surface iso-region function and then opens the surface
 * extraction dialog set to produce region results.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    #region 区域：ISO等值区域提取
    internal class _CtrlActionExtrsctIsoRegionAll : CtrlAction
    {
        #region 实现抽象类中的虚方法
        public override void Run()
        {
            try
            {
                // The run is logged before the dialog opens, so it is counted even if the user
                // cancels.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.spatialAnalystSurfaceIsoRegion);

                _FormSurfaceExtractAll formRefresh = new _FormSurfaceExtractAll();
                formRefresh.ExtractType = DatasetType.Region;
                formRefresh.ShowDialog();
            }
            catch (Exception ex)
            {
                // Only the stack trace is written to the output, not the exception message.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool result = false;
            try
            {
                // The command is enabled once the workspace holds at least one datasource; any
                // exception during the check leaves it disabled.
                if (Application.ActiveApplication.Workspace.Datasources.Count > 0)
                {
                    result = true;
                }
            }
            catch
            { }

            return result;
        }
        #endregion
        #region 构造函数

        public _CtrlActionExtrsctIsoRegionAll()
            : base()
        {
        }
        #endregion

    }
    #endregion

}
