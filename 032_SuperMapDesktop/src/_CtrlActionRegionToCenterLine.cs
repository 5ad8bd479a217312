/*
 * A menu action that opens the dual-line-to-center-line dialog preset for region input, and
 * enables itself only when some open datasource contains a region dataset. Enable scans
 * datasources and their datasets in order and stops at the first region dataset it finds.
 */
using System;
using SuperMap.Desktop;
using SuperMap.Data;
using SuperMap.Data.Conversion;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 区转线。
	/// </summary>
	internal class _CtrlActionRegionToCenterLine : CtrlAction
	{
		/// <summary>
		/// 区转线。
		/// </summary>
		/// <param name="caller"></param>
		/// <param name="formclass"></param>
		public _CtrlActionRegionToCenterLine(IBaseItem caller, IForm formclass)
			: base(caller, formclass)
		{
		}

		public override void Run()
		{
            try
            {
                _FormDualLineToCenterLine frmAgent = new _FormDualLineToCenterLine();
                // This is set before ShowDialog so the dialog opens with region as its source data
                // type.
                frmAgent.CurrentOriginDataType = OriginConvertDataType.Region;
                frmAgent.ShowDialog();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
		}

		/// <summary>
		/// 方法只有在存在区数据集的情况下才可用。
		/// </summary>
		/// <returns></returns>
		public override bool Enable()
		{
            bool enable = false;
			try
			{
				// Null or empty datasource collections skip the scan and keep the action disabled.
				if (Application.ActiveApplication.Workspace.Datasources != null && Application.ActiveApplication.Workspace.Datasources.Count > 0)
				{
					Datasources datasources = Application.ActiveApplication.Workspace.Datasources;
					for (int i = 0; i < datasources.Count; i++)
					{
						if (datasources[i].Datasets != null && datasources[i].Datasets.Count > 0)
						{
							Datasets datasets = datasources[i].Datasets;
							for (int j = 0; j < datasets.Count; j++)
							{
								if (datasets[j].Type == DatasetType.Region)
								{
                                    enable = true;
									// This break leaves only the inner loop; the enable check
									// below ends the outer one.
									break;
								}
							}
						}
                        if (enable)
                            break;
					}
				}
			}
			catch
			{ 
			}
            
			return enable;
		}
	}
}
