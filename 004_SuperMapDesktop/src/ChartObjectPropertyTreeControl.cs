/*
 * Shows, as a tree, the chart objects selected in one or more chart layers, and passes the
 * selected entry to the property panel's right-hand control. The Load handler fills the image list
 * and creates the root node. UpDataTreeView rebuilds the layer and object nodes under that root,
 * so it relies on Load having run; otherwise Nodes[0] throws and the failure is only logged.
 * Selecting a node goes through AfterSelect, which gets or creates a ChartObjectPropertyControl
 * through GetControlType and GetRightControl. For object nodes chosen after the first handled
 * selection, it also highlights the object in its layer. Every handler catches exceptions and
 * writes their stack traces to the application output.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using SuperMap.Mapping;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 统计专题图对象属性树控件，显示统计专题图的制作原理。
    /// </summary>
    public partial class ChartObjectPropertyTreeControl : UIUserControl
    {
        //表示第一次点击的时候不要执行任何操作。
        private bool m_bInitialize = true;
        /// <summary>
        /// 统计属性树控件构造函数
        /// </summary>
        public ChartObjectPropertyTreeControl()
        {
            InitializeComponent();
            // Setup waits for Load, so the images and the root node exist only once the control
            // has loaded.
            this.Load += new EventHandler(ChartObjectPropertyTreeControl_Load);
        }

        /// <summary>
        /// 统计属性树控件加载方法
        /// </summary>
        /// <param name="sender">事件源对象</param>
        /// <param name="e">事件参数</param>
        void ChartObjectPropertyTreeControl_Load(object sender, EventArgs e)
        {
            try
            {
                m_treeView.BackColor = Color.FromArgb(SystemColors.Window.ToArgb());
                // The order of these Add calls fixes the indices 0 to 4 used by UpDataTreeView and
                // the root node: point, line, region, other geometry, then chart.
                m_imageList.Images.Add(UI.Properties.ControlsResources.Image_DatasetPoint_Normal);//0
                m_imageList.Images.Add(UI.Properties.ControlsResources.Image_DatasetLine_Normal);//1
                m_imageList.Images.Add(UI.Properties.ControlsResources.Image_DatasetRegion_Normal);//2
                m_imageList.Images.Add(UI.Properties.ControlsResources.Image_DatasetUnknown_Normal);//3
                m_imageList.Images.Add(SuperMap.Desktop.Properties.ChartModuleResources.Image_ChartInfo16);//4
                m_treeView.AfterSelect += new TreeViewEventHandler(m_treeView_AfterSelect);
                m_treeView.BeforeSelect += new TreeViewCancelEventHandler(m_treeView_BeforeSelect);
                // This is the only top-level node; UpDataTreeView always addresses it as Nodes[0]
                // and clears only its children, so it survives every refresh.
                TreeNode tempNode = m_treeView.Nodes.Add(SuperMap.Desktop.Properties.ChartModuleResources.String_ChartObjectInfo);
                // The tag is not null, so selecting the root also runs the property-control path
                // in AfterSelect.
                tempNode.Tag = SuperMap.Desktop.UI.PropertyTreeNodeType.ChartObjectProperty;
                tempNode.ImageIndex = 4;
                tempNode.SelectedImageIndex = 4;
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更新TreeView
        /// </summary>
        /// <param name="LayerCharts"></param>
        public void UpDataTreeView(LayerChart[] LayerCharts)
        {
            try
            {
                // Setting the flag again means the default selection made below shows properties
                // without highlighting anything on the map.
                m_bInitialize = true;
                // Clearing the children and the selection lets the default-selection step below
                // apply on each refresh.
                m_treeView.Nodes[0].Nodes.Clear();
                m_treeView.SelectedNode = null;
                for (int i = 0; i < LayerCharts.Length; i++)
                {
                    ChartObjectInfo[] curLayerChartInfo = LayerCharts[i].SelectionInfos;
                    // Layers with no selection info get no node, so the index i can differ from
                    // the layer node's position under the root.
                    if (curLayerChartInfo == null)
                    {
                        continue;
                    }
                    // Layer nodes carry the LayerChart itself; AfterSelect reads it back through
                    // e.Node.Parent.Tag to highlight a child object.
                    TreeNode tempNode = m_treeView.Nodes[0].Nodes.Add(LayerCharts[i].Caption);
                    tempNode.Tag = LayerCharts[i];
                    tempNode.ImageIndex = 4;
                    tempNode.SelectedImageIndex = 4;

                    // 遍历信息数组
                    foreach (ChartObjectInfo info in curLayerChartInfo)
                    {
                        string name = string.Empty;
                        // An empty LocalName falls back to Acronym for the label.
                        if (info.LocalName.Length > 0)
                        {
                            name = info.LocalName;
                        }
                        else
                        {
                            name = info.Acronym;
                        }
                        TreeNode curNode = tempNode.Nodes.Add(name);

                        // Images 0 to 2 mark point, line and region objects; any other geometry
                        // type gets image 3.
                        switch (info.GeometryType)
                        {
                            case SuperMap.Data.GeometryType.GeoPoint:
                                curNode.ImageIndex = 0;
                                curNode.SelectedImageIndex = 0;
                                break;
                            case SuperMap.Data.GeometryType.GeoLine:
                                curNode.ImageIndex = 1;
                                curNode.SelectedImageIndex = 1;
                                break;
                            case SuperMap.Data.GeometryType.GeoRegion:
                                curNode.ImageIndex = 2;
                                curNode.SelectedImageIndex = 2;
                                break;
                            default:
                                curNode.ImageIndex = 3;
                                curNode.SelectedImageIndex = 3;
                                break;
                        }
                        // Object nodes carry their ChartObjectInfo, which AfterSelect sends to the
                        // property control and uses for highlighting.
                        curNode.Tag = info;
                    }
                    if (i > 1)
                    {
                        tempNode.Collapse();
                    }
                }

                // 如果此刻没有选中任何项，就默认选中第一个图层和第一个统计相关的子对象，添加统计属性控件
                if (m_treeView.SelectedNode == null)
                {
                    // Picks the first object of the first layer node. If that layer has no
                    // objects, this sets null. If no layer node was added, FirstNode is null and
                    // the exception is caught and logged. A non-null assignment raises AfterSelect
                    // while m_bInitialize is still true.
                    m_treeView.SelectedNode = m_treeView.Nodes[0].FirstNode.FirstNode;
                }
                m_treeView.ExpandAll();
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 属性树控件BeforeSelect事件处理函数
        /// </summary>
        /// <param name="sender">事件源对象</param>
        /// <param name="e">树控件结点改变前事件参数</param>
        void m_treeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
        }

        /// <summary>
        /// 属性树控件AfterSelect事件处理函数
        /// </summary>
        /// <param name="sender">事件源对象</param>
        /// <param name="e">树控件结点改变后事件参数</param>
        void m_treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                //记录这个结点
                m_treeNode = e.Node;
                // The type is fixed, so every tagged node (root, layer or object) resolves to
                // ChartObjectPropertyControl.
                PropertyTreeNodeType type = PropertyTreeNodeType.ChartObjectProperty;

                if (e.Node.Tag != null)
                {
                    //根据结点类型来确定要添加什么样的右侧属性控件
                    Type controlType = GetControlType(type);

                    // 右侧属性控件更新为当前结点的属性信息
                    Control theControl = GetRightControl(controlType);

                    ChartObjectPropertyControl cpc = theControl as ChartObjectPropertyControl;
                    if (cpc != null)
                    {
                        // For the root and layer nodes the tag is not a ChartObjectInfo, so the
                        // control receives null.
                        cpc.UpdateWebBrowserControlInfo(e.Node.Tag as ChartObjectInfo);

                        // 选中统计专题图对象时，高亮显示对应子对象。
                        if (!m_bInitialize && e.Node != null && e.Node.Tag is ChartObjectInfo)
                        {
                            // An object node's parent is its layer node, whose tag is the
                            // LayerChart.
                            LayerChart theLayerChart = e.Node.Parent.Tag as LayerChart;
                            if (theLayerChart != null)
                            {
                                int theRecordsetID = (e.Node.Tag as ChartObjectInfo).RecordsetID;
                                long theFeatureID = (e.Node.Tag as ChartObjectInfo).FeatureID;

                                // The feature ID and recordset ID come from the selected
                                // ChartObjectInfo.
                                theLayerChart.HighlightObject(theFeatureID, theRecordsetID, true);
                            }
                        }
                        // This is cleared after any handled selection, including a layer or root
                        // node, so later selections highlight while the default selection from a
                        // refresh does not.
                        m_bInitialize = false;
                    }
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据动态添加的控件类型构造控件对象
        /// </summary>
        /// <param name="controlType">控件类型</param>
        /// <returns>构造好的动态序列化类型对象</returns>
        private Control GetRightControl(Type controlType)
        {
            Control theControl = null;
            try
            {
                //从属性窗口中获得属性控件对象
                IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(PropertyControl)];
                // The property control comes from the main form's dock bar registered under the
                // PropertyControl type, not from ParentPropertyControl.
                PropertyControl propertyControl = dockBar.Control as PropertyControl;
                // The existing right control is reused only when its runtime type equals
                // controlType exactly; otherwise a new instance replaces it.
                if (propertyControl.RightControl != null && propertyControl.RightControl.GetType() == controlType)
                {
                    theControl = propertyControl.RightControl;
                }
                else
                {
                    //构造动态加载控件对象
                    ConstructorInfo conInfo = controlType.GetConstructor(new Type[] { });
                    // This needs a public parameterless constructor. If controlType is null, the
                    // call above throws and the method returns null after logging.
                    theControl = conInfo.Invoke(new object[] { }) as Control;
                    propertyControl.RightControl = theControl;
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            // The result is null on failure; the as-cast in AfterSelect then skips the update.
            return theControl;
        }
        #region 获得控件类型
        /// <summary>
        /// 通过树结点类型，来得到右侧属性控件的类型
        /// </summary>
        /// <param name="type">树结点类型</param>
        /// <returns>右侧属性控件类型</returns>
        private Type GetControlType(PropertyTreeNodeType type)
        {
            Type theType = null;
            try
            {
                // Only ChartObjectProperty maps to a control type; every other value returns null.
                switch (type)
                {
                    case PropertyTreeNodeType.ChartObjectProperty:
                        theType = typeof(ChartObjectPropertyControl);
                        break;
                    default:
                        break;
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return theType;
        }
        #endregion
    }
}
