/*
 * Two ribbon actions that open a new scene window from the workspace tree selection, one as a
 * globe scene and one as a flat scene. Run forwards to the ribbon's _CtrlActionBrowserScene,
 * calling its Run with true and the scene type, and only when that action is enabled itself.
 * Enable inspects the selection: a workspace node enables, a datasource node enables only the
 * globe action, and dataset selections are decided node by node from the source file type, the
 * projection and the dataset type.
 */
using System;
using System.IO;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 创建场景窗口,从未打开的数据集中
	/// </summary>
	class _CtrlActionNewSceneWindowDataset : CtrlAction
	{
		public _CtrlActionNewSceneWindowDataset()
		{
		}

		public override void Run()
		{
			try
			{
				IFormMain mainform = Application.ActiveApplication.MainForm;
				// The scene window is created by the browse-scene action; this class passes it the
				// globe scene type.
				IBaseItem item = mainform.RibbonManager[typeof(_CtrlActionBrowserScene)];
				if (item.CtrlAction.Enable())
				{
					(item.CtrlAction as _CtrlActionBrowserScene).Run(true, SceneType.Globe);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
				WorkspaceControl datasetFrom = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
				IFormMain formmain = Application.ActiveApplication.MainForm;

				int sceneCount = 0;

				if (datasetFrom.SelectedNodes.Length > 0)
				{
					WorkspaceTreeNodeBase firstNode = datasetFrom.SelectedNodes[0] as WorkspaceTreeNodeBase;

					// By operator precedence this rejects when the first node has none of the
					// image, vector or grid bits and is neither a datasource nor the workspace.
					if (sceneCount != 0 || datasetFrom.SelectedNodes.Length < 1
						|| ((firstNode.NodeType) & (((WorkspaceTreeNodeDataType.DatasetImage)
						| WorkspaceTreeNodeDataType.DatasetVector)
						| WorkspaceTreeNodeDataType.DatasetGrid)) == 0
						&& firstNode.NodeType != WorkspaceTreeNodeDataType.DatasourceNode && firstNode.NodeType != WorkspaceTreeNodeDataType.Workspace)
					{
						enable = false;
					}
					else if (sceneCount == 0 && datasetFrom.SelectedNodes.Length > 0)
					{
						if (((datasetFrom.SelectedNodes[0] as WorkspaceTreeNodeBase).NodeType
							& ((WorkspaceTreeNodeDataType.DatasetImage | WorkspaceTreeNodeDataType.DatasetVector) | WorkspaceTreeNodeDataType.DatasetGrid)) != 0)
						{
							for (int i = 0; i < datasetFrom.SelectedNodes.Length; i++)
							{
								WorkspaceTreeNodeBase fileNode = datasetFrom.SelectedNodes[i] as WorkspaceTreeNodeBase;
								Dataset data = fileNode.GetData() as Dataset;
								Datasource datasource = data.Datasource;
								string serverPath = datasource.ConnectionInfo.Server;
								string dataPath = string.Empty;
								// The extension comes only from a non-empty server path, so
								// sources without one skip the TIFF test.
								if (serverPath != null && !serverPath.Equals(string.Empty))
								{
									dataPath = Path.GetExtension(serverPath);
								}
								// A read-only image-plugin source whose server path ends in .TIF
								// gives ".TIF", which the case-insensitive compare matches, so
								// enable is false and the loop stops.
								if (datasource.EngineType == EngineType.ImagePlugins && datasource.IsReadOnly
									&& !dataPath.Equals(string.Empty))
								{
									if (string.Compare(dataPath, ".tif", true) == 0 || string.Compare(dataPath, ".tiff", true) == 0)
									{
										enable = false;
										break;
									}
								}
								// A dataset with a NonEarth projection stops the loop with the
								// action disabled.
								if (data.PrjCoordSys.Type == PrjCoordSysType.NonEarth)
								{
									enable = false;
									break;
								}
								else
								{
									// The first dataset of a type other than tabular, grid
									// collection, image collection, WCS or WMS enables and ends
									// the loop; excluded types leave enable false and let the next
									// node decide, so a selection of only excluded types stays
									// disabled.
									if (data.Type != DatasetType.Tabular && data.Type != DatasetType.GridCollection && data.Type != DatasetType.ImageCollection && data.Type != DatasetType.WCS && data.Type != DatasetType.WMS)
									{
										enable = true;
										break;
									}
								 }
							}
						}
						
						//数据源
						else if ((datasetFrom.SelectedNodes[0] as WorkspaceTreeNodeBase).NodeType == WorkspaceTreeNodeDataType.DatasourceNode)
						{
							enable = true;
						}
						//工作空间
						else if ((datasetFrom.SelectedNodes[0] as WorkspaceTreeNodeBase).NodeType == WorkspaceTreeNodeDataType.Workspace)
						{
						    enable = true;
						}
					}
				}
			}
			catch
			{
			}
			return enable;
		}
	}

	/// <summary>
	/// Flat-scene variant with the same structure, but it has no datasource branch and rejects
	/// longitude/latitude datasets instead of NonEarth ones.
	/// </summary>
	class _CtrlActionNewSceneFlatWindowDataset : _CtrlActionNewSceneWindowDataset
	{
		public _CtrlActionNewSceneFlatWindowDataset()
		{
		}

		public override void Run()
		{
			try
			{
				IFormMain mainform = Application.ActiveApplication.MainForm;
				IBaseItem item = mainform.RibbonManager[typeof(_CtrlActionBrowserScene)];
				if (item.CtrlAction.Enable())
				{
					(item.CtrlAction as _CtrlActionBrowserScene).Run(true, SceneType.Flat);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
				WorkspaceControl datasetFrom = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
				IFormMain formmain = Application.ActiveApplication.MainForm;

				int sceneCount = 0;

				if (datasetFrom.SelectedNodes.Length > 0)
				{
					WorkspaceTreeNodeBase fileNode = datasetFrom.SelectedNodes[0] as WorkspaceTreeNodeBase;

					// Unlike the globe check, a datasource node falls into this reject branch,
					// since only the workspace is exempted.
					if (sceneCount != 0 || (fileNode.NodeType & (WorkspaceTreeNodeDataType.DatasetImage | WorkspaceTreeNodeDataType.DatasetVector | WorkspaceTreeNodeDataType.DatasetGrid)) == 0
						&& fileNode.NodeType != WorkspaceTreeNodeDataType.Workspace)
					{
						enable = false;
					}
					else if (sceneCount == 0 && datasetFrom.SelectedNodes.Length > 0)
					{
						if (((datasetFrom.SelectedNodes[0] as WorkspaceTreeNodeBase).NodeType 
							& (WorkspaceTreeNodeDataType.DatasetImage | WorkspaceTreeNodeDataType.DatasetVector | WorkspaceTreeNodeDataType.DatasetGrid)) != 0)
						{
							for (int i = 0; i < datasetFrom.SelectedNodes.Length; i++)
							{
								WorkspaceTreeNodeBase node = datasetFrom.SelectedNodes[i] as WorkspaceTreeNodeBase;
								Dataset data = node.GetData() as Dataset;
								Datasource datasource = data.Datasource;
								string serverPath = datasource.ConnectionInfo.Server;
								string dataPath = string.Empty;
								if (serverPath != null && !serverPath.Equals(string.Empty))
								{
									dataPath = Path.GetExtension(serverPath);
								}
								if (datasource.EngineType == EngineType.ImagePlugins && datasource.IsReadOnly
									&& !dataPath.Equals(string.Empty))
								{
									if (string.Compare(dataPath, ".tif", true) == 0 || string.Compare(dataPath, ".tiff", true) == 0)
									{
										enable = false;
										break;
									}
								}
								// A null PrjCoordSys passes here and goes on to the type test.
								if (data.PrjCoordSys != null && data.PrjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude)
								{
									enable = false;
									break;
								}
								else
								{
									if (data.Type != DatasetType.Tabular && data.Type != DatasetType.GridCollection && data.Type != DatasetType.ImageCollection && data.Type != DatasetType.WCS && data.Type != DatasetType.WMS)
									{
										enable = true;
										break;
									}
								}
							}
						}
						//工作空间
						else if ((datasetFrom.SelectedNodes[0] as WorkspaceTreeNodeBase).NodeType == WorkspaceTreeNodeDataType.Workspace)
						{
							enable = true;
						}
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
