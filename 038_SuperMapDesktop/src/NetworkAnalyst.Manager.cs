/*
 * Keeps one shared manager that tracks which map or scene windows carry network analysis state.
 * Creating the manager hooks MDI child activation. Each activation looks up or builds the NetForm
 * for the active map or scene, sets ActiveForm, and makes the first network layer active when none
 * is. Changing ActiveForm refreshes the analysis parameter panel and raises ActiveNetFormChanged
 * with the old and new form. A closed window has its NetForm notified and then removed from the
 * collection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Desktop.Utilties;
using SuperMap.Analyst.NetworkAnalyst;

using SuperMap.Realspace;
namespace SuperMap.Desktop
{
    internal class NetworkAnalyst
    {
        /// <summary>
        /// NetForm objects, looked up by their window; entries are added only in CreateNetForm.
        /// </summary>
        private NetFormCollection m_netForms;
        private IForm m_activeForm;

        /// <summary>
        /// Lazily created single instance, returned by NetworkAnalystManager.
        /// </summary>
        private static NetworkAnalyst m_networkAnalystManager;

        #region  自定义事件
        internal event ActiveNetFormChangedEventHandler ActiveNetFormChanged;

        /// <summary>
        /// Carries the previous and the new active form of an ActiveForm change; either may be
        /// null.
        /// </summary>
        internal class ActiveNetFormChangedEventArgs : EventArgs
        {
            private IForm m_deactived;
            private IForm m_actived;


            internal ActiveNetFormChangedEventArgs(IForm deactived, IForm actived)
            {
                m_deactived = deactived;
                m_actived = actived;
            }

            internal IForm DeactivedForm
            {
                get
                {
                    return m_deactived;
                }
            }
            internal IForm ActivedForm
            {
                get
                {
                    return m_actived;
                }
            }
        }

        internal delegate void ActiveNetFormChangedEventHandler(object sender, ActiveNetFormChangedEventArgs e);
        #endregion

        #region 属性
        public NetFormCollection NetForms
        {
            get
            {
                return m_netForms;
            }
        }

        public IForm ActiveForm
        {
            get
            {
                return m_activeForm;
            }
            set
            {
                // The old value is saved before assignment so the event can report both forms.
                IForm deactived = m_activeForm;
                m_activeForm = value;

                // The parameter panel is updated only when its dock bar exists and holds a
                // control.
                IDockBar bar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_AnalystParameterContainer)];
                if (bar != null && bar.Control != null)
                {
                    _AnalystParameterContainer container = bar.Control as _AnalystParameterContainer;
                    container.UpdateCurrentControl();
                }

                if (this.ActiveNetFormChanged != null)
                {
                    this.ActiveNetFormChanged(this, new NetworkAnalyst.ActiveNetFormChangedEventArgs(deactived, value));
                }
            }
        }
        #endregion

        /// <summary>
        /// Private, so instances come only from NetworkAnalystManager. The handler is called once
        /// directly so a map or scene that is already active at creation is picked up.
        /// </summary>
        private NetworkAnalyst()
        {
            m_netForms = new NetFormCollection(this);
            (Application.ActiveApplication.MainForm as Form).MdiChildActivate += new EventHandler(NetworkAnalyst_MdiChildActivate);

            NetworkAnalyst_MdiChildActivate(null, null);
        }

        #region 事件响应
        private void NetworkAnalyst_MdiChildActivate(object sender, EventArgs e)
        {
            try
            {
                NetForm netForm = null;
                IForm deactived = null;

                // ActiveForm becomes the activated map or scene window when a NetForm exists or
                // can be built for it, and null otherwise. The setter therefore runs, and the
                // event fires, on every activation.
                if (Application.ActiveForm is IFormMap || Application.ActiveForm is IFormScene)
                {
                    netForm = m_netForms[Application.ActiveForm];
                    if (netForm == null)
                    {
                        netForm = CreateNetForm(Application.ActiveForm);
                    }
                    if (netForm != null)
                    {
                        deactived = netForm.Form;
                    }
                }
                this.ActiveForm = deactived;

                if (netForm != null)
                {
                    // 2D layers take priority: if the form has any, the first becomes active when
                    // none is. 3D layers are considered only when there are no 2D layers. The
                    // matching added handler is called after the assignment.
                    if (netForm.NetLayers.Count > 0)
                    {
                        if (netForm.ActiveNetLayer == null)
                        {
                            netForm.ActiveNetLayer = netForm.NetLayers[0];
                            netForm.OnNetLayerAdded(netForm.NetLayers[0]);
                        }
                    }
                    else if (netForm.NetLayer3Ds.Count > 0)
                    {
                        if (netForm.ActiveNetLayer3D == null)
                        {
                            netForm.ActiveNetLayer3D = netForm.NetLayer3Ds[0];
                            netForm.OnNetLayer3DAdded(netForm.NetLayer3Ds[0]);
                        }
                    }
                }
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }
        }

        private void NetworkAnalyst_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // The NetForm is told it is closing before it is removed from the collection; any
                // error is written to output.
                m_netForms[sender as IForm].OnClosed();
                m_netForms.Remove(sender as IForm);
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 构造函数
        public static NetworkAnalyst NetworkAnalystManager
        {
            get
            {
                // Created on first access; later calls return the same object.
                if (m_networkAnalystManager == null)
                {
                    m_networkAnalystManager = new NetworkAnalyst();
                }
                return m_networkAnalystManager;
            }
        }
        #endregion 构造函数

        #region 方法
        /// <summary>
        /// Returns the existing NetForm for the window if there is one. Otherwise it builds one for
        /// a map or scene window, or returns null for any other window.
        /// </summary>
        public NetForm CreateNetForm(IForm form)
        {
            NetForm netForm = m_netForms[form];

            try
            {
                if (netForm == null)
                {
                    if (form is IFormMap)
                    {
                        netForm = new NetFormMap(form as IFormMap);
                    }
                    else if (form is IFormScene)
                    {
                        netForm = new NetFormScene(form as IFormScene);
                    }

                    if (netForm != null)
                    {
                        if (netForm.Form is IFormMap)
                        {
                            IFormMap formMap = netForm.Form as IFormMap;

                            List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                            foreach (Layer layer in layers)
                            {
                                // Only network datasets without a theme are wrapped, and a layer
                                // already in NetLayers is not wrapped twice.
                                if (layer.Dataset != null && layer.Dataset.Type == DatasetType.Network)
                                {
                                    if (layer.Theme == null)
                                    {
                                        NetLayer netLayer = netForm.NetLayers[layer];
                                        if (netLayer == null)
                                        {
                                            netLayer = new NetLayer(netForm, layer);
                                            netForm.NetLayers.Add(netLayer);
                                        }
                                    }
                                }
                            }
                            // The closed handler is removed before it is added, so calling this
                            // again for the same window leaves one subscription.
                            m_netForms.Add(netForm);
                            ((netForm.Form as Form)).FormClosed -= new FormClosedEventHandler(NetworkAnalyst_FormClosed);
                            ((netForm.Form as Form)).FormClosed += new FormClosedEventHandler(NetworkAnalyst_FormClosed);

                        }//添加FormSceneHandler
                        else if (netForm.Form is IFormScene)
                        {
                            IFormScene formScene = netForm.Form as IFormScene;

                            Layer3DDataset layerDataset = null;
                            foreach (Layer3D layer in formScene.SceneControl.Scene.Layers)
                            {
                                layerDataset = layer as Layer3DDataset;
                                // Scene layers count only when they are dataset layers without a
                                // theme whose dataset passes the 3D network check.
                                if (layerDataset != null && NetworkAnalystHelper.IsNetworkDataset3D(layerDataset.Dataset))
                                {
                                    if (layerDataset.Theme == null)
                                    {
                                        NetLayer3D netLayer3D = netForm.NetLayer3Ds[layer];
                                        if (netLayer3D == null)
                                        {
                                            netLayer3D = new NetLayer3D(netForm, layer);
                                            netForm.NetLayer3Ds.Add(netLayer3D);
                                        }
                                    }

                                }
                            }
                            m_netForms.Add(netForm);
                            (netForm.Form as Form).FormClosed -= new FormClosedEventHandler(NetworkAnalyst_FormClosed);
                            (netForm.Form as Form).FormClosed += new FormClosedEventHandler(NetworkAnalyst_FormClosed);
                        }
                    }
                }
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }
            return netForm;
        }
        #endregion 方法



        //内部方法
        internal static String GetElementTypeName(ElementType type)
        {
            return string.Empty;
        }
    }

}
