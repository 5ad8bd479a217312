/*
 * Keeps a ribbon command in step with the 3D layers selected in the scene layer tree and hands
 * those layers to a dockable texture manager panel. The constructor subscribes to tree selection
 * changes. The selection handler, UpdateControl (run on activation and tab switch) and Run each
 * refill one shared list through FillLayer3DsList. Each of them then pushes that list to the
 * panel's current manager once Run has built the panel. A Layer3DRemoved handler, reattached on
 * every UpdateControl, drops layers that are disposed or removed from the scene. Enable decides
 * separately, from the form's active layers, whether the command can be clicked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMap.Realspace;
using System.Windows.Forms;
using LayersTreeWarp = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 打开纹理管理窗口的Action
    /// </summary>
    class _CtrlActionTextureManager : CtrlAction
    {
        // 纹理控制类
        private _ControlTextureManagerContainer m_controlTextureManager;

        /// <summary>
        /// Layers currently selected in the layer tree, refilled in place rather than replaced, so
        /// the list object created in RegisterEvents is the one every handler sees.
        /// </summary>
        private List<Layer3D> m_layer3Ds;

        /// <summary>
        /// Holds the handler delegate on this action, while the tree's SelectionChanged is given a
        /// WeakSelectionChangedEventHandler wrapping it; its RemoveDelegateCode unsubscribes the
        /// wrapper from that same tree.
        /// </summary>
        private SuperMap.UI.SelectionChangedEventHandler WeakSelectionChangedDelegate;

        public _CtrlActionTextureManager(IBaseItem caller, IForm formClass)
            :base(caller, formClass)
        {
          
                // Runs once per action instance, so m_layer3Ds exists before any handler,
                // UpdateControl or Run reads it, unless an exception is thrown before the list is
                // assigned.
                RegisterEvents();
           
        }

        // 切换Tab页时，把可用性赋给命令
        public override void Ribbon_SelectedTabChanged(object sender, FormControlEvents.TabEventArgs e)
        {
            // Refreshes the selection list and the removal subscription whenever the ribbon tab
            // changes.
            UpdateControl();
        }

        // 激活界面时，把可用性赋给命令
        public override void Activated(object sender, EventArgs e)
        {
            // Same refresh when the window is activated, so the list follows the scene that is now
            // active.
            UpdateControl();
        }

        /// <summary>
        /// 初始化面板
        /// </summary>
        private void UpdateControl()
        {
            try
            {
                // Nothing happens unless a scene form is active; the removal handler is detached
                // before being attached so repeated activations leave a single subscription on
                // that scene's layer collection.
                if (Application.ActiveForm is IFormScene)
                {
                    SuperMap.UI.Layer3DsTree layer3DsTree = LayersTreeWarp.GetLayer3DsTree();
                    if (layer3DsTree != null)
                    {
                        this.FillLayer3DsList(ref this.m_layer3Ds, layer3DsTree.SelectedNodes);
                    }
                   
                    // The panel field stays null until Run has built the dock bar, so before that
                    // only the local list is updated.
                    if (m_controlTextureManager != null&&m_controlTextureManager.CurrentManager!=null)
                    {
                        m_controlTextureManager.CurrentManager.Layer3Ds = this.m_layer3Ds.ToArray();
                    }

                    ((IFormScene)Application.ActiveForm).SceneControl.Scene.Layers.Layer3DRemoved -= Layers_Layer3DRemoved;
                    ((IFormScene)Application.ActiveForm).SceneControl.Scene.Layers.Layer3DRemoved += Layers_Layer3DRemoved;
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        

        /// <summary>
        /// 注册事件
        /// </summary>
        private void RegisterEvents()
        {
            try
            {
                // Created here, before the tree lookup, so the list exists even when no layer tree
                // is available.
                this.m_layer3Ds = new List<Layer3D>();
                SuperMap.UI.Layer3DsTree layer3DsTree = LayersTreeWarp.GetLayer3DsTree();
                if (layer3DsTree != null)
                {
                    this.WeakSelectionChangedDelegate = new SuperMap.UI.SelectionChangedEventHandler(layer3DsTree_SelectionChanged);
                    layer3DsTree.SelectionChanged += new WeakSelectionChangedEventHandler(this.WeakSelectionChangedDelegate)
                    {
                        RemoveDelegateCode = new Action<SuperMap.UI.SelectionChangedEventHandler>(weakEventHandler => layer3DsTree.SelectionChanged -= weakEventHandler)
                    };
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, (FunctionID)336129);
            }
        }

        private void layer3DsTree_SelectionChanged(object sender, SuperMap.UI.SelectionChangedEventArgs e)
        {
            // Uses the event's selected nodes rather than querying the tree again.
            this.FillLayer3DsList(ref this.m_layer3Ds, e.SelectedNodes);
            // A copy is pushed as an array, so later refills of the list do not change what the
            // manager already holds.
            if (m_controlTextureManager != null && m_controlTextureManager.CurrentManager != null)
            {
                m_controlTextureManager.CurrentManager.Layer3Ds = this.m_layer3Ds.ToArray();
            }
        }



        private void Layers_Layer3DRemoved(object sender, SuperMap.Realspace.Layer3DRemovedEventArgs args)
        {
            if (this.m_layer3Ds.Count > 0)
            {
                // Iterates from the end so removing an entry does not shift the items still to be
                // visited.
                for (int i = this.m_layer3Ds.Count - 1; i >= 0; i--)
                {
                    Layer3D layer3D = this.m_layer3Ds[i];
                    // Disposed layers are dropped before their Name is read; any other layer is
                    // dropped only when its name equals the removed layer's name, so every entry
                    // with that name goes.
                    if (layer3D.IsDisposed)
                    {
                        this.m_layer3Ds.Remove(layer3D);
                    }
                    else
                    {
                        if (layer3D.Name == args.Name)
                        {
                            this.m_layer3Ds.Remove(layer3D);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 运行代码
        /// </summary>
        public override void Run()
        {
            try
            {
                // Records the run of the scene texture manager function before any UI work.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SceneTextureManager);
                SuperMap.UI.Layer3DsTree layer3DsTree = LayersTreeWarp.GetLayer3DsTree();
                if (layer3DsTree != null)
                {
                    this.FillLayer3DsList(ref this.m_layer3Ds, layer3DsTree.SelectedNodes);
                }

                // The dock bar is looked up by the container control's type; when none is
                // registered, Run does nothing more.
                IDockBar textureManagerDockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ControlTextureManagerContainer)];

                if (textureManagerDockBar != null)
                {
                    textureManagerDockBar.Build();
                    // The container is taken from the built dock bar, so the field is set only
                    // after Run has been invoked at least once.
                    this.m_controlTextureManager = textureManagerDockBar.Control as _ControlTextureManagerContainer;
                    if (m_controlTextureManager.CurrentManager != null)
                    {
                        m_controlTextureManager.CurrentManager.Layer3Ds = this.m_layer3Ds.ToArray();
                    }
                    // Made visible and then activated so the panel comes to the front after
                    // receiving the current layers.
                    textureManagerDockBar.Visible = true;
                    textureManagerDockBar.Active();
                }

            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SceneTextureManager);
            }
        }

        private void FillLayer3DsList(ref List<Layer3D> layer3Ds, TreeNode[] nodes)
        {
            // The caller's list is cleared first, so an empty node array leaves an empty list.
            layer3Ds.Clear();
            foreach (TreeNode item in nodes)
            {
                // Nodes that are not Layer3DsTreeNodeBase, or whose data is not a Layer3D, are
                // skipped silently.
                SuperMap.UI.Layer3DsTreeNodeBase superMapTreeNode = item as SuperMap.UI.Layer3DsTreeNodeBase;
                if (superMapTreeNode != null)
                {
                    Layer3D layer3D = superMapTreeNode.GetData() as Layer3D;
                    if (layer3D != null)
                    {
                        layer3Ds.Add(layer3D);
                    }
                }
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // Enabled only for a scene form with at least one active layer; the loop stops at
                // the first layer that qualifies.
                if (Application.ActiveForm is IFormScene && (Application.ActiveForm as IFormScene).ActiveLayer3Ds != null && (Application.ActiveForm as IFormScene).ActiveLayer3Ds.Length > 0)
                {
                    foreach (Layer3D layer3D in ((IFormScene)Application.ActiveForm).ActiveLayer3Ds)
                    {
                        if (layer3D.Type == Layer3DType.Dataset)
                        {
                            Layer3DDataset layer3DDataset = layer3D as Layer3DDataset;
                            // A dataset layer qualifies only with a vector additional setting over
                            // a dataset that is not point, 3D point, text or CAD.
                            if (layer3DDataset.AdditionalSetting != null
                                && layer3DDataset.AdditionalSetting.Type == Layer3DSettingType.VECTOR
                                && layer3DDataset.Dataset != null
                                && layer3DDataset.Dataset.Type != DatasetType.Point
                                && layer3DDataset.Dataset.Type != DatasetType.Point3D
                                && layer3DDataset.Dataset.Type != DatasetType.Text
                                && layer3DDataset.Dataset.Type != DatasetType.CAD
                                )
                            {
                                Layer3DSettingVector setting = layer3DDataset.AdditionalSetting as Layer3DSettingVector;
                                // Its vector style must also exist and use an altitude mode other
                                // than ClampToGround, OUTTERPOLYGON or EPOLYGONSBM.
                                if (null != setting
                                    && null != setting.Style
                                    && setting.Style.AltitudeMode != AltitudeMode.ClampToGround
                                    && setting.Style.AltitudeMode != AltitudeMode.OUTTERPOLYGON
                                    && setting.Style.AltitudeMode != AltitudeMode.EPOLYGONSBM
                                    )
                                {
                                    enable = true;
                                    break;
                                }
                            }
                        }
                        else if (layer3D.Type == Layer3DType.VectorFile)
                        {
                            Layer3DVectorFile layer3DVectorFile = layer3D as Layer3DVectorFile;

                            // A vector file layer qualifies when it is not tiled and its style
                            // passes the same altitude mode test; other layer types never enable
                            // the command.
                            if (layer3DVectorFile != null && layer3DVectorFile.Style != null && layer3DVectorFile.DataType != Layer3DVectorFileDataType.Tile && layer3DVectorFile.Style.AltitudeMode != AltitudeMode.ClampToGround && layer3DVectorFile.Style.AltitudeMode != AltitudeMode.OUTTERPOLYGON && layer3DVectorFile.Style.AltitudeMode != AltitudeMode.EPOLYGONSBM)
                            {
                                enable = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception leaves the command disabled and only logs the stack trace.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return enable;
        }
    }
}
