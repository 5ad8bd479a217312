/*
 * Applies a style template, read from a file the user picks, to each selected geometry in the
 * editable text or CAD layers of the active map, and records the changes as one batched edit.
 * GetLayers chooses which layers take part, and GetGeometryType merges their selection types into
 * one kind. That kind sets the file filter and decides whether region outlines are kept or are the
 * only thing changed. The command is enabled only while that kind is not GeoOther. The flag is
 * recomputed on construction, on geometry added, on selection or editability change, and on every
 * Enable call.
 */
using System;
using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using System.IO;
using SuperMap.UI;
using EditType = SuperMap.Data.EditType;

namespace SuperMap.Desktop
{
	internal class _CtrlActionInputStyleTemplate:CtrlAction
	{
		/// <summary>
		/// Set only by GetEnableValue; Enable recomputes it before returning it.
		/// </summary>
		bool m_enable;

		public _CtrlActionInputStyleTemplate(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
            GetEnableValue();
		}

		public override void Run()
		{
            Desktop.Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.EditStyleModification);
            StreamReader reader = null;
			Recordset recordset = null;
			try
			{
				System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
				openFileDialog.Title = Properties.CoreResources.String_OpenFileDialogTitle_InputTemplet;
				List<Layer> layers = GetLayers();
				// The merged kind is computed before the dialog opens; a pure text selection gets
				// the text style filter, any other kind the general template filter.
				_GeometryType geoType = GetGeometryType(layers);
				if (geoType == _GeometryType.GeoText)
				{
					openFileDialog.Filter = Properties.MapViewResources.String_TextStyleFilter;
				}
				else
				{
					openFileDialog.Filter = Properties.CoreResources.String_FilterStyleTemplate;
				}

				if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					Desktop.Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.EditStyleModification);
                    reader = new StreamReader(openFileDialog.FileName);
					string xml = reader.ReadToEnd();
					IFormMap formMap = Application.ActiveForm as IFormMap;
					// Every per-record history entry added inside the loop falls between
					// BatchBegin and BatchEnd, so the whole restyle forms one edit-history batch.
					formMap.MapControl.EditHistory.BatchBegin();
					foreach (Layer layer in layers)
					{
						// Layers with an empty selection or that are no longer editable are
						// skipped; the selection is read through a recordset so each geometry can
						// be rewritten.
						if (layer.Selection != null && layer.Selection.Count > 0 && layer.IsEditable)
						{
							recordset = layer.Selection.ToRecordset();
							recordset.MoveFirst();
							while (!recordset.IsEOF)
							{
								Geometry geo = recordset.GetGeometry();
								if (geo != null)
								{
									// Text and 3D text geometries parse the file as a text style;
									// every other geometry gets a fresh GeoStyle parsed from the
									// same XML.
									if (geo.Type == GeometryType.GeoText)
									{
										((GeoText)geo).TextStyle.FromXML(xml);
									}
                                    else if (geo.Type == GeometryType.GeoText3D)
                                    {
                                        ((GeoText3D)geo).TextStyle.FromXML(xml);
                                    }
									else
									{
										GeoStyle geoStyle = new GeoStyle();
										geoStyle.FromXML(xml);
										// When all selected geometries are regions, the template
										// is applied but each region keeps its own outline color,
										// width and symbol.
										if (_GeometryToolkit.GetGeometryType(geo) == _GeometryType.GeoRegion &&
											geoType == _GeometryType.GeoRegion && geo.Style!=null)
										{
											geoStyle.LineColor = geo.Style.LineColor;
											geoStyle.LineWidth = geo.Style.LineWidth;
											geoStyle.LineSymbolID = geo.Style.LineSymbolID;
										}

										// When regions are mixed with lines (merged kind GeoLine),
										// a region takes only the template's line settings and
										// keeps its fill; every other case, including the previous
										// one, replaces the whole style.
										if (_GeometryToolkit.GetGeometryType(geo) == _GeometryType.GeoRegion &&
											geoType == _GeometryType.GeoLine && geo.Style != null)
										{
											geo.Style.LineColor = geoStyle.LineColor;
											geo.Style.LineWidth = geoStyle.LineWidth;
											geo.Style.LineSymbolID = geoStyle.LineSymbolID;
										}

										else
										{
											geo.Style = geoStyle;
										}
									}
									// The history entry for the current record is added before the
									// record is edited and rewritten with the restyled geometry.
									formMap.MapControl.EditHistory.Add(EditType.Modify, recordset, true);
									recordset.Edit();
									recordset.SetGeometry(geo);
									recordset.Update();
									geo.Dispose();
								}
								recordset.MoveNext();
							}
							recordset.Dispose();
						}
					}
					formMap.MapControl.EditHistory.BatchEnd();				
					// Raising the selection event makes listeners, this action's handler among
					// them, re-evaluate their state after the edit.
					formMap.MapControl.OnGeometrySelectChanged(new GeometrySelectChangedEventArgs(1));
					formMap.MapControl.Map.Refresh();
                    Desktop.Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.EditStyleModification);
				}
			}
			catch (Exception ex)
			{
                Desktop.Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.EditStyleModification);
			}
			// This cleanup runs after the catch, so it happens after both success and a logged
			// failure; recordset still refers to the last recordset created.
			if (reader != null)
			{
				reader.Close();
			}
			CommonToolkit.ReleaseRecordset(ref recordset);
		}

		public override void MapControl_GeometryAdded(object sender, GeometryEventArgs e)
		{
            GetEnableValue();
		}

		public override void MapControl_GeometrySelectChanged(object sender, GeometrySelectChangedEventArgs e)
		{
            GetEnableValue();
		}

		public override void Layers_LayerEditableChanged(object sender, LayerEditableChangedEventArgs args)
		{
            GetEnableValue();
		}

		/// <summary>
		/// Returns editable layers whose dataset is Text or CAD: every such map layer when
		/// multi-layer editing is on, otherwise only the active editable layer. The list is empty
		/// when no map form is active or an exception is logged.
		/// </summary>
		private List<Layer> GetLayers()
		{
			List<Layer> layers = new List<Layer>();
			try
			{
				IFormMap formMap = Application.ActiveForm as IFormMap;
				if (formMap != null && formMap.MapControl.IsMultiLayerEditEnabled )
				{
					List<Layer> layerList = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
					foreach (Layer layer in layerList)
					{
						if (layer.IsEditable && layer.Dataset != null)
						{
							if (layer.Dataset.Type == DatasetType.Text || layer.Dataset.Type == DatasetType.CAD)
							{
								layers.Add(layer);
							}
						}
					}
				}
				else
				{
					if (formMap != null && formMap.MapControl.ActiveEditableLayer != null)
					{
						Layer layer = formMap.MapControl.ActiveEditableLayer;

						if (layer != null && layer.IsEditable && layer.Dataset != null)
						{
							if (layer.Dataset.Type == DatasetType.Text || layer.Dataset.Type == DatasetType.CAD)
							{
								layers.Add(layer);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
                Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return layers;
		}

		/// <summary>
		/// Starts from the first layer's selection type and folds in each further layer. Line with
		/// region gives GeoLine; any other mismatch gives GeoOther and stops the loop. For example,
		/// region, line, region yields GeoLine; text then line yields GeoOther. An empty list
		/// yields GeoOther.
		/// </summary>
		private _GeometryType GetGeometryType(List<Layer> layers)
		{
			_GeometryType geoType = _GeometryType.GeoOther;
			try
			{
				if (layers.Count > 0)
				{
					geoType = _GeometryToolkit.GetGeometryType(layers[0].Selection);
					for (int i = 1; i < layers.Count; i++)
					{
						_GeometryType type = _GeometryToolkit.GetGeometryType(layers[i].Selection);

						if (type == _GeometryType.GeoLine && geoType == _GeometryType.GeoRegion ||
							type == _GeometryType.GeoRegion && geoType == _GeometryType.GeoLine)
						{
							geoType = _GeometryType.GeoLine;
						}
						else if (type != geoType)
						{
							geoType = _GeometryType.GeoOther;
						}

						if (geoType == _GeometryType.GeoOther)
						{
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
                Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return geoType;
		}





		#region Enable
		private void GetEnableValue()
		{
			// Cleared first so that a failure below leaves the command disabled.
			m_enable = false;
			try
			{
                List<Layer> layers = GetLayers();
                _GeometryType geoType = GetGeometryType(layers);
				m_enable = (geoType != _GeometryType.GeoOther);
			}
			catch (Exception ex)
			{
                Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		public override bool Enable()
		{
            GetEnableValue();
			return m_enable;
		}
		#endregion Enable
	}
}
