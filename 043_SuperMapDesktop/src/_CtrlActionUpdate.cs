/*
 * Ribbon command that opens the overlay analysis dialog set to the update method and logs any
 * exception's stack trace. It is enabled when at least one workspace datasource is both writable
 * and connected. Errors while reading the datasources leave it disabled.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Mapping;
using SuperMap.UI;
namespace SuperMap.Desktop
{
    internal class _CtrlActionUpdate : CtrlAction
    {
        public _CtrlActionUpdate()
        {
        }
        #region 重载
        public override void Run()
        {
            try
            {
                _FormOverlayAnalyst form = new _FormOverlayAnalyst();
                form.OverlayAnalystType = OverlayAnalystMethod.Update;
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 存在非只读且已连接的数据源时可用
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool result = false;
            try
            {
                // The loop stops at the first qualifying datasource. For example, with [read-only,
                // writable and connected] the command is enabled at index 1.
                for (int i = 0; i < Application.ActiveApplication.Workspace.Datasources.Count; i++)
                {
                    if (!Application.ActiveApplication.Workspace.Datasources[i].IsReadOnly && Application.ActiveApplication.Workspace.Datasources[i].IsConnected)
                    {
                        result = true;
                        break;
                    }
                }
            }
            catch 
            { }
            return result;
        } 
        #endregion
    }
}
