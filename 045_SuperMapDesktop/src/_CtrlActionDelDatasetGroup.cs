/*
 * Deletes the dataset groups selected in the application after the user confirms. Run records the
 * function start and builds a quoted, separator-joined list of the group names for the
 * confirmation box. On OK it deletes each group through its parent's ChildGroups. It reports
 * success or failure for each group to the output and to the user-operation record. Enable allows
 * the command only when at least one group is selected and the first one's datasource is not
 * read-only.
 */
namespace SuperMap.Desktop
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using SuperMap.Data;
	using SuperMap.Desktop.Properties;

	/// <summary>
	/// 删除数据集组
	/// </summary>
	internal class _CtrlActionDelDatasetGroup : CtrlAction
	{
		/// <summary>
		/// 构造函数
		/// </summary>
        public _CtrlActionDelDatasetGroup()
            : base()
        { }

		/// <summary>
		/// 执行删除数据集组操作 
		/// <para>先在用户操作记录里记录用户的操作记录，执行结束后结束用户的操作记录</para> 
		/// <para>先获取选中数据集组名称集合，弹出对话框进行确认，然后通过遍历数据集组对应的父亲数据集组删除该数据集组</para> 
		/// <para>如果删除成功，在用户操作记录里记录成功，否则记录失败，如果出现异常，截获异常同时在用户操作记录里记录失败</para> 
		/// </summary>
		public override void Run()
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.DataEditor_DeleteDatasetGroup);
				string strDeleteDatasets = string.Empty;
				List<DatasetGroup> strDeleteDatasetGroups = new List<DatasetGroup>();

				for (int i = 0; i < Application.ActiveDatasetGroups.Length; i++)
				{
					DatasetGroup datasetGroup = Application.ActiveDatasetGroups[i];

					// The last name gets no interval mark, so for groups A, B and C only A and B
					// are followed by the separator.
					if(i == Application.ActiveDatasetGroups.Length-1)
					{
						strDeleteDatasets += CoreResources.String_QuotationMarkHead + datasetGroup.Name + CoreResources.String_QuotationMarkEnd;
					}
					else
					{
						strDeleteDatasets += CoreResources.String_QuotationMarkHead + datasetGroup.Name + CoreResources.String_QuotationMarkEnd + CoreResources.String_IntervalMark;
					}
					
					strDeleteDatasetGroups.Add(datasetGroup);
				}
				string info = string.Format(DataEditorResources.String_DeleteDatasetGroupInfo, strDeleteDatasets);
				
				DialogResult result = MessageBox.Show(info, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OKCancel, MessageBoxIcon.Information);

				if (result == DialogResult.OK)
				{
					((System.Windows.Forms.Form)(Application.ActiveApplication.MainForm)).Cursor = Cursors.WaitCursor;
					// This loop walks the copied list from the last selected group to the first,
					// not Application.ActiveDatasetGroups itself.
					for (int i = strDeleteDatasetGroups.Count - 1; i >= 0; i--)
					{
						// Alias and name are read before Delete is called, and the output message
						// uses them after the group is deleted.
						string datasourceName = strDeleteDatasetGroups[i].Datasource.Alias;
						string groupName = strDeleteDatasetGroups[i].Name;
						bool successed = strDeleteDatasetGroups[i].Parent.ChildGroups.Delete(strDeleteDatasetGroups[i].Name, true);
						if (successed)
						{
							info = string.Format(DataEditorResources.String_Message_DelGroupSuccess, datasourceName, groupName);
							Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.DataEditor_DeleteDatasetGroup);
						}
						else
						{
							info = string.Format(DataEditorResources.String_Message_DelGroupFailed, datasourceName, groupName);
							Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.DataEditor_DeleteDatasetGroup);
						}
						Application.ActiveApplication.Output.Output(info);
					}
					((System.Windows.Forms.Form)(Application.ActiveApplication.MainForm)).Cursor = Cursors.Default;
				}
			}
			catch (System.Exception exception)
			{
				// An exception ends any deletions still pending and is logged under the
				// delete-group function ID.
				Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.DataEditor_DeleteDatasetGroup);
			}
		}

		/// <summary>
		/// 判断能不能激活选择组
		/// </summary>
		/// <returns></returns>
		public override bool Enable()
		{
			bool enable = false;
			try
			{
				// Only the first selected group's datasource is tested for read-only, even when
				// several groups are selected.
				if (Application.ActiveDatasetGroups.Length > 0 && (!Application.ActiveDatasetGroups[0].Datasource.IsReadOnly))
				{
					enable = true;
				}
				
			}
			catch
			{ }
			// An exception while reading the selection leaves the command disabled.
			return enable;
		}
	}
}
