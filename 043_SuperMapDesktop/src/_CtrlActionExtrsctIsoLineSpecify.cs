/*
 * Records the function use, then opens the surface-extraction dialog set to produce line output
 * under this function's ID.
 */
using System;

using SuperMap.UI;
using SuperMap.Data;
using System.Windows.Forms;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;
using SuperMap.Analyst.SpatialAnalyst;

namespace SuperMap.Desktop
{
	class _CtrlActionExtrsctIsoLineSpecify : CtrlAction
	{
        /// <summary>
        /// 执行方法:按钮单击事件的响应方法
        /// </summary>
		public override void Run()
		{
            try
            {
                // 获取用户信息
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ExtractIsoLineBySpecify);

                // 打开沿线提取窗体
                _FormSurfaceExtractSpacify formSurfaceExtractSpacify = new _FormSurfaceExtractSpacify();
                // The dialog takes its output type and function ID from these properties, so both
                // are set before ShowDialog.
                formSurfaceExtractSpacify.ExtractType = DatasetType.Line;
                formSurfaceExtractSpacify.FunctionID = FunctionID.ExtractIsoLineBySpecify;
                formSurfaceExtractSpacify.ShowDialog();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
		}
        /// <summary>
        /// 功能是否可用
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;

            try
            {
                // It is available whenever the workspace holds at least one datasource; an
                // exception while checking leaves it disabled.
                if (Application.ActiveApplication.Workspace.Datasources.Count > 0)
                {
                    enable = true;
                }
            }
            catch
            {
            }

            return enable;
        }
	}
}
