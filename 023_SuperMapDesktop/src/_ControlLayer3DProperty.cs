using System;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 三维图层属性控件：the property page of a 3D layer that the layer property container shows.
    /// </summary>
    internal class _ControlLayer3DProperty : UIUserControl
    {
        internal delegate void IsModifyChangedHandler(object sender, EventArgs e);
        internal event IsModifyChangedHandler IsModifyChanged;

        protected Layer3DPropertyController m_controller;
        protected bool m_isInitial;
        internal Scene m_scene;
        private bool m_isModified;
        private bool m_isAutoRefresh;

        protected UICheckBox m_checkBoxIsVisible;
        protected UICheckBox m_checkBoxIsSelectable;
        protected UICheckBox m_checkBoxIsEditable;
        protected UICheckBox m_checkBoxIsShadowEnabled;
        protected UILabel m_labelLayer3DCaption;
        protected UILabel m_labelShadowType;
        protected UITextBox m_textBoxLayer3DCaption;
        protected UIGroupBox m_GroupBoxFilter;
        protected UITextBox m_textBoxDisplayFilter;
        protected UIButton m_buttonDisplayFilter;
        protected UIComboBox m_comboBoxMinVisibleHeight;
        protected UIComboBox m_comboBoxMaxVisibleHeight;

        public _ControlLayer3DProperty()
        {
            InitializeComponent();
        }

        public _ControlLayer3DProperty(_ControlLayer3DPropertyContainer container)
            : this()
        {
        }

        private void InitializeComponent()
        {
            m_checkBoxIsVisible = new UICheckBox();
            m_checkBoxIsSelectable = new UICheckBox();
            m_checkBoxIsEditable = new UICheckBox();
            m_checkBoxIsShadowEnabled = new UICheckBox();
            m_labelLayer3DCaption = new UILabel();
            m_labelShadowType = new UILabel();
            m_textBoxLayer3DCaption = new UITextBox();
            m_GroupBoxFilter = new UIGroupBox();
            m_textBoxDisplayFilter = new UITextBox();
            m_buttonDisplayFilter = new UIButton();
            m_comboBoxMinVisibleHeight = new UIComboBox();
            m_comboBoxMaxVisibleHeight = new UIComboBox();
            m_checkBoxIsVisible.Text = "IsVisible";
            m_checkBoxIsSelectable.Text = "IsSelectable";
            m_checkBoxIsEditable.Text = "IsEditable";
            m_checkBoxIsShadowEnabled.Text = "IsShadowEnabled";
            m_labelLayer3DCaption.Text = "Caption";
            m_labelShadowType.Text = "ShadowType";
            m_buttonDisplayFilter.Text = "...";
            m_GroupBoxFilter.Text = "Filter";
            m_GroupBoxFilter.Controls.Add(m_textBoxDisplayFilter);
            m_GroupBoxFilter.Controls.Add(m_buttonDisplayFilter);
            m_GroupBoxFilter.Controls.Add(m_comboBoxMinVisibleHeight);
            m_GroupBoxFilter.Controls.Add(m_comboBoxMaxVisibleHeight);
            Controls.AddRange(new Control[] { m_checkBoxIsVisible, m_checkBoxIsSelectable, m_checkBoxIsEditable, m_checkBoxIsShadowEnabled,
                m_labelLayer3DCaption, m_labelShadowType, m_textBoxLayer3DCaption, m_GroupBoxFilter });
            // One column of 249 pixels, as the pages built on this one size it: caption, the four check boxes two a row, the filter group
            // (its box and "..." on one row, the visible heights under them) and the shadow type; a page adds its groups from 224 down.
            m_labelLayer3DCaption.SetBounds(6, 9, 110, 12);
            m_textBoxLayer3DCaption.SetBounds(121, 6, 128, 21);
            m_checkBoxIsVisible.SetBounds(8, 31, 107, 16);
            m_checkBoxIsSelectable.SetBounds(121, 31, 128, 16);
            m_checkBoxIsEditable.SetBounds(8, 49, 107, 16);
            m_checkBoxIsShadowEnabled.SetBounds(121, 49, 128, 16);
            m_GroupBoxFilter.SetBounds(3, 67, 249, 120);
            m_textBoxDisplayFilter.SetBounds(8, 20, 200, 21);
            m_buttonDisplayFilter.SetBounds(213, 19, 30, 23);
            m_comboBoxMinVisibleHeight.SetBounds(8, 46, 110, 20);
            m_comboBoxMaxVisibleHeight.SetBounds(124, 46, 110, 20);
            m_labelShadowType.SetBounds(6, 195, 110, 12);
            Size = new System.Drawing.Size(300, 215);
            // A bar narrower or lower than the page scrolls to the controls it hides.
            AutoScroll = true;
            m_checkBoxIsVisible.CheckedChanged += delegate { if (!m_isInitial) { Controller.IsVisible = m_checkBoxIsVisible.Checked; IsModified = true; } };
            m_checkBoxIsSelectable.CheckedChanged += delegate { if (!m_isInitial) { Controller.IsSelectable = m_checkBoxIsSelectable.Checked; IsModified = true; } };
            m_checkBoxIsEditable.CheckedChanged += delegate { if (!m_isInitial) { Controller.IsEditable = m_checkBoxIsEditable.Checked; IsModified = true; } };
            m_checkBoxIsShadowEnabled.CheckedChanged += delegate { if (!m_isInitial) { Controller.IsShadowEnable = m_checkBoxIsShadowEnabled.Checked; IsModified = true; } };
            m_textBoxLayer3DCaption.TextChanged += delegate { if (!m_isInitial) { Controller.Caption = m_textBoxLayer3DCaption.Text; IsModified = true; } };
            m_textBoxDisplayFilter.TextChanged += delegate { if (!m_isInitial) { Controller.DisplayFilter = m_textBoxDisplayFilter.Text; IsModified = true; } };
            m_buttonDisplayFilter.Click += new EventHandler(m_buttonDisplayFilter_Click);
        }

        /// <summary>
        /// Opens the SQL expression dialog on the first layer's dataset, starting from the box's text; its sentence goes in the box,
        /// which hands it on as a typed filter.
        /// </summary>
        private void m_buttonDisplayFilter_Click(object sender, EventArgs e)
        {
            try
            {
                SQLExpressionForm form = new SQLExpressionForm(new SuperMap.Data.Dataset[] { (Controller.Layer3Ds[0] as Layer3DDataset).Dataset });
                form.SQLSentence = m_textBoxDisplayFilter.Text;
                if (form.ShowDialog(Application.ActiveApplication.MainForm as Form) == DialogResult.OK)
                {
                    m_textBoxDisplayFilter.Text = form.SQLSentence;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 指示图层属性控件的控制类。
        /// </summary>
        public virtual Layer3DPropertyController Controller
        {
            get
            {
                if (m_controller == null)
                {
                    m_controller = new Layer3DPropertyController();
                }
                return m_controller;
            }
        }

        /// <summary>
        /// 属性是否已修改（未应用）。
        /// </summary>
        public bool IsModified
        {
            get { return m_isModified; }
            set
            {
                if (m_isModified != value)
                {
                    m_isModified = value;
                    if (IsModifyChanged != null)
                    {
                        IsModifyChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// 是否自动应用：handed on to the controller.
        /// </summary>
        public bool IsAutoRefresh
        {
            get { return m_isAutoRefresh; }
            set
            {
                m_isAutoRefresh = value;
                Controller.IsAutoRefresh = value;
            }
        }

        /// <summary>
        /// 用图层的值填写控件。
        /// </summary>
        public void SetControlsValue(params Layer3D[] layers)
        {
            Controller.InitializeByLayer3Ds(layers);
            Controller.IsAutoRefresh = m_isAutoRefresh;
            m_isInitial = true;
            try
            {
                OnSetControlsValue(layers);
            }
            finally
            {
                m_isInitial = false;
            }
            IsModified = false;
        }

        protected virtual void OnSetControlsValue(params Layer3D[] layers)
        {
            SetCheckBox(m_checkBoxIsVisible, Controller.PropertyStateIsVisible, Controller.IsVisible);
            SetCheckBox(m_checkBoxIsSelectable, Controller.PropertyStateIsSelectable, Controller.IsSelectable);
            SetCheckBox(m_checkBoxIsEditable, Controller.PropertyStateIsEditable, Controller.IsEditable);
            SetCheckBox(m_checkBoxIsShadowEnabled, Controller.PropertyStateIsShadowEnable, Controller.IsShadowEnable);
            m_textBoxLayer3DCaption.Text = Controller.PropertyStateCaption == PropertyControlState.Normal ? Controller.Caption : string.Empty;
            m_textBoxDisplayFilter.Text = Controller.PropertyStateDisplayFilter == PropertyControlState.Normal ? Controller.DisplayFilter : string.Empty;
        }

        private static void SetCheckBox(UICheckBox checkBox, PropertyControlState state, bool? value)
        {
            if (state == PropertyControlState.Normal && value.HasValue)
            {
                checkBox.CheckState = value.Value ? CheckState.Checked : CheckState.Unchecked;
            }
            else
            {
                checkBox.CheckState = CheckState.Indeterminate;
            }
        }
    }

    /// <summary>
    /// 三维矢量图层属性控件：the property page of a 3D vector layer.
    /// </summary>
    internal class _ControlLayer3DVectorProperty : _ControlLayer3DProperty
    {
        protected UIGroupBox m_groupBoxVector;
        protected UIGroupBox m_groupBoxModel;
        protected UILabel m_labelStyle;
        protected UIButton m_buttonStyle;
        protected UIComboBox m_comboBoxMinVisibleDistance;
        protected UIComboBox m_comboBoxMaxVisibleDistance;
        protected UITextBox m_textBoxFilterPixelSize;
        protected UITextBox m_textBoxBestLOD1;
        protected UITextBox m_textBoxBestLOD2;
        protected UITrackBarTextBox m_trackBarTextBoxPreloadRange;

        public _ControlLayer3DVectorProperty()
        {
            m_groupBoxVector = new UIGroupBox();
            m_groupBoxModel = new UIGroupBox();
            m_labelStyle = new UILabel();
            m_buttonStyle = new UIButton();
            m_comboBoxMinVisibleDistance = new UIComboBox();
            m_comboBoxMaxVisibleDistance = new UIComboBox();
            m_textBoxFilterPixelSize = new UITextBox();
            m_textBoxBestLOD1 = new UITextBox();
            m_textBoxBestLOD2 = new UITextBox();
            m_trackBarTextBoxPreloadRange = new UITrackBarTextBox();
            m_groupBoxVector.Text = "Vector";
            m_groupBoxModel.Text = "Model";
            m_labelStyle.Text = "Style";
            m_buttonStyle.Text = "...";
            // The style row shows only where a page (_ControlLayer3DVector) places it.
            m_labelStyle.Visible = false;
            m_buttonStyle.Visible = false;
            m_groupBoxVector.Controls.AddRange(new Control[] { m_comboBoxMinVisibleDistance, m_comboBoxMaxVisibleDistance, m_textBoxFilterPixelSize, m_labelStyle, m_buttonStyle });
            m_groupBoxModel.Controls.AddRange(new Control[] { m_textBoxBestLOD1, m_textBoxBestLOD2, m_trackBarTextBoxPreloadRange });
            Controls.AddRange(new Control[] { m_groupBoxVector, m_groupBoxModel });
            // The vector and model groups under the common page, their boxes in a column at 121, the style row last.
            m_groupBoxVector.SetBounds(3, 224, 249, 130);
            m_comboBoxMinVisibleDistance.SetBounds(121, 20, 122, 20);
            m_comboBoxMaxVisibleDistance.SetBounds(121, 46, 122, 20);
            m_textBoxFilterPixelSize.SetBounds(121, 72, 122, 21);
            m_labelStyle.SetBounds(8, 104, 107, 12);
            m_buttonStyle.SetBounds(121, 99, 122, 23);
            m_groupBoxModel.SetBounds(3, 360, 249, 128);
            m_textBoxBestLOD1.SetBounds(121, 20, 122, 21);
            m_textBoxBestLOD2.SetBounds(121, 47, 122, 21);
            m_trackBarTextBoxPreloadRange.SetBounds(121, 74, 122, 21);
            Size = new System.Drawing.Size(300, 494);
            double distance;
            int pixelSize;
            m_comboBoxMinVisibleDistance.TextChanged += delegate { if (!m_isInitial && double.TryParse(m_comboBoxMinVisibleDistance.Text, out distance)) { VectorController.MinObjectVisibleDistance = distance; IsModified = true; } };
            m_comboBoxMaxVisibleDistance.TextChanged += delegate { if (!m_isInitial && double.TryParse(m_comboBoxMaxVisibleDistance.Text, out distance)) { VectorController.MaxObjectVisibleDistance = distance; IsModified = true; } };
            m_textBoxFilterPixelSize.TextChanged += delegate { if (!m_isInitial && int.TryParse(m_textBoxFilterPixelSize.Text, out pixelSize)) { VectorController.FilterPixelSize = pixelSize; IsModified = true; } };
            // A distance the controller refuses (the near one not below the far one) leaves the page unmodified.
            m_textBoxBestLOD1.TextChanged += delegate { if (!m_isInitial && double.TryParse(m_textBoxBestLOD1.Text, out distance) && VectorController.SetBestLOD(0, distance)) { IsModified = true; } };
            m_textBoxBestLOD2.TextChanged += delegate { if (!m_isInitial && double.TryParse(m_textBoxBestLOD2.Text, out distance) && VectorController.SetBestLOD(1, distance)) { IsModified = true; } };
            m_trackBarTextBoxPreloadRange.TextChanged += delegate { if (!m_isInitial) { VectorController.PreloadRange = m_trackBarTextBoxPreloadRange.Value; IsModified = true; } };
        }

        public _ControlLayer3DVectorProperty(_ControlLayer3DPropertyContainer container)
            : this()
        {
        }

        public override Layer3DPropertyController Controller
        {
            get
            {
                if (m_controller == null)
                {
                    m_controller = new Layer3DVectorPropertyController();
                }
                return m_controller;
            }
        }

        public Layer3DVectorPropertyController VectorController
        {
            get { return Controller as Layer3DVectorPropertyController; }
        }

        protected override void OnSetControlsValue(params Layer3D[] layers)
        {
            base.OnSetControlsValue(layers);
            Layer3DVectorPropertyController controller = VectorController;
            SetText(m_comboBoxMinVisibleDistance, controller.PropertyStateMinObjectVisibleDistance, controller.MinObjectVisibleDistance);
            SetText(m_comboBoxMaxVisibleDistance, controller.PropertyStateMaxObjectVisibleDistance, controller.MaxObjectVisibleDistance);
            SetText(m_textBoxFilterPixelSize, controller.PropertyStateFilterPixelSize, controller.FilterPixelSize);
            SetText(m_textBoxBestLOD1, controller.PropertyStateBestLOD1, controller.PropertyStateBestLOD1 == PropertyControlState.Normal ? controller.GetBestLOD(0) : (double?)null);
            SetText(m_textBoxBestLOD2, controller.PropertyStateBestLOD2, controller.PropertyStateBestLOD2 == PropertyControlState.Normal ? controller.GetBestLOD(1) : (double?)null);
            SetText(m_trackBarTextBoxPreloadRange, controller.PropertyStatePreloadRange, null);
            m_trackBarTextBoxPreloadRange.Text = controller.PropertyStatePreloadRange == PropertyControlState.Normal && controller.PreloadRange.HasValue ? ((int)controller.PreloadRange.Value).ToString() : string.Empty;
            m_buttonStyle.Enabled = controller.PropertyStateGeoStyle != PropertyControlState.NotEnable;
        }

        // Normal shows the common value, MultiValue an empty box, NotEnable a disabled one.
        private static void SetText(Control control, PropertyControlState state, object value)
        {
            control.Enabled = state != PropertyControlState.NotEnable;
            control.Text = state == PropertyControlState.Normal && value != null ? value.ToString() : string.Empty;
        }
    }
}
