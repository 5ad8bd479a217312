/*
 * Keeps the 2D and 3D network layers of one network analysis window, along with the active layer
 * of each, and passes window, layer and edit events on to subscribers. The constructor hooks a
 * handler onto the workspace's datasource-closing event and calls the virtual Register. Derived
 * windows plug in through their overrides of Register, UnRegister, AddLayer and the other empty
 * virtual members. Layer additions, removals and caption changes reach listeners through the On...
 * raisers, but the active-layer setters raise their own change events. ShowUpdateWeightGeo copies
 * the active layer's saved weight geometries onto the map's tracking layer, OnClosed detaches the
 * datasource handler, and Dispose unregisters and disposes the 2D layers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Mapping;
using SuperMap.UI;
namespace SuperMap.Desktop
{

    /// <summary>
    /// 网络分析窗体基类,即网络分析窗体都继承自 NetForm ,网络分析窗口遵循单网络数据集分析的规则，即：一个窗口只能分析一个网络数据集。可通过 NetLayers 来获取已经加入的网络数据。
    ///</summary>
    internal class NetForm : IDisposable
    {
        internal NetForm(IForm form)
        {
            m_activeNetLayer = null;
            m_netLayers = new NetLayerCollection();

            m_activeNetLayer3D = null;
            m_netLayer3Ds = new NetLayer3DCollection();
            this.m_form = form;
            // This subscription lasts until OnClosed removes it; Dispose does not detach it.
            Application.ActiveApplication.Workspace.Datasources.Closing += new DatasourceClosingEventHandler(Datasources_Closing);
            // Register is virtual, so a derived override runs here before the derived
            // constructor's body does, and it must not depend on fields that body sets.
            Register();
        }

        /// <summary>
        /// The active 2D layer. Change it through ActiveNetLayer so that ActiveNetLayerChanged is
        /// raised.
        /// </summary>
        private NetLayer m_activeNetLayer;

        /// <summary>
        /// Every 2D layer of this window. Dispose disposes each one and then sets this to null.
        /// </summary>
        protected NetLayerCollection m_netLayers;

        public NetLayerCollection NetLayers
        {
            get
            {
                return m_netLayers;
            }
        }

        private NetLayer3D m_activeNetLayer3D;

        /// <summary>
        /// 3D layers. Dispose leaves them as they are; a 3D layer is disposed in
        /// OnNetLayer3DRemoved.
        /// </summary>
        protected NetLayer3DCollection m_netLayer3Ds;

        public NetLayer3DCollection NetLayer3Ds
        {
            get
            {
                return m_netLayer3Ds;
            }
        }

        public NetLayer ActiveNetLayer
        {
            get
            {
                return m_activeNetLayer;
            }
            set
            {
                // Setting the layer that is already active raises nothing. The field changes
                // before the event, so a handler reading ActiveNetLayer sees the new layer, while
                // the args hold the old one as DeactivedNetLayer. Null passes through and is
                // reported like any other value.
                if (m_activeNetLayer != value)
                {
                    NetLayer deactivedNetLayer = m_activeNetLayer;
                    m_activeNetLayer = value;
                    if (ActiveNetLayerChanged != null)
                    {
                        ActiveNetLayerChanged(this, new ActiveNetLayerChangedEventArgs(deactivedNetLayer, value));
                    }
                }
            }
        }

        public NetLayer3D ActiveNetLayer3D
        {
            get
            {
                return m_activeNetLayer3D;
            }
            set
            {
                // Same rule as the 2D setter: an unchanged value raises no event, and the field is
                // updated before handlers run.
                if (m_activeNetLayer3D != value)
                {
                    NetLayer3D deactivedNetLayer = m_activeNetLayer3D;
                    m_activeNetLayer3D = value;
                    if (ActiveNetLayer3DChanged != null)
                    {
                        ActiveNetLayer3DChanged(this, new ActiveNetLayer3DChangedEventArgs(deactivedNetLayer, value));
                    }
                }
            }
        }

        /// <summary>
        /// 刷新当前窗体
        /// </summary>
        public virtual void Refresh()
        {
        }

        public virtual void Invalidate()
        {
        }

        public virtual void ClearSelectedElements()
        {
        }

        /// <summary>
        /// 向网络分析窗体添加图层
        /// </summary>
        /// <param name="dataset">网络数据集</param>
        public virtual void AddLayer(DatasetVector dataset)
        {
        }

        /// <summary>
        /// 获取网络分析窗体上的用户可视化图层
        /// </summary>
        /// <param name="dataset">网络数据集</param>
        public virtual object GetLayer(DatasetVector dataset)
        {
            // The base has no layers to look up, so it returns null for every dataset.
            return null;
        }

        /// <summary>
        /// 清除网络分析窗体上的用户可视化图层
        /// </summary>
        /// <param name="dataset">网络数据集</param>
        public virtual void ClearLayer(DatasetVector dataset)
        {
        }

        /// <summary>
        /// 注册网络分析子窗体
        /// </summary>
        public virtual void Register()
        {
        }

        /// <summary>
        /// 反注册网络分析子窗体
        /// </summary>
        public virtual void UnRegister()
        {
        }

        /// <summary>
        /// 获取节点值图层
        /// </summary>
        public virtual T GetNodeLayer<T>()
            where T : class
        {
            // The cast uses as, so the result is null when GetNodeLayerInternal returns null, as
            // the base does, or when it returns an object that is not a T.
            return GetNodeLayerInternal() as T;
        }

        public virtual object GetNodeLayerInternal()
        {
            return null;
        }


       

        /// <summary>
        /// The window this object serves. ShowUpdateWeightGeo expects it to be a map window.
        /// </summary>
        protected IForm m_form;

        public IForm Form
        {
            get { return m_form; }
        }

        protected NetworkEditAction m_action;

        /// <summary>
        /// Auto-property with its own backing store. Assigning it raises no EditActionChanged; only
        /// OnEditActionChanged raises that.
        /// </summary>
        public virtual NetworkEditAction EditAction { get; set; }



        /// <summary>
        /// 设置节点权值窗口和弧段权值窗口的提示信息，如果是生成节点权值窗口，则需要设置节点权值窗口的提示信息，否则设置弧段权值窗口的提示信息
        /// </summary>
        public virtual void SetTipsText()
        {

        }

        private bool m_updateNodeWeightRuning;

        /// <summary>
        /// Plain flag. This class only stores it, and setting it triggers nothing here.
        /// </summary>
        public bool UpdateNodeWeightRuning
        {
            get { return m_updateNodeWeightRuning; }
            set { m_updateNodeWeightRuning = value; }
        }

        private bool m_updateEdgeWeightRuning;

        public bool UpdateEdgeWeightRuning
        {
            get { return m_updateEdgeWeightRuning; }
            set { m_updateEdgeWeightRuning = value; }
        }

        internal void ShowUpdateWeightGeo()
        {
            try
            {
                // Expects Form to be an IFormMap whose MapControl is a MapControl. If a cast fails
                // or there is no active layer, the exception lands in the empty catch and nothing
                // further is drawn; geometries already added stay.
                TrackingLayer trackLayer = ((MapControl)((IFormMap)Form).MapControl).Map.TrackingLayer;
                //先绘制弧段的权值
                GeoStyle style = new GeoStyle();
                // This style applies only to edge geometries; node geometries keep their own
                // style.
                style.LineWidth = 0.6;
                style.LineColor = System.Drawing.Color.FromArgb(128, 128, 255);

                // Holds the IDs handled in the current pass, so weight entries sharing an ID are
                // drawn once. For saved entries with IDs 3, 3 and 5, the first 3 and the 5 are
                // drawn and the second 3 is skipped, even if its geometries differ.
                List<int> listSetId = new List<int>();
                Geometry geo;
                // Unsaved entries are skipped in both passes.
                foreach (NodeOrEdgeWeight nodeOrEdgeWeight in this.ActiveNetLayer.NetEnvironment.NodeOrEdgeWeights)
                {
                    if (!listSetId.Contains(nodeOrEdgeWeight.ID) && nodeOrEdgeWeight.IsSaved)
                    {
                        foreach (String key in nodeOrEdgeWeight.ListGeometry.Keys)
                        {
                            // Edge geometries are picked by the key fragment _UpadteEdge, spelled
                            // as it is stored, and the key doubles as the tracking-layer tag.
                            if (key.Contains("_UpadteEdge"))
                            {
                                geo = nodeOrEdgeWeight.ListGeometry[key];
                                // The style is set on the stored geometry before cloning, so the
                                // geometry in ListGeometry keeps this style afterwards.
                                geo.Style = style;
                                trackLayer.Add(geo.Clone(), key);
                            }

                        }
                        listSetId.Add(nodeOrEdgeWeight.ID);
                    }
                }
                // Cleared so the node pass starts fresh. Without this, no entry handled in the
                // edge pass would have its nodes drawn.
                listSetId.Clear();
                //再绘制节点的权值
                foreach (NodeOrEdgeWeight nodeOrEdgeWeight in this.ActiveNetLayer.NetEnvironment.NodeOrEdgeWeights)
                {
                    if (!listSetId.Contains(nodeOrEdgeWeight.ID) && nodeOrEdgeWeight.IsSaved)
                    {
                        foreach (String key in nodeOrEdgeWeight.ListGeometry.Keys)
                        {
                            // Node geometries are picked by the _node fragment and go onto the
                            // tracking layer after all edge geometries.
                            if (key.Contains("_node"))
                            {
                                trackLayer.Add(nodeOrEdgeWeight.ListGeometry[key].Clone(), key);
                            }

                        }
                        listSetId.Add(nodeOrEdgeWeight.ID);
                    }
                }
            }
            catch
            { }
        }

        private void Datasources_Closing(object sender, DatasourceClosingEventArgs e)
        {
            try
            {
                // Only in-memory datasources are handled here. Any 2D layer whose TempDatasource
                // is the closing source drops that reference, so it no longer points at a closed
                // datasource. Other layers and other datasources are left unchanged.
                if (e.Datasource.ConnectionInfo.Server.Equals(":memory:")) // 内存数据库的处理  
                {
                    for (int i = 0; i < m_netLayers.Count; i++)
                    {
                        if (m_netLayers[i].TempDatasource == e.Datasource)
                        {
                            m_netLayers[i].TempDatasource = null;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Exceptions, such as the one a null Server value throws in Equals above, are
                // written to the output as warnings with their stack trace and are not passed back
                // to the closing process.
                Application.ActiveApplication.Output.Output(err.StackTrace,InfoType.Warning);
            }
        }

        protected virtual Geometry DrawPoint(GeoPoint geoPoint, int index)
        {
            return null;
        }
        /// <summary>
        /// 网络分析窗体销毁显式调用
        /// </summary>
        public virtual void Dispose()
        {
            // UnRegister runs first, while the layers still exist. Call Dispose only once: it sets
            // m_netLayers to null, so a second call, or later use of NetLayers, fails with a
            // NullReferenceException.
            UnRegister();
            for (int i = 0; i < m_netLayers.Count; i++)
            {
                m_netLayers[i].Dispose();
            }
            m_netLayers.Clear();
            m_netLayers = null;
        }
        #region 事件代理
        /// <summary>
        /// Handler types for the events declared below. Each takes the matching args class nested
        /// at the end of this class.
        /// </summary>
        internal delegate void NetLayerAddedHandler(object sender, NetLayerEventArgs e);
        internal delegate void NetLayerRemovedHandler(object sender, NetLayerEventArgs e);
        internal delegate void NetLayerCaptionChangedHandler(object sender, NetLayerCaptionChangedEventArgs e);
        internal delegate void ActiveNetLayerChangedHandler(object sender, ActiveNetLayerChangedEventArgs e);
        internal delegate void NetLayer3DAddedHandler(object sender, NetLayer3DEventArgs e);
        internal delegate void NetLayer3DRemovedHandler(object sender, NetLayer3DEventArgs e);
        internal delegate void NetLayer3DCaptionChangedHandler(object sender, NetLayer3DCaptionChangedEventArgs e);
        internal delegate void ActiveNetLayer3DChangedHandler(object sender, ActiveNetLayer3DChangedEventArgs e);

        /// <summary>
        /// Each raiser checks for subscribers first, because invoking an event that has none throws
        /// a NullReferenceException.
        /// </summary>
        internal void OnNetLayerAdded(NetLayer netLayer)
        {
            if (NetLayerAdded != null)
            {
                NetLayerAdded(this, new NetLayerEventArgs(netLayer));
            }
        }

        /// <summary>
        /// Only notifies listeners; unlike OnNetLayer3DRemoved, it does not dispose the layer.
        /// </summary>
        protected void OnNetLayerRemoved(NetLayer netLayer)
        {
            if (NetLayerRemoved != null)
            {
                NetLayerRemoved(this, new NetLayerEventArgs(netLayer));
            }
        }

        protected void OnNetLayerCaptionChanged(string oldCaption, string newCaption)
        {
            if (NetLayerCaptionChanged != null)
            {
                NetLayerCaptionChanged(this, new NetLayerCaptionChangedEventArgs(oldCaption, newCaption));
            }
        }

        internal void OnNetLayer3DAdded(NetLayer3D netLayer)
        {
            if (NetLayer3DAdded != null)
            {
                NetLayer3DAdded(this, new NetLayer3DEventArgs(netLayer));
            }
        }

        protected void OnNetLayer3DRemoved(NetLayer3D netLayer)
        {
            if (NetLayer3DRemoved != null)
            {
                NetLayer3DRemoved(this, new NetLayer3DEventArgs(netLayer));
            }

            // Disposed after the handlers return, so they can still read the removed layer. The
            // caller must not use it after this.
            netLayer.Dispose();
        }

        protected void OnNetLayer3DCaptionChanged(string oldCaption, string newCaption)
        {
            if (NetLayer3DCaptionChanged != null)
            {
                NetLayer3DCaptionChanged(this, new NetLayer3DCaptionChangedEventArgs(oldCaption, newCaption));
            }
        }

        #region 事件
        /// <summary>
        /// MouseDown 事件
        /// </summary>
        internal event MouseEventHandler MouseDown;

        /// <summary>
        /// Passes on whatever sender the caller supplied, not this object. MouseUp and MouseMove
        /// work the same way.
        /// </summary>
        internal void OnMouseDown(object sender, MouseEventArgs e)
        {
            if (MouseDown != null)
            {
                MouseDown(sender, e);
            }
        }

        /// <summary>
        /// MouseUp 事件
        /// </summary>
        internal event MouseEventHandler MouseUp;

        internal void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (MouseUp != null)
            {
                MouseUp(sender, e);
            }
        }

        /// <summary>
        /// MouseMove 事件
        /// </summary>
        internal event MouseEventHandler MouseMove;

        internal void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (MouseMove != null)
            {
                MouseMove(sender, e);
            }
        }

        /// <summary>
        /// 网络数据增加时发生
        /// </summary>
        internal event NetLayerAddedHandler NetLayerAdded;

        /// <summary>
        /// 网络数据移除时发生
        /// </summary>
        internal event NetLayerRemovedHandler NetLayerRemoved;

        /// <summary>
        /// 网络数据名称改变时发生
        /// </summary>
        internal event NetLayerCaptionChangedHandler NetLayerCaptionChanged;

        /// <summary>
        /// 激活的网络数据改变时发生
        /// </summary>
        internal event ActiveNetLayerChangedHandler ActiveNetLayerChanged;

        /// <summary>
        /// 三维网络数据增加时发生
        /// </summary>
        internal event NetLayer3DAddedHandler NetLayer3DAdded;

        /// <summary>
        /// 三维网络数据移除时发生
        /// </summary>
        internal event NetLayer3DRemovedHandler NetLayer3DRemoved;

        /// <summary>
        /// 三维网络数据名称改变时发生
        /// </summary>
        internal event NetLayer3DCaptionChangedHandler NetLayer3DCaptionChanged;

        /// <summary>
        /// 激活的三维网络数据改变时发生
        /// </summary>
        internal event ActiveNetLayer3DChangedHandler ActiveNetLayer3DChanged;

        internal delegate void EditActionChangedHander(object sender, EditActionChangedEventArgs e);

        internal event EditActionChangedHander EditActionChanged;

        /// <summary>
        /// Forwards the caller's sender and args unchanged. The args are built by the caller, not
        /// by the EditAction setter.
        /// </summary>
        internal void OnEditActionChanged(object sender, EditActionChangedEventArgs e)
        {
            if (EditActionChanged != null)
            {
                EditActionChanged(sender, e);
            }

        }

        internal event EventHandler Closed;

        internal virtual void OnClosed()
        {
            // Removing a newly created delegate works because delegates compare equal by target
            // and method; after this the workspace no longer calls Datasources_Closing.
            Application.ActiveApplication.Workspace.Datasources.Closing -= new DatasourceClosingEventHandler(Datasources_Closing);
            if (Closed != null)
            {
                // Raised with null args, so handlers must not read e.
                Closed(this, null);
            }
        }


        internal event EventHandler SelectedElementsCleared;
        internal void OnClearSelectedElements()
        {
            if (this.SelectedElementsCleared != null)
            {
                // Also raised with null args, like Closed.
                SelectedElementsCleared(this, null);
            }
        }

        #endregion
        #endregion

        #region 网络相关事件参数封装
        /// <summary>
        /// Carries the 2D layer that was added or removed.
        /// </summary>
        internal class NetLayerEventArgs : EventArgs
        {
            private NetLayer m_netLayer;

            public NetLayerEventArgs(NetLayer netLayer)
            {
                m_netLayer = netLayer;
            }

            public NetLayer NetLayer
            {
                get
                {
                    return m_netLayer;
                }
            }
        }

        /// <summary>
        /// Holds the old and new captions exactly as the raiser passed them; nothing checks that
        /// they differ.
        /// </summary>
        internal class NetLayerCaptionChangedEventArgs : EventArgs
        {
            private string m_oldCaption;
            private string m_newCaption;

            public NetLayerCaptionChangedEventArgs(string oldCaption, string newCaption)
            {
                m_oldCaption = oldCaption;
                m_newCaption = newCaption;
            }

            public string OldCaption
            {
                get
                {
                    return m_oldCaption;
                }
            }

            public string NewCaption
            {
                get
                {
                    return m_newCaption;
                }
            }
        }

        internal class ActiveNetLayerChangedEventArgs : EventArgs
        {
            private NetLayer m_activedNetLayer;

            private NetLayer m_deactivedNetLayer;

            /// <summary>
            /// The deactivated layer comes first, matching the call in the ActiveNetLayer setter.
            /// </summary>
            public ActiveNetLayerChangedEventArgs(NetLayer deactived, NetLayer actived)
            {
                m_activedNetLayer = actived;
                m_deactivedNetLayer = deactived;
            }

            public NetLayer ActivedNetLayer
            {
                get
                {
                    return m_activedNetLayer;
                }
            }

            public NetLayer DeactivedNetLayer
            {
                get
                {
                    return m_deactivedNetLayer;
                }
            }
        }

        internal class NetLayer3DEventArgs : EventArgs
        {
            private NetLayer3D m_netLayer;

            public NetLayer3DEventArgs(NetLayer3D netLayer)
            {
                m_netLayer = netLayer;
            }

            public NetLayer3D NetLayer
            {
                get
                {
                    return m_netLayer;
                }
            }
        }

        internal class NetLayer3DCaptionChangedEventArgs : EventArgs
        {
            private string m_oldCaption;
            private string m_newCaption;

            public NetLayer3DCaptionChangedEventArgs(string oldCaption, string newCaption)
            {
                m_oldCaption = oldCaption;
                m_newCaption = newCaption;
            }

            public string OldCaption
            {
                get
                {
                    return m_oldCaption;
                }
            }

            public string NewCaption
            {
                get
                {
                    return m_newCaption;
                }
            }
        }

        /// <summary>
        /// 3D counterpart of ActiveNetLayerChangedEventArgs, with the same argument order:
        /// deactivated first, then activated.
        /// </summary>
        internal class ActiveNetLayer3DChangedEventArgs : EventArgs
        {
            private NetLayer3D m_activedNetLayer;

            private NetLayer3D m_deactivedNetLayer;

            public ActiveNetLayer3DChangedEventArgs(NetLayer3D deactived, NetLayer3D actived)
            {
                m_activedNetLayer = actived;
                m_deactivedNetLayer = deactived;
            }

            public NetLayer3D ActivedNetLayer
            {
                get
                {
                    return m_activedNetLayer;
                }
            }

            public NetLayer3D DeactivedNetLayer
            {
                get
                {
                    return m_deactivedNetLayer;
                }
            }
        }

        /// <summary>
        /// Carries the edit action given to OnEditActionChanged by its caller.
        /// </summary>
        internal class EditActionChangedEventArgs : EventArgs
        {
            private NetworkEditAction m_editAction;
            public EditActionChangedEventArgs(NetworkEditAction editAction)
            {
                m_editAction = editAction;
            }
            public NetworkEditAction EditAction
            {
                get { return m_editAction; }
            }
        }
        #endregion
    }
}
