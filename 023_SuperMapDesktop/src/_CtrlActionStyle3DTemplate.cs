/*
 * Drives the toolbar drop-down that applies a style template to the selected 3D layer. Opening the
 * drop-down or running the action shows a template picker set up for the geometry type. When the
 * picker reports a chosen style file, the handler writes that style either into each selected
 * record (CAD and Text datasets) or into the layer's vector setting, then refreshes the layer,
 * scene and layer tree. GetFirstProperLayer is shared by the picker setup, the apply handler and
 * Enable, so all three judge the same layer.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 三维空间-模板风格ToolStripSplitButton控件的Action
	/// </summary>
	internal class _CtrlActionStyle3DTemplate : CtrlAction
	{
		//几何对象类型，不同的几何对象拥有不同的样式，例如点有符号和文本以及图标
		private GeometryType m_geometryType;
		/// <summary>
		/// Holds the picker from the most recent show; a new one is created each time, and Check
		/// reads its visibility.
		/// </summary>
		private _StyleTemplatePickerDropDown m_styleTemplatePickerDropDown;
		/// <summary>
		/// Set by subclass constructors; passed to FunctionRun and attached to logged exceptions.
		/// </summary>
		protected FunctionID funID;
		/// <summary>
		/// Kept in a field so the delegate wrapped by the WeakEventHandler stays referenced for as
		/// long as this action lives.
		/// </summary>
		private EventHandler WeakEventDelegate;

		#region 构造方法
		/// <summary>
		/// This constructor has no caller, so nothing subscribes to a drop-down event and the
		/// picker opens only through Run.
		/// </summary>
		public _CtrlActionStyle3DTemplate(GeometryType geometryType)
		{
			this.m_geometryType = geometryType;
		}

		public _CtrlActionStyle3DTemplate(GeometryType geometryType, IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
			this.m_geometryType = geometryType;
			IButtonDropDown buttonDropDown = this.Caller as IButtonDropDown;
			this.WeakEventDelegate = new EventHandler(this.dropdownButton_DropDown);
			WeakEventHandler weakEventHandler = new WeakEventHandler(this.WeakEventDelegate);
			// The removal callback captures this button, so the wrapper detaches from the same
			// DropDown event it was attached to.
			weakEventHandler.RemoveDelegateCode = handler =>
			{
				buttonDropDown.DropDown -= handler;
			};
			buttonDropDown.DropDown += (EventHandler)weakEventHandler;
		}
		#endregion        
		/// <summary>
		/// 显示风格模板
		/// </summary>
		private void ShowSymbolPickerControl()
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(this.funID);
				// A fresh picker is built on every show, and its StylePathChanged handler is
				// attached before it is displayed.
				this.m_styleTemplatePickerDropDown = new _StyleTemplatePickerDropDown();
				this.m_styleTemplatePickerDropDown.StylePathChanged += new StylePathChangedEventHandler(m_styleTemplatePickerDropDown_StylePathChanged);
				//空间数据设置当前应用模板为Symbol2D
				Layer3D layer = this.GetFirstProperLayer();
				// 2D symbols are hidden when no active layer suits the geometry type, or when the
				// chosen layer is a vector file layer.
				if (layer == null || layer is Layer3DVectorFile)
				{
					this.m_styleTemplatePickerDropDown.IsShowSymbol2D = false;
				}
				this.m_styleTemplatePickerDropDown.Resources = Application.ActiveApplication.Workspace.Resources;
				this.m_styleTemplatePickerDropDown.SymbolType = _ControlRegularStyleTemplate.GetSymbolType(this.m_geometryType);
				this.m_styleTemplatePickerDropDown.IsGeo3D = true;//这是Geo3D的符号树
				// Both the symbol type and the template root folder are derived from the geometry
				// type, so a point action lists only point templates.
				this.m_styleTemplatePickerDropDown.StyleTemplatePath = _Theme3DToolkit.GetTemplateFilePathRoot(this.m_geometryType);
				// Anchored at the caller's left edge and bottom, so the picker opens directly
				// below the button.
				this.m_styleTemplatePickerDropDown.Show(this.Caller.DesktopBounds.Left, this.Caller.DesktopBounds.Bottom);
			}
			catch (System.Exception ex)
			{
				// Failures are logged under funID rather than rethrown, so callers always reach
				// their cursor reset.
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, this.funID);
			}
		}

		private void dropdownButton_DropDown(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Form mainForm = Application.ActiveApplication.MainForm as System.Windows.Forms.Form;
			// A wait cursor is shown while the picker loads, and it is reset on the line after the
			// try block.
			mainForm.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			try
			{
				this.ShowSymbolPickerControl();
			}
			catch
			{
			}
			mainForm.Cursor = System.Windows.Forms.Cursors.Default;
		}
		/// <summary>
		/// 执行按钮单击事件
		/// </summary>
		public override void Run()
		{
			// Same sequence as the drop-down handler, for when the button itself is clicked.
			System.Windows.Forms.Form mainForm = Application.ActiveApplication.MainForm as System.Windows.Forms.Form;
			mainForm.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			try
			{
				this.ShowSymbolPickerControl();
			}
			catch
			{
			}
			mainForm.Cursor = System.Windows.Forms.Cursors.Default;
		}

		private bool IsDatasetTypeSupport(DatasetType datasetType)
		{
			bool isSupport = false;
			try
			{
				// Maps the action's geometry type to the datasets it can style. Line templates
				// also accept region, network and CAD datasets. For example, a GeoRegion action on
				// a Line dataset returns false, and any geometry type outside these four cases
				// also returns false.
				switch (this.m_geometryType)
				{
					case GeometryType.GeoPoint:
						isSupport = datasetType == DatasetType.Point || datasetType == DatasetType.PointEPS || datasetType == DatasetType.CAD;
						break;
					case GeometryType.GeoLine:
						isSupport = datasetType == DatasetType.Line || datasetType == DatasetType.LineEPS || datasetType == DatasetType.Region || datasetType == DatasetType.RegionEPS
							|| datasetType == DatasetType.LineM || datasetType == DatasetType.Network || datasetType == DatasetType.Network3D || datasetType == DatasetType.CAD;
						break;
					case GeometryType.GeoRegion:
						isSupport = datasetType == DatasetType.Region || datasetType == DatasetType.RegionEPS || datasetType == DatasetType.CAD;
						break;
					case GeometryType.GeoText:
						isSupport = datasetType == DatasetType.Text || datasetType == DatasetType.CAD;
						break;
				}
			}
			catch
			{ }
			return isSupport;
		}

		private bool IsDatasetTypeSupport(Layer3DVectorFileDataType dataType)
		{
			bool isSupport = false;
			try
			{
				// The same mapping for vector file layers: a line action accepts Line or Region
				// data, and each other geometry type accepts only its own kind.
				switch (this.m_geometryType)
				{
					case GeometryType.GeoPoint:
						if (dataType == Layer3DVectorFileDataType.Point)
						{
							isSupport = true;
						}
						break;
					case GeometryType.GeoLine:
						if (dataType == Layer3DVectorFileDataType.Line || dataType == Layer3DVectorFileDataType.Region)
						{
							isSupport = true;
						}
						break;
					case GeometryType.GeoRegion:
						if (dataType == Layer3DVectorFileDataType.Region)
						{
							isSupport = true;
						}
						break;
					case GeometryType.GeoText:
						if (dataType == Layer3DVectorFileDataType.Text)
						{
							isSupport = true;
						}
						break;
				}
			}
			catch
			{ }
			return isSupport;
		}
		#region 应用图层风格设置
		private void m_styleTemplatePickerDropDown_StylePathChanged(object sender, StylePathChangedEventArgs e)
		{
			try
			{
				// The active form is cast to a scene form here because the refresh steps at the
				// end need its scene control and layer tree.
				FormScene formcene = Application.ActiveForm as FormScene;
				// A vector file layer has no dataset: it takes the template through its own vector
				// setting, as a dataset layer other than CAD or Text does.
				Layer3D layer = this.GetFirstProperLayer();
				Layer3DDataset selectedLayer = layer as Layer3DDataset;
				// The setting is read before the path check, so a layer that is neither a dataset
				// nor a vector file fails here and the exception is swallowed by the outer catch.
				Layer3DSetting setting = selectedLayer != null ? selectedLayer.AdditionalSetting : (layer as Layer3DVectorFile).AdditionalSetting;

				//取得符号文件的内容

				string xmlContent;
				// With an empty or missing style path, no style is written, but the layer is still
				// refreshed below.
				if (!string.IsNullOrEmpty(e.StylePath))
				{
					if (File.Exists(e.StylePath))
					{
						xmlContent = File.ReadAllText(e.StylePath);
						Recordset recordset;
						//修改表中的符号
						if (selectedLayer != null && selectedLayer.Dataset.Type == DatasetType.CAD)
						{
							recordset = selectedLayer.Selection.ToRecordset();
							try
							{
								// Text geometry keeps its look in TextStyle rather than Style, so
								// the text template is parsed into that property instead.
								if (this.m_geometryType == GeometryType.GeoText)
								{
									while (!recordset.IsEOF)
									{
										using (Geometry geometry = recordset.GetGeometry())
										{
											if (geometry != null)
											{
												if (geometry.Type == GeometryType.GeoText)
												{
													((GeoText)geometry).TextStyle.FromXML(xmlContent);
													// Each record is written back in the order Edit,
													// SetGeometry, Update; changing the geometry object
													// alone does not reach the dataset.
													recordset.Edit();
													recordset.SetGeometry(geometry);
													recordset.Update();
												}
											}
										}
										recordset.MoveNext();
									}
								}
								else
								{
									while (!recordset.IsEOF)
									{
										using (Geometry geometry = recordset.GetGeometry())
										{
											if (geometry != null)
											{
												if (geometry.Type == this.m_geometryType)
												{
													geometry.Style.FromXML(xmlContent);
													recordset.Edit();
													recordset.SetGeometry(geometry);
													recordset.Update();
												}
											}
										}
										recordset.MoveNext();
									}
								}
							}
							catch
							{ }
							finally
							{
								// Runs in finally, so the recordset is released even when the loop
								// throws partway through.
								CommonToolkit.ReleaseRecordset(ref recordset);
							}
						}
						else if (selectedLayer != null && selectedLayer.Dataset.Type == DatasetType.Text)
						{
							// For a Text dataset, every selected geometry is cast to GeoText and
							// its TextStyle is replaced from the template.
							recordset = selectedLayer.Selection.ToRecordset();
							try
							{
								while (!recordset.IsEOF)
								{
									using (GeoText geotext = (GeoText)recordset.GetGeometry())
									{
										if (geotext != null)
										{
											geotext.TextStyle.FromXML(xmlContent);
											recordset.Edit();
											recordset.SetGeometry(geotext);
											recordset.Update();
										}
									}
									recordset.MoveNext();
								}
							}
							catch
							{ }
							finally
							{
								CommonToolkit.ReleaseRecordset(ref recordset);
							}
						}
						//修改数据集的风格
						else
						{
							// Point, line and fill templates are merged into the current style, so
							// only that part changes and the rest of the layer style is kept. The
							// modified style is then assigned back to the setting.
							if (e.SymbolType == _SymbolType.PointSymbol || e.SymbolType == _SymbolType.PointIconType)
							{
								Layer3DSettingVector layerSetting = setting as Layer3DSettingVector;
								if (layerSetting != null)
								{
									GeoStyle3D style = layerSetting.Style;
									MarkerStyleFromXML(style, xmlContent);
									layerSetting.Style = style;
								}
							}
							else if (e.SymbolType == _SymbolType.LineSymbol || e.SymbolType == _SymbolType.LinePatternSymbol)
							{
								Layer3DSettingVector layerSetting = setting as Layer3DSettingVector;
								if (layerSetting != null)
								{
									GeoStyle3D style = layerSetting.Style;
									LineStyleFromXML(style, xmlContent);
									layerSetting.Style = style;
								}

							}
							else if (e.SymbolType == _SymbolType.FillSymbol || e.SymbolType == _SymbolType.FillPatternSymbol)
							{
								Layer3DSettingVector layerSetting = setting as Layer3DSettingVector;
								if (layerSetting != null)
								{
									GeoStyle3D style = layerSetting.Style;
									RegionStyleFromXML(style, xmlContent);
									layerSetting.Style = style;
								}
							}
							else
							{
								// Any other symbol type replaces the whole layer style with one
								// parsed from the file.
								Layer3DSettingVector layerSetting = setting as Layer3DSettingVector;
								GeoStyle3D style = new GeoStyle3D();
								style.FromXML(xmlContent);
								layerSetting.Style = style;
							}
						}
					}
				}
				// The layer data, scene, tree node and active layer are refreshed in turn so the
				// new style shows and the layer stays selected.
				layer.UpdateData();
				formcene.SceneControl.Scene.Refresh();
				var layerTree = formcene.Layer3DsTree;
				var layerNode = layerTree.FindNode(layer);
				layerTree.RefreshNode(layerNode);
				formcene.ActiveLayer3Ds = new Layer3D[] { layer };
			}
			catch
			{
			}
		}
		/// <summary>
		/// 找到当前符合特定数据集的Layer
		/// </summary>
		/// <returns>符合此样式设置项的Layer</returns>
		private Layer3D GetFirstProperLayer()
		{
			// Returns the first active layer, in order, whose data suits the geometry type. It
			// returns null if none matches, or if the active form is not a scene, because the null
			// form throws inside the try.
			Layer3D properLayer = null;
			try
			{
				IFormScene formScene = Application.ActiveForm as IFormScene;
				foreach (Layer3D layer3D in formScene.ActiveLayer3Ds)
				{
					if (layer3D is Layer3DVectorFile && IsDatasetTypeSupport((layer3D as Layer3DVectorFile).DataType))
					{
						properLayer = layer3D;
						break;
					}
					if (layer3D is Layer3DDataset && IsDatasetTypeSupport((layer3D as Layer3DDataset).Dataset.Type))
					{
						properLayer = layer3D;
						break;
					}
				}
			}
			catch
			{ }
			return properLayer;
		}

		/// <summary>
		/// Parses the template into a temporary style and copies only the marker properties onto
		/// sourceStyle, leaving line and fill settings untouched. If a copy throws, the properties
		/// already copied stay changed and the stack trace is logged.
		/// </summary>
		private void MarkerStyleFromXML(GeoStyle3D sourceStyle, string xml)
		{
			try
			{
				GeoStyle3D style = new GeoStyle3D();
				style.FromXML(xml);
				sourceStyle.IsMarker3D = style.IsMarker3D;
				sourceStyle.IsMarkerSizeFixed = style.IsMarkerSizeFixed;
				sourceStyle.Marker3DRotateX = style.Marker3DRotateX;
				sourceStyle.Marker3DRotateY = style.Marker3DRotateY;
				sourceStyle.Marker3DRotateZ = style.Marker3DRotateZ;
				sourceStyle.Marker3DScaleX = style.Marker3DScaleX;
				sourceStyle.Marker3DScaleY = style.Marker3DScaleY;
				sourceStyle.Marker3DScaleZ = style.Marker3DScaleZ;
				sourceStyle.MarkerAnchorPoint = style.MarkerAnchorPoint;
				sourceStyle.MarkerBillboardMode = style.MarkerBillboardMode;
				sourceStyle.MarkerColor = style.MarkerColor;
				sourceStyle.MarkerFile = style.MarkerFile;
				sourceStyle.MarkerSymbolID = style.MarkerSymbolID;
				sourceStyle.MarkerSize = style.MarkerSize;
				sourceStyle.MarkerScale = style.MarkerScale;
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Copies only line color, symbol ID and width from the parsed template.
		/// </summary>
		private void LineStyleFromXML(GeoStyle3D sourceStyle, string xml)
		{
			try
			{
				GeoStyle3D style = new GeoStyle3D();
				style.FromXML(xml);
				sourceStyle.LineColor = style.LineColor;
				sourceStyle.LineSymbolID = style.LineSymbolID;
				sourceStyle.LineWidth = style.LineWidth;
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Copies only the fill properties from the parsed template, keeping the existing marker
		/// and line settings.
		/// </summary>
		private void RegionStyleFromXML(GeoStyle3D sourceStyle, string xml)
		{
			try
			{
				GeoStyle3D style = new GeoStyle3D();
				style.FromXML(xml);
				sourceStyle.FillBackColor = style.FillBackColor;
				sourceStyle.FillForeColor = style.FillForeColor;
				sourceStyle.FillGradientAngle = style.FillGradientAngle;
				sourceStyle.FillGradientMode = style.FillGradientMode;
				sourceStyle.FillGradientOffsetRatioX = style.FillGradientOffsetRatioX;
				sourceStyle.FillGradientOffsetRatioY = style.FillGradientOffsetRatioY;
				sourceStyle.FillMode = style.FillMode;
				sourceStyle.FillSymbolID = style.FillSymbolID;
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		#endregion

		/// <summary>
		/// 使对应的菜单不可用
		/// </summary>
		/// <returns></returns>
		public override bool Enable()
		{
			// Enabled for a dataset layer other than Text or CAD only when it has no theme, and
			// for any suitable vector file layer. For example, a themed Region dataset layer
			// returns false, and so does a case with no suitable layer.
			bool isEnable = false;
			try
			{
				Layer3D layer = this.GetFirstProperLayer();
				if (layer != null && layer is Layer3DDataset)
				{
					switch ((layer as Layer3DDataset).Dataset.Type)
					{
						case DatasetType.Text:
						case DatasetType.CAD:
							break;
						default:
							{
								if ((layer as Layer3DDataset).Theme == null)
								{
									isEnable = true;
								}
								break;
							}
					}
				}
				else if (layer != null && layer is Layer3DVectorFile)
				{
					isEnable = true;
				}
			}
			catch
			{ }
			return isEnable;
		}

		/// <summary>
		///  相应ToolStripSplitButton是否被选择
		/// </summary>
		/// <returns></returns>
		public override CheckState Check()
		{
			// Reported as checked only while the most recent picker is visible.
			CheckState state = CheckState.Unchecked;
			try
			{
				if (this.m_styleTemplatePickerDropDown != null && this.m_styleTemplatePickerDropDown.Visible)
				{
					state = CheckState.Checked;
				}
			}
			catch
			{ }
			return state;
		}
	}
}
