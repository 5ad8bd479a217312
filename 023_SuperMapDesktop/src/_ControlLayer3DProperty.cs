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
            m_checkBoxIsVisible.CheckedChanged += delegate { if (!m_isInitial) { Controller.IsVisible = m_checkBoxIsVisible.Checked; IsModified = true; } };
            m_checkBoxIsSelectable.CheckedChanged += delegate { if (!m_isInitial) { Controller.IsSelectable = m_checkBoxIsSelectable.Checked; IsModified = true; } };
            m_checkBoxIsEditable.CheckedChanged += delegate { if (!m_isInitial) { Controller.IsEditable = m_checkBoxIsEditable.Checked; IsModified = true; } };
            m_checkBoxIsShadowEnabled.CheckedChanged += delegate { if (!m_isInitial) { Controller.IsShadowEnable = m_checkBoxIsShadowEnabled.Checked; IsModified = true; } };
            m_textBoxLayer3DCaption.TextChanged += delegate { if (!m_isInitial) { Controller.Caption = m_textBoxLayer3DCaption.Text; IsModified = true; } };
            m_textBoxDisplayFilter.TextChanged += delegate { if (!m_isInitial) { Controller.DisplayFilter = m_textBoxDisplayFilter.Text; IsModified = true; } };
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
        public _ControlLayer3DVectorProperty()
        {
        }

        public _ControlLayer3DVectorProperty(_ControlLayer3DPropertyContainer container)
            : this()
        {
        }
    }
}
