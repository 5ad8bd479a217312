/*
 * Reacts to events raised by the maps, 3D scenes and attribute tables of one bind group and
 * mirrors each change into the group's other windows. Edits, undo/redo and row deletions make the
 * other windows reload or redraw their data. Selections made in a table, scene or map are copied
 * as object IDs into the other windows. Mouse movement drives a shared cursor, and map redraws and
 * camera changes feed the view-sync helpers. Most handlers first call IsWorkedControl so that only
 * events from the window the user is working in are passed on, which stops the group's own updates
 * from echoing back. Nearly every handler catches exceptions and writes the stack trace to the
 * application output instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	internal partial class BindGroup : IBindGroup
	{
		#region 绑定组事件

		/// <summary>
		/// Hooked to both Undone and Redone of each map control. It does not check IsWorkedControl,
		/// so an undo or redo in any bound map reloads every 3D dataset layer of every scene and
		/// redraws all bound maps.
		/// </summary>
		void MapControl_EditHistoryChanged(object sender, EventArgs e)
		{
			try
			{
				foreach (IFormScene formScene in m_formSceneList)
				{
					// Every Layer3DDataset is reloaded whatever dataset was edited, since the undo
					// and redo events carry no layer to narrow the search.
					foreach (Layer3D layer in formScene.SceneControl.Scene.Layers)
					{
						if (layer is Layer3DDataset)
						{
							Layer3DDataset layer3DDataset = layer as Layer3DDataset;
							layer3DDataset.UpdateData();
						}
					}
					formScene.SceneControl.Scene.Refresh();
				}

				foreach (IFormMap map in m_formMaplist)
				{
					map.MapControl.Map.Refresh();
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Forwards mouse-up from the picture box that AddGroupImage places on a bound window to
		/// that window's map or scene control, so clicks landing on the group image still reach the
		/// view underneath. The picture box's Parent must be the form itself; with any other parent
		/// the call does nothing.
		/// </summary>
		void box_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				PictureBox pictureBox = sender as PictureBox;

				if (pictureBox.Parent is IFormMap)
				{
					IFormMap formMap = pictureBox.Parent as IFormMap;
					formMap.MapControl.DoMouseUp(e);
				}
				else if (pictureBox.Parent is IFormScene)
				{
					IFormScene formScene = pictureBox.Parent as IFormScene;
					formScene.SceneControl.DoMouseUp(e);
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Mouse-down counterpart of box_MouseUp; together they hand the control a complete press
		/// and release pair.
		/// </summary>
		void box_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				PictureBox pictureBox = sender as PictureBox;

				if (pictureBox.Parent is IFormMap)
				{
					IFormMap formMap = pictureBox.Parent as IFormMap;
					formMap.MapControl.DoMouseDown(e);
				}
				else if (pictureBox.Parent is IFormScene)
				{
					IFormScene formScene = pictureBox.Parent as IFormScene;
					formScene.SceneControl.DoMouseDown(e);
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Runs when a cell in an attribute table is edited. Only an edit in the active table
		/// reloads 3D layers; the map refresh further down sits outside that check and depends only
		/// on InstantRefreshMap.
		/// </summary>
		void TabularControl_FieldValueChanged(object sender, RecordsetFieldValueChangedEventArgs e)
		{
			try
			{
				if (IsWorkedControl(sender))
				{
					TabularControl tabularControl = sender as TabularControl;

					foreach (IFormScene formScene in m_formSceneList)
					{
						// In each scene only the first dataset layer showing the edited table's
						// dataset is reloaded, because the break ends that scene's layer scan; the
						// SceneControl refresh still runs for every scene.
						foreach (Layer3D layer in formScene.SceneControl.Scene.Layers)
						{
							if (layer is Layer3DDataset)
							{
								Layer3DDataset layer3DDataset = layer as Layer3DDataset;

								if (layer3DDataset.Dataset == tabularControl.Recordset.Dataset)
								{
									layer3DDataset.UpdateData();
									break;
								}
							}
						}
						formScene.SceneControl.Refresh();
					}
				}

				// When InstantRefreshMap is false, which is the constructor default, the maps are
				// not redrawn after a table edit.
				if (m_instantRefreshMap)
				{
					foreach (IFormMap formMap in m_formMaplist)
					{
						formMap.MapControl.Map.Refresh();
					}
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Same behaviour as TabularControl_FieldValueChanged, for a SuperTabular sender.
		/// </summary>
		void SuperTabularControl_FieldValueChanged(object sender, RecordsetFieldValueChangedEventArgs e)
		{
			try
			{
				if (IsWorkedControl(sender))
				{
					var superTabular = sender as SuperTabular;

					foreach (IFormScene formScene in m_formSceneList)
					{
						foreach (Layer3D layer in formScene.SceneControl.Scene.Layers)
						{
							if (layer is Layer3DDataset)
							{
								Layer3DDataset layer3DDataset = layer as Layer3DDataset;

								if (layer3DDataset.Dataset == superTabular.Recordset.Dataset)
								{
									layer3DDataset.UpdateData();
									break;
								}
							}
						}
						formScene.SceneControl.Refresh();
					}
				}

				if (m_instantRefreshMap)
				{
					foreach (IFormMap formMap in m_formMaplist)
					{
						formMap.MapControl.Map.Refresh();
					}
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Mirrors the row selection of the active attribute table into all bound maps and scenes
		/// and moves their views onto the selected objects. There are two matching modes. When the
		/// bind datasets and field names are all set and both fields exist, rows are matched to
		/// layer objects by equal field values. Otherwise, layers that show the table's own dataset
		/// receive the same IDs directly.
		/// </summary>
		void TabularControl_SelectionChanged(object sender, EventArgs e)
		{
			// Declared outside the try so that the release after the catch can still reach a
			// recordset left assigned by an exception.
			Recordset recordsetTemp = null;

			try
			{
				if (IsWorkedControl(sender))
				{
					TabularControl tabularControl = sender as TabularControl;

					// An empty table selection changes nothing, so the other windows keep their
					// previous highlights.
					if (tabularControl != null && tabularControl.SelectionIDs.Length > 0)
					{
						int[] selectionIDs = tabularControl.SelectionIDs;

						bool isHaveField = false;

						// isHaveField is true only if all four bind settings are set and both
						// field names exist in their datasets; a missing field makes the code fall
						// back to direct ID matching without any message.
						if (m_layerBindDataset != null && m_tabularBindDataset != null && !string.IsNullOrEmpty(m_layerBindFieldName) && !string.IsNullOrEmpty(m_tabularBindFieldName)
							&& (m_layerBindDataset as DatasetVector).FieldInfos.IndexOf(m_layerBindFieldName) >= 0
							&& (m_tabularBindDataset as DatasetVector).FieldInfos.IndexOf(m_tabularBindFieldName) >= 0)
						{
							isHaveField = true;
						}

						#region Map

						Rectangle2D selectionBounds;
						foreach (var map in m_formMaplist)
						{
							// Each map is cleared first because the steps below only add to
							// selections and take the bounds of whatever ends up selected.
							ClearMapSelection(map);

							selectionBounds = Rectangle2D.Empty;
							List<Layer> mapLayer = CommonToolkit.MapWrap.GetLayers(map.MapControl.Map);
							foreach (Layer layer in mapLayer)
							{
								if (layer != null && layer.Selection != null)
								{
									// The default selection style is switched off and the fixed
									// outline and half-transparent fill are applied to every
									// layer's selection, whether or not that layer receives
									// objects.
									layer.Selection.IsDefaultStyleEnabled = false;

									var geoStyle = layer.Selection.Style;
									geoStyle.FillSymbolID = 0;
									geoStyle.LineColor = System.Drawing.Color.Blue;
									geoStyle.FillForeColor = System.Drawing.Color.Pink;
									geoStyle.LineWidth = 0.6;
									geoStyle.FillBackOpaque = false;
									geoStyle.FillOpaqueRate = 50;

									#region 从绑定图层中设定选中对象

									if (isHaveField)
									{
										// With binding active, every layer's selection is cleared.
										// Layers other than the bind layer, and all layers when
										// the table is not on the bind dataset, are skipped before
										// the highlight region below, so direct same-dataset
										// highlighting does not run in this mode.
										layer.Selection.Clear();

										if (layer.Dataset != m_layerBindDataset || tabularControl.Recordset.Dataset != m_tabularBindDataset)
										{
											continue;
										}

										// Join on the bind field: each selected table ID is sought
										// in the table's recordset, and its bind value is compared
										// as a string with every record of the bind layer's
										// dataset until the first equal one. For example, table
										// row 3 holding "A12" selects the layer record whose bind
										// field also reads "A12". With n selected rows and m layer
										// records, this scans up to n*m records.
										Recordset tempRecordset = (m_layerBindDataset as DatasetVector).GetRecordset(false, CursorType.Static);
										for (int i = 0; i < selectionIDs.Length; i++)
										{
											int index = selectionIDs[i];

											if (tabularControl.Recordset.SeekID(index))
											{
												object bindTabularValue = tabularControl.Recordset.GetFieldValue(m_tabularBindFieldName);
												if (tempRecordset.MoveFirst())
												{
													while (!tempRecordset.IsEOF)
													{
														object bindLayerValue = tempRecordset.GetFieldValue(m_layerBindFieldName);
														if (bindLayerValue != null && bindTabularValue != null && bindTabularValue.ToString() == bindLayerValue.ToString())
														{
															layer.Selection.Add(tempRecordset.GetID());
															break;
														}

														tempRecordset.MoveNext();
													}
												}
											}
										}

										// Bounds are taken in the map's dynamic projection when it
										// has one, otherwise in the dataset's own coordinates, so
										// that they can be compared with the map's ViewBounds.
										if (layer.Selection.Count > 0)
										{
											Recordset selectRecordset = layer.Selection.ToRecordset();
											PrjCoordSys prjCoordSys = null;
											if (map.MapControl.Map.IsDynamicProjection)
											{
												prjCoordSys = map.MapControl.Map.PrjCoordSys;
											}
											UnionRectangle(selectRecordset, prjCoordSys, ref selectionBounds);
											CommonToolkit.ReleaseRecordset(ref selectRecordset);
										}
										CommonToolkit.ReleaseRecordset(ref tempRecordset);

										map.MapControl.Map.Refresh();

										// Only the bind layer is processed; this break leaves the
										// layer loop once it is done.
										break;
									}

									#endregion

									#region 设定选中高亮
									// Without binding, the first layer whose dataset is the
									// table's dataset and that has no theme, or a unique or range
									// theme, receives the table's IDs unchanged. A matching layer
									// with any other theme is passed over and the scan goes on.
									if (layer.Dataset == tabularControl.Recordset.Dataset)
									{
										if (layer.Theme == null)
										{
											layer.Selection.Clear();
											layer.Selection.AddRange(selectionIDs);
											recordsetTemp = layer.Selection.ToRecordset();
											PrjCoordSys prjCoordSys = null;
											if (map.MapControl.Map.IsDynamicProjection)
											{
												prjCoordSys = map.MapControl.Map.PrjCoordSys;
											}
											UnionRectangle(recordsetTemp, prjCoordSys, ref selectionBounds);
											CommonToolkit.ReleaseRecordset(ref recordsetTemp);
											map.MapControl.Map.Refresh();

											break;
										}
										else if (layer.Theme is ThemeUnique || layer.Theme is ThemeRange)
										{
											layer.Selection.Clear();
											layer.Selection.AddRange(selectionIDs);
											recordsetTemp = layer.Selection.ToRecordset();
											PrjCoordSys prjCoordSys = null;

											if (map.MapControl.Map.IsDynamicProjection)
											{
												prjCoordSys = map.MapControl.Map.PrjCoordSys;
											}

											UnionRectangle(recordsetTemp, prjCoordSys, ref selectionBounds);
											CommonToolkit.ReleaseRecordset(ref recordsetTemp);
											map.MapControl.Map.Refresh();

											break;
										}
									}
									#endregion
								}
							}

							// The map is recentred on the selection whenever bounds were found,
							// but it is only zoomed out: ViewBounds is replaced only when the
							// selection is wider than the current view. For example, a selection
							// 500 units wide in a 200-unit view refits the view, while a 50-unit
							// one only moves the centre.
							if (selectionBounds != Rectangle2D.Empty)
							{
								map.MapControl.Map.Center = selectionBounds.Center;

                                if (selectionBounds.Width > map.MapControl.Map.ViewBounds.Width)
                                {
                                    map.MapControl.Map.ViewBounds = selectionBounds;
                                    map.MapControl.Refresh();
                                }
							}
						}

						#endregion

						#region Scene

						// For scenes, bounds are gathered in dataset coordinates (null projection)
						// and later turned into a camera position and scene bounds.
						Rectangle2D geoRectangle2D;
						foreach (IFormScene formScene in m_formSceneList)
						{
							ClearSceneSelection(formScene);

							geoRectangle2D = Rectangle2D.Empty;

							// A table opened from a 3D layer carries that layer in LayerObject,
							// and then only that exact layer is highlighted. Otherwise the first
							// Layer3DDataset, or the first Layer3DMap sublayer, that shows the
							// same dataset is used.
							Layer3D formLayer = tabularControl.LayerObject as Layer3D;
							PrjCoordSys sceneBindingPrjCoordSys = null;

							if (formLayer != null)
							{
								foreach (Layer3D layer in formScene.SceneControl.Scene.Layers)
								{
									if (layer is Layer3DDataset)
									{
										Layer3DDataset layer3DDataset = layer as Layer3DDataset;
										if (layer3DDataset.Dataset == tabularControl.Recordset.Dataset && layer == formLayer)
										{
											// The matching dataset's projection is kept so that
											// the bounds, which are in that dataset's coordinates,
											// can be converted to longitude and latitude below.
											if (null == sceneBindingPrjCoordSys)
											{
												sceneBindingPrjCoordSys = layer3DDataset.Dataset.PrjCoordSys;
											}

											layer3DDataset.Selection.Clear();
											layer3DDataset.Selection.AddRange(selectionIDs);
											layer3DDataset.Selection.UpdateData();
											recordsetTemp = layer3DDataset.Selection.ToRecordset();
											UnionRectangle(recordsetTemp, null, ref geoRectangle2D);
											CommonToolkit.ReleaseRecordset(ref recordsetTemp);

											break;
										}
									}
								}
							}
							else
							{
								#region 设定选中高亮

								foreach (Layer3D layer in formScene.SceneControl.Scene.Layers)
								{
									if (layer is Layer3DDataset)
									{
										Layer3DDataset layer3DDataset = layer as Layer3DDataset;
										if (layer3DDataset.Dataset == tabularControl.Recordset.Dataset)
										{
											if (null == sceneBindingPrjCoordSys)
											{
												sceneBindingPrjCoordSys = layer3DDataset.Dataset.PrjCoordSys;
											}

											layer3DDataset.Selection.Clear();
											layer3DDataset.Selection.AddRange(selectionIDs);
											layer3DDataset.Selection.UpdateData();
											recordsetTemp = layer3DDataset.Selection.ToRecordset();
											UnionRectangle(recordsetTemp, null, ref geoRectangle2D);
											CommonToolkit.ReleaseRecordset(ref recordsetTemp);

											break;
										}
									}
									else if (layer is Layer3DMap)
									{
										// isSetSelection carries a sublayer match out of the inner
										// for loop so that the outer layer loop can stop too; a
										// Layer3DMap without a match lets the scan continue to
										// later layers.
										bool isSetSelection = false;
										Layer3DMap layer3DMap = layer as Layer3DMap;
										for (int i = 0; i < layer3DMap.Map.Layers.Count; i++)
										{
											if (layer3DMap.Map.Layers[i].Dataset == tabularControl.Recordset.Dataset)
											{
												if (null == sceneBindingPrjCoordSys)
												{
													sceneBindingPrjCoordSys = layer3DMap.Map.Layers[i].Dataset.PrjCoordSys;
												}

												// Both the map sublayer's selection and the
												// Layer3DMap's own selection receive the IDs.
												// ClearSceneSelection above emptied both, so they
												// are not cleared here.
												layer3DMap.Map.Layers[i].Selection.AddRange(selectionIDs);
												layer3DMap.Selection.AddRange(selectionIDs);
												recordsetTemp = layer3DMap.Map.Layers[i].Selection.ToRecordset();
												UnionRectangle(recordsetTemp, null, ref geoRectangle2D);
												CommonToolkit.ReleaseRecordset(ref recordsetTemp);
												isSetSelection = true;
												break;
											}
										}

										if (isSetSelection)
										{
											break;
										}
									}
								}
								#endregion
							}

							// geoRectangle2D becomes non-empty only through UnionRectangle, and
							// every path to that call first sets sceneBindingPrjCoordSys, so the
							// projection is available here. Infinite centre coordinates are
							// screened out before they reach the camera.
							if (geoRectangle2D != Rectangle2D.Empty)
							{
								if (!double.IsInfinity(geoRectangle2D.Center.X) && !double.IsInfinity(geoRectangle2D.Center.Y))
								{
									// All three points go through one conversion: point 0 is the
									// centre for the camera, and points 1 and 2 are the lower-left
									// and upper-right corners for the scene bounds.
									Point2Ds geoPoint2Ds = new Point2Ds();
									geoPoint2Ds.Add(geoRectangle2D.Center);
									geoPoint2Ds.Add(new Point2D(geoRectangle2D.Left, geoRectangle2D.Bottom));
									geoPoint2Ds.Add(new Point2D(geoRectangle2D.Right, geoRectangle2D.Top));

									// Only projected coordinates are inverse-converted;
									// longitude/latitude and non-projected systems are used as
									// they stand.
									if (sceneBindingPrjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude && sceneBindingPrjCoordSys.Projection != null && sceneBindingPrjCoordSys.Projection.Type != ProjectionType.PRJ_NONPROJECTION)
									{
										CoordSysTranslator.Inverse(geoPoint2Ds, sceneBindingPrjCoordSys);
									}

									Camera geoCamera = formScene.SceneControl.Scene.Camera;
									// Errors from applying the camera or the bounds are swallowed,
									// so the refresh below and the remaining scenes still run.
									try
									{
										geoCamera.Longitude = geoPoint2Ds[0].X;
										geoCamera.Latitude = geoPoint2Ds[0].Y;

										formScene.SceneControl.Scene.Camera = geoCamera;

										Rectangle2D geoBounds = new Rectangle2D(geoPoint2Ds[1], geoPoint2Ds[2]);
										formScene.SceneControl.Scene.Bounds = geoBounds;
									}
									catch
									{

									}
								}
							}

							formScene.SceneControl.Refresh();
						}

						#endregion
					}
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}

			CommonToolkit.ReleaseRecordset(ref recordsetTemp);
		}

		/// <summary>
		/// SuperTabular counterpart of TabularControl_SelectionChanged, reading SelectedIDs. It
		/// differs in two places: the direct highlight needs a visible layer but accepts any theme,
		/// and scene bounds are inverse-projected only when the target scene is a globe.
		/// </summary>
		void SuperTabularControl_SelectionChanged(object sender, EventArgs e)
		{
			Recordset recordsetTemp = null;

			try
			{
				if (IsWorkedControl(sender))
				{
					SuperTabular superTabular = sender as SuperTabular;

					if (superTabular != null && superTabular.SelectedIDs.Length > 0)
					{
						int[] selectionIDs = superTabular.SelectedIDs;

						bool isHaveField = false;

						if (m_layerBindDataset != null && m_tabularBindDataset != null && !string.IsNullOrEmpty(m_layerBindFieldName) && !string.IsNullOrEmpty(m_tabularBindFieldName)
							&& (m_layerBindDataset as DatasetVector).FieldInfos.IndexOf(m_layerBindFieldName) >= 0
							&& (m_tabularBindDataset as DatasetVector).FieldInfos.IndexOf(m_tabularBindFieldName) >= 0)
						{
							isHaveField = true;
						}

						#region Map

						Rectangle2D selectionBounds;
						foreach (var map in m_formMaplist)
						{
							ClearMapSelection(map);

							selectionBounds = Rectangle2D.Empty;
							List<Layer> mapLayer = CommonToolkit.MapWrap.GetLayers(map.MapControl.Map);
							foreach (Layer layer in mapLayer)
							{
								if (layer != null && layer.Selection != null)
								{
									layer.Selection.IsDefaultStyleEnabled = false;

									var geoStyle = layer.Selection.Style;
									geoStyle.FillSymbolID = 0;
									geoStyle.LineColor = System.Drawing.Color.Blue;
									geoStyle.FillForeColor = System.Drawing.Color.Pink;
									geoStyle.LineWidth = 0.6;
									geoStyle.FillBackOpaque = false;
									geoStyle.FillOpaqueRate = 50;

									#region 从绑定图层中设定选中对象

									if (isHaveField)
									{
										layer.Selection.Clear();

										if (layer.Dataset != m_layerBindDataset || superTabular.Recordset.Dataset != m_tabularBindDataset)
										{
											continue;
										}

										Recordset tempRecordset = (m_layerBindDataset as DatasetVector).GetRecordset(false, CursorType.Static);
										for (int i = 0; i < selectionIDs.Length; i++)
										{
											int index = selectionIDs[i];

											if (superTabular.Recordset.SeekID(index))
											{
												object bindTabularValue = superTabular.Recordset.GetFieldValue(m_tabularBindFieldName);
												if (tempRecordset.MoveFirst())
												{
													while (!tempRecordset.IsEOF)
													{
														object bindLayerValue = tempRecordset.GetFieldValue(m_layerBindFieldName);
														if (bindLayerValue != null && bindTabularValue != null && bindTabularValue.ToString() == bindLayerValue.ToString())
														{
															layer.Selection.Add(tempRecordset.GetID());
															break;
														}

														tempRecordset.MoveNext();
													}
												}
											}
										}

										if (layer.Selection.Count > 0)
										{
											Recordset selectRecordset = layer.Selection.ToRecordset();
											PrjCoordSys prjCoordSys = null;
											if (map.MapControl.Map.IsDynamicProjection)
											{
												prjCoordSys = map.MapControl.Map.PrjCoordSys;
											}
											UnionRectangle(selectRecordset, prjCoordSys, ref selectionBounds);
											CommonToolkit.ReleaseRecordset(ref selectRecordset);
										}
										CommonToolkit.ReleaseRecordset(ref tempRecordset);

										map.MapControl.Map.Refresh();

										break;
									}

									#endregion

									#region 设定选中高亮
									// Unlike the TabularControl path, this matches only visible
									// layers and ignores the layer's theme type.
									if (layer.IsVisible && layer.Dataset == superTabular.Recordset.Dataset)
									{
										layer.Selection.Clear();
										layer.Selection.AddRange(selectionIDs);
										recordsetTemp = layer.Selection.ToRecordset();
										PrjCoordSys prjCoordSys = null;
										if (map.MapControl.Map.IsDynamicProjection)
										{
											prjCoordSys = map.MapControl.Map.PrjCoordSys;
										}

										UnionRectangle(recordsetTemp, prjCoordSys, ref selectionBounds);
										CommonToolkit.ReleaseRecordset(ref recordsetTemp);
										map.MapControl.Map.Refresh();

										break;
									}
									#endregion
								}
							}

							if (selectionBounds != Rectangle2D.Empty)
							{
								map.MapControl.Map.Center = selectionBounds.Center;

                                if (selectionBounds.Width > map.MapControl.Map.ViewBounds.Width)
                                {
                                    map.MapControl.Map.ViewBounds = selectionBounds;
                                    map.MapControl.Refresh();
                                }
							}
						}

						#endregion

						#region Scene

						Rectangle2D geoRectangle2D;
						foreach (IFormScene formScene in m_formSceneList)
						{
							ClearSceneSelection(formScene);

							geoRectangle2D = Rectangle2D.Empty;

							Layer3D formLayer = superTabular.LayerObject as Layer3D;
							PrjCoordSys sceneBindingPrjCoordSys = null;

							if (formLayer != null)
							{
								foreach (Layer3D layer in formScene.SceneControl.Scene.Layers)
								{
									if (layer is Layer3DDataset)
									{
										Layer3DDataset layer3DDataset = layer as Layer3DDataset;
										if (layer3DDataset.Dataset == superTabular.Recordset.Dataset && layer == formLayer)
										{
											if (null == sceneBindingPrjCoordSys)
											{
												sceneBindingPrjCoordSys = layer3DDataset.Dataset.PrjCoordSys;
											}

											layer3DDataset.Selection.Clear();
											layer3DDataset.Selection.AddRange(selectionIDs);
											layer3DDataset.Selection.UpdateData();
											recordsetTemp = layer3DDataset.Selection.ToRecordset();
											UnionRectangle(recordsetTemp, null, ref geoRectangle2D);
											CommonToolkit.ReleaseRecordset(ref recordsetTemp);

											break;
										}
									}
								}
							}
							else
							{
								#region 设定选中高亮

								foreach (Layer3D layer in formScene.SceneControl.Scene.Layers)
								{
									if (layer is Layer3DDataset)
									{
										Layer3DDataset layer3DDataset = layer as Layer3DDataset;
										if (layer3DDataset.Dataset == superTabular.Recordset.Dataset)
										{
											if (null == sceneBindingPrjCoordSys)
											{
												sceneBindingPrjCoordSys = layer3DDataset.Dataset.PrjCoordSys;
											}

											layer3DDataset.Selection.Clear();
											layer3DDataset.Selection.AddRange(selectionIDs);
											layer3DDataset.Selection.UpdateData();
											recordsetTemp = layer3DDataset.Selection.ToRecordset();
											UnionRectangle(recordsetTemp, null, ref geoRectangle2D);
											CommonToolkit.ReleaseRecordset(ref recordsetTemp);

											break;
										}
									}
									else if (layer is Layer3DMap)
									{
										bool isSetSelection = false;
										Layer3DMap layer3DMap = layer as Layer3DMap;
										for (int i = 0; i < layer3DMap.Map.Layers.Count; i++)
										{
											if (layer3DMap.Map.Layers[i].Dataset == superTabular.Recordset.Dataset)
											{
												if (null == sceneBindingPrjCoordSys)
												{
													sceneBindingPrjCoordSys = layer3DMap.Map.Layers[i].Dataset.PrjCoordSys;
												}

												layer3DMap.Map.Layers[i].Selection.AddRange(selectionIDs);
												layer3DMap.Selection.AddRange(selectionIDs);
												recordsetTemp = layer3DMap.Map.Layers[i].Selection.ToRecordset();
												UnionRectangle(recordsetTemp, null, ref geoRectangle2D);
												CommonToolkit.ReleaseRecordset(ref recordsetTemp);
												isSetSelection = true;
												break;
											}
										}

										if (isSetSelection)
										{
											break;
										}
									}
								}
								#endregion
							}

							if (geoRectangle2D != Rectangle2D.Empty)
							{
								if (!double.IsInfinity(geoRectangle2D.Center.X) && !double.IsInfinity(geoRectangle2D.Center.Y))
								{
									Point2Ds geoPoint2Ds = new Point2Ds();
									geoPoint2Ds.Add(geoRectangle2D.Center);
									geoPoint2Ds.Add(new Point2D(geoRectangle2D.Left, geoRectangle2D.Bottom));
									geoPoint2Ds.Add(new Point2D(geoRectangle2D.Right, geoRectangle2D.Top));

									// The extra Globe test leaves planar scenes in the dataset's
									// projected coordinates instead of converting them to
									// longitude and latitude.
									if (sceneBindingPrjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude && sceneBindingPrjCoordSys.Projection != null && sceneBindingPrjCoordSys.Projection.Type != ProjectionType.PRJ_NONPROJECTION
										&& formScene.SceneControl.Scene.Type == SceneType.Globe)
									{
										CoordSysTranslator.Inverse(geoPoint2Ds, sceneBindingPrjCoordSys);
									}

									Camera geoCamera = formScene.SceneControl.Scene.Camera;
									try
									{
										geoCamera.Longitude = geoPoint2Ds[0].X;
										geoCamera.Latitude = geoPoint2Ds[0].Y;

										formScene.SceneControl.Scene.Camera = geoCamera;

										Rectangle2D geoBounds = new Rectangle2D(geoPoint2Ds[1], geoPoint2Ds[2]);
										formScene.SceneControl.Scene.Bounds = geoBounds;
									}
									catch
									{

									}
								}
							}

							formScene.SceneControl.Refresh();
						}

						#endregion
					}
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}

			// Placed after the catch, so a recordset still held when an exception struck is passed
			// to ReleaseRecordset as well.
			CommonToolkit.ReleaseRecordset(ref recordsetTemp);
		}

		/// <summary>
		/// After a row is deleted in the active table, every scene's dataset layers are reloaded
		/// and all maps are redrawn, so that all of them reflect the deletion.
		/// </summary>
		void TabularControl_RowDeleted(object sender, EventArgs e)
		{
			try
			{
				if (IsWorkedControl(sender))
				{
					foreach (var formScene in m_formSceneList)
					{
						foreach (var layer in formScene.SceneControl.Scene.Layers)
						{
							if (layer is Layer3DDataset)
							{
								var layer3d = layer as Layer3DDataset;

								if (layer3d.Dataset != null)
								{
									layer3d.UpdateData();
								}
							}
						}

						formScene.SceneControl.Scene.Refresh();
					}

					foreach (var map in m_formMaplist)
					{
						map.MapControl.Map.Refresh();
					}
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Same as TabularControl_RowDeleted, for a SuperTabular sender.
		/// </summary>
		void SuperTabularControl_RowDeleted(object sender, EventArgs e)
		{
			try
			{
				if (IsWorkedControl(sender))
				{
					foreach (var formScene in m_formSceneList)
					{
						foreach (var layer in formScene.SceneControl.Scene.Layers)
						{
							if (layer is Layer3DDataset)
							{
								var layer3d = layer as Layer3DDataset;

								if (layer3d.Dataset != null)
								{
									layer3d.UpdateData();
								}
							}
						}

						formScene.SceneControl.Scene.Refresh();
					}

					foreach (var map in m_formMaplist)
					{
						map.MapControl.Map.Refresh();
					}
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Passes a selection made in the active scene on to the maps, the other scenes and the
		/// tables. Everything except the source scene is cleared first, because the later steps
		/// only add IDs. Each dataset or map layer of the source scene is then processed in turn,
		/// so a table can have the IDs from an earlier layer replaced by those of a later one.
		/// </summary>
		void SceneControl_ObjectSelected(object sender, ObjectSelectedEventArgs e)
		{
			try
			{
				if (IsWorkedControl(sender))
				{
					foreach (var map in m_formMaplist)
					{
						ClearMapSelection(map);
					}

					foreach (IFormScene formScene in m_formSceneList)
					{
						if (!IsWorkedControl(formScene.SceneControl))
						{
							ClearSceneSelection(formScene);
						}
					}

					SceneControl sceneControl = sender as SceneControl;
					foreach (Layer3D layer3d in sceneControl.Scene.Layers)
					{
						if (layer3d is Layer3DDataset || layer3d is Layer3DMap)
						{
							Layer3DDataset layer3DDataset = layer3d as Layer3DDataset;
							Layer3DMap layer3DMap = layer3d as Layer3DMap;

							// Copies this layer's selection into the matching map layers before
							// the other scenes and the tables are updated.
							ChangeMapControlSelection(layer3d);

							#region 设置选中

							#region 三维窗口中设置高亮

							foreach (IFormScene formScene in m_formSceneList)
							{
								if (!IsWorkedControl(formScene.SceneControl))
								{
									foreach (Layer3D layer in formScene.SceneControl.Scene.Layers)
									{
										Layer3DDataset layer3DDatasetTemp = layer as Layer3DDataset;
										// A dataset layer in another scene receives the IDs only
										// if it shows the same dataset and has no theme or a
										// unique or range theme; the break stops at the first such
										// layer in that scene.
										if (layer3DDatasetTemp != null && layer3DDataset != null && layer3DDatasetTemp.Dataset == layer3DDataset.Dataset && (layer3DDatasetTemp.Theme == null || layer3DDatasetTemp.Theme.Type == Theme3DType.Unique || layer3DDatasetTemp.Theme.Type == Theme3DType.Range))
										{
											layer3DDatasetTemp.Selection.Clear();
											layer3DDatasetTemp.Selection.AddRange(SelectionSmID(layer3DDataset));
											layer3DDatasetTemp.Selection.UpdateData();
											break;
										}

										Layer3DMap layer3DMapTemp = layer as Layer3DMap;

										// For a Layer3DMap source, each Layer3DMap of the other
										// scene is rebuilt: every sublayer is cleared and then
										// filled from the first source sublayer that has the same
										// dataset and a non-empty selection.
										if (layer3DMap != null && layer3DMapTemp != null)
										{
											layer3DMapTemp.Selection.Clear();
											for (int i = 0; i < layer3DMapTemp.Map.Layers.Count; i++)
											{
												layer3DMapTemp.Map.Layers[i].Selection.Clear();
												for (int j = 0; j < layer3DMap.Map.Layers.Count; j++)
												{
													if (layer3DMapTemp.Map.Layers[i].Dataset == layer3DMap.Map.Layers[j].Dataset && layer3DMap.Map.Layers[j].Selection.Count > 0)
													{
														List<int> tempLayerSelection = new List<int>();
														tempLayerSelection.AddRange(SelectionSmID(layer3DMap.Map.Layers[j]));
														layer3DMapTemp.Map.Layers[i].Selection.AddRange(tempLayerSelection.ToArray());
														layer3DMapTemp.Selection.AddRange(tempLayerSelection.ToArray());
														break;
													}
												}
											}
										}
									}
								}
								formScene.SceneControl.Refresh();
							}
							#endregion

							#region 属性表中设置高亮

							foreach (IFormTabular formTabular in m_formTabularList)
							{
								// A table tied to a 3D layer accepts IDs only from that exact
								// layer. A table with no such tie takes them from a dataset layer,
								// or from a Layer3DMap sublayer, that has the same dataset.
								Layer3D layer3dDatasetTemp = (formTabular.TabularControl as TabularControl).LayerObject as Layer3D;
								if (null != layer3dDatasetTemp)
								{
									// layer3DDataset is null when the source is a Layer3DMap, and
									// such a source is then skipped for this table.
									if (layer3DDataset != null && formTabular.TabularControl.Recordset.Dataset == layer3DDataset.Dataset && layer3d == layer3dDatasetTemp)
									{
										formTabular.TabularControl.SelectionIDs = SelectionSmID(layer3DDataset);
										break;
									}
								}
								else
								{
									// The Layer3DDataset type test guarantees that layer3DDataset
									// is non-null here; a table whose recordset is closed is
									// skipped.
									if (layer3d is Layer3DDataset && !formTabular.TabularControl.Recordset.IsClosed && formTabular.TabularControl.Recordset.Dataset == layer3DDataset.Dataset)
									{
										formTabular.TabularControl.SelectionIDs = SelectionSmID(layer3DDataset);
										break;
									}

									if (layer3d is Layer3DMap)
									{
										for (int i = 0; i < layer3DMap.Map.Layers.Count; i++)
										{
											if (formTabular.TabularControl.Recordset.Dataset == layer3DMap.Map.Layers[i].Dataset)
											{
												List<int> selectionTemp = new List<int>();
												for (int j = 0; j < layer3DMap.Map.Layers[i].Selection.Count; j++)
												{
													selectionTemp.Add(layer3DMap.Map.Layers[i].Selection[j]);
												}
												formTabular.TabularControl.SelectionIDs = selectionTemp.ToArray();
												break;
											}
										}
									}
								}
							}

							// Same matching as the TabularControl loop above, written to
							// SuperTabular.SelectedIDs.
							foreach (var formTabular in m_formSuperTabularList)
							{
								var itemformTabular = (formTabular.SuperTabular as SuperTabular).LayerObject as Layer3D;
								if (null != itemformTabular)
								{
									if (layer3DDataset != null && formTabular.SuperTabular.Recordset.Dataset == layer3DDataset.Dataset && layer3d == itemformTabular)
									{
										formTabular.SuperTabular.SelectedIDs = SelectionSmID(layer3DDataset);
										break;
									}
								}
								else
								{
									if (layer3d is Layer3DDataset && !formTabular.SuperTabular.Recordset.IsClosed && formTabular.SuperTabular.Recordset.Dataset == layer3DDataset.Dataset)
									{
										formTabular.SuperTabular.SelectedIDs = SelectionSmID(layer3DDataset);
										break;
									}

									if (layer3d is Layer3DMap)
									{
										for (int i = 0; i < layer3DMap.Map.Layers.Count; i++)
										{
											if (formTabular.SuperTabular.Recordset.Dataset == layer3DMap.Map.Layers[i].Dataset)
											{
												List<int> selectionTemp = new List<int>();
												for (int j = 0; j < layer3DMap.Map.Layers[i].Selection.Count; j++)
												{
													selectionTemp.Add(layer3DMap.Map.Layers[i].Selection[j]);
												}
												formTabular.SuperTabular.SelectedIDs = selectionTemp.ToArray();
												break;
											}
										}
									}
								}
							}
							#endregion

							#endregion
						}
					}
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Copies the selection of one 3D layer into the map layers that show the same dataset,
		/// then redraws each map. Each layer scanned also gets its selection style set to a solid
		/// light fill, even if it is then skipped.
		/// </summary>
		void ChangeMapControlSelection(Layer3D layer3D)
		{
			try
			{
				foreach (IFormMap map in m_formMaplist)
				{
					List<Layer> mapLayer = CommonToolkit.MapWrap.GetLayers(map.MapControl.Map);
					foreach (Layer layer in mapLayer)
					{
						if (layer != null && layer.Selection != null)
						{
							var geoStyle = layer.Selection.Style;
							geoStyle.FillSymbolID = 0;
							geoStyle.FillForeColor = System.Drawing.Color.FromArgb(179, 179, 255);

							if (layer3D is Layer3DDataset)
							{
								Layer3DDataset layer3DDataset = layer3D as Layer3DDataset;

								// Map layers of another dataset, or with a theme other than unique
								// or range, are passed over.
								if (layer.Dataset != layer3DDataset.Dataset || (layer.Theme != null && !(layer.Theme is ThemeUnique) && !(layer.Theme is ThemeRange)))
								{
									continue;
								}

								// The first matching layer ends the scan of this map in every
								// case: a null 3D selection leaves that layer untouched, an empty
								// one just clears it, and otherwise it is replaced with the 3D
								// layer's IDs.
								if (layer3DDataset.Selection == null)
								{
									break;
								}

								layer.Selection.Clear();
								if (layer3DDataset.Selection.Count <= 0)
								{
									break;
								}
								else
								{
									layer.Selection.AddRange(SelectionSmID(layer3DDataset));
									break;
								}
							}
							else if (layer3D is Layer3DMap)
							{
								Layer3DMap layer3DMap = layer3D as Layer3DMap;

								// For a Layer3DMap source, IDs from each sublayer with the same
								// dataset and a non-empty selection are added without clearing.
								// The caller SceneControl_ObjectSelected clears every map
								// beforehand.
								for (int i = 0; i < layer3DMap.Map.Layers.Count; i++)
								{
									if (layer3DMap.Map.Layers[i].Dataset == layer.Dataset && layer3DMap.Map.Layers[i].Selection != null && layer3DMap.Map.Layers[i].Selection.Count > 0)
									{
										if (layer.Theme == null || layer.Theme is ThemeUnique || layer.Theme is ThemeRange)
										{
											List<int> tempLayerSelection = new List<int>();
											for (int j = 0; j < layer3DMap.Map.Layers[i].Selection.Count; j++)
											{
												tempLayerSelection.Add(layer3DMap.Map.Layers[i].Selection[j]);
											}

											layer.Selection.AddRange(tempLayerSelection.ToArray());
										}
									}
								}
							}
						}
					}

					map.MapControl.Map.Refresh();
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// SceneViewChange calls IsWorkedControl itself, so wheel events from a scene that is not
		/// active do nothing.
		/// </summary>
		void SceneControl_MouseWheel(object sender, MouseEventArgs e)
		{
			try
			{
				SceneViewChange(sender as SceneControl);
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Add stores the owning SceneControl in each scene timer's Tag. The tick uses it to push
		/// the active scene's camera to the group, so camera changes are synced on timer ticks as
		/// well as on mouse events.
		/// </summary>
		void Timer_Tick(object sender, EventArgs e)
		{
			try
			{
				System.Windows.Forms.Timer timer = sender as System.Windows.Forms.Timer;
				if (IsWorkedControl(timer.Tag))
				{
					SceneViewChange(timer.Tag as SceneControl);
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// A click after which FindSelection(true) returns an empty array clears the selections in
		/// all maps, all tables and every scene other than the active one. The view sync after it
		/// runs on every mouse-up.
		/// </summary>
		void SceneControl_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				SceneControl sceneControl = sender as SceneControl;

				Selection3D[] selects = sceneControl.Scene.FindSelection(true);

				if (selects.Length == 0)
				{
					foreach (var map in m_formMaplist)
					{
						ClearMapSelection(map);
					}

					foreach (var tabular in m_formTabularList)
					{
						ClearTabularSelection(tabular);
					}

					foreach (var tabular in m_formSuperTabularList)
					{
						ClearTabularSelection(tabular);
					}

					foreach (var scene in m_formSceneList)
					{
						if (!IsWorkedControl(scene.SceneControl))
						{
							ClearSceneSelection(scene);
						}
					}
				}

				SceneViewChange(sceneControl);
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Flown is raised by the Scene, so sender is a Scene and the Scene overload of
		/// SceneViewChange is used. That overload copies the camera to the other scenes unchanged,
		/// without the globe and planar conversion of the SceneControl overload.
		/// </summary>
		void Scene_Flown(object sender, FlownEventArgs e)
		{
			try
			{
				if (IsWorkedControl(sender))
				{
					SceneViewChange(sender as Scene);
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Leaving any bound scene hides the cursor in all bound maps and scenes.
		/// </summary>
		void SceneControl_MouseLeave(object sender, EventArgs e)
		{
			try
			{
				this.HideAllFormCursor();
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Draws a cursor in the other bound windows at the point under the mouse in this scene.
		/// PixelToGlobe gives the position under the mouse, and how it is converted depends on
		/// whether the source and target scenes are globes.
		/// </summary>
		void SceneControl_MouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				Point3D location3D = Point3D.Empty;
				if (m_formSceneList.Count + m_formMaplist.Count > 1)
				{//只有一个IForm时不需要取值，避免下边的计算造成效率问题
					location3D = (sender as SceneControl).Scene.PixelToGlobe(e.Location);
				}

				foreach (IFormScene formScene in m_formSceneList)
				{
					// The sender's own scene gets no cursor; maps are not filtered this way below.
					if (formScene != null && formScene.SceneControl != null && !object.ReferenceEquals(sender, formScene.SceneControl))
					{
						SceneControl senderControl = sender as SceneControl;

						// Globe to planar: the point is in longitude/latitude and is
						// forward-projected into the projection of the target scene's first
						// dataset or map layer, when that projection is a real projection.
						if (senderControl.Scene.Type == SceneType.Globe && formScene.SceneControl.Scene.Type != SceneType.Globe)
						{
							Point2D geoPoint2D = new Point2D(location3D.X, location3D.Y);

							Point2Ds geoPoint2Ds = new Point2Ds();
							geoPoint2Ds.Add(geoPoint2D);
							Point2Ds sendPoint2Ds = geoPoint2Ds;

							PrjCoordSys prjCoordSys = null;
							foreach (Layer3D layer3d in formScene.SceneControl.Scene.Layers)
							{
								if (layer3d.Type == Layer3DType.Dataset)
								{
									prjCoordSys = (layer3d as Layer3DDataset).Dataset.PrjCoordSys;
									break;
								}
								else if (layer3d.Type == Layer3DType.Map)
								{
									prjCoordSys = (layer3d as Layer3DMap).Map.PrjCoordSys;
									break;
								}
							}

							if (prjCoordSys != null && prjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude
                                && prjCoordSys.Projection != null && prjCoordSys.Projection.Type != ProjectionType.PRJ_NONPROJECTION)
							{
								CoordSysTranslator.Forward(sendPoint2Ds, prjCoordSys);
							}

							this.ShowFormSceneCursor(formScene, sendPoint2Ds[0]);
						}
						else if (senderControl.Scene.Type != SceneType.Globe && formScene.SceneControl.Scene.Type == SceneType.Globe)
						{
							// Planar to globe: the projection comes from the sender scene's first
							// dataset or map layer, and the point is inverse-projected to
							// longitude/latitude.
							Point2D geoPoint2D = new Point2D(location3D.X, location3D.Y);

							Point2Ds point2Ds = new Point2Ds();
							point2Ds.Add(geoPoint2D);
							Point2Ds sendPoint2Ds = point2Ds;

							PrjCoordSys prjCoordSys = null;
							foreach (Layer3D layer3d in senderControl.Scene.Layers)
							{
								if (layer3d.Type == Layer3DType.Dataset)
								{
									prjCoordSys = (layer3d as Layer3DDataset).Dataset.PrjCoordSys;
									break;
								}
								else if (layer3d.Type == Layer3DType.Map)
								{
									prjCoordSys = (layer3d as Layer3DMap).Map.PrjCoordSys;
									break;
								}
							}

							if (prjCoordSys != null && prjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude
                                && prjCoordSys.Projection != null && prjCoordSys.Projection.Type != ProjectionType.PRJ_NONPROJECTION)
							{
								CoordSysTranslator.Inverse(sendPoint2Ds, prjCoordSys);
							}
							this.ShowFormSceneCursor(formScene, sendPoint2Ds[0]);
						}
						else
						{
							// Both scenes of the same type: the 3D point, including its height, is
							// passed on unchanged.
							this.ShowFormSceneCursor(formScene, location3D);
						}
					}
				}

				foreach (IFormMap formMap in m_formMaplist)
				{
					if (formMap != null && formMap.MapControl != null)
					{//三维
						//相同投影坐标下,Scene与Map会无法对应
						if (formMap.MapControl.Map.PrjCoordSys != null
                            && formMap.MapControl.Map.PrjCoordSys.Type != PrjCoordSysType.NonEarth
                            && formMap.MapControl.Map.PrjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude
							&& (sender as SceneControl).Scene.Type == SceneType.Globe)
						{
							// m_translatePoints is shared scratch storage, so it is cleared before
							// each conversion. The cursor is shown only if Forward reports
							// success; otherwise this map's cursor is not updated.
							m_translatePoints.Clear();
							m_translatePoints.Add(new Point2D(location3D.X, location3D.Y));

							if (CoordSysTranslator.Forward(m_translatePoints, formMap.MapControl.Map.PrjCoordSys))
							{
								this.ShowFormMapCursor(formMap, m_translatePoints[0]);
							}
						}
						else
						{
							// In all other cases X and Y are used as map coordinates without
							// conversion.
							this.ShowFormMapCursor(formMap, new Point2D(location3D.X, location3D.Y));
						}
					}
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		void MapControl_MouseLeave(object sender, EventArgs e)
		{
			try
			{
				this.HideAllFormCursor();
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Mirrors the mouse position in this map as a cursor in the other bound maps and in all
		/// bound scenes.
		/// </summary>
		void MapControl_MouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				Map map = (sender as MapControl).Map;

				foreach (IFormMap formMap in m_formMaplist)
				{
					if (formMap != null && formMap.MapControl != null && !object.ReferenceEquals(sender, formMap.MapControl))
					{//二维
						// Maps that share the source projection, or have none, take the point
						// directly. Others convert it by geocentric translation with the shared
						// default CoordSysTransParameter, and get no update if the conversion
						// fails.
						if (formMap.MapControl.Map.PrjCoordSys == null || formMap.MapControl.Map.PrjCoordSys.Equals(map.PrjCoordSys))
						{
							ShowFormMapCursor(formMap, map.PixelToMap(e.Location));
						}
						else
						{
							m_translatePoints.Clear();
							m_translatePoints.Add(map.PixelToMap(e.Location));

							if (CoordSysTranslator.Convert(m_translatePoints, map.PrjCoordSys, formMap.MapControl.Map.PrjCoordSys, CoordSysTransParameter, CoordSysTransMethod.MTH_GEOCENTRIC_TRANSLATION))
							{
								this.ShowFormMapCursor(formMap, m_translatePoints[0]);
							}
						}
					}
				}

				foreach (IFormScene formScene in m_formSceneList)
				{
					if (formScene != null && formScene.SceneControl != null)
					{//三维
						// A projected source map with a globe target needs longitude/latitude, so
						// the map point is inverse-projected; planar scenes and maps that are not
						// projected use the map coordinates as they stand.
						if (map.PrjCoordSys != null
                            && map.PrjCoordSys.Type != PrjCoordSysType.NonEarth
                            && map.PrjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude
							&& formScene.SceneControl.Scene.Type == SceneType.Globe)
						{
							m_translatePoints.Clear();
							m_translatePoints.Add(map.PixelToMap(e.Location));

							if (CoordSysTranslator.Inverse(m_translatePoints, map.PrjCoordSys))
							{
								this.ShowFormSceneCursor(formScene, m_translatePoints[0]);
							}
						}
						else
						{
							this.ShowFormSceneCursor(formScene, map.PixelToMap(e.Location));
						}
					}
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Modified and added geometries have their map selection mirrored into the scenes, while
		/// deleted ones (isDeleting true) leave the 3D selection empty.
		/// </summary>
		void MapControl_GeometryModified(object sender, GeometryEventArgs e)
		{
			if (IsWorkedControl(sender))
			{
				AfterGeometryChange(e, false);
			}
		}

		void MapControl_GeometryDeleted(object sender, GeometryEventArgs e)
		{
			if (IsWorkedControl(sender))
			{
				AfterGeometryChange(e, true);
			}
		}

		void MapControl_GeometryAdded(object sender, GeometryEventArgs e)
		{
			if (IsWorkedControl(sender))
			{
				AfterGeometryChange(e, false);
			}
		}

		/// <summary>
		/// Passes a selection made in the active map on to the rest of the group. It gives each
		/// layer's selection a light fill and collects the layers holding selected objects. It then
		/// clears the other maps and all scenes, adds each collected layer's IDs to them, and
		/// finally updates the tables. The clearing must come first because SetMapSelection and
		/// SetSceneSelection only add IDs.
		/// </summary>
		void MapControl_GeometrySelected(object sender, GeometrySelectedEventArgs e)
		{
			try
			{
				if (IsWorkedControl(sender))
				{
					MapControl mapControl = sender as MapControl;

					List<Layer> selectedLayers = new List<Layer>();
					List<Layer> mapLayer = CommonToolkit.MapWrap.GetLayers(mapControl.Map);
					GeoStyle geoStyle;
					foreach (Layer layer in mapLayer)
					{
						if (layer != null && layer.Selection != null)
						{
							geoStyle = layer.Selection.Style;
							geoStyle.FillSymbolID = 0;
							geoStyle.FillForeColor = System.Drawing.Color.FromArgb(179, 179, 255);

							layer.Selection.Style = geoStyle;

							if (layer.Selection.Count > 0)
							{
								selectedLayers.Add(layer);
							}
						}
					}

					foreach (IFormMap map in m_formMaplist)
					{
						if (!IsWorkedControl(map.MapControl))
						{
							ClearMapSelection(map);
						}
					}

					foreach (IFormScene formScene in m_formSceneList)
					{
						ClearSceneSelection(formScene);
					}

					foreach (Layer selectedLayer in selectedLayers)
					{
						foreach (IFormMap map in m_formMaplist)
						{
							if (!IsWorkedControl(map.MapControl))
							{
								SetMapSelection(map, selectedLayer);
							}
						}

						foreach (IFormScene formScene in m_formSceneList)
						{
							SetSceneSelection(formScene, selectedLayer);
						}
					}

					foreach (IFormTabular formTabular in m_formTabularList)
					{
						SetTabularSelection(formTabular, selectedLayers);
					}

					foreach (IFormSuperTabular formTabular in m_formSuperTabularList)
					{
						SetTabularSelection(formTabular, selectedLayers);
					}
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Handles clicks on empty space: when FindSelection(true) finds nothing, the maps other
		/// than the active one, all scenes and all tables are cleared, and any scene flight is
		/// stopped.
		/// </summary>
		private void MapControl_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				MapControl mapControl = sender as MapControl;

				Selection[] selects = mapControl.Map.FindSelection(true);

				// 0 == selects.Length , 表示没有任何选中对象，即单击了空白区域。
				if (selects.Length == 0)
				{
					foreach (var map in m_formMaplist)
					{
						if (!IsWorkedControl(map.MapControl))
						{
							ClearMapSelection(map);
						}
					}

					//定位停止
					foreach (var formScene in m_formSceneList)
					{
						formScene.SceneControl.Scene.StopFly();
						ClearSceneSelection(formScene);
					}

					foreach (var tabular in m_formTabularList)
					{
						ClearTabularSelection(tabular);
					}

					foreach (var tabular in m_formSuperTabularList)
					{
						ClearTabularSelection(tabular);
					}
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Only a redraw of the active map is passed on. Redraws that MapViewChange causes in the
		/// other maps fail IsWorkedControl and stop there, so the sync does not bounce between
		/// maps.
		/// </summary>
		void Map_Drawn(object sender, MapDrawnEventArgs e)
		{
			try
			{
				if (IsWorkedControl(sender))
				{
					MapViewChange(sender);
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// When a map window loses focus, painting is switched back on if it was off, and the map
		/// is redrawn.
		/// </summary>
		void BindGroup_Deactivate(object sender, EventArgs e)
		{
			IFormMap map = sender as IFormMap;
			if (map != null && map.MapControl != null)
			{
				if (!map.MapControl.IsNeedPaint)
				{
					map.MapControl.IsNeedPaint = true;
				}
				map.MapControl.Map.Refresh();
			}
		}

		/// <summary>
		/// A closing form is removed from the group, which unhooks its handlers and may also
		/// dissolve the group.
		/// </summary>
		void form_FormClosed(object sender, FormClosedEventArgs e)
		{
			try
			{
				Remove(sender as IForm);
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		#endregion
	}
}
