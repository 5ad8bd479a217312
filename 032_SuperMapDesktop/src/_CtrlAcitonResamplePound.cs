/*
 * A menu action that opens the vector resampling dialog and enables itself only when the workspace
 * has a writable datasource. Run writes only the exception stack trace to the application output.
 * Enable swallows every exception and then reports disabled.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 重采样一定距离的矢量数据点串，减少一定数量的结点。
	/// </summary>
	internal class _CtrlAcitonResamplePound : CtrlAction
	{
		/// <summary>
		/// 构造函数。
		/// </summary>
		public _CtrlAcitonResamplePound(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		/// <summary>
		/// 矢量重采样，执行方法 
		/// </summary>
		public override void Run()
		{
			try
			{
                _FormResamplePound frmResamplePound = new _FormResamplePound();
                // ShowDialog blocks until the dialog closes, and no result is read back here.
                frmResamplePound.ShowDialog();
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace);
			}
		}

		/// <summary>
		/// 方法只有在有可写的数据源的情况下才可用。
		/// </summary>
		/// <returns></returns>
		public override bool Enable()
		{
            bool bEnabled = false;
            try
            {
                Datasources datasources = Application.ActiveApplication.Workspace.Datasources;
                // The loop keeps going after a match. One writable datasource is enough, and an
                // empty collection leaves the action disabled.
                foreach (Datasource datasource in datasources)
                {
                    if (!datasource.IsReadOnly)
                    {
                        bEnabled = true;
                    }
                }
            }
            catch
            {
            }
            return bEnabled;
		}
	}
}
