/*
 * Provides menu actions that open the data import dialog with a preset file type. Each action is
 * enabled only while the workspace holds a datasource that is not read-only. The subclasses differ
 * only in the file type their constructors store in m_fileType, which Run passes to the dialog as
 * its default.
 */
namespace SuperMap.Desktop
{
	#region 引用程序集

	using System;
	using System.Windows.Forms;
	using SuperMap.Data.Conversion;
	using SuperMap.Desktop.UI.Conversion;

	#endregion

	/// <summary>
	/// "导入数据"的操作基类。
	/// </summary>
	/// <remarks>
	/// 继承于基类<see cref="CtrlAction"/>
	/// <para>打开 SuperMap.Desktop.UI.Conversion.FormDataImport 窗体进行数据导入</para></remarks>
	internal class _CtrlActionImport : CtrlAction
	{
		/// <summary>
		/// File type preselected in the import dialog. The base class leaves it as FileType.None,
		/// and each subclass constructor overwrites it after the base constructor has run.
		/// </summary>
		protected FileType m_fileType;
		public _CtrlActionImport()
		{
			this.m_fileType = FileType.None;
		}
		public _CtrlActionImport(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
			this.m_fileType = FileType.None;
		}

		/// <summary>
		/// 导入数据（导出数据的逆过程）
		/// </summary>
		public override void Run()
		{
			try
			{
				FormDataImport formDataImport = new FormDataImport();
				// The default type must be set before ShowDialog, because the modal call blocks
				// until the dialog closes.
				formDataImport.DefaultFileType = this.m_fileType;
				formDataImport.ShowDialog();
			}
			catch (Exception ex)
			{
				// A failure while creating or showing the dialog is written to the application
				// output as a stack trace and is not rethrown.
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 当前控件状态
		/// </summary>
		/// <remarks>
		/// 判断工作空间中是否存在非只读的数据源，如果不存在，则按钮置灰。
		/// </remarks>
		/// <returns>返回值类型为布尔型。bool类型。</returns>
		public override bool Enable()
		{
			bool result = false;

			try
			{
				// The loop stops at the first datasource that is not read-only. An empty
				// datasource collection leaves the action disabled.
				foreach (Data.Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
				{
					if (!datasource.IsReadOnly)
					{
						result = true;
						break;
					}
				}
            }
            catch
            { 
            
            }

			// Any exception raised during the scan is swallowed, so the caller gets a plain
			// enabled or disabled answer and never sees an error.
			return result;
		}
	}

	internal class _CtrlActionImportTEMSBuildingVector : _CtrlActionImport
	{
		public _CtrlActionImportTEMSBuildingVector()
		{
			this.m_fileType = FileType.TEMSBuildingVector;
		}

		public _CtrlActionImportTEMSBuildingVector(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
			this.m_fileType = FileType.TEMSBuildingVector;
		}
	}

	internal class _CtrlActionImportSIT : _CtrlActionImport
	{
		public _CtrlActionImportSIT()
		{
			this.m_fileType = FileType.SIT;
		}

		public _CtrlActionImportSIT(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
			this.m_fileType = FileType.SIT;
		}
	}
}
