/*
 * Thematic map action that opens the graded-colour dialog for a map, after checking that the
 * desktop edition includes Analyst or Professional. Run takes the active map window's map. Failing
 * that, it uses the first Map node selected in the workspace tree, found by name among open map
 * windows or else opened fresh from the workspace. A second entry point, ShowMapGradingEvent from
 * CommonToolkit, runs the same license check but only works with an active map window.
 */
namespace SuperMap.Desktop
{
	using System;
	using System.Windows.Forms;
	using SuperMap.Mapping;
	using SuperMap.UI;
	using SuperMap.Desktop.UI;


	/// <summary>
	/// 功能: 专题图-分级着色
	/// </summary>
	class _CtrlActionMapGrading: CtrlAction
	{
		/// <summary>
		/// Static so that, across all instances, the event handler is attached only once, by the
		/// first instance built with a caller.
		/// </summary>
		private static bool m_bInited=false;
		
		public _CtrlActionMapGrading()
			:base()
		{
		}

		public _CtrlActionMapGrading(IBaseItem caller, IForm formClass)
			: base(caller,formClass)
		{
			try
			{
				if (!m_bInited)
				{
					m_bInited = true;
					Desktop.UI.CommonToolkit.ShowMapGradingEvent += new Desktop.UI.CommonToolkit.ShowMapGradingEventHandle(CommonToolkit_ShowMapGradingEvent);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		void CommonToolkit_ShowMapGradingEvent(object senser, EventArgs e)
		{
			try
			{
				// A bitwise AND with a flag equals that flag only when its bits are set in
				// DesktopType. Either edition passes.
				bool isBaseAdvance = (CommonToolkit.ApplicationInfoWrap.DesktopType & CommonToolkit.DesktopTypeWrap.Analyst)
					== CommonToolkit.DesktopTypeWrap.Analyst;
				bool isProfessional = (CommonToolkit.ApplicationInfoWrap.DesktopType & CommonToolkit.DesktopTypeWrap.Professional)
					== CommonToolkit.DesktopTypeWrap.Professional;
				// Without either edition, an error box is shown and nothing is recorded or opened.
				if (!isBaseAdvance && !isProfessional)
				{
					System.Windows.Forms.MessageBox.Show(Desktop.Properties.CoreResources.String_LicenseError,
						Desktop.Properties.CoreResources.String_LicenseErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				Application.ActiveApplication.UserInfoManage.FunctionRun(SuperMap.Desktop.FunctionID.MapGrading);
				SuperMap.Mapping.Map map = null;
				//当前活动窗体是地图
				IFormMap fMap = Application.ActiveForm as IFormMap;
				if (fMap != null)
				{
					map = fMap.MapControl.Map;
					_FormMapGrading form = new _FormMapGrading(map);

					// With no active map window, the event does nothing beyond recording the use.
					form.ShowDialog();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		public override void Run()
		{
			try
			{
				bool isBaseAdvance = (CommonToolkit.ApplicationInfoWrap.DesktopType & CommonToolkit.DesktopTypeWrap.Analyst)
					== CommonToolkit.DesktopTypeWrap.Analyst;
				bool isProfessional = (CommonToolkit.ApplicationInfoWrap.DesktopType & CommonToolkit.DesktopTypeWrap.Professional)
					== CommonToolkit.DesktopTypeWrap.Professional;
				if (!isBaseAdvance && !isProfessional)
				{
					System.Windows.Forms.MessageBox.Show(Desktop.Properties.CoreResources.String_LicenseError,
						Desktop.Properties.CoreResources.String_LicenseErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapGrading);
				SuperMap.Mapping.Map map = null;
				//当前活动窗体是地图
				IFormMap fMap = Application.ActiveForm as IFormMap;
				if (fMap != null)
				{
					map = fMap.MapControl.Map;
				}

				// The workspace tree is consulted only when no map window is active. The loop
				// stops at the first selected node of type Map.
				if (map == null)
				{
					SuperMap.UI.WorkspaceControl ws = Desktop.UI.CommonToolkit.GetWorkspaceManager();
					for (int i = 0; i < ws.WorkspaceTree.SelectedNodes.Length; i++)
					{
						if ((ws.WorkspaceTree.SelectedNodes[i] as WorkspaceTreeNodeBase).NodeType == WorkspaceTreeNodeDataType.Map)
						{
							string mapName = ((ws.WorkspaceTree.SelectedNodes[i] as WorkspaceTreeNodeBase).GetData()).ToString();
							map = GetMapByName(mapName);
							break;
						}
					}
				}

				// If neither source yields a map, null is passed to the form.
				_FormMapGrading form = new _FormMapGrading(map);

				form.ShowDialog();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

        /// <summary>
        /// Open map windows are searched first, so an already displayed Map object is reused. Only
        /// if none matches is a new Map opened from the workspace by name. Name comparison uses
        /// string.Equals, which is case-sensitive. Errors are logged by message, and null is
        /// returned when nothing matches.
        /// </summary>
        private SuperMap.Mapping.Map GetMapByName(string mapName)
        {
            SuperMap.Mapping.Map map = null;

            try
            {
                for (int i = 0; i < Application.ActiveApplication.MainForm.FormManager.Count; i++)
                {
                    IForm formClass = Application.ActiveApplication.MainForm.FormManager[i];
                    if (formClass is IFormMap && (formClass as IFormMap).MapControl.Map.Name.Equals(mapName))
                    {
                        map = (formClass as IFormMap).MapControl.Map;
                        break;
                    }
                }
                if(null == map)
                {
                    foreach (string name in Application.ActiveApplication.Workspace.Maps)
                    {
                        if (name.Equals(mapName))
                        {
                            map = new SuperMap.Mapping.Map();
                            // The new map is bound to the application workspace before Open, since
                            // it opens by name from that workspace.
                            map.Workspace = Application.ActiveApplication.Workspace;
                            map.Open(mapName);
                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }

            return map;
        }
		

		/// <summary>
		/// Enable mirrors Run's two sources: an active map window, or any selected workspace node
		/// of type Map.
		/// </summary>
		public override bool Enable()
		{
			bool enable = false;
			try
			{
				IFormMap fMap = Application.ActiveForm as IFormMap;
				if (fMap != null)
				{
					enable = true;
				}
				else
				{
					SuperMap.UI.WorkspaceControl ws = Desktop.UI.CommonToolkit.GetWorkspaceManager();
					for (int i = 0; i < ws.WorkspaceTree.SelectedNodes.Length; i++)
					{
						if ((ws.WorkspaceTree.SelectedNodes[i] as WorkspaceTreeNodeBase).NodeType == WorkspaceTreeNodeDataType.Map)
						{
							enable = true;
							break;
						}
					}
				}               
			}
			catch
			{
			}

			return enable;
		}

		public override System.Windows.Forms.CheckState Check()
		{
			return CheckState.Unchecked;
		}
	}
}
