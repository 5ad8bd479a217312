/*
 * Keeps the scene window's geometry property panel in step with what is selected in its 3D scene.
 * The constructor reads the current selection and subscribes to scene, layer, form and dock bar
 * events. Double-clicks, selection changes, activation and layer removal lead to
 * ShowGeometryProperty or SetGeometryProperty. These put a Geometry3DPropertyTreeControl on the
 * left of the shared PropertyControl and give it data chosen by layer type. Picking a tree node
 * calls UpdatePropertyControl, which builds or reuses a detail control on the right; that
 * control's change events come back to handlers that write edits into the recordset, model layer
 * or screen layer. m_selection3Ds is the shared state, re-read from the scene by most entry points
 * before use.
 */
using System;
using System.Collections.Generic;
using SuperMap.Realspace;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using System.Reflection;
using SuperMap.Data;
using System.Drawing;
using SuperMap.Mapping;
using SuperMap.UI;
using System.ComponentModel;

namespace SuperMap.Desktop
{
	/// <summary>
	/// Dispose detaches only the Activated and Deactivate handlers; the other scene, layer and dock
	/// bar subscriptions are removed by UnRegisterEvents.
	/// </summary>
	internal class _GeometryPropertyManager : IDisposable
	{
		/// <summary>
		/// Set with an as-cast from IFormScene, so an argument that is not a FormScene leaves this
		/// null and the constructor's next line throws.
		/// </summary>
		private FormScene m_formScene;
		/// <summary>
		/// Only element 0 is ever read. Handlers that do not call FindSelection themselves see the
		/// array from the last refresh.
		/// </summary>
		private Selection3D[] m_selection3Ds;
		/// <summary>
		/// Each plain delegate is paired with a weak wrapper built from it. Only the wrapper is
		/// added to or removed from the event, and the wrapper's RemoveDelegateCode says how to
		/// detach it.
		/// </summary>
		private MouseEventHandler MouseDelegate;
		private WeakMouseEventHandler WeakMouseDelegate;
		private EventHandler EventDelegate;
		//委托对象创建成弱委托对象
		private WeakEventHandler WeakEventDelegate;
		/// <summary>
		/// Pair for the dock bar manager's closing event; it is generic over CancelEventArgs
		/// through TWeakEventHandler.
		/// </summary>
		private EventHandler<System.ComponentModel.CancelEventArgs> DockBarClosingDelegate;
		private TWeakEventHandler<System.ComponentModel.CancelEventArgs> WeakDockBarClosingDelegate;
		/// <summary>
		/// Pair for the auto-hiding event. That event is reached only after casting the dock bar
		/// manager to _DockBarManager.
		/// </summary>
		private EventHandler<CancelEventArgs> DockBarAutoHidingDelegate;
		//委托对象创建成弱委托对象
		private TWeakEventHandler<CancelEventArgs> WeakDockBarAutoHidingDelegate;
		/// <summary>
		/// Pair for Scene.Layers.Layer3DRemoved.
		/// </summary>
		private Layer3DRemovedEventHandler Layer3DRemovedDelegate;
		//委托对象创建成弱委托对象
		private WeakLayer3DRemovedEventHandler WeakLayer3DRemovedDelegate;
		/// <summary>
		/// Pair for SceneControl.ObjectSelectChanged.
		/// </summary>
		private ObjectSelectChangedEventHandler ObjectSelectChangedDelegate;
		private WeakObjectSelectChangedEventHandler WeakObjectSelectChangedDelegate;

		/// <summary>
		/// m_formScene must be assigned first, because both FindSelection and RegisterEvents
		/// dereference it.
		/// </summary>
		internal _GeometryPropertyManager(IFormScene formScene)
		{
			this.m_formScene = formScene as FormScene;
			this.m_selection3Ds = this.m_formScene.SceneControl.Scene.FindSelection(true);
			RegisterEvents();
		}

		#region showGeometryProperty
		/// <summary>
		/// Records a FunctionRun and then a FunctionSuccess. Any exception is swallowed, so
		/// FunctionSuccess is skipped when a step throws. Nothing is shown unless the selection is
		/// non-empty and the scene action is Select or PanSelect.
		/// </summary>
		internal void ShowGeometryProperty()
		{
			try
			{
				//显示几何属性执行，显示几何属性菜单点击次数+1 ，
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.GeometryProperty);
				// Re-reads the selection so the panel reflects the scene now rather than the scene
				// at construction.
				this.m_selection3Ds = this.m_formScene.SceneControl.Scene.FindSelection(true);
				if (this.m_selection3Ds != null && this.m_selection3Ds.Length > 0)
				{
					//模型Selection3D已支持
					if (m_formScene.SceneControl.Action == Action3D.Select
						|| m_formScene.SceneControl.Action == Action3D.PanSelect
						)
					{
						// Only the first selection is examined; selections in other layers are
						// ignored.
						Selection3D selection3D = m_selection3Ds[0];
						bool isGeoParticle = false;
                        // The first record's geometry is read only for a dataset layer over a
                        // Particle dataset with selected items, and only when the form has a
                        // GeoParticlePropertyManager.
                        if (selection3D.Layer.Type == Layer3DType.Dataset && ((selection3D.Layer as Layer3DDataset).Dataset.Type == DatasetType.Particle) && selection3D.Count >= 1 && m_formScene.GeoParticlePropertyManager != null)
                        {
                            Recordset recordset = selection3D.ToRecordset();
                            Geometry geo = recordset.GetGeometry();
                            // The geometry and recordset are released inside this branch, before
                            // the display is handed to the particle manager.
                            if (geo != null && geo.Type == GeometryType.GeoParticle)
                            {
                                isGeoParticle = true;
                                CommonToolkit.ReleaseGeometry(ref geo);
                                CommonToolkit.ReleaseRecordset(ref recordset);
                                m_formScene.GeoParticlePropertyManager.ShowGeometryProperty();
                                //显示地理粒子属性
                            }
                        }

                        // isKmlLayer becomes true for any KML selection with items, even when no
                        // KML dock bar exists. In that case the generic panel is skipped as well.
                        bool isKmlLayer = false;
						//显示扩展样式KML的图层属性
						bool hasKmlLayer = selection3D.Layer.Type == Layer3DType.KML;
						if(hasKmlLayer && selection3D.Count >= 1)
						{
							isKmlLayer = true;
							
							// Dock bars are looked up by the type of the control they host.
							IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_KmlPropertiesContainer)];
							if(dockBar != null)
							{
								dockBar.Build();
								_KmlPropertiesContainer container = dockBar.Control as _KmlPropertiesContainer;
								container.ShowGeometryProperty();
							}
						}
						// Generic path, taken when neither the particle viewer nor the KML
						// container claimed the selection.
						if (!isGeoParticle && !isKmlLayer)
						{
							IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(PropertyControl)];
							// Build runs only when no control exists yet, so an existing panel and
							// its contents are reused.
							if (dockBar.Control == null)
							{
								dockBar.Build();
							}
							// 支持模型,显示属性窗体
							PropertyControl propertyControl = dockBar.Control as PropertyControl;

							// CanExcute repeats the particle test against a fresh selection. For
							// example, a particle selection on a form whose
							// GeoParticlePropertyManager is null reaches this point, gets false
							// here, and the panel is cleared.
							if (CanExcute() && this.m_selection3Ds.Length > 0)
							{
								// The dock bar is made visible before it is filled.
								dockBar.Visible = true;
								SetGeometryProperty(propertyControl, this.m_selection3Ds[0]);
							}
							else
							{
								// 清空属性控件
								ClearPropertyControls(propertyControl);
							}
						}
					}
				}
				//显示几何属性成功，显示几何属性菜单点击次数+1
				Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.GeometryProperty);
			}
			catch
			{
			}
		}

		/// <summary>
		/// 模型图层不可用用于粒子或热点数据的显示
		/// </summary>
		/// <returns></returns>
		private bool CanExcute()
		{
			// Starts as true. Non-particle selections, empty selections and logged exceptions all
			// return true; only a GeoParticle first record returns false.
			bool isAvaliable = true;
			try
			{
				Selection3D[] selection3Ds = this.m_formScene.SceneControl.Scene.FindSelection(true);

				if (selection3Ds != null && selection3Ds.Length > 0)
				{
					Selection3D selection3D = selection3Ds[0];
					if (selection3D.Layer != null && selection3D.Layer.Type == Layer3DType.Dataset && ((selection3D.Layer as Layer3DDataset).Dataset.Type == DatasetType.Particle)
						&& selection3D.Count >= 1)
					{
						// The geometry and recordset are released whether or not the check
						// matched.
						Recordset recordset = selection3D.ToRecordset();
						Geometry geo = recordset.GetGeometry();
						if (geo != null && geo.Type == GeometryType.GeoParticle)
						{
							isAvaliable = false;
						}
						CommonToolkit.ReleaseGeometry(ref geo);
						CommonToolkit.ReleaseRecordset(ref recordset);
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			return isAvaliable;
		}

		/// <summary>
		/// 获取要创建到属性控件左侧的属性控件类型
		/// </summary>
		/// <param name="nodeType"></param>
		/// <returns></returns>
		private Type GetPropertyControlType(PropertyTreeNodeType nodeType)
		{
			// Maps a tree node type to the right-hand control type. Any unlisted node type returns
			// null. CreateGeometryPropertyControl then fails on the null type, logs the message
			// and returns null, which empties the right pane.
			Type type = null;
			// Each listed type is built through its public parameterless constructor. A type
			// without one makes GetConstructor return null and the Invoke call throw.
			switch (nodeType)
			{
				case PropertyTreeNodeType.TypeTabularInfo:
					type = typeof(GeometryPropertyTabularControl);
					break;
				case PropertyTreeNodeType.TypeSpacialInfo:
					type = typeof(GeometryPropertySpacialInfoControl);
					break;
				case PropertyTreeNodeType.TypeVertexInfo:
					type = typeof(GeometryPropertyVertexInfoControl);
					break;
				//新增三维对象属性查看
				case PropertyTreeNodeType.TypeFeature3DInfo:
					type = typeof(GeometryPropertyFeature3DInfoControl);
					break;
				case PropertyTreeNodeType.Type3DPicture:
					type = typeof(GeometryPropertySreenLayer3DPicture3DControl);
					break;
				//支持几何三维模型属性创建 
				case PropertyTreeNodeType.TypeGeoModelInfo:
					type = typeof(GeometryPropertyGeoModelControl);
					break;
				//增加矢量文件和倾斜摄影属性
				case PropertyTreeNodeType.TypeVectorFileObjInfo:
					type = typeof(Layer3DVectorFilePropertyControl);
					break;
			}
			return type;
		}

		#region 更新属性控件
		/// <summary>
		/// 更新属性控件
		/// </summary>
		/// <param name="treeControl"></param>
		/// <param name="nodeType"></param>
		private void UpdatePropertyControl(Geometry3DPropertyTreeControl treeControl, PropertyTreeNodeType nodeType)
		{
			// Exceptions from any step are swallowed, leaving the panel as far as it got.
			try
			{
				// The current right-hand control is reused only when its exact runtime type equals
				// the required one. A subclass does not match, because the types are compared with
				// !=.
				Control leftControl = GetPropertyControl().RightControl;
				Control requiredControl = null;
				Type requiredControlType = GetPropertyControlType(nodeType);
				if (leftControl == null || leftControl.GetType() != requiredControlType)
				{
					// A newly built control replaces whatever the right pane held.
					requiredControl = CreateGeometryPropertyControl(requiredControlType);
					PropertyControl propertyControl = this.GetPropertyControl();
					propertyControl.RightControl = requiredControl;
				}
				else
				{
					requiredControl = leftControl;
				}
				// The branches are tested in order, and only the first matching one runs.
				if (requiredControl != null
					&& requiredControl is GeometryPropertyControlBase)
				{
					GeometryPropertyControlBase geometryPropertyControlBase = requiredControl as GeometryPropertyControlBase;
					List<int> indexes = new List<int>();
					// For dataset nodes NodeData holds a record ID as an int; null means no
					// specific record.
					if (treeControl.SelectedNode.NodeData != null)
					{
						indexes.Add((int)treeControl.SelectedNode.NodeData);
					}
					Recordset recordset = treeControl.Data as Recordset;

					// An empty list moves to the first record. Otherwise SeekID positions on that
					// ID; for example, NodeData 42 leads to SeekID(42).
					if (indexes == null || indexes.Count == 0)
					{
						recordset.MoveFirst();
					}
					else
					{
						recordset.SeekID(indexes[0]);
					}

					// The tabular control gets the inverse of the global show flags, so
					// ShowSysFields true gives IsHideSysFields false. Its change events write the
					// flags back, which lets them carry over to the next tabular control.
					if (geometryPropertyControlBase is GeometryPropertyTabularControl)
					{
						(geometryPropertyControlBase as GeometryPropertyTabularControl).IsHideSysFields = !GlobalParameters.ShowSysFields;
						(geometryPropertyControlBase as GeometryPropertyTabularControl).IsHideDetails = !GlobalParameters.ShowDetails;
						(geometryPropertyControlBase as GeometryPropertyTabularControl).Recordset = recordset;
					}
					else if (geometryPropertyControlBase is GeometryPropertyTextControl)
					{
						(geometryPropertyControlBase as GeometryPropertyTextControl).Recordset = recordset;
					}
					else
					{
						// Other base-derived controls receive only the current record's geometry.
						// CreateGeometryPropertyControl set AutoDisposeGeometry on them.
						geometryPropertyControlBase.Geometry = recordset.GetGeometry();
					}

					//原来逻辑非常繁琐，单位显示可以特化设置
					//已经过UnitsMapping进行映射
					if (geometryPropertyControlBase is GeometryPropertySpacialInfoControl)
					{
						(geometryPropertyControlBase as GeometryPropertySpacialInfoControl).PrjcoordSys = recordset.Dataset.PrjCoordSys;
					}
				}
				else if (requiredControl != null
					&& requiredControl is GeometryPropertySreenLayer3DPicture3DControl)
				{
					// Here the tree's Data is a screen-layer item index stored as an int. The
					// control also needs the SceneControl to reach that item.
					GeometryPropertySreenLayer3DPicture3DControl geometryPropertySreenLayer3DPicture3DControl = requiredControl as GeometryPropertySreenLayer3DPicture3DControl;
					int index = (int)treeControl.Data;
					geometryPropertySreenLayer3DPicture3DControl.SceneControl = this.m_formScene.SceneControl;
					geometryPropertySreenLayer3DPicture3DControl.Index = index;
				}
				//创建几何对象三维模型属性控件
				else if (requiredControl != null
					&& requiredControl is GeometryPropertyGeoModelControl)
				{
					// The property named "GeoModel" is set through reflection with the tree data,
					// unconverted. If the property is missing, pi is null and the outer catch
					// swallows the resulting exception.
					PropertyInfo pi = requiredControl.GetType().GetProperty("GeoModel");
					pi.SetValue(requiredControl, treeControl.Data, null);
				}
				//创建矢量文件和倾斜摄影的属性控件
				else if (requiredControl != null
					&& requiredControl is Layer3DVectorFilePropertyControl)
				{
					// The runtime type of Data decides which selection property is set; any other
					// data leaves the control unchanged.
					if (treeControl.Data is Layer3DVectorFileSelection)
					{
						(requiredControl as Layer3DVectorFilePropertyControl).VectorFileSelection = treeControl.Data as Layer3DVectorFileSelection;
					}
					else if (treeControl.Data is Layer3DOSGBFileSelection)
					{
						(requiredControl as Layer3DVectorFilePropertyControl).OSGBFielSelection = treeControl.Data as Layer3DOSGBFileSelection;
					}
				}
				//二三维属性数据变化时更新属性控件
				else if (requiredControl != null && treeControl.Data is Feature3D[])
				{
					// Catches any remaining control whose tree data is a Feature3D array, and sets
					// its "Feature3D" property by reflection. An empty array throws at
					// feature3Ds[0], and that exception is swallowed.
					PropertyInfo pi = requiredControl.GetType().GetProperty("Feature3D");
					Feature3D[] feature3Ds = treeControl.Data as Feature3D[];
					Feature3D feature3D = feature3Ds[0];
					foreach (Feature3D feature in feature3Ds)
					{
						// The default is the first feature; the loop keeps the last one whose ID
						// boxes equal to NodeData. If nothing matches, the first feature is used.
						if (feature.ID.Equals(treeControl.SelectedNode.NodeData))
						{
							feature3D = feature;
						}
					}
					pi.SetValue(requiredControl, feature3D, null);
					if (requiredControl is GeometryPropertyFeature3DInfoControl)
					{
						GeometryPropertyFeature3DInfoControl geometryPropertyFeature3DInfoControl = requiredControl as GeometryPropertyFeature3DInfoControl;

						if (geometryPropertyFeature3DInfoControl != null)
						{
							// Removing before adding keeps a reused control from collecting
							// duplicate handlers. The -= works with a new delegate because
							// delegates compare equal by target and method.
							geometryPropertyFeature3DInfoControl.ButtonSceneCameraClick -= new EventHandler(placemarkSpacialInfoControl_ButtonSceneCameraClick);
							geometryPropertyFeature3DInfoControl.ButtonSceneCameraClick += new EventHandler(placemarkSpacialInfoControl_ButtonSceneCameraClick);
							//是否为SCM
							geometryPropertyFeature3DInfoControl.IsSCM = treeControl.IsSCM;
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// 创建新几何属性控件并添加相应事件
		/// </summary>
		/// <param name="requiredControlType"></param>
		/// <returns></returns>
		private Control CreateGeometryPropertyControl(Type requiredControlType)
		{
			// Builds the control through its parameterless constructor and wires its change events
			// by type. Editability is copied from the first selection's layer. Every branch that
			// reads m_selection3Ds[0] first checks that the array is non-empty; the picture branch
			// does not read it. Errors are logged by message and give null.
			Control missionControl = null;
			try
			{
				ConstructorInfo missionConstructor = requiredControlType.GetConstructor(new Type[] { });
				missionControl = missionConstructor.Invoke(null) as Control;
				if (this.m_selection3Ds.Length > 0 && missionControl != null
					&& missionControl is GeometryPropertyControlBase)
				{
					GeometryPropertyControlBase geometryPropertyControlBase = missionControl as GeometryPropertyControlBase;
					// Events are wired only when a control is created, so a reused control keeps
					// the handlers from its creation.
					geometryPropertyControlBase.GeometryPropertyChanged += new GeometryPropertyControlBase.GeometryPropertyChangedEventHandler(geometryPropertyControlBase_GeometryPropertyChanged);
					geometryPropertyControlBase.IsEditable = this.m_selection3Ds[0].Layer.IsEditable;
					// The control is made responsible for disposing the geometries it is given in
					// UpdatePropertyControl.
					geometryPropertyControlBase.AutoDisposeGeometry = true;
					if (geometryPropertyControlBase is GeometryPropertyTabularControl)
					{
						(geometryPropertyControlBase as GeometryPropertyTabularControl).IsHideDetailsChanged += new GeometryPropertyTabularControl.HideDetailsEventHandler(_GeometryPropertyManager_IsHideDetailsChanged);
						(geometryPropertyControlBase as GeometryPropertyTabularControl).IsHideSysFieldsChanged += new GeometryPropertyTabularControl.HideSysFieldsEventHandler(_GeometryPropertyManager_IsHideSysFieldsChanged);
					}
				}
				else if (missionControl != null
					&& missionControl is GeometryPropertySreenLayer3DPicture3DControl)
				{
					GeometryPropertySreenLayer3DPicture3DControl pictureControl = missionControl as GeometryPropertySreenLayer3DPicture3DControl;
					pictureControl.Geometry3DPropertyChanged += new EventHandler(control_Geometry3DPropertyChanged);
				}
				else if (this.m_selection3Ds.Length > 0 && missionControl != null
					&& missionControl is GeometryPropertyFeature3DInfoControl)
				{
					GeometryPropertyFeature3DInfoControl geometryPropertyFeature3DInfoControl = missionControl as GeometryPropertyFeature3DInfoControl;
					geometryPropertyFeature3DInfoControl.Feature3DChanged += new KMLFeature3DChangedEventHandler(placemarkSpacialInfoControl_Feature3DChanged);
					geometryPropertyFeature3DInfoControl.ButtonSceneCameraClick += new EventHandler(placemarkSpacialInfoControl_ButtonSceneCameraClick);
					geometryPropertyFeature3DInfoControl.IsEditable = this.m_selection3Ds[0].Layer.IsEditable;
				}
				//创建几何三维模型对象属性 
				else if (this.m_selection3Ds.Length > 0 && missionControl != null
					&& missionControl is GeometryPropertyGeoModelControl)
				{
					GeometryPropertyGeoModelControl geometryPropertyGeoModelControl = missionControl as GeometryPropertyGeoModelControl;
					geometryPropertyGeoModelControl.GeoModelChanged += new EventHandler(_GeometryPropertyManager_GeoModelChanged);
					geometryPropertyGeoModelControl.IsEditable = this.m_selection3Ds[0].Layer.IsEditable;
				}
				else if (this.m_selection3Ds.Length > 0 && missionControl != null
					&& missionControl is GeometryPropertyStyle3DControl)
				{
					GeometryPropertyStyle3DControl geometryPropertyStyle3DControl = missionControl as GeometryPropertyStyle3DControl;
					geometryPropertyStyle3DControl.Feature3DChanged += new KMLFeature3DChangedEventHandler(geometryPropertyStyle3DControl_Feature3DChanged);
					// Style3D editability is set only when the first selection actually holds
					// items.
					if (m_selection3Ds[0].Count > 0)
					{
						geometryPropertyStyle3DControl.IsEditable = m_selection3Ds[0].Layer.IsEditable;
					}
				}
			}
			catch (Exception e)
			{
				Application.ActiveApplication.Output.Output(e.Message, InfoType.Exception);
			}
			return missionControl;
		}

		/// <summary>
		/// Stores the inverse of the control's hide choice in the global show flag, which
		/// UpdatePropertyControl reads for the next tabular control.
		/// </summary>
		private void _GeometryPropertyManager_IsHideSysFieldsChanged(object sender, GeometryPropertyTabularControl.IsHideFieldsArgs e)
		{
			try
			{
				GlobalParameters.ShowSysFields = !e.IsHide;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Same inversion as above, applied to the details flag.
		/// </summary>
		private void _GeometryPropertyManager_IsHideDetailsChanged(object sender, GeometryPropertyTabularControl.IsHideFieldsArgs e)
		{
			try
			{
				GlobalParameters.ShowDetails = !e.IsHide;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Uses the cached selection. Only a model layer gets ModifyModels with the control's
		/// ParentFeature, but UpdateData refreshes the selection for any layer type. Unlike the
		/// sibling handlers this one has no try block, so an exception here propagates to the
		/// control that raised the event.
		/// </summary>
		void _GeometryPropertyManager_GeoModelChanged(object sender, EventArgs e)
		{
			if (this.m_selection3Ds.Length > 0)
			{
				Layer3D layer3D = this.m_selection3Ds[0].Layer;
				if (layer3D.Type == Layer3DType.Model)
				{
					Layer3DModel layer3DModel = layer3D as Layer3DModel;
					GeometryPropertyGeoModelControl control = sender as GeometryPropertyGeoModelControl;
					layer3DModel.ModifyModels(new Feature3D[] { control.ParentFeature });
				}
				//修改控件显示的内容
				m_selection3Ds[0].Layer.Selection.UpdateData();
			}
		}

		/// <summary>
		/// 更改要素几何对象属性产生新对象事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void geometryPropertyControlBase_GeometryPropertyChanged(object sender, GeometryPropertyEventArgs e)
		{
			// A non-empty Message means the control is reporting text, which is only output.
			// Otherwise the same record-positioning rule as UpdatePropertyControl is applied, and
			// e.Geometry is written to that record.
			try
			{
				PropertyControl propertyControl = GetPropertyControl();
				GeometryPropertyTreeControl treeControl = propertyControl.LeftControl as GeometryPropertyTreeControl;
				Recordset recordset = treeControl.Data as Recordset;

				if (!string.IsNullOrEmpty(e.Message))
				{
					Application.ActiveApplication.Output.Output(e.Message);
				}
				else
				{
					if (treeControl.SelectedNode.NodeData != null)
					{
						int index = (int)treeControl.SelectedNode.NodeData;
						recordset.SeekID(index);
					}
					else
					{
						recordset.MoveFirst();
					}
					// Edit must come before SetGeometry, and Update commits the change to the
					// dataset.
					recordset.Edit();
					recordset.SetGeometry(e.Geometry);
					recordset.Update();

					//需要主动刷新
					if (m_selection3Ds.Length > 0)
					{
						m_selection3Ds[0].Layer.Selection.UpdateData();
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// 修改三维对象三维模型外观时触发的事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void geometryPropertyStyle3DControl_Feature3DChanged(object sender, KMLFeature3DChangedEventArgs e)
		{
			// Sends the changed feature to ModifyModels when the first selection is on a model
			// layer, then refreshes that layer's selection data for any layer type.
			try
			{
				if (this.m_selection3Ds.Length > 0)
				{
					if (this.m_selection3Ds[0].Layer.Type == Layer3DType.Model)
					{
						Layer3DModel layer3DModel = this.m_selection3Ds[0].Layer as Layer3DModel;
						layer3DModel.ModifyModels(new Feature3D[] { e.Feature3D });
					}
					//修改控件显示的内容
					m_selection3Ds[0].Layer.Selection.UpdateData();
				}
			}
			catch (Exception es)
			{
				Application.ActiveApplication.Output.Output(es.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 修改二维对象时触发的事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void control_Geometry3DPropertyChanged(object sender, EventArgs e)
		{
			// Writes the edited GeoPicture back to the screen-layer item at the control's Index.
			// The item is reselected only when the control reports EditByMouse.
			try
			{
				GeometryPropertySreenLayer3DPicture3DControl pictureControl = sender as GeometryPropertySreenLayer3DPicture3DControl;
				if (pictureControl != null)
				{
					this.m_formScene.SceneControl.Scene.ScreenLayer.Set(pictureControl.Index, pictureControl.GeoPicture);
                    if (pictureControl.EditByMouse)
                    {
                        this.m_formScene.SceneControl.Scene.ScreenLayer.SetSelected(pictureControl.Index, true);
                    }
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 更改占位对象视角
		/// </summary>
		private void placemarkSpacialInfoControl_ButtonSceneCameraClick(object sender, EventArgs e)
		{
			// Copies the scene's current camera onto the feature.
			try
			{
				GeometryPropertyFeature3DInfoControl geometryPropertyFeature3DInfoControl = sender as GeometryPropertyFeature3DInfoControl;
				Camera camera = this.m_formScene.SceneControl.Scene.Camera;
				geometryPropertyFeature3DInfoControl.Feature3D.Camera = camera;
				// Reassigns the feature to the same property so that the control's setter runs
				// again with the updated camera.
				geometryPropertyFeature3DInfoControl.Feature3D = geometryPropertyFeature3DInfoControl.Feature3D;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 修改二维对象属性时触发的事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void placemarkSpacialInfoControl_Feature3DChanged(object sender, KMLFeature3DChangedEventArgs e)
		{
			// Same write-back as the Style3D handler: ModifyModels for model layers, then
			// UpdateData on the first selection's layer.
			try
			{
				if (this.m_selection3Ds.Length > 0)
				{
					if (this.m_selection3Ds[0].Layer.Type == Layer3DType.Model)
					{
						Layer3DModel layer3DModel = this.m_selection3Ds[0].Layer as Layer3DModel;
						layer3DModel.ModifyModels(new Feature3D[] { e.Feature3D });
					}
					//修改控件显示的内容
					m_selection3Ds[0].Layer.Selection.UpdateData();
				}
			}
			catch (Exception es)
			{
				Application.ActiveApplication.Output.Output(es.StackTrace, InfoType.Exception);
			}
		}

		#endregion

		/// <summary>
		/// Looks the panel up from the dock bar manager on every call. Returns null when the dock
		/// bar is missing, its control is not a PropertyControl, or the lookup throws.
		/// </summary>
		private PropertyControl GetPropertyControl()
		{
			PropertyControl propertyControl = null;
			try
			{
				IFormMain mainForm = Application.ActiveApplication.MainForm;
				IDockBar dockBar = mainForm.DockBarManager[typeof(PropertyControl)];
				propertyControl = dockBar.Control as PropertyControl;

			}
			catch
			{
			}
			return propertyControl;
		}
		#endregion

		#region registerEvents
		/// <summary>
		/// Four events go through weak wrappers and the rest are attached directly, with -= before
		/// += so that each handler is attached at most once. Everything runs in one try block, so a
		/// failure part way through silently skips the remaining subscriptions. RightControlChanged
		/// is hooked only if the property panel's control already exists at this point.
		/// </summary>
		private void RegisterEvents()
		{
			try
			{
				//响应地图双击事件
				this.MouseDelegate = new MouseEventHandler(SceneControl_MouseDoubleClick);
				this.WeakMouseDelegate = new WeakMouseEventHandler(this.MouseDelegate)
				{
					RemoveDelegateCode = weakEventHandler => this.m_formScene.SceneControl.MouseDoubleClick -= weakEventHandler
				};
				//使用创建成弱委托对象的方式向事件添加处理程序
				this.m_formScene.SceneControl.MouseDoubleClick += this.WeakMouseDelegate;
				this.EventDelegate = new EventHandler(SceneControl_Disposed);
				this.WeakEventDelegate = new WeakEventHandler(this.EventDelegate)
				{
					RemoveDelegateCode = weakEventHandler => this.m_formScene.SceneControl.Disposed -= weakEventHandler
				};
				this.m_formScene.SceneControl.Disposed += this.WeakEventDelegate;
				this.Layer3DRemovedDelegate = new Layer3DRemovedEventHandler(Layers_Layer3DRemoved);
				this.WeakLayer3DRemovedDelegate = new WeakLayer3DRemovedEventHandler(this.Layer3DRemovedDelegate)
				{
					RemoveDelegateCode = weakEventHandler => this.m_formScene.SceneControl.Scene.Layers.Layer3DRemoved -= weakEventHandler
				};
				this.m_formScene.SceneControl.Scene.Layers.Layer3DRemoved += this.WeakLayer3DRemovedDelegate;
				this.ObjectSelectChangedDelegate = new ObjectSelectChangedEventHandler(SceneControl_ObjectSelectChanged);
				this.WeakObjectSelectChangedDelegate = new WeakObjectSelectChangedEventHandler(this.ObjectSelectChangedDelegate)
				{
					RemoveDelegateCode = weakEventHandler => this.m_formScene.SceneControl.ObjectSelectChanged -= weakEventHandler
				};
				this.m_formScene.SceneControl.ObjectSelectChanged += this.WeakObjectSelectChangedDelegate;

				// Removing first guards against a second subscription, because a new delegate with
				// the same target and method compares equal.
				this.m_formScene.SceneControl.ObjectModified -= new ObjectEventHandler(SceneControl_ObjectModified);
				this.m_formScene.SceneControl.ObjectModified += new ObjectEventHandler(SceneControl_ObjectModified);
				this.m_formScene.SceneControl.Scene.Layers.Layer3DEditableChanged -= new Layer3DEditableChangedEventHandler(Layers_Layer3DEditableChanged);
				this.m_formScene.SceneControl.Scene.Layers.Layer3DEditableChanged += new Layer3DEditableChangedEventHandler(Layers_Layer3DEditableChanged);
				this.m_formScene.Activated -= new EventHandler(m_formScene_Activated);
				this.m_formScene.Activated += new EventHandler(m_formScene_Activated);
				this.m_formScene.Deactivate -= new EventHandler(m_formScene_Deactivate);
				this.m_formScene.Deactivate += new EventHandler(m_formScene_Deactivate);

				this.DockBarClosingDelegate = new EventHandler<System.ComponentModel.CancelEventArgs>(DockBarManager_DockBarClosingEvent);
				this.WeakDockBarClosingDelegate = new TWeakEventHandler<CancelEventArgs>(this.DockBarClosingDelegate)
				{
					RemoveDelegateCode = weakEventHandler => Application.ActiveApplication.MainForm.DockBarManager.DockBarClosingEvent -= weakEventHandler
				};
				Application.ActiveApplication.MainForm.DockBarManager.DockBarClosingEvent += this.WeakDockBarClosingDelegate;
				this.DockBarAutoHidingDelegate = new EventHandler<CancelEventArgs>(DockBarManager_DockBarAutoHidingEvent);
				this.WeakDockBarAutoHidingDelegate = new TWeakEventHandler<CancelEventArgs>(this.DockBarAutoHidingDelegate)
				{
					RemoveDelegateCode = weakEventHandler => (Application.ActiveApplication.MainForm.DockBarManager as _DockBarManager).DockBarAutoHidingEvent -= weakEventHandler
				};
				(Application.ActiveApplication.MainForm.DockBarManager as _DockBarManager).DockBarAutoHidingEvent += this.WeakDockBarAutoHidingDelegate;
				// The right-pane change hook needs an already-built PropertyControl; otherwise it
				// is not attached here.
				IDockBar dockbar = Application.ActiveApplication.MainForm.DockBarManager[typeof(PropertyControl)];
				if (dockbar != null && dockbar.Control != null)
				{
					PropertyControl propertyControl = dockbar.Control as PropertyControl;
					propertyControl.RightControlChanged += new EventHandler(propertyControl_RightControlChanged);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Removes the weak wrappers through the instances stored in the fields, and the directly
		/// attached handlers through new, equal delegates. There is no try block, so a failed
		/// removal stops the ones after it.
		/// </summary>
		internal void UnRegisterEvents()
		{
			this.m_formScene.SceneControl.MouseDoubleClick -= this.WeakMouseDelegate;
			this.m_formScene.SceneControl.Disposed -= this.WeakEventDelegate;
			this.m_formScene.SceneControl.Scene.Layers.Layer3DRemoved -= this.WeakLayer3DRemovedDelegate;
			this.m_formScene.SceneControl.ObjectSelectChanged -= this.WeakObjectSelectChangedDelegate;
			this.m_formScene.SceneControl.ObjectModified -= new ObjectEventHandler(SceneControl_ObjectModified);
			this.m_formScene.SceneControl.Scene.Layers.Layer3DEditableChanged -= new Layer3DEditableChangedEventHandler(Layers_Layer3DEditableChanged);
			this.m_formScene.Activated -= new EventHandler(m_formScene_Activated);
			this.m_formScene.Deactivate -= new EventHandler(m_formScene_Deactivate);
			Application.ActiveApplication.MainForm.DockBarManager.DockBarClosingEvent -= this.WeakDockBarClosingDelegate;
			(Application.ActiveApplication.MainForm.DockBarManager as _DockBarManager).DockBarAutoHidingEvent -= this.WeakDockBarAutoHidingDelegate;
		}

		/// <summary>
		/// Refreshes the cached selection. If the panel is visible and shows a Feature3D info
		/// control, and the first selection is on a KML layer with items, the feature with the
		/// first selected ID is looked up again and assigned to the "Feature3D" property through
		/// reflection. An empty selection clears the panel.
		/// </summary>
		private void SceneControl_ObjectModified(object sender, ObjectEventArgs e)
		{
			try
			{
				this.m_selection3Ds = this.m_formScene.SceneControl.Scene.FindSelection(true);
				if (this.m_selection3Ds.Length > 0)
				{
					IFormMain mainForm = Application.ActiveApplication.MainForm;
					IDockBar dockBar = mainForm.DockBarManager[typeof(PropertyControl)];

					PropertyControl propertyControl = dockBar.Control as PropertyControl;
					//更改要素属性产生新几何对象时执行
					if (dockBar.Visible
						&& propertyControl.RightControl is GeometryPropertyFeature3DInfoControl)
					{
						GeometryPropertyFeature3DInfoControl geometryPropertyFeature3DInfoControl = propertyControl.RightControl as GeometryPropertyFeature3DInfoControl;
						// Calls FindSelection again here instead of using the array refreshed
						// above.
						Selection3D selection3D = this.m_formScene.SceneControl.Scene.FindSelection(true)[0];
						if (selection3D.Layer.Type == (Layer3DType.KML) && selection3D.Count >= 1)
						{
							Feature3D feature3D = selection3D.Layer.Features.FindFeature(selection3D[0], Feature3DSearchOption.ByFeatureID);
							PropertyInfo pi = geometryPropertyFeature3DInfoControl.GetType().GetProperty("Feature3D");
							pi.SetValue(geometryPropertyFeature3DInfoControl, feature3D, null);
						}
					}
				}
				else
				{
					ClearPropertyControls();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 选择集发生改变
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SceneControl_ObjectSelectChanged(object sender, ObjectSelectChangedEventArgs e)
		{
			// A hidden panel is not refilled. An empty selection clears the panel whether or not
			// it is visible.
			try
			{
				this.m_selection3Ds = this.m_formScene.SceneControl.Scene.FindSelection(true);
				if (this.m_selection3Ds.Length > 0)
				{
					IFormMain mainForm = Application.ActiveApplication.MainForm;
					IDockBar dockBar = mainForm.DockBarManager[typeof(PropertyControl)];
					PropertyControl propertyControl = dockBar.Control as PropertyControl;
					if (dockBar.Visible)
					{
						SetGeometryProperty(propertyControl, this.m_selection3Ds[0]);
						// After the new content is built, its editability is aligned with the
						// first selection's layer.
						RefreshLayerEditable(this.m_selection3Ds[0].Layer.IsEditable);
					}
				}
				else
				{
					ClearPropertyControls();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 是否可编辑变化
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		private void Layers_Layer3DEditableChanged(object sender, Layer3DEditableChangedEventArgs args)
		{
			// Prefers the cached selection. Without one, it takes editability from the layer of
			// the node selected in the layers tree, and a null layer leaves the panel unchanged.
			try
			{
				if (this.m_selection3Ds.Length > 0)
				{
					RefreshLayerEditable(this.m_selection3Ds[0].Layer.IsEditable);
				}
				else
				{
					SuperMap.UI.Layer3DsTree layer3DsTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
					SuperMap.UI.Layer3DsTreeNodeBase node = layer3DsTree.SelectedNode as SuperMap.UI.Layer3DsTreeNodeBase;
					SuperMap.Realspace.Layer3D layer3D = m_formScene.GetLayer3D(node);

					if (layer3D != null)
					{
						RefreshLayerEditable(layer3D.IsEditable);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Clears the panel only when its left side is a GeometryPropertyTreeControl, leaving other
		/// kinds of content in place.
		/// </summary>
		private void m_formScene_Deactivate(object sender, EventArgs e)
		{
			PropertyControl propertyControl = GetPropertyControl();
			if (propertyControl != null && propertyControl.LeftControl is GeometryPropertyTreeControl)
			{
				ClearPropertyControls(propertyControl);
			}
		}

		/// <summary>
		/// Fetches the panel and clears it; a missing panel is treated as nothing to clear.
		/// </summary>
		private void ClearPropertyControls()
		{
			try
			{
				PropertyControl propertyControl = GetPropertyControl();
				ClearPropertyControls(propertyControl);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 清空属性窗口
		/// 
		/// 如果传进的参数为null, 那么不清空
		/// </summary>
		/// <param name="propertyControl"></param>
		private void ClearPropertyControls(SuperMap.Desktop.UI.PropertyControl propertyControl)
		{
			// A null panel is left alone. Each side is set to null only when it holds a control.
			try
			{
				if (propertyControl != null)
				{
					if (propertyControl.LeftControl != null)
					{
						propertyControl.LeftControl = null;
					}

					if (propertyControl.RightControl != null)
					{
						propertyControl.RightControl = null;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Refills only a visible panel whose left side is empty or one of the three geometry
		/// trees, so other property content is not overwritten on activation.
		/// </summary>
		private void m_formScene_Activated(object sender, EventArgs e)
		{
			try
			{
				IFormMain mainForm = Application.ActiveApplication.MainForm;
				IDockBar dockBar = mainForm.DockBarManager[typeof(PropertyControl)];
				if (dockBar != null)
				{
					PropertyControl propertyControl = dockBar.Control as PropertyControl;
					if (propertyControl != null && dockBar.Visible)
					{
						if (propertyControl.LeftControl == null
							|| propertyControl.LeftControl is GeometryPropertyTreeControl
							|| propertyControl.LeftControl is GeometryPropertyTreeMapLayoutControl
							|| propertyControl.LeftControl is Geometry3DPropertyTreeControl
							)
						{
							ShowGeometryProperty();
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Whenever the right pane becomes anything other than the screen-layer picture control,
		/// every screen-layer item is deselected.
		/// </summary>
		private void propertyControl_RightControlChanged(object sender, EventArgs e)
		{
			try
			{
				PropertyControl propertyControl = sender as PropertyControl;
				if (!(propertyControl.RightControl is GeometryPropertySreenLayer3DPicture3DControl))
				{
					//解决编辑状态下选择一个文本进行几何属性查看，选择图表不进行属性查看，若之前文本存在选择状态，而导致的下次查看图表属性时无法编辑图表对象，只能平移的BUG
					ClearScreenLayer3DSelection();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 隐藏面板事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DockBarManager_DockBarAutoHidingEvent(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Hiding a dock bar also deselects all screen-layer items.
			try
			{
				ClearScreenLayer3DSelection();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 关闭面板事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DockBarManager_DockBarClosingEvent(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		/// <summary>
		/// 删除图层时，更新属性窗口
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		private void Layers_Layer3DRemoved(object sender, Layer3DRemovedEventArgs args)
		{
			// When a visible panel shows the 3D geometry tree, it is rebuilt through
			// ShowGeometryProperty, which re-reads the selection after the removal.
			try
			{
				PropertyControl propertyControl = GetPropertyControl();
				if (propertyControl != null && propertyControl.Visible)
				{
					//如果不是几何三维对象属性窗口，则不更新
					if (propertyControl.LeftControl is Geometry3DPropertyTreeControl)
					{
						ShowGeometryProperty();
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Clears the panel only when it currently shows the 3D geometry tree.
		/// </summary>
		private void SceneControl_Disposed(object sender, EventArgs e)
		{
			try
			{
				PropertyControl propertyControl = GetPropertyControl();
				if (propertyControl != null && propertyControl.LeftControl is Geometry3DPropertyTreeControl)
				{
					ClearPropertyControls(propertyControl);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Same as the selection-change handler, except that an empty selection leaves the panel as
		/// it is.
		/// </summary>
		private void SceneControl_ObjectSelected(object sender, ObjectSelectedEventArgs e)
		{
			try
			{
				this.m_selection3Ds = this.m_formScene.SceneControl.Scene.FindSelection(true);
				if (this.m_selection3Ds.Length > 0)
				{
					IFormMain mainForm = Application.ActiveApplication.MainForm;
					IDockBar dockBar = mainForm.DockBarManager[typeof(PropertyControl)];
					PropertyControl propertyControl = dockBar.Control as PropertyControl;
					if (dockBar.Visible)
					{
						SetGeometryProperty(propertyControl, this.m_selection3Ds[0]);
						RefreshLayerEditable(this.m_selection3Ds[0].Layer.IsEditable);
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private bool HasScreenLayer3DSelected()
		{
			// Scans item indexes upward and stops at the first selected item. Zero items, or an
			// exception, give false.
			bool hasSelect = false;
			try
			{
				int screenLayerCount = 0;
				int itemCount = this.m_formScene.SceneControl.Scene.ScreenLayer.Count;
				for (screenLayerCount = 0; screenLayerCount < itemCount; screenLayerCount++)
				{
					if (this.m_formScene.SceneControl.Scene.ScreenLayer.IsSelected(screenLayerCount))
					{
						hasSelect = true;
						break;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return hasSelect;
		}

		private void ClearScreenLayer3DSelection()
		{
			try
			{
				// The item count is read once; each index from 0 to count minus 1 is deselected,
				// and errors are swallowed.
				ScreenLayer3D screenLayer3D = this.m_formScene.SceneControl.Scene.ScreenLayer;
				int screenLayerCount = 0;
				int itemCount = screenLayer3D.Count;
				for (screenLayerCount = 0; screenLayerCount < itemCount; screenLayerCount++)
				{
					screenLayer3D.SetSelected(screenLayerCount, false);
				}
			}
			catch
			{
			}
		}
		#endregion

		#region update Geometry Status
		/// <summary>
		/// 在场景窗口中双击对象时显示几何属性
		/// </summary>
		private void SceneControl_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			try
			{
				SceneControl sceneControl = this.m_formScene.SceneControl;
				// A double-click that hits the navigation control does not open the geometry
				// properties.
				if (!sceneControl.NavigationControl.HitTest(new Point(e.X, e.Y)))//判断是否命中箭头
				{
					//显示几何属性执行，显示几何属性菜单点击次数+1 ，
					ShowGeometryProperty();
				}
			}
			catch (Exception exc)
			{
				Application.ActiveApplication.Output.Output(exc.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 填充三维对象属性到属性面板中
		/// </summary>
		/// <param name="propertyControl">属性面板</param>
		/// <param name="selection3D">选择集</param>
		private void SetGeometryProperty(PropertyControl propertyControl, Selection3D selection3D)
		{
			// If the current right control holds unsaved changes (IsModifyed), the data-changing
			// event on the left control decides whether to cancel. When it cancels, the tree keeps
			// its old data. Only right controls derived from GeometryPropertyControlBase are
			// checked.
			try
			{
				Geometry3DPropertyTreeControl treeControl = GetGeometryPropertyTreeControl(propertyControl);
				GeometryPropertyControlBase geometryPropertyControlBase = propertyControl.RightControl as GeometryPropertyControlBase;
				bool isCancel = false;
				if (geometryPropertyControlBase != null && geometryPropertyControlBase.IsModifyed)
				{
					isCancel = SuperMap.Desktop.UI.CommonToolkit.SendPropertyControlDataChangingEvent(propertyControl.LeftControl);
				}
				if (!isCancel)
				{
					UpdateGeometryProperty(treeControl, selection3D);
				}
			}
			catch (Exception e)
			{
				Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 获取几何三维对象属性树
		/// </summary>
		/// <param name="propertyControl"></param>
		/// <returns></returns>
		private Geometry3DPropertyTreeControl GetGeometryPropertyTreeControl(PropertyControl propertyControl)
		{
			// Reuses an existing 3D geometry tree. Otherwise it creates one, hooks its node-change
			// event and installs it on the left, so the hook is added only once per tree.
			Geometry3DPropertyTreeControl geometry3DPropertyTreeControl = null;
			try
			{
				Control leftControl = propertyControl.LeftControl;
				if (leftControl is Geometry3DPropertyTreeControl)
				{
					geometry3DPropertyTreeControl = leftControl as Geometry3DPropertyTreeControl;
				}
				else
				{
					geometry3DPropertyTreeControl = new Geometry3DPropertyTreeControl();
					geometry3DPropertyTreeControl.SeletedNodeChanged += new EventHandler(result_SeletedNodeChanged);
					geometry3DPropertyTreeControl.ParentPropertyControl = propertyControl;
					propertyControl.LeftControl = geometry3DPropertyTreeControl;
				}
			}
			catch
			{
			}
			return geometry3DPropertyTreeControl;
		}

		/// <summary>
		/// 更新对象属性信息
		/// </summary>
		/// <param name="treeControl"></param>
		/// <param name="selection3D"></param>
		private void UpdateGeometryProperty(Geometry3DPropertyTreeControl treeControl, Selection3D selection3D)
		{
			// Chooses the tree's Data by layer type. AutoReleaseData is true for objects created
			// here (the model feature from GetModels, the selection objects, the recordsets) and
			// false for the KML features found in the layer's feature collection. An unmatched
			// layer type, or an empty selection, leaves the tree's data unchanged.
			try
			{
				if (selection3D.Layer.Type == (Layer3DType.KML) && selection3D.Count >= 1)
				{
					//支持补充情况
					List<Feature3D> feature3Ds = new List<Feature3D>();
					// Every selected ID is looked up, so for example three selected placemarks
					// give a three-element array, and the tree lists each of them.
					for (int i = 0; i < selection3D.Count; i++)
					{
						Feature3D feature3D = selection3D.Layer.Features.FindFeature(selection3D[i], Feature3DSearchOption.ByFeatureID);
						feature3Ds.Add(feature3D);
					}
					treeControl.Data = feature3Ds.ToArray();
					treeControl.IsSCM = false;
					treeControl.AutoReleaseData = false;
				}
				//支持三维模型文件
				else if (selection3D.Layer.Type == Layer3DType.Model && selection3D.Count >= 1)
				{
					Layer3DModel layer3DModel = selection3D.Layer as Layer3DModel;
					// Only the first selected ID is fetched. If GetModels returns nothing, the
					// tree keeps its previous data.
					Feature3D[] feature3Ds = layer3DModel.GetModels(new int[] { selection3D[0] });
					if (feature3Ds.Length > 0)
					{
						Feature3D feature3D = feature3Ds[0];
						treeControl.Data = feature3D;
						treeControl.IsSCM = true;
						treeControl.AutoReleaseData = true;
					}
				}
				//增加倾斜摄影
				else if (selection3D.Layer.Type == Layer3DType.OSGB
					&& selection3D.Count > 0)
				{
					// The OSGB and vector-file selection objects are built from the layer itself,
					// not from the IDs in selection3D.
					Layer3DOSGBFileSelection osgbFileSelection = new Layer3DOSGBFileSelection(selection3D.Layer as Layer3DOSGBFile);
					treeControl.Data = osgbFileSelection;
					treeControl.AutoReleaseData = true;
				}
				//增加矢量文件
				else if (selection3D.Layer.Type == Layer3DType.VectorFile
					&& selection3D.Count > 0)
				{
					Layer3DVectorFileSelection vectorFileSelection = new Layer3DVectorFileSelection(selection3D.Layer as Layer3DVectorFile);
					treeControl.Data = vectorFileSelection;
					treeControl.AutoReleaseData = true;
				}
				//增加对数据集Layer3DDataset几何三维对象类型的查看以潜入属性查看中
				else if (selection3D.Layer.Type == Layer3DType.Dataset && selection3D.Count >= 1)
				{
					Recordset recordset = selection3D.ToRecordset();
					treeControl.Data = recordset;
					treeControl.AutoReleaseData = true;
				}
				//支持4D图
				else if (selection3D.Layer.Type == Layer3DType.Map && selection3D.Count >= 1)
				{
					// Walks the 2D map's layers in order and uses the first one that has selected
					// items; with none, nothing is set.
					Layer3DMap layer3DMap = selection3D.Layer as Layer3DMap;
					Map map = layer3DMap.Map;
					foreach (Layer layer in map.Layers)
					{
						if (layer.Selection != null && layer.Selection.Count >= 1)
						{
							Recordset recordset = layer.Selection.ToRecordset();
							treeControl.Data = recordset;
							treeControl.AutoReleaseData = true;
							break;
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Refreshes the selection first, so that a control created next reads the current layer's
		/// editability. It then updates the right pane for the node's type.
		/// </summary>
		private void result_SeletedNodeChanged(object sender, EventArgs e)
		{
			try
			{
				this.m_selection3Ds = this.m_formScene.SceneControl.Scene.FindSelection(true);
				PropertyControl propertyControl = this.GetPropertyControl();
				Geometry3DPropertyTreeControl treeControl = sender as Geometry3DPropertyTreeControl;
				this.UpdatePropertyControl(treeControl, treeControl.SelectedNode.NodeType);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Sets IsEditable on the first matching type only; a null right control or any other type
		/// is left alone. A null panel throws here, and every caller wraps the call in try.
		/// </summary>
		private void RefreshLayerEditable(bool bEnable)
		{
			SuperMap.Desktop.UI.PropertyControl propertyControl = GetPropertyControl();
			Control rightControl = propertyControl.RightControl;
			if (rightControl != null && rightControl is GeometryPropertyStyle3DControl)
			{
				(rightControl as GeometryPropertyStyle3DControl).IsEditable = bEnable;
			}
			else
				if (rightControl != null && rightControl is GeometryPropertyControlBase)
				{
					(rightControl as GeometryPropertyControlBase).IsEditable = bEnable;
				}
				else
					if (rightControl != null && rightControl is GeometryPropertyFeature3DInfoControl)
					{
						(rightControl as GeometryPropertyFeature3DInfoControl).IsEditable = bEnable;
					}
					else
						if (rightControl != null && rightControl is GeometryPropertyGeoModelControl)
						{
							(rightControl as GeometryPropertyGeoModelControl).IsEditable = bEnable;
						}
		}
		#endregion

		#region dispose
		/// <summary>
		/// Shows features supplied by the caller. AutoReleaseData is false, so the tree does not
		/// release them. Editability comes from the given layer, not from the cached selection.
		/// Unlike the private overload, this one does not ask about unsaved changes.
		/// </summary>
		public void SetGeometryProperty(PropertyControl propertyControl, Feature3D[] feature3Ds, Layer3D layer3D)
		{
			try
			{
				Geometry3DPropertyTreeControl geometry3DPropertyTreeControl = GetGeometryPropertyTreeControl(propertyControl);
				geometry3DPropertyTreeControl.Data = feature3Ds;
				geometry3DPropertyTreeControl.AutoReleaseData = false;
				RefreshLayerEditable(layer3D.IsEditable);
			}
			catch (Exception e)
			{
				Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 设置索引
		/// </summary>
		/// <param name="propertyControl"></param>
		/// <param name="index"></param>
		public void SetGeometryProperty(PropertyControl propertyControl, int index)
		{
			// Stores an int index as the tree data, which matches the screen-layer picture branch
			// in UpdatePropertyControl, where Data is cast back to int.
			try
			{
				Geometry3DPropertyTreeControl geometry3DPropertyTreeControl = GetGeometryPropertyTreeControl(propertyControl);
				geometry3DPropertyTreeControl.Data = index;
				geometry3DPropertyTreeControl.AutoReleaseData = false;
				// Editability is refreshed only when the cached selection is non-empty; otherwise
				// the right control keeps its current state.
				if (m_selection3Ds.Length > 0)
				{
					RefreshLayerEditable(this.m_selection3Ds[0].Layer.IsEditable);
				}
			}
			catch (Exception e)
			{
				Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
			}
		}


		/// <summary>
		/// Creates new delegates for the removal, which works because they compare equal to the
		/// ones attached in RegisterEvents.
		/// </summary>
		public void Dispose()
		{
			this.m_formScene.Activated -= new EventHandler(m_formScene_Activated);
			this.m_formScene.Deactivate -= new EventHandler(m_formScene_Deactivate);
		}
		#endregion
	}
}
