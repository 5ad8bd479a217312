/*
 * Drives the left-hand tree of the property dock bar for datasources. Two root nodes, one for
 * datasource information and one for the projection, each get one child per active datasource, and
 * selecting a node builds or reuses the matching right-hand control and gives it the chosen
 * datasource. Before the selection moves, the dock bar closes or the panel switches, unsaved edits
 * in the right-hand datasource control are offered for saving, and a Cancel answer vetoes the
 * change. When the projection control reports a change, the handlers either reproject the
 * datasource's data or only replace its coordinate system, asking the user first and closing
 * datasets that are in use. The event handlers and helpers catch exceptions, write the stack trace
 * to the output window and carry on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Properties;
using SuperMap.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal partial class DatasourcePropertyTreeControl : SuperMap.Desktop.UI.UIUserControl
    {
        /// <summary>
        /// The flag is cleared whenever GetRightControl builds a new right-hand control, so the
        /// fresh instance gets subscribed too.
        /// </summary>
        private bool m_isRegistedPrjParamChangedEvent = false;  // 主要是用来标志投影控件的投影参数是否改变事件已经挂接，避免多次挂接。

        /// <summary>
        /// The node most recently selected, set in AfterSelect. While it is null,
        /// SavePreSelectedControlInfo skips its check, so nothing is asked before the first
        /// selection.
        /// </summary>
        private TreeNode m_treeNode;

        private PropertyControl m_propertyControl;

        /// <summary>
        /// The owning property panel. UpDataTreeView and AfterSelect read and write its
        /// CurrentNodeType, and the projection handlers check its LeftControl, so it must be set
        /// before the tree is refreshed.
        /// </summary>
        internal PropertyControl ParentPropertyControl
        {
            get { return m_propertyControl; }
            set { m_propertyControl = value; }
        }

        public DatasourcePropertyTreeControl()
        {
            InitializeComponent();
            // Image, handler and root-node setup is deferred to Load rather than done at
            // construction.
            this.Load += new EventHandler(DatasourcePropertyTreeControl_Load);
        }

        private void DatasourcePropertyTreeControl_Load(object sender, EventArgs e)
        {
            try
            {
                // Copies the current window colour as a plain ARGB value rather than keeping the
                // system colour itself.
                m_treeView.BackColor = Color.FromArgb(System.Drawing.SystemColors.Window.ToArgb());
                // Images are keyed by the root node texts. UpDataTreeView looks up the child
                // images as root text plus "_child", so these keys and the root texts must stay
                // identical.
                m_imageList.Images.Add(DataViewResources.String_TreeNode_Property, DataViewResources.Image_Property_PropertyInfo);
                m_imageList.Images.Add(DataViewResources.String_Projection, DataViewResources.Image_Property_ProjectionInfo);
                m_imageList.Images.Add(DataViewResources.String_TreeNode_Property + "_child", DataViewResources.Image_Property_PropertyInfo_child);
                m_imageList.Images.Add(DataViewResources.String_Projection + "_child", DataViewResources.Image_Property_ProjectionInfo_child);

                // BeforeSelect lets the user veto leaving a node with unsaved edits; AfterSelect
                // then loads the right-hand control for the new node.
                m_treeView.AfterSelect += new TreeViewEventHandler(m_treeView_AfterSelect);
                m_treeView.BeforeSelect += new TreeViewCancelEventHandler(m_treeView_BeforeSelect);
                // These static events are unsubscribed again in Dispose; without that, the static
                // toolkit would keep this control alive and call into it after disposal.
                SuperMap.Desktop.UI.CommonToolkit.DockControlBarClosingEvent += new SuperMap.Desktop.UI.CommonToolkit.DockControlBarClosingEventHandler(_Toolkit_DockControlBarClosingEvent);
                SuperMap.Desktop.UI.CommonToolkit.PropertyControlDataChangingEvent += new SuperMap.Desktop.UI.CommonToolkit.PropertyControlDataChangingEventHandler(_Toolkit_PropertyControlDataChaningEvent);
                // The root Tag is the node type that AfterSelect and UpDataTreeView cast back to
                // PropertyTreeNodeType, and the children copy it.
                TreeNode node = m_treeView.Nodes.Add(DataViewResources.String_TreeNode_Property);
                node.Tag = PropertyTreeNodeType.DatasourceInfo;
                node.ImageKey = DataViewResources.String_TreeNode_Property;
                node.SelectedImageKey = DataViewResources.String_TreeNode_Property;
                // Root order matters: UpDataTreeView falls back to Nodes[0], so the datasource
                // information node is the default.
                TreeNode projectionNode = m_treeView.Nodes.Add(DataViewResources.String_Projection);
                projectionNode.Tag = PropertyTreeNodeType.PrjCoordSysInfo;
                projectionNode.ImageKey = DataViewResources.String_Projection;
                projectionNode.SelectedImageKey = DataViewResources.String_Projection;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Rebuilds the children of both roots from Application.ActiveDatasources and restores the
        /// root selection remembered in the parent panel. It needs ParentPropertyControl set and
        /// relies on Load having created the roots.
        /// </summary>
        public void UpDataTreeView()
        {
            try
            {
                foreach (TreeNode root in m_treeView.Nodes)
                {
                    // Children are rebuilt from scratch in ActiveDatasources order, so a child's
                    // Index equals its datasource's position there. AfterSelect and the projection
                    // handlers index ActiveDatasources with it.
                    root.Nodes.Clear();
                    foreach (Datasource datasource in Application.ActiveDatasources)
                    {
                        TreeNode node = root.Nodes.Add(datasource.Alias);
                        // For a root text T this uses the key T_child registered in Load.
                        node.ImageKey = root.Text + "_child";
                        node.SelectedImageKey = root.Text + "_child";
                        // Children share their root's Tag, so a child is handled as the same node
                        // type as its root.
                        node.Tag = root.Tag;
                    }
                }
                // Only roots are considered below, so a previously selected child is never
                // restored; the selection always lands on a root.
                m_treeView.SelectedNode = null;
                foreach (TreeNode node in this.m_treeView.Nodes)
                {
                    // Assumes every root's Tag is a PropertyTreeNodeType. Because the two roots
                    // carry distinct types, at most one matches.
                    if ((PropertyTreeNodeType)node.Tag == this.ParentPropertyControl.CurrentNodeType)
                    {
                        this.m_treeView.SelectedNode = node;
                    }
                }

                // Example: if CurrentNodeType holds a value neither root carries, the first root
                // is selected and the panel's CurrentNodeType is reset to DatasourceInfo.
                if (m_treeView.SelectedNode == null)
                {
                    m_treeView.SelectedNode = m_treeView.Nodes[0];
                    this.ParentPropertyControl.CurrentNodeType = (PropertyTreeNodeType)this.m_treeView.Nodes[0].Tag;
                }

                m_treeView.ExpandAll();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Asks whether to keep unsaved edits in the right-hand DatasourcePropertyControl. It
        /// returns No when there is no previous node, the right control is of another type, or
        /// nothing is modified; otherwise it returns the user's Yes, No or Cancel. Callers treat
        /// Cancel as a veto on the pending action.
        /// </summary>
        private DialogResult SavePreSelectedControlInfo()
        {
            DialogResult result = DialogResult.No;
            try
            {
                // The is-test is false for null, so nothing is checked before the first
                // AfterSelect.
                if (m_treeNode is TreeNode)
                {
                    // The right-hand control is fetched from the dock bar manager, not from
                    // ParentPropertyControl.
                    IDockBar iProperty = Application.ActiveApplication.MainForm.DockBarManager[typeof(PropertyControl)];
                    PropertyControl propertyControl = iProperty.Control as PropertyControl;
                    // A projection control on the right yields null here, so projection edits
                    // never trigger this prompt.
                    DatasourcePropertyControl preSelectedcontrol = propertyControl.RightControl as DatasourcePropertyControl;
                    if (preSelectedcontrol != null&&preSelectedcontrol.IsModifyed)
                    {
                        // Yes writes the edits to the datasource. No discards them by clearing
                        // IsModifyed, so the next check does not ask again. Cancel leaves both the
                        // edits and the flag as they are.
                        result = MessageBox.Show(ControlsResources.String_PropertyInfo_Modifyed_Notify, SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNoCancel);
                        if (result == DialogResult.Yes)
                        {
                            preSelectedcontrol.UpdateDatasourceInfo(true);
                        }
                        else if (result == DialogResult.No)
                        {
                            preSelectedcontrol.IsModifyed = false;
                        }
                        else
                        {

                        }
                    }
                }

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // An exception inside falls through to No, so a failure here never blocks the caller.
            return result;
        }

        /// <summary>
        /// Toolkit 中停靠控件试图隐藏时发生
        /// </summary>
        /// <param name="sender">发送事件的 Toolkit</param>
        /// <param name="e">传入的数Toolkit 中停靠控件试图隐藏的事件对象</param>
        private void _Toolkit_DockControlBarClosingEvent(object sender, SuperMap.Desktop.UI.CommonToolkit.DockControlBarClosingEventArgs e)
        {
            // Only the property dock bar matters: closing it while a datasource tree is its left
            // panel prompts to save pending edits, and Cancel keeps it open.
            try
            {
                //如果不是属性控件则不做操作。
                if (!(e.Type == DockControlBarType.PropertyControl))
                {
                    return;
                }
                // Any DatasourcePropertyTreeControl on the left qualifies, not just this instance.
                DatasourcePropertyTreeControl tree = e.LeftControl as DatasourcePropertyTreeControl;
                //添加 switch 语句分支是为了防止如将来左边树面板不止一种，当右边动态切换时需要对左面板进行区分。
                switch (e.Type)
                {
                    case DockControlBarType.PropertyControl:
                        if (tree is DatasourcePropertyTreeControl && tree != null)
                        {
                            // A closing that another handler has already cancelled is left alone,
                            // so the user is not asked in that case.
                            if (!e.Cancel)
                            {
                                if (SavePreSelectedControlInfo() == DialogResult.Cancel)
                                {
                                    e.Cancel = true;
                                }
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Runs when the property panel is about to switch its content. If the event's Control is a
        /// DatasourcePropertyTreeControl and nothing has cancelled the switch yet, pending edits
        /// are offered for saving, and Cancel stops the switch.
        /// </summary>
        private void _Toolkit_PropertyControlDataChaningEvent(object sender, SuperMap.Desktop.UI.CommonToolkit.PropertyControlChangingEventArgs e)
        {
            try
            {
                if (e.Control is DatasourcePropertyTreeControl && e.Cancel == false)
                {
                    if (SavePreSelectedControlInfo() == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 左侧 TreeView 结点选择之前发生。
        /// </summary>
        /// <param name="sender">发送事件的 TreeView</param>
        /// <param name="e">传入的 TreeView 结点选择之前的事件对象。</param>
        private void m_treeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                // Cancelling keeps the current node selected, with its edited right-hand control
                // still on screen.
                if (SavePreSelectedControlInfo() == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 左侧 TreeView 结点选择之后发生
        /// </summary>
        /// <param name="sender">发送事件的 TreeView</param>
        /// <param name="e">传入的 TreeView 结点选择之后的事件对象。</param>
        private void m_treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Stored first so that SavePreSelectedControlInfo checks the right-hand control on
                // the next selection change.
                this.m_treeNode = e.Node;
                PropertyTreeNodeType type = PropertyTreeNodeType.DatasourceInfo;
                Datasource datasource = null;
                // Both roots and children carry a Tag, so this branch normally runs; the Tag-less
                // branch reads the type from the parent instead.
                if (e.Node.Tag != null)
                {
                    type = (PropertyTreeNodeType)e.Node.Tag;
                    // A child's text is a datasource alias found in the workspace, and its Index
                    // gives the datasource. A root's text is a resource label, and when no
                    // datasource bears that name the first active datasource is shown. Example:
                    // with datasources A and B, child B has Index 1 and shows
                    // ActiveDatasources[1], while the projection root shows A. With no active
                    // datasources, the index throws and the exception is logged.
                    if (Application.ActiveApplication.Workspace.Datasources[e.Node.Text] is Datasource)
                    {
                        datasource = Application.ActiveDatasources[e.Node.Index];
                    }
                    else
                    {
                        // 防止出现数据源几点无法选中的情况
                        datasource = Application.ActiveDatasources[0];
                    }
                }
                else
                {
                    // Reached only by a node without a Tag; its parent's type is used, and the
                    // node's Index picks the datasource.
                    type = (PropertyTreeNodeType)e.Node.Parent.Tag;
                    datasource = Application.ActiveDatasources[e.Node.Index];
                }

                // The node type picks the right-hand control class; GetRightControl reuses the
                // panel's current control if it is already of that class.
                Type controlType = GetControlType(type);
                Control control = GetRightControl(controlType);

                if (type == PropertyTreeNodeType.PrjCoordSysInfo)
                {
                    (control as ProjectionInfoControl).PrjCoordSys = datasource.PrjCoordSys;
                }
                else
                {
                    // Other controls receive the datasource through a public property named
                    // Datasource found by reflection. Any class GetControlType returns, other than
                    // ProjectionInfoControl, must expose one.
                    PropertyInfo propertyInfo = controlType.GetProperty("Datasource");
                    propertyInfo.SetValue(control, datasource, null);
                }
                // Remembered in the parent panel so that UpDataTreeView can restore the same root
                // after a refresh.
                this.ParentPropertyControl.CurrentNodeType = (PropertyTreeNodeType)this.m_treeNode.Tag;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }



        /// <summary>
        /// Returns the control on the right of the property dock bar, reusing it when its exact
        /// type equals controlType and otherwise constructing one with the parameterless
        /// constructor and installing it. Whenever the result is a ProjectionInfoControl, this tree
        /// subscribes to its parameter change event. On an exception, including a null controlType,
        /// it logs the exception and returns the control it holds at that point, possibly null.
        /// </summary>
        private Control GetRightControl(Type controlType)
        {
            Control control = null;
            try
            {
                IDockBar iProperty = Application.ActiveApplication.MainForm.DockBarManager[typeof(PropertyControl)];
                PropertyControl propertyControl = iProperty.Control as PropertyControl;
                // The type match is exact, so a control of a subclass of controlType is replaced.
                if (propertyControl.RightControl is Control && propertyControl.RightControl.GetType() == controlType)
                {
                    control = propertyControl.RightControl;

                    // Removing before adding keeps this handler subscribed at most once, even if
                    // the flag was reset while the old control lived.
                    if (control is ProjectionInfoControl && this.m_isRegistedPrjParamChangedEvent == false)
                    {
                        (control as ProjectionInfoControl).PrjCoordSysParamChanged -= new ProjectionInfoControl.PrjCoordSysParamChangedEventHandler(DatasourcePropertyTreeControl_PrjCoordSysParamChanged);
                        (control as ProjectionInfoControl).PrjCoordSysParamChanged += new ProjectionInfoControl.PrjCoordSysParamChangedEventHandler(DatasourcePropertyTreeControl_PrjCoordSysParamChanged);
                        this.m_isRegistedPrjParamChangedEvent = true;
                    }
                }
                else
                {
                    // Requires a public parameterless constructor. Otherwise GetConstructor
                    // returns null and the Invoke throws into the catch.
                    ConstructorInfo constructorInfo = controlType.GetConstructor(new Type[0]);
                    control = constructorInfo.Invoke(new object[0]) as Control;
                    propertyControl.RightControl = control;
                    // A new instance has no subscription yet, so the flag is cleared before
                    // subscribing.
                    this.m_isRegistedPrjParamChangedEvent = false;

                    if (control is ProjectionInfoControl && this.m_isRegistedPrjParamChangedEvent == false)
                    {
                        (control as ProjectionInfoControl).PrjCoordSysParamChanged -= new ProjectionInfoControl.PrjCoordSysParamChangedEventHandler(DatasourcePropertyTreeControl_PrjCoordSysParamChanged);
                        (control as ProjectionInfoControl).PrjCoordSysParamChanged += new ProjectionInfoControl.PrjCoordSysParamChangedEventHandler(DatasourcePropertyTreeControl_PrjCoordSysParamChanged);
                        this.m_isRegistedPrjParamChangedEvent = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return control;
        }

        /// <summary>
        /// Routes a projection control change: a change to transformation parameters reprojects the
        /// data, and any other change only replaces the coordinate system.
        /// </summary>
        private void DatasourcePropertyTreeControl_PrjCoordSysParamChanged(object sender, ProjectionInfoControl.CoordSysTransParamArgs e)
        {
            try
            {
                if (e.IsTransParamChanged)
                {
                    this.DoCoordSysTrans(sender as SuperMap.Desktop.UI.ProjectionInfoControl );
                }
                else
                {
                    this.DoPrjcoordSysChanged(sender as SuperMap.Desktop.UI.ProjectionInfoControl );
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Applies a coordinate transformation to the selected datasource after asking. Yes
        /// converts the data through the control, after making sure none of its datasets is in use.
        /// No only assigns the control's coordinate system to the datasource, without converting.
        /// </summary>
        private void DoCoordSysTrans(SuperMap.Desktop.UI.ProjectionInfoControl control)
        {
            try
            {
                // Acts only while this very instance is the panel's left control, so another tree
                // instance does not touch the datasource.
                if (ParentPropertyControl.LeftControl.Equals(this))
                {
                    Datasource[] datasources = null;
                    // Picks the datasource as AfterSelect does: a root whose text is not a
                    // workspace datasource yields all active datasources, and a child yields the
                    // one at its Index. Only the first element is used below.
                    if (m_treeView.SelectedNode.Tag != null)
                    {
                        if (Application.ActiveApplication.Workspace.Datasources[m_treeView.SelectedNode.Text] == null)
                        {
                            datasources = Application.ActiveDatasources;
                        }
                        else
                        {
                            datasources = new Datasource[] { Application.ActiveDatasources[m_treeView.SelectedNode.Index] };
                        }
                    }
                    else
                    {
                        datasources = new Datasource[] { Application.ActiveDatasources[m_treeView.SelectedNode.Index] };
                    }
                    // The prompt names only the first datasource, which is also the only one
                    // converted.
                    string msg = string.Format(DataViewResources.String_ApplyPrjCoordSys, datasources[0].Alias);
                    DialogResult respose = System.Windows.Forms.MessageBox.Show(msg, SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (respose == DialogResult.Yes)
                    {
                        // isOpen records whether the datasource is in use: a map layer showing one
                        // of its datasets, or any of its datasets reporting IsOpen.
                        bool isOpen = false;
                        //数据源下的数据集显示在地图中
                        for (int i = 0; i < Application.ActiveApplication.MainForm.FormManager.Count; i++)
                        {
                            var curForm = Application.ActiveApplication.MainForm.FormManager[i];
                            if (curForm is IFormMap)
                            {
                                IFormMap mapForm = curForm as IFormMap;
                                if (mapForm != null)
                                {
                                    // Layers match by dataset name only, so a layer from another
                                    // datasource with a same-named dataset also counts.
                                    List<Layer> layers = CommonToolkit.MapWrap.GetLayers(mapForm.MapControl.Map);
                                    foreach (Layer item in layers)
                                    {
                                        if (datasources[0].Datasets.Contains(item.Dataset.Name))
                                        {
                                            isOpen = true;
                                            break;
                                        }
                                    }
                                    continue;
                                }
                                //三维
                                if (curForm is IFormScene)
                                {
                                    IFormScene sceneForm = curForm as IFormScene;
                                    if (sceneForm != null)
                                    {
                                        foreach (Layer3D layer in sceneForm.SceneControl.Scene.Layers)
                                        {
                                            Layer3DDataset dataset = layer as Layer3DDataset;
                                            if (dataset != null && datasources[0].Datasets.Contains(dataset.Dataset.Name))
                                            {
                                                isOpen = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                                if (isOpen)
                                {
                                    break;
                                }
                            }
                        }
                        // Datasets that are open without being on a map also count as in use.
                        if (!isOpen)
                        {
                            //数据源下的数据集是否打开
                            foreach (Dataset dataset in datasources[0].Datasets)
                            {
                                if (dataset.IsOpen)
                                {
                                    isOpen = true;
                                    break;
                                }
                            }
                        }
                        if (isOpen)
                        {
                            string message = string.Format(CoreResources.String_MessageBox_DatasetOpenMessage, datasources[0].Alias);
                            // OK closes every dataset of the datasource before converting. Cancel
                            // abandons the whole operation, leaving the coordinate system
                            // unchanged.
                            if (MessageBox.Show(this, message, SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OKCancel) == DialogResult.OK)
                            {
                                // isShow tracks whether the active map form shows one of the
                                // closed datasets, so that map is refreshed afterwards; once it is
                                // true, further layers are not scanned.
                                bool isShow = false;
                                //关闭数据源下的数据集
                                foreach (Dataset dataset in datasources[0].Datasets)
                                {
                                    // Only the currently active form is checked for the refresh,
                                    // not every map form scanned above.
                                    IFormMap mapForm = Application.ActiveForm as IFormMap;
                                    if (mapForm != null && !isShow)
                                    {
                                        var layers = CommonToolkit.MapWrap.GetLayers(mapForm.MapControl.Map);
                                        foreach (SuperMap.Mapping.Layer layer in layers)
                                        {
                                            // Here layers are matched by reference, and only
                                            // datasets with a non-zero bounds width and height
                                            // count.
                                            if (dataset.Bounds.Width != 0)
                                            {
                                                if (dataset.Bounds.Height != 0)
                                                {
                                                    if (layer.Dataset == dataset)
                                                    {
                                                        isShow = true;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Every dataset is closed, whether or not it was on a map.
                                    dataset.Close();
                                }
                                //刷新地图
                                if (isShow)
                                {
                                    (Application.ActiveForm as IFormMap).MapControl.Map.Refresh();
                                }
                            }
                            else
                            {
                                return;
                            }
                        }

                        // Conversion is reached on both paths: either nothing was in use, or
                        // everything was just closed.
                        control.DoConvertCoordSys(datasources[0]);
                    }
                    else
                    {
                        // Declining the conversion still changes the datasource's coordinate
                        // system, only without transforming coordinates.
                        datasources[0].PrjCoordSys = control.PrjCoordSys;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Replaces the selected datasource's coordinate system with the control's without
        /// converting coordinates, and asks whether the datasets should follow.
        /// </summary>
        private void DoPrjcoordSysChanged(SuperMap.Desktop.UI.ProjectionInfoControl control)
        {
            try
            {
                if (ParentPropertyControl.LeftControl.Equals(this))
                {
                    Datasource[] datasources = null;
                    if (m_treeView.SelectedNode.Tag != null)
                    {
                        if (Application.ActiveApplication.Workspace.Datasources[m_treeView.SelectedNode.Text] == null)
                        {
                            datasources = Application.ActiveDatasources;
                        }
                        else
                        {
                            datasources = new Datasource[] { Application.ActiveDatasources[m_treeView.SelectedNode.Index] };
                        }
                    }
                    else
                    {
                        datasources = new Datasource[] { Application.ActiveDatasources[m_treeView.SelectedNode.Index] };
                    }
                    //内存中的引用是中间量
                    PrjCoordSys currentPrjcoordSys = control.PrjCoordSys;
                    string msg = string.Format(DataViewResources.String_ApplyPrjCoordSys, datasources[0].Alias);
                    DialogResult respose = System.Windows.Forms.MessageBox.Show(msg, SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    // Yes gives every dataset the new system, including datasets that had their
                    // own.
                    if (respose == DialogResult.Yes)
                    {
                        //数据源下的数据集投影跟数据源的一样，但是不影响已经打开，参照关闭副本的原则
                        foreach (Dataset dataset in datasources[0].Datasets)
                        {
                            dataset.PrjCoordSys = currentPrjcoordSys;
                        }
                    }
                    else
                    {
                        // This runs before the datasource is updated below, so datasets lacking
                        // their own system receive the old datasource system. Example: datasource
                        // in system P, control now in Q; a dataset without its own system is
                        // assigned P, while the datasource moves to Q.
                        foreach (Dataset dataset in datasources[0].Datasets)
                        {
                            if (dataset.HasPrjCoordSys)
                            {
                                continue;
                            }
                            else
                            {
                                dataset.PrjCoordSys = datasources[0].PrjCoordSys;
                            }
                        }
                    }
                    //引用之间的赋值是引用拷贝过来的
                    datasources[0].PrjCoordSys = currentPrjcoordSys;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 坐标系转换参数(地理转换参数、CompoundParams参数、NTv2参数)改变之前发生
        /// </summary>
        /// <param name="sender">发送事件的对象</param>
        /// <param name="e">传入的坐标系统中坐标系转换参数改变之前事件。</param>
        private void DatasourcePropertyTreeControl_CoordSysTransParamChanged(object sender, EventArgs e)
        {
            try
            {
                // Same flow as DoCoordSysTrans but without the opening Yes or No question: it goes
                // straight to the in-use check and the conversion. The guard compares types, so
                // any DatasourcePropertyTreeControl on the left passes, not only this instance.
                if (ParentPropertyControl.LeftControl.GetType().Equals(this.GetType()))
                {
                    Datasource[] datasources = null;
                    if (m_treeView.SelectedNode.Tag != null)
                    {
                        if (Application.ActiveApplication.Workspace.Datasources[m_treeView.SelectedNode.Text] == null)
                        {
                            datasources = Application.ActiveDatasources;
                        }
                        else
                        {
                            datasources = new Datasource[] { Application.ActiveDatasources[m_treeView.SelectedNode.Index] };
                        }
                    }
                    else
                    {
                        datasources = new Datasource[] { Application.ActiveDatasources[m_treeView.SelectedNode.Index] };
                    }
                    // Same in-use detection as DoCoordSysTrans: map layers matched by dataset
                    // name, then each dataset's IsOpen.
                    bool isOpen = false;
                    //数据源下的数据集显示在地图中
                    for (int i = 0; i < Application.ActiveApplication.MainForm.FormManager.Count; i++)
                    {
                        var curForm = Application.ActiveApplication.MainForm.FormManager[i];
                        if (curForm is IFormMap)
                        {
                            IFormMap mapForm = curForm as IFormMap;
                            if (mapForm != null)
                            {
                                List<Layer> layers = CommonToolkit.MapWrap.GetLayers(mapForm.MapControl.Map);
                                foreach (Layer item in layers)
                                {
                                    if (datasources[0].Datasets.Contains(item.Dataset.Name))
                                    {
                                        isOpen = true;
                                        break;
                                    }
                                }
                                continue;
                            }
                            //三维
                            if (curForm is IFormScene)
                            {
                                IFormScene sceneForm = curForm as IFormScene;
                                if (sceneForm != null)
                                {
                                    foreach (Layer3D layer in sceneForm.SceneControl.Scene.Layers)
                                    {
                                        Layer3DDataset dataset = layer as Layer3DDataset;
                                        if (dataset != null && datasources[0].Datasets.Contains(dataset.Dataset.Name))
                                        {
                                            isOpen = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            if (isOpen)
                            {
                                break;
                            }
                        }
                    }
                    if (!isOpen)
                    {
                        //数据源下的数据集是否打开
                        foreach (Dataset dataset in datasources[0].Datasets)
                        {
                            if (dataset.IsOpen)
                            {
                                isOpen = true;
                                break;
                            }
                        }
                    }
                    // Cancel returns before conversion, leaving both the data and the coordinate
                    // system as they were.
                    if (isOpen)
                    {
                        string message = string.Format(CoreResources.String_MessageBox_DatasetOpenMessage, datasources[0].Alias);
                        if (MessageBox.Show(this, message, SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            bool isShow = false;
                            //关闭数据源下的数据集
                            foreach (Dataset dataset in datasources[0].Datasets)
                            {
                                IFormMap mapForm = Application.ActiveForm as IFormMap;
                                if (mapForm != null && !isShow)
                                {
                                    var layers = CommonToolkit.MapWrap.GetLayers(mapForm.MapControl.Map);
                                    foreach (SuperMap.Mapping.Layer layer in layers)
                                    {
                                        if (dataset.Bounds.Width != 0)
                                        {
                                            if (dataset.Bounds.Height != 0)
                                            {
                                                if (layer.Dataset == dataset)
                                                {
                                                    isShow = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                                dataset.Close();
                            }
                            //刷新地图
                            if (isShow)
                            {
                                (Application.ActiveForm as IFormMap).MapControl.Map.Refresh();
                            }
                        }
                        else
                        {
                            return;
                        }
                    }

                    (sender as SuperMap.Desktop.UI.ProjectionInfoControl).DoConvertCoordSys(datasources[0]);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// ProjectionParam 属性改变之后发生
        /// </summary>
        /// <param name="sender">发送事件的对象</param>
        /// <param name="e">传入的坐标系统改变之后的事件。</param>
        private void DatasourcePropertyTreeControl_PrjCoordSysChanged(object sender, EventArgs e)
        {
            try
            {
                // Same as DoPrjcoordSysChanged, except that the control comes from sender and the
                // guard compares types rather than instances.
                if (ParentPropertyControl.LeftControl.GetType().Equals(this.GetType()))
                {
                    Datasource[] datasources = null;
                    if (m_treeView.SelectedNode.Tag != null)
                    {
                        if (Application.ActiveApplication.Workspace.Datasources[m_treeView.SelectedNode.Text] == null)
                        {
                            datasources = Application.ActiveDatasources;
                        }
                        else
                        {
                            datasources = new Datasource[] { Application.ActiveDatasources[m_treeView.SelectedNode.Index] };
                        }
                    }
                    else
                    {
                        datasources = new Datasource[] { Application.ActiveDatasources[m_treeView.SelectedNode.Index] };
                    }
                    //内存中的引用是中间量
                    PrjCoordSys currentPrjcoordSys = (sender as SuperMap.Desktop.UI.ProjectionInfoControl).PrjCoordSys;
                    string msg = string.Format(DataViewResources.String_ApplyPrjCoordSys, datasources[0].Alias);
                    DialogResult respose = System.Windows.Forms.MessageBox.Show(msg, SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    if (respose == DialogResult.Yes)
                    {
                        //数据源下的数据集投影跟数据源的一样
                        foreach (Dataset dataset in datasources[0].Datasets)
                        {
                            dataset.PrjCoordSys = currentPrjcoordSys;
                        }
                    }
                    else
                    {
                        foreach (Dataset dataset in datasources[0].Datasets)
                        {
                            if (dataset.HasPrjCoordSys)
                            {
                                continue;
                            }
                            else
                            {
                                dataset.PrjCoordSys = datasources[0].PrjCoordSys;
                            }
                        }
                    }
                    //引用之间的赋值是引用拷贝过来的
                    datasources[0].PrjCoordSys = currentPrjcoordSys;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Maps a tree node type to the right-hand control class. Any other value gives null, which
        /// makes GetRightControl log an exception and return null.
        /// </summary>
        private Type GetControlType(PropertyTreeNodeType type)
        {
            Type t = null;
            try
            {
                switch (type)
                {
                    case PropertyTreeNodeType.DatasourceInfo:
                        t = typeof(DatasourcePropertyControl);
                        break;
                    case PropertyTreeNodeType.PrjCoordSysInfo:
                        t = typeof(ProjectionInfoControl);
                        break;
                    default:
                        break;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return t;
        }
    }
}
