/*
 * Hosts the 3D layer property editors in a dock panel and keeps them in step with the active scene
 * window's selected layers. A dictionary maps each desktop layer type to an editor control, and
 * several types share one editor instance. When the selection changes, FillPropertyControlByLayers
 * picks the editor for the selected layers, shows it in the panel and loads their values. The
 * auto-refresh check box decides how edits are applied. When it is checked, editors apply changes
 * themselves. When it is clear, the Apply button pushes pending edits, and switching the selection
 * asks the user what to do with unsaved changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    partial class _ControlLayer3DPropertyContainer : SuperMap.Desktop.UI.UIUserControl, SuperMap.Desktop.UI.IDockBarTimerUpdatable
    {

        #region 字段

        /// <summary>
        /// Shared instance handed out by Layer3DPropertyContainer; it is replaced whenever it has
        /// been disposed.
        /// </summary>
        private static _ControlLayer3DPropertyContainer s_controlLayer3DPropertyContainer;//图层属性控件容器类对象

        /// <summary>
        /// Several keys may point to the same editor object, so code that walks Keys can reach one
        /// editor more than once.
        /// </summary>
        private Dictionary<DesktopLayer3DType, _ControlLayer3DProperty> m_controlLayerPropertyManager;//图层属性控件管理对象，key是图层类型，根据具体类型控制创建具体控件
        /// <summary>
        /// None means no layer is selected; Focused, SetApplyButtonEnable and the
        /// selection-changing prompt all check for None before they index the dictionary.
        /// </summary>
        private DesktopLayer3DType m_currentLayer3DType = DesktopLayer3DType.None;//当前图层类型
        /// <summary>
        /// Null when the active form is not a scene window, or after the bound scene window has
        /// closed.
        /// </summary>
        private IFormScene m_formScene;
        #endregion 字段

        #region 属性

        //图层属性
        public static _ControlLayer3DPropertyContainer Layer3DPropertyContainer
        {
            get
            {
                // A disposed instance cannot be shown again, so a fresh one is built. The new
                // instance binds to whatever form is active at that moment.
                if (s_controlLayer3DPropertyContainer == null || s_controlLayer3DPropertyContainer.IsDisposed)
                {
                    s_controlLayer3DPropertyContainer = new _ControlLayer3DPropertyContainer();
                }
                return s_controlLayer3DPropertyContainer;
            }
        }
        public IFormScene FormScene
        {
            get { return this.m_formScene; }
        }
        public override bool Focused
        {
            get
            {
                bool result = base.Focused;
                try
                {
                    // Reports focus only while an editor is in use, and counts focus inside the
                    // nested editor as focus on the container. If the lookup throws, the stack
                    // trace is logged and plain base.Focused is returned.
                    result = (m_currentLayer3DType != DesktopLayer3DType.None && (result || m_controlLayerPropertyManager[m_currentLayer3DType].Focused));
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return result;
            }
        }
        #endregion 属性

        #region 构造函数

        public _ControlLayer3DPropertyContainer()
            : base()
        {
            // Order matters here. InitializeManger reads the check box's initial Checked state,
            // which InitializeComponent sets to true. InitializeByFormScene needs the editor
            // dictionary that InitializeManger fills.
            InitializeComponent();
            InitializeManger();
            InitializeResources();
            RegisterEvents();
            InitializeByFormScene(Application.ActiveForm);
        }
        #endregion 构造函数

        #region 方法

        private void RegisterEvents()
        {
            m_checkBoxAutoRefresh.CheckedChanged += new EventHandler(m_checkBoxAutoRefresh_CheckedChanged);
            m_ButtonApply.Click += new EventHandler(m_ButtonApply_Click);
        }
        private void InitializeManger()
        {
            m_controlLayerPropertyManager = new Dictionary<DesktopLayer3DType, _ControlLayer3DProperty>();
            m_controlLayerPropertyManager[DesktopLayer3DType.Normal] = new _ControlLayer3DProperty(this);
            m_controlLayerPropertyManager[DesktopLayer3DType.ImageAndGrid] = new _ControlLayer3DImageProperty(this);
            m_controlLayerPropertyManager[DesktopLayer3DType.Vector] = new _ControlLayer3DVectorProperty(this);
            m_controlLayerPropertyManager[DesktopLayer3DType.CityModel] = new _ControlMultiLayer3DProperty(this);

            // Terrain, OBRITO and CityModel share one editor instance, so the loops over Keys visit
            // it once per key and subscribe its IsModifyChanged handler more than once.
            m_controlLayerPropertyManager[DesktopLayer3DType.Terrain] = m_controlLayerPropertyManager[DesktopLayer3DType.CityModel];
            m_controlLayerPropertyManager[DesktopLayer3DType.OBRITO] = m_controlLayerPropertyManager[DesktopLayer3DType.CityModel];
            m_controlLayerPropertyManager[DesktopLayer3DType.OSGB] = m_controlLayerPropertyManager[DesktopLayer3DType.CityModel];
            // OSGB gets its own _ControlLayer3DProperty, which replaces the shared instance
            // assigned on the line above.
            m_controlLayerPropertyManager[DesktopLayer3DType.OSGB] = new _ControlLayer3DProperty(this);

            foreach (DesktopLayer3DType type in m_controlLayerPropertyManager.Keys)
            {
                // Every editor starts with the check box's current state, so with the designer
                // default all editors begin in auto-refresh mode.
                m_controlLayerPropertyManager[type].IsAutoRefresh = this.m_checkBoxAutoRefresh.Checked;
                m_controlLayerPropertyManager[type].IsModifyChanged += new _ControlLayer3DProperty.IsModifyChangedHandler(_ControlLayer3DPropertyContainer_IsModifyChanged);
            }
        }



        private void _ControlLayer3DPropertyContainer_IsModifyChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs whenever an editor's modified flag changes, so the Apply button stays
                // enabled only while unapplied edits exist.
                this.SetApplyButtonEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion 方法

        #region 窗体事件
        /// <summary>
        /// 加载本地化资源
        /// </summary>     
        private void InitializeResources()
        {
            try
            {
                m_checkBoxAutoRefresh.Text =SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme3DPropertyContainer_checkBoxRefresh;
                m_ButtonApply.Text = Resources.String_Button_Apply;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        internal void InitializeByFormScene(IForm form)
        {
            // The scene is pushed into every editor before UpdateControl fills the panel, so the
            // editors can read layer settings from it.
            m_formScene = form as IFormScene;
            if (m_formScene != null)
            {
                Scene m_scene = m_formScene.SceneControl.Scene;
                foreach (DesktopLayer3DType type in m_controlLayerPropertyManager.Keys)
                {
                    m_controlLayerPropertyManager[type].m_scene = m_scene;
                }
                UpdateControl((IFormScene)m_formScene);
                // Each handler is removed before it is added, so calling this again for the same
                // form does not subscribe it twice.
                m_formScene.ActiveLayer3DsChanging -= m_formScene_ActiveLayer3DsChanging;
                m_formScene.ActiveLayer3DsChanging += new ActiveLayer3DsChangingEventHandler(m_formScene_ActiveLayer3DsChanging);
                m_formScene.ActiveLayer3DsChanged -= m_formScene_ActiveLayer3DsChanged;
                m_formScene.ActiveLayer3DsChanged += new EventHandler(m_formScene_ActiveLayer3DsChanged);

                (m_formScene as Form).FormClosed -= new FormClosedEventHandler(_ControlLayer3DPropertyContainer_FormClosed);
                (m_formScene as Form).FormClosed += new FormClosedEventHandler(_ControlLayer3DPropertyContainer_FormClosed);
            }
            else
            {
                // A form that is not a scene has no layers to show, so the panel is emptied.
                m_panelContainer.Controls.Clear();
            }
        }

        private void _ControlLayer3DPropertyContainer_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                var form = sender as Form;
                if (form != null)
                {
                    // Detaches from the closing form; if it was the bound scene, the reference is
                    // dropped so later UpdateControl calls do nothing.
                    form.FormClosed -= new FormClosedEventHandler(_ControlLayer3DPropertyContainer_FormClosed);
                    var layer3DsForm = form as IFormScene;
                    if (layer3DsForm != null)
                    {
                        layer3DsForm.ActiveLayer3DsChanged -= new EventHandler(m_formScene_ActiveLayer3DsChanged);
                    }
                    if (m_formScene == form)
                    {
                        m_formScene = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_formScene_ActiveLayer3DsChanging(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The prompt appears only when the shown editor holds edits that have not yet been
            // applied, which can only happen with auto-refresh off.
            if (m_currentLayer3DType != DesktopLayer3DType.None && m_controlLayerPropertyManager[m_currentLayer3DType].IsModified && !m_controlLayerPropertyManager[m_currentLayer3DType].IsAutoRefresh)
            {
                DialogResult result = MessageBox.Show(RealspaceViewResources.String_Layer3DProperty_Message, SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                if (result == DialogResult.Cancel)
                {
                    // Cancelling the event keeps the current layer selection, so the pending edits
                    // stay in the editor.
                    e.Cancel = true;
                }
                else if (result == DialogResult.Yes)
                {
                    // Yes applies the pending edits before the selection moves. No lets the
                    // selection move and discards them, because the editor is then refilled from
                    // the new layers.
                    this.m_ButtonApply_Click(this, null);
                }
            }
        }

        private void m_formScene_ActiveLayer3DsChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateControl(m_formScene);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion 窗体事件

        #region 更新数据
        /// <summary>
        /// 根据当前选择的图层更新属性的控制
        /// </summary>
        public  void UpdateControl()
        {
            try
            {
                // A public refresh from outside only takes effect in auto-refresh mode. With
                // auto-refresh off, the editor keeps its pending values until the selection
                // actually changes.
                if (this.m_checkBoxAutoRefresh.Checked)
                {
                    UpdateControl(m_formScene);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void UpdateControl(SuperMap.Desktop.IFormScene formScene)
        {
            if (formScene != null)
            {
                SuperMap.Realspace.Layer3D[] layer3Ds = formScene.ActiveLayer3Ds;
                FillPropertyControlByLayers(layer3Ds);
            }
        }
        private void FillPropertyControlByLayers(SuperMap.Realspace.Layer3D[] activeLayer3Ds)
        {
            // An empty selection falls through to the else branch, which clears the panel and
            // resets the type to None.
            if (activeLayer3Ds.Length > 0)
            {
                // The first layer's type is taken as the candidate, and the loop checks the
                // remaining layers against it.
                m_currentLayer3DType = _RealspaceToolkit.GetDesktopLayer3DType((Layer3D)activeLayer3Ds[0]);
                bool isSameType = true;
                for (int i = 1; i < activeLayer3Ds.Length; i++)
                {
                    if (m_currentLayer3DType != _RealspaceToolkit.GetDesktopLayer3DType(activeLayer3Ds[i]))
                    {
                        isSameType = false;
                        break;
                    }
                }
                // A mixed selection uses the CityModel editor. For example, one Vector layer plus
                // one ImageAndGrid layer gives isSameType false, so the CityModel editor is shown
                // for both layers.
                if (!isSameType)
                    m_currentLayer3DType = DesktopLayer3DType.CityModel;

                // The panel is only rebuilt when the displayed editor differs from the one needed.
                // Selecting another layer of the same type reuses the control and just reloads its
                // values.
                if (m_panelContainer.Controls.Count == 0 || m_panelContainer.Controls[0] != m_controlLayerPropertyManager[m_currentLayer3DType])//控件不存在
                {
                    m_panelContainer.Controls.Clear();
                    m_controlLayerPropertyManager[m_currentLayer3DType].Dock = DockStyle.Fill;
                    m_panelContainer.Controls.Add(m_controlLayerPropertyManager[m_currentLayer3DType]);
                }
                _ControlLayer3DProperty control = m_controlLayerPropertyManager[m_currentLayer3DType];

                // Values are reloaded even when the editor was already shown, so it always
                // reflects the current layers.
                control.SetControlsValue(activeLayer3Ds);
            }
            else
            {
                this.m_panelContainer.Controls.Clear();
                this.m_currentLayer3DType = DesktopLayer3DType.None;
            }
        }
        #endregion 更新数据

        /// <summary>
        /// 更新属性值到地图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ButtonApply_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty panel means no editor is shown, so there is nothing to apply.
                if (m_panelContainer.Controls.Count > 0)
                {
                    // Applies the current editor's settings through its controller, then clears
                    // the modified flag and recomputes the button state.
                    m_controlLayerPropertyManager[m_currentLayer3DType].Controller.RefreshLayer3DSetting();
                    m_controlLayerPropertyManager[m_currentLayer3DType].IsModified = false;
                    this.SetApplyButtonEnable();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxAutoRefresh_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Terrain and OBRITO are not listed because they share the CityModel instance set
                // above.
                m_controlLayerPropertyManager[DesktopLayer3DType.ImageAndGrid].IsAutoRefresh = this.m_checkBoxAutoRefresh.Checked;
                m_controlLayerPropertyManager[DesktopLayer3DType.Vector].IsAutoRefresh = this.m_checkBoxAutoRefresh.Checked;
                m_controlLayerPropertyManager[DesktopLayer3DType.Normal].IsAutoRefresh = this.m_checkBoxAutoRefresh.Checked;
                m_controlLayerPropertyManager[DesktopLayer3DType.CityModel].IsAutoRefresh = this.m_checkBoxAutoRefresh.Checked;
                m_controlLayerPropertyManager[DesktopLayer3DType.OSGB].IsAutoRefresh = this.m_checkBoxAutoRefresh.Checked;

                // Switching auto-refresh on applies any pending edits at once, so nothing is left
                // unapplied once the editors apply themselves.
                if (m_checkBoxAutoRefresh.Checked)
                {
                    m_ButtonApply_Click(sender, e);
                }
                SetApplyButtonEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        public void SetApplyButtonEnable()
        {
            try
            {
                if (m_currentLayer3DType != DesktopLayer3DType.None)
                {
                    var layerPropertyControl = m_controlLayerPropertyManager[m_currentLayer3DType];
                    // Apply is enabled only for manual mode with pending edits. When the type is
                    // None, the button keeps whatever state it already had.
                    m_ButtonApply.Enabled = !layerPropertyControl.IsAutoRefresh && layerPropertyControl.IsModified;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

    }

}
