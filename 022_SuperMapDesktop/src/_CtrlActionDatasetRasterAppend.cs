/*
 * Opens the raster append dialog modally, and enables that command only while the workspace holds
 * at least one datasource that is not read-only. An exception from the dialog is written to the
 * application output as its stack trace.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 显示栅格数据集合数据入库对话框。
	/// </summary>
	class _CtrlActionDatasetRasterAppend : CtrlAction
	{
		public _CtrlActionDatasetRasterAppend()
			: base()
		{
		}

		public _CtrlActionDatasetRasterAppend(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		public override void Run()
		{
			try
			{
				_FormDatasetRasterAppend frmTransformation = new _FormDatasetRasterAppend();
				frmTransformation.ShowDialog();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		public override bool Enable()
		{
            bool enable = false;

            try
            {
                Datasources datasources = Application.ActiveApplication.Workspace.Datasources;
                // Stops at the first writable datasource. An empty workspace, an all-read-only
                // workspace or an exception while reading the datasources keeps the result false.
                foreach (Datasource datasource in datasources)
                {
                    if (!datasource.IsReadOnly)
                    {
                        enable = true;
                        break;
                    }
                }
                
            }
            catch (Exception ex)
            {
            }
            return enable;
		}
	}
}
