/*
 * Shows and edits the shared properties of one or more map layers: visibility, editability,
 * selectability, snapping, caption, opacity, minimum and maximum visible scale, and the bound
 * dataset. SetControls passes the layers to a LayerPropertyController and copies its values into
 * the child controls while m_isInitial is true, so the change handlers do not write those values
 * back. After that, every user change goes through a handler that records a function run and
 * writes the new value to the controller. The datasource and dataset combo boxes follow the
 * workspace through RefreshGroupBoxRelateData, and follow the Datasets Created, Deleted and
 * Renamed events through weak handler wrappers. The two scale combo boxes list the active map's
 * scales, or a fixed list, plus two trailing command entries, and choosing one bound narrows the
 * list for the other.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using System.Linq;
using SuperMap.UI;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 图层属性界面
	/// </summary>
    internal class _ControlLayerProperty : UIUserControl
	{
		#region 弱事件
		/// <summary>
		/// Plain handlers bound to Datasets_Created, Datasets_Deleted and Datasets_Renamed. They
		/// are kept in fields next to the weak wrappers built from them in InitializeWeakEvents.
		/// </summary>
		private DatasetCreatedEventHandler DatasetCreatedDelegate;
		private DatasetDeletedEventHandler DatasetDeletedDelegate;
		private DatasetRenamedEventHandler DatasetRenamedDelegate;
		/// <summary>
		/// Weak wrappers around the handlers above. These wrappers, not the plain delegates, are
		/// what get attached to and detached from a datasource's Datasets events.
		/// </summary>
		private WeakDatasetCreatedEventHandler WeakDatasetCreatedDelegate;
		private WeakDatasetDeletedEventHandler WeakDatasetDeletedDelegate;
		private WeakDatasetRenamedEventHandler WeakDatasetRenamedDelegate;

		#endregion
		/// <summary>
		/// SuperMap.Mapping.Map对象
		/// </summary>
        private Map m_map;
        /// <summary>
        /// Read by the scale handlers when the user picks the "set current scale" entry, which
        /// takes Map.Scale. Nothing in this class assigns it, so the owner must set it before that
        /// entry is used.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Map Map
		{
			get
			{
				return this.m_map;
			}
			set
			{
                this.m_map = value;
			}
		}
        /// <summary>
        /// Scales behind both scale lists, refilled by UpdataComboxItem. It is null when the active
        /// form is not a FormMap; in that case the lists keep their previous items and
        /// RefreshScalesItem does nothing.
        /// </summary>
        private double[] m_scales = null;
        /// <summary>
        /// 控制图层属性
        /// </summary>
        protected LayerPropertyController m_controller;
        /// <summary>
        /// True only while SetControls is loading values into the controls. Every change handler
        /// tests it and skips the write-back, so showing a layer's properties is never treated as a
        /// user edit.
        /// </summary>
        protected bool m_isInitial;
        /// <summary>
        /// Creates the controller lazily on first read. Because the property is virtual, a subclass
        /// can return a different controller, and every read in this class goes through the
        /// property rather than the field.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual LayerPropertyController Controller
        {
            get
            {
                if (m_controller == null)
                {
                    m_controller = new LayerPropertyController();
                }
                return m_controller;
            }
        }

        /// <summary>
        /// Passes straight through to the controller. Reading or writing it creates the controller
        /// if there is none yet.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public bool IsAutoRefresh
        {
            get
            {
                return this.Controller.IsAutoRefresh;
            }
            set
            {
                this.Controller.IsAutoRefresh = value;
            }
        }

        /// <summary>
        /// Also reports focus while the opacity control's bar is visible, so the control counts as
        /// focused even when base focus has moved elsewhere.
        /// </summary>
        public override bool Focused
        {
            get
            {
                return base.Focused || this.m_trackBarTextBoxOpaqueRate.IsBarVisible;
            }
        }

        /// <summary>
        /// The order matters. InitializeComponent creates the child controls the later steps use,
        /// and the event handlers are attached last so that filling the scale lists and setting the
        /// captions does not trigger them.
        /// </summary>
        public _ControlLayerProperty()
		{
            InitializeComponent();
			InitializeControls();
            InitializeResources();
            InitializeWeakEvents();
            RegisterEvents();
            m_isInitial = false;
		}

		/// <summary>
		/// Every handler attached here is detached by UnRegisterEvents. The two methods must stay
		/// in step when a control or handler is added.
		/// </summary>
		private void RegisterEvents()
		{
			this.m_checkBoxIsSnapable.CheckedChanged += new EventHandler(m_checkBoxIsSnapable_CheckedChanged);
			this.m_checkBoxIsEditable.CheckedChanged += new EventHandler(m_checkBoxIsEditable_CheckedChanged);
			this.m_checkBoxIsSelectable.CheckedChanged += new EventHandler(m_checkBoxIsSelectable_CheckedChanged);
			this.m_checkBoxIsVisible.CheckedChanged += new EventHandler(m_checkBoxIsVisible_CheckedChanged);
			this.m_textBoxLayerCaption.TextChanged += new EventHandler(m_textBoxLayerCaption_TextChanged);
			this.m_trackBarTextBoxOpaqueRate.TextChanged += new EventHandler(m_trackBarTextBoxOpaqueRate_TextChanged);
			this.m_comboBoxDatasource.SelectedIndexChanged += new EventHandler(m_comboBoxDatasource_SelectedIndexChanged);
			this.m_comboBoxDataset.SelectedIndexChanged += new EventHandler(m_comboBoxDataset_SelectedIndexChanged);
			// Each scale box takes two routes: TextValidated handles typed text and
			// SelectedIndexChanged handles picks from the list.
			m_comboBoxWithTextBoxMinVisibleScale.TextValidated += new EventHandler(m_comboBoxWithTextBoxMinVisibleScale_TextValidated);
			m_comboBoxWithTextBoxMinVisibleScale.SelectedIndexChanged += new EventHandler(m_comboBoxWithTextBoxMinVisibleScale_SelectedIndexChanged);
			m_comboBoxWithTextBoxMaxVisibleScale.TextValidated += new EventHandler(m_comboBoxWithTextBoxMaxVisibleScale_TextValidated);
			m_comboBoxWithTextBoxMaxVisibleScale.SelectedIndexChanged += new EventHandler(m_comboBoxWithTextBoxMaxVisibleScale_SelectedIndexChanged);
		}

		/// <summary>
		/// Removing with a freshly created delegate works because, in C#, delegates for the same
		/// method on the same instance compare equal.
		/// </summary>
		private void UnRegisterEvents()
		{
			this.m_checkBoxIsSnapable.CheckedChanged -= new EventHandler(m_checkBoxIsSnapable_CheckedChanged);
			this.m_checkBoxIsEditable.CheckedChanged -= new EventHandler(m_checkBoxIsEditable_CheckedChanged);
			this.m_checkBoxIsSelectable.CheckedChanged -= new EventHandler(m_checkBoxIsSelectable_CheckedChanged);
			this.m_checkBoxIsVisible.CheckedChanged -= new EventHandler(m_checkBoxIsVisible_CheckedChanged);
			this.m_textBoxLayerCaption.TextChanged -= new EventHandler(m_textBoxLayerCaption_TextChanged);
			this.m_trackBarTextBoxOpaqueRate.TextChanged -= new EventHandler(m_trackBarTextBoxOpaqueRate_TextChanged);
			this.m_comboBoxDatasource.SelectedIndexChanged -= new EventHandler(m_comboBoxDatasource_SelectedIndexChanged);
			this.m_comboBoxDataset.SelectedIndexChanged -= new EventHandler(m_comboBoxDataset_SelectedIndexChanged);
            m_comboBoxWithTextBoxMinVisibleScale.TextValidated -= new EventHandler(m_comboBoxWithTextBoxMinVisibleScale_TextValidated);
			m_comboBoxWithTextBoxMinVisibleScale.SelectedIndexChanged -= new EventHandler(m_comboBoxWithTextBoxMinVisibleScale_SelectedIndexChanged);
			m_comboBoxWithTextBoxMaxVisibleScale.TextValidated -= new EventHandler(m_comboBoxWithTextBoxMaxVisibleScale_TextValidated);
            m_comboBoxWithTextBoxMaxVisibleScale.SelectedIndexChanged -= new EventHandler(m_comboBoxWithTextBoxMaxVisibleScale_SelectedIndexChanged);
		}

		private void InitializeControls()
		{
			try
			{
				// Automatic selection is turned off, so the selected datasource and dataset come
				// only from InitializeComboBoxDataset and the user's choices. Failures here are
				// written to the application output as a stack trace and are not rethrown.
				m_comboBoxDatasource.AutoSelectActiveDatasource = false;
				m_comboBoxDataset.AutoSelectActiveDataset = false;
                UpdataComboxItem();
			}
			catch (System.Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
			}
		}
        /// <summary>
        /// 初始化资源项
        /// </summary>
		private void InitializeResources()
		{
			try
			{
				this.m_checkBoxIsVisible.Text = MapViewResources.String_Visible;
				this.m_checkBoxIsEditable.Text = MapViewResources.String_Editable;
				this.m_checkBoxIsSelectable.Text = MapViewResources.String_LayerControl_Selectable;
				this.m_checkBoxIsSnapable.Text = MapViewResources.String_LayerControl_Snapable;

				this.m_labelLayerName.Text = MapViewResources.String_LayerControl_Label_LayerName;
				this.m_labelLayerCaption.Text = MapViewResources.String_LayerControl_Lalbel_LayerCaption;
				// Uses the core resource set; the other captions use the map view resources or the
				// desktop resources.
				this.m_labelTransparent.Text = CoreResources.String_Label_OpaqueRate;
				this.m_labelMinVisibleScale.Text = MapViewResources.String_LayerControl_MinVisibleScale;
				this.m_labelMaxVisibleScale.Text = MapViewResources.String_LayerControl_MaxVisibleScale;

				this.m_groupBoxRelateDataset.Text = MapViewResources.String_LayerControl_ResetDataset;
				this.m_labelDatasource.Text = Resources.String_Label_Datasource;
				this.m_labelDataset.Text = Resources.String_Label_Dataset;

				this.m_groupBoxVisualControl.Text = MapViewResources.String_MapProperty_VisualControl;
			}
			catch (System.Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
			}
		}
        /// <summary>
        /// 初始化弱事件
        /// </summary>
		private void InitializeWeakEvents()
		{
			// Pairs each handler with its weak wrapper. Each wrapper's detach callback is set
			// later, for a specific datasource, in InitializeDatasourceWeakEvents.
			this.DatasetCreatedDelegate = new DatasetCreatedEventHandler(this.Datasets_Created);
			this.WeakDatasetCreatedDelegate = new WeakDatasetCreatedEventHandler(this.DatasetCreatedDelegate);
			this.DatasetDeletedDelegate = new DatasetDeletedEventHandler(this.Datasets_Deleted);
			this.WeakDatasetDeletedDelegate = new WeakDatasetDeletedEventHandler(this.DatasetDeletedDelegate);
			this.DatasetRenamedDelegate = new DatasetRenamedEventHandler(this.Datasets_Renamed);
			this.WeakDatasetRenamedDelegate = new WeakDatasetRenamedEventHandler(this.DatasetRenamedDelegate);
		}
        /// <summary>
        /// 初始化比例设置窗口
        /// </summary>
        private void UpdataComboxItem()
        {
            try
            {
                // Both lists get the same items: each scale as formatted by ScaleWrap, then the
                // "set current scale" entry, then the "clear" entry, always as the last two. The
                // selection handlers depend on this order because they find those entries at
                // Count-2 and Count-1. With the eight default scales there are ten items: index 8
                // is "set current scale" and index 9 is "clear". If no scales are available, the
                // existing items stay.
                this.m_scales = InitialScales();
                if (this.m_scales != null && this.m_scales.Count() > 0)
                {
                    m_comboBoxWithTextBoxMinVisibleScale.Items.Clear();
                    for (int i = 0; i < this.m_scales.Count(); i++)
                    {
                        m_comboBoxWithTextBoxMinVisibleScale.Items.Add(ScaleWrap.ConvertStringToScale(this.m_scales[i]));
                    }
                    m_comboBoxWithTextBoxMinVisibleScale.Items.Add(MapViewResources.String_SetCurrentScale);
                    m_comboBoxWithTextBoxMinVisibleScale.Items.Add(MapViewResources.String_Clear);

                    m_comboBoxWithTextBoxMaxVisibleScale.Items.Clear();
                    for (int i = 0; i < this.m_scales.Count(); i++)
                    {
                        m_comboBoxWithTextBoxMaxVisibleScale.Items.Add(ScaleWrap.ConvertStringToScale(this.m_scales[i]));
                    }
                    m_comboBoxWithTextBoxMaxVisibleScale.Items.Add(MapViewResources.String_SetCurrentScale);
                    m_comboBoxWithTextBoxMaxVisibleScale.Items.Add(MapViewResources.String_Clear);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
		#region datasource弱事件
        /// <summary>
        /// 初始化数据源相关弱事件
        /// </summary>
        /// <param name="datasource"></param>
		private void InitializeDatasourceWeakEvents(Datasource datasource)
		{
			if (datasource != null)
			{
				// Gives each wrapper a callback that detaches it from this datasource's Datasets
				// events. Each call replaces the previous callbacks, so only the most recent
				// datasource's detach code is kept, and a null datasource leaves the earlier
				// callbacks in place. Callers run this before attaching the wrappers to the same
				// datasource.
				this.WeakDatasetCreatedDelegate.RemoveDelegateCode = delegate(DatasetCreatedEventHandler weakEventHandler)
				{
					datasource.Datasets.Created -= weakEventHandler;
				};
				this.WeakDatasetDeletedDelegate.RemoveDelegateCode = delegate(DatasetDeletedEventHandler weakEventHandler)
				{
					datasource.Datasets.Deleted -= weakEventHandler;
				};
				this.WeakDatasetRenamedDelegate.RemoveDelegateCode = delegate(DatasetRenamedEventHandler weakEventHandler)
				{
					datasource.Datasets.Renamed -= weakEventHandler;
				};
			}
		}
        #endregion
        /// <summary>
        /// 更新“设置数据源”分组框
        /// </summary>
        /// <param name="isClear"></param>
        public void RefreshGroupBoxRelateData(bool isClear)
        {
            try
            {
                Workspace workspace = Application.ActiveApplication.Workspace;
                // When isClear is true, the list is emptied and then refilled from the workspace.
                // Otherwise entries whose names no longer resolve in workspace.Datasources are
                // removed first, and the missing datasources are then added.
                if (isClear)
                {
                    this.m_comboBoxDatasource.Items.Clear();
                }
                else
                {
                    string selText = this.m_comboBoxDatasource.SelectedText;
                    // The selected entry is checked on its own before the loop over all items; an
                    // empty selection text skips this check.
                    if (selText != "" && workspace.Datasources[selText] == null)
                    {
                        this.m_comboBoxDatasource.Remove(selText);
                    }
                    for (int i = 0; i < this.m_comboBoxDatasource.Items.Count; i++)
                    {
                        ComboBoxItem cItem = this.m_comboBoxDatasource.Items[i] as ComboBoxItem;
                        string name = cItem.Name;
                        if (workspace.Datasources[name] == null)
                        {
                            this.m_comboBoxDatasource.Remove(name);
                        }
                    }
                }
                // ContainsDatasource prevents duplicates, so after this loop every workspace
                // datasource appears exactly once, and entries that remained from before are not
                // added again.
                for (int i = 0; i < workspace.Datasources.Count; i++)
                {
                    Datasource datasource = workspace.Datasources[i];
                    if (!this.m_comboBoxDatasource.ContainsDatasource(datasource))
                    {
                        this.m_comboBoxDatasource.Add(datasource);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }
        /// <summary>
        /// 初始化各属性控件
        /// </summary>
        /// <param name="layers"></param>
        public void SetControls(Layer[] layers)
        {
            try
            {
                // The flag is set before loading and cleared in finally, so the change handlers
                // come back to life even if loading fails. A null or empty array only toggles the
                // flag, and the controls keep their previous values.
                this.m_isInitial = true;
                if (null != layers && layers.Length > 0)
                {
                    this.OnSetControls(layers);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.m_isInitial = false;
            }
        }
        /// <summary>
        /// 初始化各属性控件
        /// </summary>
        /// <param name="layers"></param>
        protected virtual void OnSetControls(Layer[] layers)
        {
            try
            {
                // All later reads come from the controller after it takes in the layers. A null
                // value from it is shown as an indeterminate check box or as empty text.
                this.Controller.InitializeController(layers);

                CheckState state = ConvertCheckState(this.Controller.IsEditable);
                // Each control is assigned only when its value differs, so unchanged controls
                // raise no change events.
                if (m_checkBoxIsEditable.CheckState != state)
                {
                    this.m_checkBoxIsEditable.CheckState = state;
                }

                state = ConvertCheckState(this.Controller.IsSelectable);
                if (m_checkBoxIsSelectable.CheckState != state)
                {
                    this.m_checkBoxIsSelectable.CheckState = state;
                }

                state = ConvertCheckState(this.Controller.IsSnapable);
                if (m_checkBoxIsSnapable.CheckState != state)
                {
                    this.m_checkBoxIsSnapable.CheckState = state;
                }

                state = ConvertCheckState(this.Controller.IsVisible);
                if (m_checkBoxIsVisible.CheckState != state)
                {
                    this.m_checkBoxIsVisible.CheckState = state;
                }

                // The layer name is shown only when exactly one layer is given; with several
                // layers the box is emptied.
                this.m_textBoxLayerName.Text = layers.Length == 1 ? layers[0].Name : string.Empty;
                if (m_textBoxLayerCaption.Text != this.Controller.LayerCaption)
                {
                    this.m_textBoxLayerCaption.Text = this.Controller.LayerCaption;
                }

                // With no common opacity the text is cleared. Otherwise the integer Value is set,
                // but only when it differs from the current value.
                if (!this.Controller.OpaqueRate.HasValue)
                {
                    this.m_trackBarTextBoxOpaqueRate.Text = string.Empty;
                }
                else
                {
                    int value = this.Controller.OpaqueRate.Value;
                    if (value != m_trackBarTextBoxOpaqueRate.Value)
                    {
                        this.m_trackBarTextBoxOpaqueRate.Value = this.Controller.OpaqueRate.Value;
                    }
                }

                // A null minimum scale becomes empty text; any other value is formatted by
                // ScaleWrap the same way as the list entries.
                string visibleScaleText = !this.Controller.MinVisibleScale.HasValue ?
                    string.Empty : ScaleWrap.ConvertStringToScale(this.Controller.MinVisibleScale.Value);
                if (this.m_comboBoxWithTextBoxMinVisibleScale.Text != visibleScaleText)
                {
                    this.m_comboBoxWithTextBoxMinVisibleScale.Text = visibleScaleText;
                }

                visibleScaleText = !this.Controller.MaxVisibleScale.HasValue ?
                    string.Empty : ScaleWrap.ConvertStringToScale(this.Controller.MaxVisibleScale.Value);
                if (this.m_comboBoxWithTextBoxMaxVisibleScale.Text != visibleScaleText)
                {
                    this.m_comboBoxWithTextBoxMaxVisibleScale.Text = visibleScaleText;
                }

                // The dataset combos are set next, then the enable states, and finally the scale
                // lists are rebuilt in full. The rebuild removes any narrowing that
                // RefreshScalesItem applied while the previous selection was shown.
                this.InitializeComboBoxDataset(this.Controller.Dataset);

                this.SetControlsEnabled();

                UpdataComboxItem();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 转换checkstate
        /// </summary>
        /// <param name="checkState"></param>
        /// <returns></returns>
        protected CheckState ConvertCheckState(bool? checkState)
        {
            if (!checkState.HasValue)
            {
                return CheckState.Indeterminate;
            }

            if (checkState.Value && checkState.HasValue)
            {
                return CheckState.Checked;
            }

            if (!checkState.Value && checkState.HasValue)
            {
                return CheckState.Unchecked;
            }
            return CheckState.Unchecked;
        }

        /// <summary>
        /// 初始化dataset控件
        /// </summary>
        /// <param name="dataset">图层对象</param>
        private void InitializeComboBoxDataset(Dataset dataset)
        {
            try
            {
                // A non-null dataset selects its datasource and dataset. With no dataset, the
                // first listed datasource is used and no dataset is selected. With no datasources
                // at all, only the dataset selection is cleared.
                if (null != dataset)
                {
                    Datasource datasource = dataset.Datasource;
                    if (this.m_comboBoxDatasource.SelectedDatasource != datasource)
                    {
                        this.m_comboBoxDatasource.SelectedDatasource = datasource;
                    }
                    // The dataset combo is retargeted, and the weak handlers attached, only when
                    // the datasource actually changes.
                    if (this.m_comboBoxDataset.Datasource != datasource)
                    {
                        this.m_comboBoxDataset.Datasource = datasource;
                        this.InitializeDatasourceWeakEvents(datasource);
                        // Removing before adding leaves at most one subscription of each wrapper
                        // on this datasource, even if it was attached earlier.
                        datasource.Datasets.Created -= this.WeakDatasetCreatedDelegate;
                        datasource.Datasets.Created += this.WeakDatasetCreatedDelegate;
                        datasource.Datasets.Deleted -= this.WeakDatasetDeletedDelegate;
                        datasource.Datasets.Deleted += this.WeakDatasetDeletedDelegate;
                        datasource.Datasets.Renamed -= this.WeakDatasetRenamedDelegate;
                        datasource.Datasets.Renamed += this.WeakDatasetRenamedDelegate;
                    }

                    if (this.m_comboBoxDataset.SelectedDataset != dataset)
                    {
                        // Limits the dataset list to the layer's dataset type when no filter is
                        // set, or when the first filter type differs. For example, after showing a
                        // layer of another type, the filter becomes a one-element array holding
                        // this dataset's type. An empty filter array is left as it is.
                        if (this.m_comboBoxDataset.DatasetTypes == null || (this.m_comboBoxDataset.DatasetTypes.Length > 0 && this.m_comboBoxDataset.DatasetTypes[0] != dataset.Type))
                        {
                            this.m_comboBoxDataset.DatasetTypes = new DatasetType[]
							{
								dataset.Type
							};
                        }
                        this.m_comboBoxDataset.SelectedDataset = dataset;
                    }
                }
                else if (this.m_comboBoxDatasource.Items.Count > 0)
                {
                    // Selecting index 0 happens while m_isInitial is set, so the datasource
                    // handler does not run; the weak events are attached here directly instead.
                    this.m_comboBoxDatasource.SelectedIndex = 0;
                    Datasource defaultDatasource = this.m_comboBoxDatasource.SelectedDatasource;
                    this.InitializeDatasourceWeakEvents(defaultDatasource);
                    defaultDatasource.Datasets.Created -= this.WeakDatasetCreatedDelegate;
                    defaultDatasource.Datasets.Created += this.WeakDatasetCreatedDelegate;
                    defaultDatasource.Datasets.Deleted -= this.WeakDatasetDeletedDelegate;
                    defaultDatasource.Datasets.Deleted += this.WeakDatasetDeletedDelegate;
                    defaultDatasource.Datasets.Renamed -= this.WeakDatasetRenamedDelegate;
                    defaultDatasource.Datasets.Renamed += this.WeakDatasetRenamedDelegate;
                    this.m_comboBoxDataset.Datasource = defaultDatasource;
                    this.m_comboBoxDataset.SelectedDataset = null;
                }
                else
                {
                    this.m_comboBoxDataset.SelectedDataset = null;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region DataBing事件

        /// <summary>
        /// Every handler in this region follows the same pattern: it does nothing during loading,
        /// logs a function run through UserInfoManage, and then writes the control's value to the
        /// controller. Any exception is written to the output under the same function ID.
        /// </summary>
        private void m_checkBoxIsVisible_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapView_DockBar_LayerProperty_Visible);

                    this.Controller.IsVisible = this.m_checkBoxIsVisible.Checked;
                    // This is the only check box handler that re-reads the enable states from the
                    // controller after writing, so the other controls' enabled flags match the new
                    // visibility.
                    this.SetControlsEnabled();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception,FunctionID.MapView_DockBar_LayerProperty_Visible);
            }
        }

        private void m_checkBoxIsEditable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapView_DockBar_LayerProperty_Editable);

                    this.Controller.IsEditable = this.m_checkBoxIsEditable.Checked;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception,FunctionID.MapView_DockBar_LayerProperty_Editable);
            }
        }

        private void m_checkBoxIsSelectable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapView_DockBar_LayerProperty_Selectable);

                    this.Controller.IsSelectable = this.m_checkBoxIsSelectable.Checked;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception,FunctionID.MapView_DockBar_LayerProperty_Selectable);
            }
        }

        private void m_checkBoxIsSnapable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapView_DockBar_LayerProperty_Snapable);

                    this.Controller.IsSnapable = this.m_checkBoxIsSnapable.Checked;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception,FunctionID.MapView_DockBar_LayerProperty_Snapable);
            }
        }

        private void m_textBoxLayerCaption_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapView_DockBar_LayerProperty_LayerCaption);

                    this.Controller.LayerCaption = this.m_textBoxLayerCaption.Text;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception,FunctionID.MapView_DockBar_LayerProperty_LayerCaption);
            }
        }

        private void m_trackBarTextBoxOpaqueRate_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapView_DockBar_LayerProperty_OpaqueRate);

                    // The handler listens to TextChanged but writes the integer Value, not the
                    // text.
                    this.Controller.OpaqueRate = this.m_trackBarTextBoxOpaqueRate.Value;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception,FunctionID.MapView_DockBar_LayerProperty_OpaqueRate);
            }
        }

        private void m_comboBoxDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapView_DockBar_LayerProperty_Dataset);

                    // The selected dataset, which may be null, is written to the controller.
                    this.Controller.Dataset = this.m_comboBoxDataset.SelectedDataset;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception,FunctionID.MapView_DockBar_LayerProperty_Dataset);
            }
        }

        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapView_DockBar_LayerProperty_Dataset);

                    // Changing the datasource only retargets the dataset combo and attaches the
                    // weak handlers. The controller's dataset changes only when a dataset is then
                    // picked. This handler logs under the same function ID as the dataset handler.
                    if (this.m_comboBoxDataset.Datasource != this.m_comboBoxDatasource.SelectedDatasource)
                    {
                        this.m_comboBoxDataset.Datasource = this.m_comboBoxDatasource.SelectedDatasource;
                        if (null != this.m_comboBoxDatasource.SelectedDatasource)
                        {
                            Datasource datasource = this.m_comboBoxDatasource.SelectedDatasource;
                            this.InitializeDatasourceWeakEvents(datasource);
                            datasource.Datasets.Created -= this.WeakDatasetCreatedDelegate;
                            datasource.Datasets.Created += this.WeakDatasetCreatedDelegate;
                            datasource.Datasets.Deleted -= this.WeakDatasetDeletedDelegate;
                            datasource.Datasets.Deleted += this.WeakDatasetDeletedDelegate;
                            datasource.Datasets.Renamed -= this.WeakDatasetRenamedDelegate;
                            datasource.Datasets.Renamed += this.WeakDatasetRenamedDelegate;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception,FunctionID.MapView_DockBar_LayerProperty_Dataset);
            }
        }
        #endregion
        #region 刷新datasource事件
        /// <summary>
        /// The Renamed, Deleted and Created handlers all pass to RefreshComboBoxDataset, which
        /// branches on the type of the event arguments.
        /// </summary>
        private void Datasets_Renamed(object sender, SuperMap.Data.DatasetRenamedEventArgs e)
        {
            this.RefreshComboBoxDataset(sender, e);
        }

        private void Datasets_Deleted(object sender, SuperMap.Data.DatasetDeletedEventArgs e)
        {
            this.RefreshComboBoxDataset(sender, e);
        }

        private void Datasets_Created(object sender, SuperMap.Data.DatasetCreatedEventArgs e)
        {
            this.RefreshComboBoxDataset(sender, e);
        }
        /// <summary>
        /// 刷新Dataset
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefreshComboBoxDataset(object sender, EventArgs e)
        {
            try
            {
                // A rename changes the matching item's Name in place, keeping its position in the
                // list.
                if (e is SuperMap.Data.DatasetRenamedEventArgs)
                {
                    for (int i = 0; i < this.m_comboBoxDataset.Items.Count; i++)
                    {
                        ComboBoxItem cItem = this.m_comboBoxDataset.Items[i] as ComboBoxItem;
                        if (cItem.Name == (e as SuperMap.Data.DatasetRenamedEventArgs).OldName)
                        {
                            cItem.Name = (e as SuperMap.Data.DatasetRenamedEventArgs).NewName;
                        }
                    }
                }
                else if (e is SuperMap.Data.DatasetDeletedEventArgs)
                {
                    // A delete removes the item whose name matches DatasetName. Matching is by
                    // name within the list currently shown.
                    for (int i = 0; i < this.m_comboBoxDataset.Items.Count; i++)
                    {
                        ComboBoxItem cItem = this.m_comboBoxDataset.Items[i] as ComboBoxItem;
                        if (cItem.Name == (e as SuperMap.Data.DatasetDeletedEventArgs).DatasetName)
                        {
                            this.m_comboBoxDataset.Remove(cItem.Name);
                        }
                    }
                }
                else if (e is SuperMap.Data.DatasetCreatedEventArgs)
                {
                    SuperMap.Data.DatasetCreatedEventArgs args = e as SuperMap.Data.DatasetCreatedEventArgs;
                    // The sender is expected to be the Datasets collection that raised the event;
                    // its datasource decides whether the new dataset belongs in the list shown. A
                    // dataset created in another datasource is ignored.
                    Datasource datasource = (sender as Datasets).Datasource;
                    if (this.m_comboBoxDataset.Datasource != null && datasource == this.m_comboBoxDataset.Datasource)
                    {
                        this.m_comboBoxDataset.Add(datasource.Datasets[args.DatasetName]);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }
        #endregion
        /// <summary>
        /// 初始化比例尺
        /// </summary>
        /// <returns></returns>
        private double[] InitialScales()
        {
            // The scales come from the active form's map, not from the Map property. The map's own
            // VisibleScales are used when they are enabled and non-empty; otherwise a fixed list
            // of eight values, largest first, is used. The result is null when the active form is
            // not a FormMap.
            double[] scales = null;
            FormMap activeFormMap = Application.ActiveForm as FormMap;
            Map activeMap = null;
            if (activeFormMap != null)
            {
                activeMap = activeFormMap.MapControl.Map;
                if (activeMap.IsVisibleScalesEnabled && activeMap.VisibleScales.Count() > 0)
                {
                    scales = activeMap.VisibleScales;
                }
                else
                {
                    scales = new double[] { 0.0002, 0.0001, 0.00004, 0.00002, 0.00001, 0.000004, 0.000002, 0.000001 };
                }
            }
            return scales;
        }

        #region 最大比例尺设置事件
        private void m_comboBoxWithTextBoxMaxVisibleScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapView_DockBar_LayerProperty_MaxVisibleScale);

                    // Count-2 is the "set current scale" entry, which copies Map.Scale, and
                    // Count-1 is the "clear" entry, which stores 0. Any other index is parsed back
                    // from the item's text by ScaleWrap. With ten items, index 8 sets the current
                    // scale and index 9 clears the bound.
                    if (this.m_comboBoxWithTextBoxMaxVisibleScale.SelectedIndex == this.m_comboBoxWithTextBoxMaxVisibleScale.Items.Count - 2)
                    {
                        this.Controller.MaxVisibleScale = Map.Scale; 
                        this.m_comboBoxWithTextBoxMaxVisibleScale.Text = ScaleWrap.ConvertStringToScale(Map.Scale);
                    }
                    else if (this.m_comboBoxWithTextBoxMaxVisibleScale.SelectedIndex == this.m_comboBoxWithTextBoxMaxVisibleScale.Items.Count - 1)
                    {
                        this.Controller.MaxVisibleScale = 0;
                        this.m_comboBoxWithTextBoxMaxVisibleScale.Text = ScaleWrap.ConvertStringToScale(0);
                    }
                    else
                    {
                        this.Controller.MaxVisibleScale = ScaleWrap.ConvertStringToScaleValue(this.m_comboBoxWithTextBoxMaxVisibleScale.Items[this.m_comboBoxWithTextBoxMaxVisibleScale.SelectedIndex].ToString());
                        this.m_comboBoxWithTextBoxMaxVisibleScale.Text = this.m_comboBoxWithTextBoxMaxVisibleScale.Items[this.m_comboBoxWithTextBoxMaxVisibleScale.SelectedIndex].ToString();
                    }
                    // Refreshes the layer tree nodes for the layers being edited, so the tree
                    // reflects the new bound.
                    SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.RefreshTreeNodes(this.Controller.PropertyLayers);
                }
                // This runs even while loading, outside the m_isInitial check. It rebuilds the
                // minimum list so that it holds only scales smaller than the maximum, or every
                // scale when the maximum is 0.
                RefreshScalesItem(this.Controller.MaxVisibleScale, false);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception,FunctionID.MapView_DockBar_LayerProperty_MaxVisibleScale);
            }
        }

        private void m_comboBoxWithTextBoxMaxVisibleScale_TextValidated(object sender, EventArgs e)
        {
            try
            {
                if (!this.m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapView_DockBar_LayerProperty_MaxVisibleScale);

                    string scaleText = this.m_comboBoxWithTextBoxMaxVisibleScale.Text;
                    // An empty conversion result means the text could not be read as a scale. The
                    // box then reverts to the controller's current value, or to empty text, and
                    // the controller is not changed.
                    string convertText = ScaleWrap.ConvertStringToScale(scaleText);
                    if (string.IsNullOrEmpty(convertText))
                    {
                        this.m_comboBoxWithTextBoxMaxVisibleScale.Text = !this.Controller.MaxVisibleScale.HasValue ?
                        string.Empty : ScaleWrap.ConvertStringToScale(this.Controller.MaxVisibleScale.Value);
                    }
                    else
                    {
                        // Valid input is shown in ScaleWrap's format, and the parsed value of the
                        // original text is stored. Unlike a pick from the list, typed input does
                        // not rebuild the other scale list.
                        this.m_comboBoxWithTextBoxMaxVisibleScale.Text = convertText;
                        this.Controller.MaxVisibleScale = ScaleWrap.ConvertStringToScaleValue(scaleText);
                    }
                    SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.RefreshTreeNodes(this.Controller.PropertyLayers);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception,FunctionID.MapView_DockBar_LayerProperty_MaxVisibleScale);
            }
        }

        #endregion
        #region 最小比例尺设置事件
        private void m_comboBoxWithTextBoxMinVisibleScale_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (!this.m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapView_DockBar_LayerProperty_MinVisibleScale);

                    // Mirrors the maximum handler: Count-2 sets the current map scale, Count-1
                    // stores 0, and any other index parses the item's text.
                    if (this.m_comboBoxWithTextBoxMinVisibleScale.SelectedIndex == this.m_comboBoxWithTextBoxMinVisibleScale.Items.Count - 2)
                    {
                        this.Controller.MinVisibleScale = Map.Scale;
                        this.m_comboBoxWithTextBoxMinVisibleScale.Text = ScaleWrap.ConvertStringToScale(Map.Scale);
                    }
                    else if (this.m_comboBoxWithTextBoxMinVisibleScale.SelectedIndex == this.m_comboBoxWithTextBoxMinVisibleScale.Items.Count - 1)
                    {
                        this.Controller.MinVisibleScale = 0;
                        this.m_comboBoxWithTextBoxMinVisibleScale.Text = ScaleWrap.ConvertStringToScale(0);
                    }
                    else
                    {
                        this.Controller.MinVisibleScale = ScaleWrap.ConvertStringToScaleValue(this.m_comboBoxWithTextBoxMinVisibleScale.Items[this.m_comboBoxWithTextBoxMinVisibleScale.SelectedIndex].ToString());
                        this.m_comboBoxWithTextBoxMinVisibleScale.Text = this.m_comboBoxWithTextBoxMinVisibleScale.Items[this.m_comboBoxWithTextBoxMinVisibleScale.SelectedIndex].ToString();
                    }
                    SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.RefreshTreeNodes(this.Controller.PropertyLayers);
                }
                // Rebuilds the maximum list so that it holds only scales strictly greater than the
                // new minimum.
                RefreshScalesItem(this.Controller.MinVisibleScale, true);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception,FunctionID.MapView_DockBar_LayerProperty_MinVisibleScale);
            }
        }

        private void RefreshScalesItem(double? scale, bool isMin)
        {
            // With scales {0.0002, 0.0001, 0.00004} and a minimum of 0.0001, the maximum list
            // becomes 0.0002 plus the two trailing entries. With a maximum of 0.0001 instead, the
            // minimum list becomes 0.00004 plus the two entries. A maximum of 0 keeps all three
            // scales. The two entries are always appended last so that indexing by Count-2 and
            // Count-1 stays valid.
            if (this.m_scales != null && this.m_scales.Count() > 0)
            {
                if (isMin)
                {
                    this.m_comboBoxWithTextBoxMaxVisibleScale.Items.Clear();
                    for (int i = 0; i < this.m_scales.Count(); i++)
                    {
                        if (this.m_scales[i] > scale)
                        {
                            this.m_comboBoxWithTextBoxMaxVisibleScale.Items.Add(ScaleWrap.ConvertStringToScale(this.m_scales[i]));
                        }
                    }
                    this.m_comboBoxWithTextBoxMaxVisibleScale.Items.Add(MapViewResources.String_SetCurrentScale);
                    this.m_comboBoxWithTextBoxMaxVisibleScale.Items.Add(MapViewResources.String_Clear);
                }
                else
                {
                    this.m_comboBoxWithTextBoxMinVisibleScale.Items.Clear();
                    for (int i = 0; i < this.m_scales.Count(); i++)
                    {
                        if (scale == 0 || this.m_scales[i] < scale)
                        {
                            this.m_comboBoxWithTextBoxMinVisibleScale.Items.Add(ScaleWrap.ConvertStringToScale(this.m_scales[i]));
                        }
                    }
                    this.m_comboBoxWithTextBoxMinVisibleScale.Items.Add(MapViewResources.String_SetCurrentScale);
                    this.m_comboBoxWithTextBoxMinVisibleScale.Items.Add(MapViewResources.String_Clear);
                }
            }
        }

        /// <summary>
        /// Same flow as the maximum box's TextValidated handler, applied to the minimum scale.
        /// </summary>
        private void m_comboBoxWithTextBoxMinVisibleScale_TextValidated(object sender, EventArgs e)
        {
            try
            {
                if (!this.m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapView_DockBar_LayerProperty_MinVisibleScale);

                    string scaleText = this.m_comboBoxWithTextBoxMinVisibleScale.Text;
                    string convertText = ScaleWrap.ConvertStringToScale(scaleText);
                    if (string.IsNullOrEmpty(convertText))
                    {
                        this.m_comboBoxWithTextBoxMinVisibleScale.Text = !this.Controller.MinVisibleScale.HasValue ?
                        string.Empty : ScaleWrap.ConvertStringToScale(this.Controller.MinVisibleScale.Value);
                    }
                    else
                    {
                        this.m_comboBoxWithTextBoxMinVisibleScale.Text = convertText;
                        this.Controller.MinVisibleScale = ScaleWrap.ConvertStringToScaleValue(scaleText);
                    }
                    SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.RefreshTreeNodes(this.Controller.PropertyLayers);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception,FunctionID.MapView_DockBar_LayerProperty_MinVisibleScale);
            }
        }
        #endregion
        /// <summary>
        /// 设置属性控件是否可用
        /// </summary>
        private void SetControlsEnabled()
        {
            try
            {
                // Each enabled flag is copied from the controller only when it differs. The layer
                // name box is left out because the designer makes it read-only.
                if (m_checkBoxIsEditable.Enabled != this.Controller.IsEditableEnabled)
                {
                    m_checkBoxIsEditable.Enabled = this.Controller.IsEditableEnabled;
                }

                if (m_checkBoxIsSelectable.Enabled != this.Controller.IsSelectableEnabled)
                {
                    m_checkBoxIsSelectable.Enabled = this.Controller.IsSelectableEnabled;
                }

                if (m_checkBoxIsSnapable.Enabled != this.Controller.IsSnapableEnabled)
                {
                    m_checkBoxIsSnapable.Enabled = this.Controller.IsSnapableEnabled;
                }

                if (m_checkBoxIsVisible.Enabled != this.Controller.IsVisibleEnabled)
                {
                    m_checkBoxIsVisible.Enabled = this.Controller.IsVisibleEnabled;
                }

                if (m_textBoxLayerCaption.Enabled != this.Controller.LayerCaptionEnabled)
                {
                    m_textBoxLayerCaption.Enabled = this.Controller.LayerCaptionEnabled;
                }

                if (m_trackBarTextBoxOpaqueRate.Enabled != this.Controller.OpaqueRateEnabled)
                {
                    m_trackBarTextBoxOpaqueRate.Enabled = this.Controller.OpaqueRateEnabled;
                }

                if (m_comboBoxWithTextBoxMinVisibleScale.Enabled != this.Controller.MinVisibleScaleEnabled)
                {
                    m_comboBoxWithTextBoxMinVisibleScale.Enabled = this.Controller.MinVisibleScaleEnabled;
                }

                if (m_comboBoxWithTextBoxMaxVisibleScale.Enabled != this.Controller.MaxVisibleScaleEnabled)
                {
                    m_comboBoxWithTextBoxMaxVisibleScale.Enabled = this.Controller.MaxVisibleScaleEnabled;
                }
                // The datasource and dataset combos both follow the single DatasetEnabled flag.
                if (m_comboBoxDatasource.Enabled != this.Controller.DatasetEnabled)
                {
                    m_comboBoxDatasource.Enabled = this.Controller.DatasetEnabled;
                }
                if (m_comboBoxDataset.Enabled != this.Controller.DatasetEnabled)
                {
                    m_comboBoxDataset.Enabled = this.Controller.DatasetEnabled;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }
        /// <summary>
        /// 通过树节点选择框改变时，图层属性控件的相应选项改变
        /// </summary>
        /// <param name="iconTypes"></param>
        /// <param name="isTrue"></param>
        public void UpdateControl(TreeIconTypes iconTypes, bool isTrue)
        {
            // Called when a layer tree icon is toggled. m_isInitial is false here, so when the
            // value actually changes, the matching CheckedChanged handler runs, logs a function
            // run and writes the value to the controller. Setting Checked after CheckState assigns
            // the same value, so it raises no second event. Icon types other than these four are
            // ignored.
            if (iconTypes == TreeIconTypes.Editable)
            {
                this.m_checkBoxIsEditable.Checked = isTrue ;
            }

            if (iconTypes == TreeIconTypes.Visible)
            {
                if (isTrue)
                {
                    this.m_checkBoxIsVisible.CheckState = CheckState.Checked;
                }
                else
                {
                    this.m_checkBoxIsVisible.CheckState = CheckState.Unchecked;
                }
                this.m_checkBoxIsVisible.Checked = isTrue ;
            }

            if (iconTypes == TreeIconTypes.Selectable)
            {
                if (isTrue)
                {
                    this.m_checkBoxIsSelectable.CheckState = CheckState.Checked;
                }
                else
                {
                    this.m_checkBoxIsSelectable.CheckState = CheckState.Unchecked;
                }
                this.m_checkBoxIsSelectable.Checked = isTrue ;
            }

            if (iconTypes == TreeIconTypes.Snapable)
            {
                if (isTrue)
                {
                    this.m_checkBoxIsSnapable.CheckState = CheckState.Checked;
                }
                else
                {
                    this.m_checkBoxIsSnapable.CheckState = CheckState.Unchecked;
                }
                this.m_checkBoxIsSnapable.Checked = isTrue;
            }
        }

        #region 界面设计信息
        private System.ComponentModel.IContainer components = null;
        protected UICheckBox m_checkBoxIsSnapable;
        protected UICheckBox m_checkBoxIsEditable;
        protected UICheckBox m_checkBoxIsSelectable;
        protected UICheckBox m_checkBoxIsVisible;
        protected UILabel m_labelMaxVisibleScale;
        protected UILabel m_labelMinVisibleScale;
        protected UITrackBarTextBox m_trackBarTextBoxOpaqueRate;
        protected UIGroupBox m_groupBoxRelateDataset;
        protected ComboBoxDataset m_comboBoxDataset;
        protected UILabel m_labelDataset;
        protected ComboBoxDatasource m_comboBoxDatasource;
        protected UILabel m_labelDatasource;
        protected UITextBox m_textBoxLayerCaption;
        protected UITextBox m_textBoxLayerName;
        protected UILabel m_labelLayerCaption;
        protected UILabel m_labelLayerName;
        protected UILabel m_labelTransparent;
        protected _ComboBoxWithTextBox m_comboBoxWithTextBoxMinVisibleScale;
        protected _ComboBoxWithTextBox m_comboBoxWithTextBoxMaxVisibleScale;
        protected GroupBox m_groupBoxVisualControl;
        protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only when disposing and only if it exists; the
			// base class then releases the control itself.
			if (disposing && null != this.components)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

        /// <summary>
        /// Designer layout. The English Text values here are replaced by InitializeResources. The
        /// opacity bar runs from 0 to 100 in steps of 1, the two data combos only allow list
        /// entries, and both scale boxes start with no selection (index -1).
        /// </summary>
        private void InitializeComponent()
        {
            this.m_checkBoxIsSnapable = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxIsEditable = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxIsSelectable = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxIsVisible = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labelMaxVisibleScale = new SuperMap.Desktop.UI.UILabel();
            this.m_labelMinVisibleScale = new SuperMap.Desktop.UI.UILabel();
            this.m_trackBarTextBoxOpaqueRate = new SuperMap.Desktop.UI.UITrackBarTextBox();
            this.m_groupBoxRelateDataset = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_labelDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxLayerCaption = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxLayerName = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelLayerCaption = new SuperMap.Desktop.UI.UILabel();
            this.m_labelLayerName = new SuperMap.Desktop.UI.UILabel();
            this.m_labelTransparent = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxWithTextBoxMinVisibleScale = new _ComboBoxWithTextBox();
            this.m_comboBoxWithTextBoxMaxVisibleScale = new _ComboBoxWithTextBox();
            this.m_groupBoxVisualControl = new System.Windows.Forms.GroupBox();
            this.m_groupBoxRelateDataset.SuspendLayout();
            this.m_groupBoxVisualControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_checkBoxIsSnapable
            // 
            this.m_checkBoxIsSnapable.AutoSize = true;
            this.m_checkBoxIsSnapable.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsSnapable.Location = new System.Drawing.Point(112, 39);
            this.m_checkBoxIsSnapable.Name = "m_checkBoxIsSnapable";
            this.m_checkBoxIsSnapable.Size = new System.Drawing.Size(84, 16);
            this.m_checkBoxIsSnapable.TabIndex = 3;
            this.m_checkBoxIsSnapable.Text = "IsSnapable";
            this.m_checkBoxIsSnapable.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxIsEditable
            // 
            this.m_checkBoxIsEditable.AutoSize = true;
            this.m_checkBoxIsEditable.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsEditable.Location = new System.Drawing.Point(112, 20);
            this.m_checkBoxIsEditable.Name = "m_checkBoxIsEditable";
            this.m_checkBoxIsEditable.Size = new System.Drawing.Size(84, 16);
            this.m_checkBoxIsEditable.TabIndex = 1;
            this.m_checkBoxIsEditable.Text = "IsEditable";
            this.m_checkBoxIsEditable.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxIsSelectable
            // 
            this.m_checkBoxIsSelectable.AutoSize = true;
            this.m_checkBoxIsSelectable.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsSelectable.Location = new System.Drawing.Point(6, 42);
            this.m_checkBoxIsSelectable.Name = "m_checkBoxIsSelectable";
            this.m_checkBoxIsSelectable.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxIsSelectable.TabIndex = 2;
            this.m_checkBoxIsSelectable.Text = "IsSelectable";
            this.m_checkBoxIsSelectable.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxIsVisible
            // 
            this.m_checkBoxIsVisible.AutoSize = true;
            this.m_checkBoxIsVisible.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsVisible.Location = new System.Drawing.Point(6, 20);
            this.m_checkBoxIsVisible.Name = "m_checkBoxIsVisible";
            this.m_checkBoxIsVisible.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxIsVisible.TabIndex = 0;
            this.m_checkBoxIsVisible.Text = "IsVisible";
            this.m_checkBoxIsVisible.UseVisualStyleBackColor = false;
            // 
            // m_labelMaxVisibleScale
            // 
            this.m_labelMaxVisibleScale.AutoSize = true;
            this.m_labelMaxVisibleScale.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMaxVisibleScale.Location = new System.Drawing.Point(6, 170);
            this.m_labelMaxVisibleScale.Name = "m_labelMaxVisibleScale";
            this.m_labelMaxVisibleScale.Size = new System.Drawing.Size(101, 12);
            this.m_labelMaxVisibleScale.TabIndex = 12;
            this.m_labelMaxVisibleScale.Text = "MaxVisibleScale:";
            // 
            // m_labelMinVisibleScale
            // 
            this.m_labelMinVisibleScale.AutoSize = true;
            this.m_labelMinVisibleScale.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMinVisibleScale.Location = new System.Drawing.Point(6, 144);
            this.m_labelMinVisibleScale.Name = "m_labelMinVisibleScale";
            this.m_labelMinVisibleScale.Size = new System.Drawing.Size(101, 12);
            this.m_labelMinVisibleScale.TabIndex = 10;
            this.m_labelMinVisibleScale.Text = "MinVisibleScale:";
            // 
            // m_trackBarTextBoxOpaqueRate
            // 
            this.m_trackBarTextBoxOpaqueRate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_trackBarTextBoxOpaqueRate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_trackBarTextBoxOpaqueRate.Increment = 1;
            this.m_trackBarTextBoxOpaqueRate.Location = new System.Drawing.Point(107, 115);
            this.m_trackBarTextBoxOpaqueRate.MaxValue = 100;
            this.m_trackBarTextBoxOpaqueRate.MinValue = 0;
            this.m_trackBarTextBoxOpaqueRate.Name = "m_trackBarTextBoxOpaqueRate";
            this.m_trackBarTextBoxOpaqueRate.ReadOnly = false;
            this.m_trackBarTextBoxOpaqueRate.Size = new System.Drawing.Size(162, 21);
            this.m_trackBarTextBoxOpaqueRate.TabIndex = 9;
            this.m_trackBarTextBoxOpaqueRate.Value = 0;
            // 
            // m_groupBoxRelateDataset
            // 
            this.m_groupBoxRelateDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxRelateDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxRelateDataset.Controls.Add(this.m_comboBoxDataset);
            this.m_groupBoxRelateDataset.Controls.Add(this.m_labelDataset);
            this.m_groupBoxRelateDataset.Controls.Add(this.m_comboBoxDatasource);
            this.m_groupBoxRelateDataset.Controls.Add(this.m_labelDatasource);
            this.m_groupBoxRelateDataset.Location = new System.Drawing.Point(3, 205);
            this.m_groupBoxRelateDataset.Name = "m_groupBoxRelateDataset";
            this.m_groupBoxRelateDataset.Size = new System.Drawing.Size(275, 75);
            this.m_groupBoxRelateDataset.TabIndex = 1;
            this.m_groupBoxRelateDataset.TabStop = false;
            this.m_groupBoxRelateDataset.Text = "RelateDataset";
            // 
            // m_comboBoxDataset
            // 
            this.m_comboBoxDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDataset.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDataset.FormattingEnabled = true;
            this.m_comboBoxDataset.Location = new System.Drawing.Point(107, 44);
            this.m_comboBoxDataset.Name = "m_comboBoxDataset";
            this.m_comboBoxDataset.Size = new System.Drawing.Size(162, 22);
            this.m_comboBoxDataset.TabIndex = 3;
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDataset.Location = new System.Drawing.Point(6, 47);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelDataset.TabIndex = 2;
            this.m_labelDataset.Text = "Dataset:";
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDatasource.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(107, 18);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(162, 22);
            this.m_comboBoxDatasource.TabIndex = 1;
            // 
            // m_labelDatasource
            // 
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDatasource.Location = new System.Drawing.Point(6, 21);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelDatasource.TabIndex = 0;
            this.m_labelDatasource.Text = "Datasource:";
            // 
            // m_textBoxLayerCaption
            // 
            this.m_textBoxLayerCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxLayerCaption.Location = new System.Drawing.Point(107, 88);
            this.m_textBoxLayerCaption.Name = "m_textBoxLayerCaption";
            this.m_textBoxLayerCaption.Size = new System.Drawing.Size(162, 21);
            this.m_textBoxLayerCaption.TabIndex = 7;
            // 
            // m_textBoxLayerName
            // 
            this.m_textBoxLayerName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxLayerName.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxLayerName.Location = new System.Drawing.Point(107, 61);
            this.m_textBoxLayerName.Name = "m_textBoxLayerName";
            this.m_textBoxLayerName.ReadOnly = true;
            this.m_textBoxLayerName.Size = new System.Drawing.Size(162, 21);
            this.m_textBoxLayerName.TabIndex = 5;
            // 
            // m_labelLayerCaption
            // 
            this.m_labelLayerCaption.AutoSize = true;
            this.m_labelLayerCaption.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLayerCaption.Location = new System.Drawing.Point(6, 91);
            this.m_labelLayerCaption.Name = "m_labelLayerCaption";
            this.m_labelLayerCaption.Size = new System.Drawing.Size(83, 12);
            this.m_labelLayerCaption.TabIndex = 6;
            this.m_labelLayerCaption.Text = "LayerCaption:";
            // 
            // m_labelLayerName
            // 
            this.m_labelLayerName.AutoSize = true;
            this.m_labelLayerName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLayerName.Location = new System.Drawing.Point(6, 64);
            this.m_labelLayerName.Name = "m_labelLayerName";
            this.m_labelLayerName.Size = new System.Drawing.Size(65, 12);
            this.m_labelLayerName.TabIndex = 4;
            this.m_labelLayerName.Text = "LayerName:";
            // 
            // m_labelTransparent
            // 
            this.m_labelTransparent.AutoSize = true;
            this.m_labelTransparent.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTransparent.Location = new System.Drawing.Point(6, 118);
            this.m_labelTransparent.Name = "m_labelTransparent";
            this.m_labelTransparent.Size = new System.Drawing.Size(77, 12);
            this.m_labelTransparent.TabIndex = 8;
            this.m_labelTransparent.Text = "Transparent:";
            // 
            // m_comboBoxWithTextBoxMinVisibleScale
            // 
            this.m_comboBoxWithTextBoxMinVisibleScale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxWithTextBoxMinVisibleScale.Location = new System.Drawing.Point(107, 142);
            this.m_comboBoxWithTextBoxMinVisibleScale.Name = "m_comboBoxWithTextBoxMinVisibleScale";
            this.m_comboBoxWithTextBoxMinVisibleScale.SelectedIndex = -1;
            this.m_comboBoxWithTextBoxMinVisibleScale.Size = new System.Drawing.Size(162, 20);
            this.m_comboBoxWithTextBoxMinVisibleScale.TabIndex = 11;
            // 
            // m_comboBoxWithTextBoxMaxVisibleScale
            // 
            this.m_comboBoxWithTextBoxMaxVisibleScale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxWithTextBoxMaxVisibleScale.Location = new System.Drawing.Point(107, 168);
            this.m_comboBoxWithTextBoxMaxVisibleScale.Name = "m_comboBoxWithTextBoxMaxVisibleScale";
            this.m_comboBoxWithTextBoxMaxVisibleScale.SelectedIndex = -1;
            this.m_comboBoxWithTextBoxMaxVisibleScale.Size = new System.Drawing.Size(162, 20);
            this.m_comboBoxWithTextBoxMaxVisibleScale.TabIndex = 13;
            // 
            // m_groupBoxVisualControl
            // 
            this.m_groupBoxVisualControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxVisualControl.Controls.Add(this.m_checkBoxIsEditable);
            this.m_groupBoxVisualControl.Controls.Add(this.m_comboBoxWithTextBoxMaxVisibleScale);
            this.m_groupBoxVisualControl.Controls.Add(this.m_checkBoxIsVisible);
            this.m_groupBoxVisualControl.Controls.Add(this.m_comboBoxWithTextBoxMinVisibleScale);
            this.m_groupBoxVisualControl.Controls.Add(this.m_checkBoxIsSelectable);
            this.m_groupBoxVisualControl.Controls.Add(this.m_labelMaxVisibleScale);
            this.m_groupBoxVisualControl.Controls.Add(this.m_checkBoxIsSnapable);
            this.m_groupBoxVisualControl.Controls.Add(this.m_labelMinVisibleScale);
            this.m_groupBoxVisualControl.Controls.Add(this.m_textBoxLayerName);
            this.m_groupBoxVisualControl.Controls.Add(this.m_trackBarTextBoxOpaqueRate);
            this.m_groupBoxVisualControl.Controls.Add(this.m_labelLayerName);
            this.m_groupBoxVisualControl.Controls.Add(this.m_textBoxLayerCaption);
            this.m_groupBoxVisualControl.Controls.Add(this.m_labelTransparent);
            this.m_groupBoxVisualControl.Controls.Add(this.m_labelLayerCaption);
            this.m_groupBoxVisualControl.Location = new System.Drawing.Point(3, 3);
            this.m_groupBoxVisualControl.Name = "m_groupBoxVisualControl";
            this.m_groupBoxVisualControl.Size = new System.Drawing.Size(275, 196);
            this.m_groupBoxVisualControl.TabIndex = 0;
            this.m_groupBoxVisualControl.TabStop = false;
            this.m_groupBoxVisualControl.Text = "VisualControl";
            // 
            // _ControlLayerProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_groupBoxVisualControl);
            this.Controls.Add(this.m_groupBoxRelateDataset);
            this.Name = "_ControlLayerProperty";
            this.Size = new System.Drawing.Size(281, 300);
            this.m_groupBoxRelateDataset.ResumeLayout(false);
            this.m_groupBoxRelateDataset.PerformLayout();
            this.m_groupBoxVisualControl.ResumeLayout(false);
            this.m_groupBoxVisualControl.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
