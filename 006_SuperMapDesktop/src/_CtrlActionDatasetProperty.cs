/*
 * Shows the properties of datasets in the property dock panel. The first instance created (or the
 * first after the data view plugin unloads) hooks the main form's Loaded event through a weak
 * wrapper, and that handler then subscribes to the workspace tree's SelectionChanged. When a
 * dataset node is selected while the panel is visible, the flag m_runFromSelectTree is set and Run
 * is called. Run gathers datasets from the active datasets or the first selected tree node and
 * picks a property tree control type from their type. SetPropertyControl creates or reuses that
 * control by reflection and hands it the datasets. Unloading the data view plugin removes the
 * handlers and re-arms the static registration flag.
 */
using System;
using System.Collections.Generic;

using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
	/// <summary>
    /// <para type="summary">【数据视图】-【属性表】操作类</para>
    /// </summary>
    /// <seealso cref="SuperMap.Desktop.CtrlAction" />
	internal class _CtrlActionDatasetProperty : CtrlAction
	{
		/// <summary>
		/// Static, so all instances share it: true means the next constructed instance registers
		/// the global handlers; the constructor clears it and the data view plugin unloading sets
		/// it back.
		/// </summary>
		private static bool SingleRegister = true;
        /// <summary>
        /// 点击属性表选项卡后是否由右侧树节点的选中而触发.
        /// 如果是点击”属性表“选择上下文菜单而来，则值为False
        /// </summary>
        private bool m_runFromSelectTree = false;

		/// <summary>
		/// Kept in an instance field so this object holds a reference to the delegate that the
		/// WeakEventHandler wraps.
		/// </summary>
		private EventHandler WeakEventDelegate;
        /// <summary>
        /// 构造函数
        /// </summary>
	    public _CtrlActionDatasetProperty()
            : base()
        {
            try
            {
                // Only the first instance after startup, or after the data view plugin unloads,
                // registers; later instances skip straight to finally.
                if (SingleRegister)
                {
                    WeakEventDelegate = new EventHandler(MainForm_Loaded);
                    IFormMain formMain = Application.ActiveApplication.MainForm;
                    WeakEventHandler weakHandler = new WeakEventHandler(WeakEventDelegate);
                    // Supplies the WeakEventHandler with the code that detaches a handler from the
                    // main form's Loaded event.
                    weakHandler.RemoveDelegateCode = new Action<EventHandler>(delegate(EventHandler weakEventHandler)
                    {
                        Application.ActiveApplication.MainForm.Loaded -= weakEventHandler;
                    });
                    formMain.Loaded += (EventHandler)weakHandler;
                    // Subscribed directly rather than through a weak wrapper, so this instance
                    // stays referenced by the plugin manager until the handler is removed on
                    // unload.
                    Application.ActiveApplication.PluginManager.PluginUnloaded += new PluginUnloadedEventHandler(PluginManager_PluginUnloaded);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Cleared in finally, so even if registration throws partway the later instances
                // do not try again until a plugin unload resets it.
                SingleRegister = false;
            }
        }

        private void PluginManager_PluginUnloaded(object sender, PluginUnloadedEventArgs e)
        {
            try
            {
                // Only the data view plugin triggers teardown; the class name is compared ignoring
                // case.
                if (e.Plugin.PluginInfo.ClassName.Equals("SuperMap.Desktop._PluginDataView", StringComparison.CurrentCultureIgnoreCase))
                {
                    Application.ActiveApplication.MainForm.Loaded -= new EventHandler(MainForm_Loaded);
                    Application.ActiveApplication.PluginManager.PluginUnloaded -= new PluginUnloadedEventHandler(PluginManager_PluginUnloaded);
                    WorkspaceControlManager manager = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                    if (manager != null && manager.WorkspaceTree != null)
                    {
                        manager.WorkspaceTree.SelectionChanged -= new SelectionChangedEventHandler(WorkspaceTree_SelectionChanged);
                    }
                    // Re-armed so an instance created after the plugin is loaded again performs
                    // the registration again.
                    SingleRegister = true;
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void MainForm_Loaded(object sender, EventArgs e)
        {
            try
            {
                WorkspaceControlManager manager = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                if (manager != null && manager.WorkspaceTree != null)
                {
                    //首先解除事件绑定，以解决manager会被反复漏掉问题
                    manager.WorkspaceTree.SelectionChanged -= new SelectionChangedEventHandler(WorkspaceTree_SelectionChanged);
                    // Delegates compare equal by target and method, so the removal just above
                    // matches any earlier subscription made by this same instance and at most one
                    // stays attached.
                    manager.WorkspaceTree.SelectionChanged += new SelectionChangedEventHandler(WorkspaceTree_SelectionChanged);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void WorkspaceTree_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // The dock bar is looked up by its control type; when it is missing or hidden,
                // tree selections do nothing, so selecting nodes never opens the panel by itself.
                IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(PropertyControl)];
                if (dockBar != null && dockBar.Visible)
                {
                    // DatasetAll is used as a bit mask: any overlap with the first selected node's
                    // type counts as a dataset node. Only the first node is checked.
                    if (e.SelectedNodes.Length > 0 && (WorkspaceTreeNodeDataType.DatasetAll & ((WorkspaceTreeNodeBase)e.SelectedNodes[0]).NodeType) != 0)
                    {
                        // Tells Run that the call came from a tree selection, so Run skips the
                        // FunctionRun record for the chosen function id.
                        m_runFromSelectTree = true;
                        Run();
                    }
                    else
                    {
                        PropertyControl propertyControl = dockBar.Control as PropertyControl;
                        // The panel is cleared only when its left side holds a
                        // DatasetPropertyTreeControl, so unrelated property content shown for
                        // other nodes is left alone.
                        if (propertyControl != null && propertyControl.LeftControl is SuperMap.Desktop.UI.DatasetPropertyTreeControl)
                        {
                            propertyControl.LeftControl = null;
                            propertyControl.RightControl = null;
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
		/// <para type="description"> 属性表操作运行方法。</para>
		/// </summary>
        public override void Run()
		{
            // Stays at its default until a dataset type branch assigns it; FunctionSuccess and the
            // exception output both report whatever value it holds at that point.
            FunctionID id = default(FunctionID);
			try
			{
                IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(PropertyControl)];
				// Build is called before Control is read, so that the property control can be
				// obtained from the dock bar.
				dockBar.Build();
                PropertyControl propertyControl = dockBar.Control as PropertyControl;
                bool isCancel = false;
				// When the right side holds unsaved edits, a changing event is raised for the left
				// control; a true result cancels the switch and leaves the panel as it is.
				if ((propertyControl.RightControl is DataPropertyControl) && ((DataPropertyControl)propertyControl.RightControl).IsModifyed)
				{
                    isCancel = SuperMap.Desktop.UI.CommonToolkit.SendPropertyControlDataChangingEvent(propertyControl.LeftControl);
				}
                if (isCancel == false)
                {
                    WorkspaceControlManager manager = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();

                    List<Dataset> listDataset = new List<Dataset>();
                    //判断是否有激活的数据集
                    if (Application.ActiveDatasets.Length > 0)
                    {
                        // Active datasets take precedence; the tree selection is consulted only
                        // when there are none.
                        listDataset.AddRange(Application.ActiveDatasets);
                    }
                    else if (manager.SelectedNodes.Length > 0)
                    {//激活的数据集为空,用右侧树选中的第一个节点处理.
                        WorkspaceTreeNodeDataType nodeType = ((WorkspaceTreeNodeBase)manager.SelectedNodes[0]).NodeType;
                        if ((WorkspaceTreeNodeDataType.DatasetAll & nodeType) != 0)
                        {
                            // The node's data is cast with as, so a node whose data is not a
                            // Dataset adds nothing and the panel is cleared below.
                            Dataset dataset = ((WorkspaceTreeNodeBase)manager.SelectedNodes[0]).GetData() as Dataset;
                            if (dataset != null)
                            {
                                listDataset.Add(dataset);
                            }
                        }
                    }

                    if (listDataset.Count > 0 && listDataset[0] != null)
                    {
                        dockBar.Visible = true;

                        #region 设置属性控件
                        //首先判断选中的节点是否是同一类节点
                        Dataset firstDataset = listDataset[0];
                        // Compares runtime CLR types, not DatasetType: for example, a vector and
                        // an image dataset differ and get the mixed control. The early return
                        // skips FunctionSuccess, and id is still its default at that point.
                        Type typeOfFirstDataset = firstDataset.GetType();
                        foreach (Dataset ds in listDataset)
                        {
                            if (typeOfFirstDataset != ds.GetType())
                            {///有不同的类型，初始化混合数据类型属性控件
                                SetPropertyControl(propertyControl, typeof(MutiSelectDatasetPropertyTreeControl), listDataset.ToArray(), id);
                                return;
                            }
                        }
                        // Reached only when every dataset shares the first one's runtime type, so
                        // the first dataset's DatasetType decides the control for all of them.
                        switch (firstDataset.Type)
                        {
                            case DatasetType.Point:
                            case DatasetType.Line:
                            case DatasetType.Text:
                            case DatasetType.Region:
                            case DatasetType.CAD:
                            case DatasetType.Network:
                            case DatasetType.Network3D:
                            case DatasetType.Tabular:
                            case DatasetType.ParametricLine:
                            case DatasetType.ParametricRegion:
                            case DatasetType.LineM:
                            case DatasetType.Point3D:
                            case DatasetType.Line3D:
                            case DatasetType.Region3D:
                            case DatasetType.Model:
                                // All of these vector-like, tabular, network and 3D types share
                                // the vector property control and the vector function id.
                                id = FunctionID.DatasetVectorInfoManager;
                                if (!m_runFromSelectTree)
                                {
                                    Application.ActiveApplication.UserInfoManage.FunctionRun(id);
                                }
                                //有相同的矢量数据源或表，初始化矢量数据集属性控件
                                List<Dataset> vectorDts = new List<Dataset>();
                                foreach (Dataset ds in listDataset)
                                {
                                    // Since all datasets share one runtime type, either every
                                    // dataset passes this filter or none does; with none, the
                                    // control receives an empty array.
                                    if (ds is DatasetVector)
                                    {
                                        vectorDts.Add(ds);
                                    }
                                }
                                SetPropertyControl(propertyControl, typeof(DatasetVectorPropertyTreeControl), vectorDts.ToArray(), id);
                                break;
                            case DatasetType.Image:
                                id = FunctionID.DatasetImageInfoManager;
                                if (!m_runFromSelectTree)
                                {
                                    Application.ActiveApplication.UserInfoManage.FunctionRun(id);
                                }
                                List<Dataset> imgDataset = new List<Dataset>();
                                foreach (Dataset ds in listDataset)
                                {
                                    // Same filter as the vector branch, keeping only DatasetImage
                                    // instances for the image control.
                                    if (ds is DatasetImage)
                                    {
                                        imgDataset.Add(ds);
                                    }
                                }
                                SetPropertyControl(propertyControl, typeof(DatasetImagePropertyTreeControl), imgDataset.ToArray(), id);
                                break;
                            case DatasetType.Grid:
                                id = FunctionID.DatasetGridInfoManager;
                                if (!m_runFromSelectTree)
                                {
                                    Application.ActiveApplication.UserInfoManage.FunctionRun(id);
                                }
                                List<Dataset> gridDts = new List<Dataset>();
                                foreach (Dataset ds in listDataset)
                                {
                                    // Keeps only DatasetGrid instances for the grid control.
                                    if (ds is DatasetGrid)
                                    {
                                        gridDts.Add(ds);
                                    }
                                }
                                SetPropertyControl(propertyControl, typeof(DatasetGridPropertyTreeControl), gridDts.ToArray(), id);
                                break;
                            case DatasetType.ImageCollection:
                                id = FunctionID.DatasetImageCollectionInfoManager;
                                if (!m_runFromSelectTree)
                                {
                                    Application.ActiveApplication.UserInfoManage.FunctionRun(id);
                                }
                                List<Dataset> datasetImageCollections = new List<Dataset>();
                                foreach (Dataset ds in listDataset)
                                {
                                    // Keeps only DatasetImageCollection instances for the image
                                    // collection control.
                                    if (ds is DatasetImageCollection)
                                    {
                                        datasetImageCollections.Add(ds);
                                    }
                                }
                                SetPropertyControl(propertyControl, typeof(DatasetImageCollectionPropertyTreeControl), datasetImageCollections.ToArray(), id);
                                break;
                            // Any other dataset type gets the generic dataset property control
                            // with the full, unfiltered list.
                            default:
                                id = FunctionID.DatasetBaseInfoManager;
                                if (!m_runFromSelectTree)
                                {
                                    Application.ActiveApplication.UserInfoManage.FunctionRun(id);
                                }
                                SetPropertyControl(propertyControl, typeof(DatasetPropertyTreeControl), listDataset.ToArray(), id);
                                break;
                        }
                        #endregion
                    }
                    else
                    {//右侧树上没有选中节点，释放掉属性表控件
                        // Only these three left controls are cleared; any other left control,
                        // including the mixed and generic dataset controls, stays in place.
                        if (propertyControl.LeftControl is DatasetImagePropertyTreeControl || propertyControl.LeftControl is DatasetGridPropertyTreeControl || propertyControl.LeftControl is DatasetVectorPropertyTreeControl)
                        {
                            propertyControl.LeftControl = null;
                            propertyControl.RightControl = null;
                        }
                    }
                    // Reached on every run that was not cancelled, except the mixed-type early
                    // return, including the case where nothing was found and id is still its
                    // default.
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(id);
                }
			}
			catch (Exception ex)
			{
                // Exceptions are reported together with the function id chosen so far.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, id);
			}
		}

		/// <summary>
		/// 设置属性面板上的属性控件
		/// </summary>
		public void SetPropertyControl(PropertyControl propertyControl, Type controlType, Dataset[] listDataset, FunctionID funID)
		{
			try
			{
				// Reuses a control of the requested type if the left panel already holds one, so
				// switching between datasets of the same kind keeps one instance.
				object pControl = propertyControl.GetControl(PropertyControl.PanelPosition.PanelLeft, controlType);
				if (pControl == null)
				{
					// The control type must have a public parameterless constructor and a
					// ParentPropertyControl property. If either is missing, info or
					// pi_propertyControl is null, and the resulting exception goes to the output
					// with funID.
					System.Reflection.ConstructorInfo info = controlType.GetConstructor(new Type[] { });
					pControl = info.Invoke(new object[] { });
					System.Reflection.PropertyInfo pi_propertyControl = controlType.GetProperty("ParentPropertyControl");
					pi_propertyControl.SetValue(pControl, propertyControl, null);
				}
				// Datasets is assigned on every call, whether the control is new or reused, so a
				// reused control is refreshed with the new selection.
				System.Reflection.PropertyInfo pi_Dataset = controlType.GetProperty("Datasets");
				pi_Dataset.SetValue(pControl, listDataset, null);
				// Cast with as, so an object that is not a WinForms Control leaves the left panel
				// set to null.
				propertyControl.LeftControl = pControl as System.Windows.Forms.Control;
			}
			catch (Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
			}
		}
	}
}
