/*
 * Lets the user choose a map and/or a scene from the source workspace, plus a fly route file and a
 * relate flag, and stores those choices in the container's MapReleaseData.Preload.Item. LoadData
 * picks one of two modes from UseLocalData. In local mode the preloaded values are shown in
 * read-only controls with the change handlers detached. Otherwise the handlers are attached,
 * checkboxes are enabled by workspace counts, the combo boxes are filled, and each checkbox change
 * re-runs SetControlEnabled, which also updates the container's wizard buttons. Save writes the
 * selections back only in non-local mode.
 */
using System;
using System.Windows.Forms;

using SuperMap.Desktop;
using SuperMap.Desktop.Properties;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal partial class _ControlStepSelectMap : _ControlStep
    {

        #region 属性

        /// <summary>
        /// 获取该向导控件的标题
        /// </summary>
        public override string StepTitle
        {
            get
            {
                return NetServicesResources.String_iMapRelease_StepSelectMap;
            }
        }


        /// <summary>
        /// True only when the map checkbox is both enabled and checked, so a box left checked but
        /// disabled (local mode, or a workspace with no maps) does not count as releasing a map.
        /// </summary>
        internal bool IsReleaseMap
        {
            get
            {
                return this.m_checkBoxMap.Enabled && this.m_checkBoxMap.Checked;
            }
        }

        /// <summary>
        /// Same rule as IsReleaseMap, applied to the scene checkbox.
        /// </summary>
        internal bool IsReleaseScene
        {
            get
            {
                return this.m_checkBoxScene.Enabled && this.m_checkBoxScene.Checked;
            }
        }

        internal String Map
        {
            get
            {
                string map = string.Empty;
                // Returns an empty string when the list is empty or nothing is selected; otherwise
                // it reads the item at SelectedIndex.
                if (this.m_comboBoxMap.Items.Count > 0 && this.m_comboBoxMap.SelectedIndex >= 0)
                {
                    int tmpSelectedIndex = this.m_comboBoxMap.SelectedIndex;
                    map = this.m_comboBoxMap.Items[tmpSelectedIndex].ToString();
                }
                return map;
            }
        }

        /// <summary>
        /// Works like Map: returns an empty string when the scene list is empty or nothing is
        /// selected, otherwise the selected item's text.
        /// </summary>
        internal String Scene
        {
            get
            {
                string scene = string.Empty;
                if (this.m_comboBoxScene.Items.Count > 0 && this.m_comboBoxScene.SelectedIndex >= 0)
                {
                    int tmpSelectedIndex = this.m_comboBoxScene.SelectedIndex;
                    scene = this.m_comboBoxScene.Items[tmpSelectedIndex].ToString();
                }
                return scene;
            }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// Both constructors do the same setup, and the route box's file filter is replaced with a
        /// resource string after InitializeComponent has set it to empty.
        /// </summary>
        public _ControlStepSelectMap()
        {
            this.InitializeComponent();
            this.InitializeResources();
            this.m_textBoxRoute.FileDialogType = UI.FileDialogType.FileOpenDialog;
            this.m_textBoxRoute.Filter = NetServicesResources.String_SceneRoutFilter;
        }

        public _ControlStepSelectMap(_FormMapReleaseWizard container)
            : base(container)
        {
            this.InitializeComponent();
            this.InitializeResources();
            this.m_textBoxRoute.FileDialogType = UI.FileDialogType.FileOpenDialog;
            this.m_textBoxRoute.Filter = NetServicesResources.String_SceneRoutFilter;
        }
        #endregion

        #region 方法

        private void InitializeResources()
        {
            this.m_label.Text = NetServicesResources.String_iMapRelease_StepSelectMap_Label;
            this.m_checkBoxMap.Text = NetServicesResources.String_iMapRelease_StepSelectMap_CheckBoxMap;
            this.m_checkBoxScene.Text = NetServicesResources.String_iMapRelease_StepSelectMap_CheckBoxScene;
            this.m_checkBoxRelate.Text = NetServicesResources.String_iMapRelease_StepSelectMap_CheckBoxRelate;
            this.m_labelRoute.Text = NetServicesResources.String_iMapRelease_StepSelectMap_LabelRoute;
        }

        /// <summary>
        /// Guards against attaching the CheckedChanged handlers twice when SetControlState runs
        /// more than once, which would make each check change run SetControlEnabled repeatedly.
        /// </summary>
        private bool m_isRegister = false;
        private void RegisterEvents()
        {

            if (!this.m_isRegister)
            {
                this.m_checkBoxMap.CheckedChanged += new System.EventHandler(this.m_checkBoxMap_CheckedChanged);
                this.m_checkBoxScene.CheckedChanged += new System.EventHandler(this.m_checkBoxScene_CheckedChanged);
                this.m_isRegister = true;
            }



        }

        /// <summary>
        /// Detaching is needed in local mode so that the Checked assignments in
        /// InitializeData(true) do not run the non-local enable logic.
        /// </summary>
        private void UnRegisterEvents()
        {
            if (this.m_isRegister)
            {
                this.m_checkBoxMap.CheckedChanged -= new System.EventHandler(this.m_checkBoxMap_CheckedChanged);
                this.m_checkBoxScene.CheckedChanged -= new System.EventHandler(this.m_checkBoxScene_CheckedChanged);

                this.m_isRegister = false;
            }
        }

        /// <summary>
        /// Both checkbox handlers recompute control state in non-local mode. Any exception is
        /// written as a stack trace to the application output instead of escaping the event.
        /// </summary>
        private void m_checkBoxScene_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.SetControlEnabled(false);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxMap_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.SetControlEnabled(false);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据当前数据配置界面控件状态
        /// </summary>
        /// <param name="useLocalData"></param>
        private void SetControlEnabled(bool useLocalData)
        {
            // 使用本地数据
            if (useLocalData)
            {
                // Local mode: every input is disabled and all three button flags passed to the
                // container are true, so the preloaded values are visible but cannot be edited.
                this.m_checkBoxMap.Enabled = false;
                this.m_checkBoxScene.Enabled = false;

                this.m_checkBoxRelate.Enabled = false;
                this.m_comboBoxMap.Enabled = false;
                this.m_comboBoxScene.Enabled = false;
                this.m_textBoxRoute.Enabled = false;

                this.Container.InvokeSetButtonsEnabled(true, true, true);
            }
            else
            {
                // Each combo box follows its checkbox. The route box needs a released scene with a
                // selected name, and relate needs both a map and a scene selected. Example: map
                // checked with "World" selected and scene unchecked gives an enabled map combo, a
                // disabled route box, disabled relate, and a true middle flag.
                this.m_comboBoxMap.Enabled = this.IsReleaseMap;
                this.m_comboBoxScene.Enabled = this.IsReleaseScene;
                this.m_textBoxRoute.Enabled = this.IsReleaseScene && !string.IsNullOrEmpty(this.Scene);
                this.m_checkBoxRelate.Enabled = this.IsReleaseMap && !string.IsNullOrEmpty(this.Map) && this.IsReleaseScene && !string.IsNullOrEmpty(this.Scene);

                // The second button flag is true only while at least one of map or scene is being
                // released.
                this.Container.InvokeSetButtonsEnabled(true, this.IsReleaseMap || this.IsReleaseScene, true);
            }
        }

        /// <summary>
        /// 控制控件的显示状态
        /// </summary>
        /// <param name="useLocalData"></param>
        private void SetControlState(bool useLocalData)
        {
            if (useLocalData)
            {
                // Handlers are detached before InitializeData sets the checkboxes, and
                // SetControlEnabled(true) runs last so that everything ends up disabled.
                this.UnRegisterEvents();
                this.InitializeData(true);
                this.SetControlEnabled(true);
            }
            else
            {
                // Handlers are attached before the Checked assignments below, so those assignments
                // may already call SetControlEnabled(false) while the combo boxes are still
                // unfilled. The final call at the end recomputes the state once Map and Scene can
                // return names.
                this.RegisterEvents();
                this.m_checkBoxMap.Enabled = this.Container.MapReleaseData.SourceWorkspace.Maps.Count > 0;
                // A checkbox starts checked only if the workspace has items of that kind and a
                // preloaded name exists. For example, three maps with an empty preloaded map give
                // an enabled but unchecked box.
                this.m_checkBoxMap.Checked = this.Container.MapReleaseData.SourceWorkspace.Maps.Count > 0 && !string.IsNullOrEmpty(this.Container.MapReleaseData.Preload.Item.Map);
                this.m_checkBoxScene.Enabled = this.Container.MapReleaseData.SourceWorkspace.Scenes.Count > 0;
                this.m_checkBoxScene.Checked = this.Container.MapReleaseData.SourceWorkspace.Scenes.Count > 0 && !string.IsNullOrEmpty(this.Container.MapReleaseData.Preload.Item.Scene);
                this.InitializeData(false);
                this.SetControlEnabled(false);
            }
        }

        /// <summary>
        /// 填充控件中的数据
        /// </summary>
        /// <param name="useLocalData"></param>
        private void InitializeData(bool useLocalData)
        {

            // 使用已有本地数据
            if (useLocalData)
            {
                // Local mode lists only the preloaded names, each as a single selected item. An
                // empty name leaves its list empty, so Map or Scene then return an empty string.
                this.m_comboBoxMap.Items.Clear();
                string map = this.Container.MapReleaseData.Preload.Item.Map;
                string scene = this.Container.MapReleaseData.Preload.Item.Scene;
                string routeFilePath = this.Container.MapReleaseData.Preload.Item.RouteFilePath;
                bool isrelate = this.Container.MapReleaseData.Preload.Item.IsRelate;

                this.m_checkBoxMap.Checked = !string.IsNullOrEmpty(map);
                this.m_checkBoxScene.Checked = !string.IsNullOrEmpty(scene);
                this.m_textBoxRoute.Text = routeFilePath;
                this.m_checkBoxRelate.Checked = isrelate;

                this.m_comboBoxMap.Items.Clear();
                if (!string.IsNullOrEmpty(map))
                {
                    this.m_comboBoxMap.Items.Add(map);
                    this.m_comboBoxMap.SelectedIndex = 0;
                }

                this.m_comboBoxScene.Items.Clear();
                if (!string.IsNullOrEmpty(scene))
                {
                    this.m_comboBoxScene.Items.Add(scene);
                    this.m_comboBoxScene.SelectedIndex = 0;
                }

                return;
            }

            // Non-local mode: a list is cleared and refilled only when the workspace has entries
            // of that kind. With zero maps, the map combo box is not touched.
            if (this.Container.MapReleaseData.SourceWorkspace.Maps.Count > 0)
            {
                this.m_comboBoxMap.Items.Clear();
                for (int i = 0; i < this.Container.MapReleaseData.SourceWorkspace.Maps.Count; i++)
                {
                    string name = this.Container.MapReleaseData.SourceWorkspace.Maps[i];
                    this.m_comboBoxMap.Items.Add(name);
                }

                // With no preloaded map name the first workspace map is selected. Otherwise the
                // preloaded name is selected by value.
                if (string.IsNullOrEmpty(this.Container.MapReleaseData.Preload.Item.Map))
                {
                    this.m_comboBoxMap.SelectedIndex = 0;
                }
                else
                {
                    this.m_comboBoxMap.SelectedItem = this.Container.MapReleaseData.Preload.Item.Map;
                }
            }

            if (this.Container.MapReleaseData.SourceWorkspace.Scenes.Count > 0)
            {
                this.m_comboBoxScene.Items.Clear();
                for (int i = 0; i < this.Container.MapReleaseData.SourceWorkspace.Scenes.Count; i++)
                {
                    string name = this.Container.MapReleaseData.SourceWorkspace.Scenes[i];
                    this.m_comboBoxScene.Items.Add(name);
                }

                // Scene selection follows the same rule as maps: first entry by default, otherwise
                // the preloaded scene name.
                if (string.IsNullOrEmpty(this.Container.MapReleaseData.Preload.Item.Scene))
                {
                    this.m_comboBoxScene.SelectedIndex = 0;
                }
                else
                {
                    this.m_comboBoxScene.SelectedItem = this.Container.MapReleaseData.Preload.Item.Scene;
                }
            }
        }

        #endregion

        #region IM_ControlStep 方法

        /// <summary>
        /// All of the step's loading is delegated to SetControlState, driven by the container's
        /// UseLocalData flag.
        /// </summary>
        public override void LoadData()
        {
            this.SetControlState(this.Container.MapReleaseData.UseLocalData);
        }

        /// <summary>
        /// In local mode nothing is written. Otherwise map and scene receive the selected names, or
        /// an empty string when not released. The route path and relate flag are written only when
        /// their controls are enabled, so a disabled route box leaves the stored path as it was.
        /// The method returns true in every case.
        /// </summary>
        public override bool Save()
        {
            if (!this.Container.MapReleaseData.UseLocalData)
            {
                if (this.IsReleaseMap)
                {
                    this.Container.MapReleaseData.Preload.Item.Map = this.Map;
                }
                else
                {
                    this.Container.MapReleaseData.Preload.Item.Map = string.Empty;
                }

                if (this.IsReleaseScene)
                {
                    this.Container.MapReleaseData.Preload.Item.Scene = this.Scene;
                }
                else
                {
                    this.Container.MapReleaseData.Preload.Item.Scene = string.Empty;
                }
                if (this.m_textBoxRoute.Enabled)
                {
                    this.Container.MapReleaseData.Preload.Item.RouteFilePath = this.m_textBoxRoute.Text;
                }
                if (this.m_checkBoxRelate.Enabled)
                {
                    this.Container.MapReleaseData.Preload.Item.IsRelate = this.m_checkBoxRelate.Checked;
                }
            }

            return true;
        }
        #endregion


    }
}
