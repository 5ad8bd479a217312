/*
 * Closes the selected datasources through _Toolkit.CloseDatasources and writes any exception's
 * stack trace to the output window. Enable turns the command off when any selected datasource also
 * appears in Application.ActiveModelingDatasources.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 关闭数据源
    /// </summary>
    class _CtrlActionDatasourceClose : CtrlAction
    {
        public _CtrlActionDatasourceClose()
            : base()
        {
        }

        public override void Run()
        {
            try
            {
                // The close is skipped when nothing is selected, so the toolkit only ever receives
                // a non-empty array.
                if (Application.ActiveDatasources.Length > 0)
                {
                    _Toolkit.CloseDatasources(Application.ActiveDatasources);
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool result = false;
            // If reading the selection throws, the result stays false and the command is disabled.
            try
            {
                bool hasModelingDatasource = false;
                if (Application.ActiveDatasources.Length > 0)
                {
                    // The loop stops at the first selected datasource found in the modeling list,
                    // because one match is enough to disable the command.
                    foreach (Datasource item in Application.ActiveDatasources)
                    {
                        if (Application.ActiveModelingDatasources.Contains(item))
                        {
                            hasModelingDatasource = true;
                            break;
                        }
                    }
                }
                // With nothing selected, hasModelingDatasource stays false and the command reports enabled.
                result = !hasModelingDatasource;
            }
            catch
            {
            }
            return result;
        }
    }
}
