/*
 * Loads a 3D thematic map template from an XML file the user picks and applies it to the layer
 * selected in the 3D layer tree. If that Layer3DDataset already has a theme, the XML is applied to
 * that theme in place, and the previous XML is restored when parsing fails. Otherwise
 * DatasetVectorThemeFromXML works out the theme kind, and a new themed layer over the same dataset
 * is placed at the selected layer's position. After a successful load, ThemeExpression and
 * ExpressionIsExist check that the template's expressions can be queried on the vector dataset,
 * and a warning is shown if none can.
 */
namespace SuperMap.Desktop
{
	#region 翻译
	using System;
	using System.Windows.Forms;
	using System.IO;
	using System.Collections.Generic;
	using SuperMap.Desktop.UI;
	using SuperMap.Desktop.Properties;
	using SuperMap.Realspace;
	using SuperMap.Data;
	#endregion

	internal class _CtrlActionLayer3DManagerInputTheme3DXML : CtrlAction
	{

		public _CtrlActionLayer3DManagerInputTheme3DXML()
		{
		}

		/// <summary>
		/// 打开输入专题图模板
		/// </summary>
		public override void Run()
		{
			// Declared outside the try so that the Close after the catch can reach it.
			StreamReader reader = null;
			try
			{
				// FunctionRun is recorded before the dialog opens, and FunctionStart only once a
				// file has been picked. The branches below then report FunctionSuccess or
				// FunctionFailed, and exceptions are logged under the same function ID.
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayerThemeRead);
				//打开文件选择对话框，选择XML文件
				OpenFileDialog openDialog = new OpenFileDialog();
				openDialog.Title = CoreResources.String_OpenFileDialogTitle_InputTemplet;
				openDialog.Filter = RealspaceViewResources.String_ThemeFile;
				if (openDialog.ShowDialog() == DialogResult.OK)
				{
					Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.LayerThemeRead);
					IFormScene formScene = Application.ActiveForm as IFormScene;
					SuperMap.UI.Layer3DsTree selectableTree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
					if (selectableTree != null)
					{
						SuperMap.UI.Layer3DsTreeNodeBase node = selectableTree.SelectedNode as SuperMap.UI.Layer3DsTreeNodeBase;
						string fileStr = string.Empty;
						//根据保存的专题图的路径，读取其中的内容
						using (reader = new StreamReader(openDialog.FileName))
						{
							fileStr = reader.ReadToEnd();
						}
						//如果图层为3dbject类型的图层,则通过解析xml将其中的内容赋予专题图
						Layer3DDataset layer3D = node.GetData() as Layer3DDataset;
						if (layer3D.Theme != null)
						{
							Theme3D theme = layer3D.Theme;
							//为了防止对话框取消的时候还可以导致专题图的生成，因此事先将现有的专题图数据保存
							bool isSucceed = true;
							// The snapshot is taken before FromXML runs on the live theme, and the
							// failure branch feeds it back to restore the theme.
							string oldInfo = theme.ToXML();
							isSucceed = theme.FromXML(fileStr);
							if (isSucceed)
							{
								// The layer data, scene, tree node and property panel are
								// refreshed together so that the loaded theme shows in each of
								// them.
								layer3D.UpdateData();
								formScene.SceneControl.Scene.Refresh();
								selectableTree.RefreshNode(node);
								_Theme3DToolkit.ShowTheme3DProperty(formScene, layer3D, FunctionID.LayerThemeRead);

								//专题图表达式验证
								string[] expressions = ThemeExpression(theme);
								// Only vector datasets are queried by field expression. An empty
								// list, such as one from an unrecognised theme type, skips the
								// check.
								if (expressions.Length > 0 && layer3D.Dataset is DatasetVector)
								{
									DatasetVector datasetVector = layer3D.Dataset as DatasetVector;
									bool isExist = false;
									// A graph theme has one expression per item and passes if any
									// one of them queries. Every other theme yields exactly one
									// expression, at index 0.
									if (theme.Type == Theme3DType.THEME3DGRAPH)
									{
										foreach (string exp in expressions)
										{
											isExist = ExpressionIsExist(datasetVector, exp);
											if (isExist)
											{
												break;
											}
										}
									}
									else
									{
										isExist = ExpressionIsExist(datasetVector, expressions[0]);
									}
									if (!isExist)
									{
										MessageBox.Show(RealspaceViewResources.String_ThemeExpressionIsExist, UI.CommonToolkit.GetMessageBoxTitle());
									}
								}

								Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.LayerThemeRead);
							}
							else
							{
								// Restores the snapshot taken before the failed load, then
								// refreshes the same views as on success so they match the
								// restored theme.
								theme.FromXML(oldInfo);
								layer3D.UpdateData();
								formScene.SceneControl.Scene.Refresh();
								selectableTree.RefreshNode(node);
								Application.ActiveApplication.Output.Output(RealspaceViewResources.String_TemplateLoadFailedMessage, InfoType.Failed);
								Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.LayerThemeRead);
							}
						}
						else
						{
							//如果不是3dbject类型的图层，则是模型图层的转专题图
							Theme3D theme3D = null;
							// The layer has no theme, so the XML's theme kind is found by trial
							// parsing. Null means none of the four kinds accepted it.
							theme3D = DatasetVectorThemeFromXML(fileStr);
							if (theme3D != null)
							{
								//获取模型图层的数据集
								Dataset dataset = layer3D.Dataset;
								//获取模型图层的索引
								int index = formScene.SceneControl.Scene.Layers.IndexOf(layer3D.Name);
								Layer3DDataset newLayer3DDataset = null;
								// The new layer takes the selected layer's index, so index 2
								// inserts it at 2 and moves the old layer to 3. An index at or
								// past Count appends it with Add instead.
								if (index >= formScene.SceneControl.Scene.Layers.Count)
								{
									newLayer3DDataset = formScene.SceneControl.Scene.Layers.Add(dataset, theme3D, false);
								}
								else
								{
									newLayer3DDataset = formScene.SceneControl.Scene.Layers.Insert(index, dataset, theme3D);
								}
								Layer3DDataset newLayerShellDataset = newLayer3DDataset;
								// The XML is applied again to the theme the new layer holds. The
								// caption is then the file name without its extension, so
								// "roads.xml" gives "roads".
								newLayerShellDataset.Theme.FromXML(fileStr);
								(newLayerShellDataset.Theme.ThemeDataLayer3D as Layer3D).Caption = Path.GetFileNameWithoutExtension(openDialog.FileName);
								newLayerShellDataset.UpdateData();
								string[] expressions = ThemeExpression(theme3D);
								selectableTree.RefreshNode(selectableTree.FindNode(newLayer3DDataset));
								formScene.SceneControl.Scene.Refresh();
								// Runs the same expression check as the in-place branch, against
								// the original layer's dataset, which the new layer shares.
								if (expressions.Length > 0 && layer3D.Dataset is DatasetVector)
								{
									DatasetVector datasetVector = layer3D.Dataset as DatasetVector;
									bool isExist = false;
									if (theme3D.Type == Theme3DType.THEME3DGRAPH)
									{
										foreach (string exp in expressions)
										{
											isExist = ExpressionIsExist(datasetVector, exp);
											if (isExist)
											{
												break;
											}
										}
									}
									else
									{
										isExist = ExpressionIsExist(datasetVector, expressions[0]);
									}
									if (!isExist)
									{
										MessageBox.Show(RealspaceViewResources.String_ThemeExpressionIsExist, UI.CommonToolkit.GetMessageBoxTitle());
									}
								}

								Application.ActiveApplication.Output.Output(string.Format(RealspaceViewResources.String_Msg_LoadLayer3DThemeTemplateSucceed, layer3D.Name)); //加载“{0}”图层成功                                
								Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.LayerThemeRead);
							}
							else
							{
								Application.ActiveApplication.Output.Output(string.Format(RealspaceViewResources.String_Msg_LoadLayer3DThemeTemplateFailure, layer3D.Name)); //加载“{0}”图层失败
								Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.LayerThemeRead);
							}
						}

					}
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.LayerThemeRead);
			}
			if (reader != null)
			{
				reader.Close();
			}
		}

		/// <summary>
		/// 获取专题图表达式
		/// </summary>
		private string[] ThemeExpression(SuperMap.Realspace.Theme3D theme3D)
		{
			// Collects the field expressions a theme depends on. Unique, range and label themes
			// give one each, and graph themes give one per item. A null theme or any other type
			// gives none. Exceptions are logged, and whatever was collected so far is returned.
			List<string> expressions = new List<string>();
			try
			{
				if (theme3D != null)
				{
					if (theme3D is Theme3DUnique)
					{
						Theme3DUnique unique = theme3D as Theme3DUnique;
						if (unique != null)
						{
							expressions.Add(unique.UniqueExpression);
						}
					}
					else if (theme3D is Theme3DRange)
					{
						Theme3DRange range = theme3D as Theme3DRange;
						if (range != null)
						{
							expressions.Add(range.RangeExpression);
						}
					}
					else if (theme3D is Theme3DLabel)
					{
						Theme3DLabel label = theme3D as Theme3DLabel;
						if (label != null)
						{
							expressions.Add(label.LabelExpression);
						}
					}
					else if (theme3D is Theme3DGraph)
					{
						Theme3DGraph graph = theme3D as Theme3DGraph;
						if (graph != null)
						{
							int count = graph.Count;
							// A graph with 3 items gives 3 expressions, in item order.
							for (int i = 0; i < count; i++)
							{
								expressions.Add(graph[i].GraphExpression);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return expressions.ToArray();
		}
		/// <summary>
		/// 判断给定的字符串表示的表达式在指定数据集中是否存在
		/// </summary>
		/// <param name="datasetVector"></param>
		/// <param name="expression"></param>
		/// <returns></returns>
		private bool ExpressionIsExist(DatasetVector datasetVector, string expression)
		{
			// Starts true, so a query that throws leaves the result true and no warning follows.
			// Only a null recordset or zero records counts as missing.
			bool isExist = true;
			Recordset rst = null;
			try
			{
				QueryParameter param = new QueryParameter();
				param.CursorType = CursorType.Static;
				param.HasGeometry = false;
				// Requests only this expression as a result field, without geometry, so the query
				// tests just this expression.
				param.ResultFields = new string[] { expression };
				rst = datasetVector.Query(param);
				if (rst == null || rst.RecordCount == 0)
				{
					isExist = false;
				}

			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			// Reached both after a normal query and after a caught exception, so the recordset is
			// released either way.
			CommonToolkit.ReleaseRecordset(ref rst);
			return isExist;
		}

		/// <summary>
		/// 该操作使能平台要求该操作要有数据源
		/// </summary>
		/// <returns></returns>
		public override bool Enable()
		{
			// Stays false unless the selected node holds a Layer3DDataset whose dataset type is
			// one of those listed. Any exception also leaves it false.
			bool enable = false;
			try
			{
				//选中节点为三维图层节点
				SuperMap.UI.Layer3DsTree selectableTree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
				if (selectableTree != null)
				{
					SuperMap.UI.Layer3DsTreeNodeBase node = selectableTree.SelectedNode as SuperMap.UI.Layer3DsTreeNodeBase;
					if (node != null)
					{
						Layer3DDataset layer3D = node.GetData() as Layer3DDataset;
						if (layer3D != null)
						{
							//创建图层的数据集类型为：POINT、LINE、REGION（含三维）、LINEM、NETWORK 等
							if (layer3D.Dataset.Type == DatasetType.Point || layer3D.Dataset.Type == DatasetType.Point3D || layer3D.Dataset.Type == DatasetType.Line || layer3D.Dataset.Type == DatasetType.Line3D || layer3D.Dataset.Type == DatasetType.Region || layer3D.Dataset.Type == DatasetType.Region3D || layer3D.Dataset.Type == DatasetType.LineM || layer3D.Dataset.Type == DatasetType.Network || (int)layer3D.Dataset.Type == 149)
							{
								enable = true;
							}
						}
					}
				}
			}
			catch
			{ }
			return enable;
		}

		/// <summary>
		/// 是否是矢量数据集的专题图，如果不是返回null
		/// </summary>
		/// <param name="xml"></param>
		/// <returns></returns>
		private static Theme3D DatasetVectorThemeFromXML(string xml)
		{
			// Tries unique, range, label, then graph. The first whose FromXML returns true wins,
			// so XML that several kinds accept is read as the earliest of them. Returns null when
			// none accepts it or an exception is thrown.
			Theme3D theme = null;
			try
			{
				Theme3DUnique theme3DUnique = new Theme3DUnique();
				if (theme3DUnique.FromXML(xml))
				{
					theme = (theme3DUnique);
				}
				else
				{
					Theme3DRange theme3DRange = new Theme3DRange();
					if (theme3DRange.FromXML(xml))
					{
						theme = (theme3DRange);
					}
					else
					{
						Theme3DLabel theme3DLabel = new Theme3DLabel();
						if (theme3DLabel.FromXML(xml))
						{
							theme = (theme3DLabel);
						}
						else
						{
							Theme3DGraph theme3DGraph = new Theme3DGraph();
							if (theme3DGraph.FromXML(xml))
							{
								theme = (theme3DGraph);
							}
						}
					}
				}
			}
			catch
			{ }
			return theme;
		}

	}
}
