/*
 * Opens a new map window and, after the user picks datasets in a browse dialog, names the map
 * after the first mappable dataset and adds the datasets to it in drawing order. The class is its
 * own comparer: the constructor fills a rank table per dataset type, and Compare sorts datasets by
 * that rank, highest first. Tabular and link-table datasets are sorted but never added to the map.
 * Enable requires a main form and at least one datasource in the workspace.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 新建地图
	/// </summary>
	class _CtrlActionNewMap : CtrlAction, IComparer<Dataset>
	{
		/// <summary>
		/// Drawing rank per dataset type. WMS and Tabular share 120 and so sort as ties. Types
		/// missing from the table, such as ImageCollection, make Compare return 0.
		/// </summary>
		private Dictionary<DatasetType, int> m_datasetTypeOrder;

		public _CtrlActionNewMap()
		{
			m_datasetTypeOrder = new Dictionary<DatasetType, int>();
			
			m_datasetTypeOrder.Add(DatasetType.Text, 0);
			m_datasetTypeOrder.Add(DatasetType.Point, 10);
			m_datasetTypeOrder.Add(DatasetType.Line, 20);
			m_datasetTypeOrder.Add(DatasetType.LineM, 30);
			m_datasetTypeOrder.Add(DatasetType.Network, 50);
			m_datasetTypeOrder.Add(DatasetType.Region, 60);
			m_datasetTypeOrder.Add(DatasetType.CAD, 70);
			m_datasetTypeOrder.Add(DatasetType.Topology, 80);
			m_datasetTypeOrder.Add(DatasetType.Grid, 90);
			m_datasetTypeOrder.Add(DatasetType.Image, 100);
			m_datasetTypeOrder.Add(DatasetType.WCS, 110);
			m_datasetTypeOrder.Add(DatasetType.WMS, 120);
			m_datasetTypeOrder.Add(DatasetType.Tabular, 120);
			m_datasetTypeOrder.Add(DatasetType.LinkTable, 130);
			m_datasetTypeOrder.Add(DatasetType.PointZ, 101);
			m_datasetTypeOrder.Add(DatasetType.LineZ, 103);
			m_datasetTypeOrder.Add(DatasetType.RegionZ, 105);
		}

		public void Run(string[] mapNames)
		{
			_PluginMapView.ShowMap(mapNames);
		}

		public void Run(string strMapName)
		{
			_PluginMapView.ShowMap(strMapName);
		}

		public override void Run()
		{
			try
			{
				// The map window is opened first under an available name built from the maps
				// caption, before the dataset dialog is shown, so cancelling the dialog leaves
				// this empty map open.
				this.Run(CommonToolkit.MapWrap.GetAvailableMapName(CoreResources.String_WorkspaceNodeCaptionMaps, false));

				// 这里用户可以选到几类数据集，如下
				FormDatasetBrowse form = new FormDatasetBrowse();
				List<DatasetType> dataTypes = new List<DatasetType>();
				dataTypes.Add(DatasetType.Text);
				dataTypes.Add(DatasetType.Point);
				dataTypes.Add(DatasetType.Line);
				dataTypes.Add(DatasetType.LineM);
				dataTypes.Add(DatasetType.Network);
				dataTypes.Add(DatasetType.Region);
				dataTypes.Add(DatasetType.CAD);
				dataTypes.Add(DatasetType.Topology);
				dataTypes.Add(DatasetType.Grid);
				dataTypes.Add(DatasetType.Image);
				dataTypes.Add(DatasetType.WCS);
				dataTypes.Add(DatasetType.WMS);
				dataTypes.Add(DatasetType.PointZ);
				dataTypes.Add(DatasetType.LineZ);
				dataTypes.Add(DatasetType.RegionZ);
				dataTypes.Add(DatasetType.ImageCollection);
				form.DatasetTypes = dataTypes.ToArray();
				if (form.ShowDialog() == DialogResult.OK)
				{
					List<Dataset> datasets = form.ListDatasets;
					string mapName = String.Empty;
					//地图名称使用第一个可加入地图的数据集的名称+数据源的别名
					foreach (Dataset ds in datasets)
					{
						// The first dataset that is not a table supplies the map name as
						// name@datasourceAlias, passed through GetAvailableMapName to get a free
						// name.
						if (ds.Type != DatasetType.Tabular && ds.Type != DatasetType.LinkTable)
						{
							mapName = CommonToolkit.MapWrap.GetAvailableMapName(string.Format("{0}@{1}", ds.Name, ds.Datasource.Alias), false);
							break;
						}
					}
					//按数据集类型的绘制顺序排序
					datasets.Sort(this);
					FormMap formMap = _PluginMapView.CurrentFormMap;
					if (formMap != null)
					{
						//如果得到了地图名称，将其设为地图的名称
						if (mapName != string.Empty)
						{
							formMap.Text = mapName;
							formMap.MapControl.Map.Name = mapName;
						}

						// isVector ends true if any dataset has content: records for vector
						// datasets, or nonzero bounds width or height for the rest. Only then is
						// the map refreshed.
						bool isVector = false;
						//只有存在非空的数据集时才刷新地图
						foreach (Dataset ds in datasets)
						{
							DatasetVector datasetV = ds as DatasetVector;
							if (datasetV == null)
							{

								if (ds.Bounds.Width != 0 || ds.Bounds.Height != 0)
								{
									isVector = true;
								}
							}
							else if (datasetV.RecordCount > 0)
							{
								isVector = true;
							}

							if (ds.Type != DatasetType.Tabular && ds.Type != DatasetType.LinkTable)
							{
                                // Datasets are added in the sorted order, so for example RegionZ
                                // (105) goes in before Image (100).
                                CommonToolkit.MapWrap.AddDatasetToMap(formMap.MapControl.Map, ds, true);
							}


						}
						if (isVector)
						{
							formMap.MapControl.Map.Refresh();
						}
					}
				}
			}
			catch (System.Exception e)
			{
				Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
			}
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
				Form form = Application.ActiveApplication.MainForm as Form;
				Workspace workspace = Application.ActiveApplication.Workspace;
				if (form != null && workspace.Datasources.Count > 0)
				{
					enable = true;
				}
			}
			catch
			{
			}

			return enable;
		}


		#region IComparer<Dataset> 成员

		/// <summary>
		/// 按数据集类型的绘制顺序值从大到小排序
		/// </summary>
		public int Compare(Dataset x, Dataset y)
		{
			int result = 0;

			try
			{
				// Subtracting x's rank from y's gives descending order. With x = Region (60) and y
				// = Point (10), the result is 10 - 60 = -50, so Region sorts before Point. A type
				// missing from the table or a null dataset throws into the catch and compares
				// equal.
				result = m_datasetTypeOrder[y.Type] - m_datasetTypeOrder[x.Type];
			}
			catch { }

			return result;
		}

		#endregion
	}
}
