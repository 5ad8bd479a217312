/*
 * Lets the user bind numeric attribute fields of a 3D pipe network to the symbol, rotation and
 * scale settings of its node and edge layers, and set the edge line width. The constructor takes
 * the node and edge layers from the network layer and maps each field combo box to the name of a
 * PipeFieldsSetting property. On load, the combo boxes are filled from the network datasets and
 * preselected by reading those properties through reflection. On OK, the combo box texts are
 * written back through reflection, the layers are updated and the scene is refreshed.
 */
namespace SuperMap.Desktop
{
    #region using namespace

    using System;
    using System.Data;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using SuperMap.UI;
    using SuperMap.Mapping;
    using SuperMap.Realspace;
    using SuperMap.Data;
    using SuperMap.Desktop.UI;
    using SuperMap.Desktop;
    using SuperMap.Desktop.Properties;
    #endregion

    public partial class _FormPipeLayerSetting : UIForm
    {
        /// <summary>
        /// Property names in m_propertyInfoes are looked up on this type by reflection, so each one
        /// must match a public PipeFieldsSetting property; a name that doesn't match is skipped
        /// silently on both read and write.
        /// </summary>
        private Type m_fieldSettingType = typeof(PipeFieldsSetting);
        /// <summary>
        /// Set with an "as" cast, so it is null when the node layer is not a PipeNodeLayer; every
        /// use checks for null first. The same holds for m_edgeLayer.
        /// </summary>
        private PipeNodeLayer m_nodeLayer;
        private PipeEdgeLayer m_edgeLayer;
        private NetLayer3D m_netLayer;
        /// <summary>
        /// Maps each of the eight field combo boxes to its property name. The line symbol box
        /// belongs to the edge layer and the other seven belong to the node layer.
        /// </summary>
        private Dictionary<ComboBoxField, string> m_propertyInfoes;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        internal _FormPipeLayerSetting(NetLayer3D netLayer3D)
        {
            // Must run before the dictionary is filled, because the combo box fields are null
            // until InitializeComponent creates them and a null dictionary key throws.
            InitializeComponent();
            PipeLayerInfo pipeLayerInfo = netLayer3D.PipeLayerInfo;
            this.m_netLayer = netLayer3D;
            this.m_nodeLayer = pipeLayerInfo.NodeLayer as PipeNodeLayer;
            this.m_edgeLayer = pipeLayerInfo.EdgeLayer as PipeEdgeLayer;
            this.m_propertyInfoes = new Dictionary<ComboBoxField, string>();
            this.m_propertyInfoes.Add(m_comboBoxLineSymbol, "LineSymbolIDField");
            this.m_propertyInfoes.Add(m_comboBoxMarkerSymbol, "MarkerSymbolIDField");
            this.m_propertyInfoes.Add(m_comboBoxMarkerRotateX, "Marker3DRotateXField");
            this.m_propertyInfoes.Add(m_comboBoxMarkerRotateY, "Marker3DRotateYField");
            this.m_propertyInfoes.Add(m_comboBoxMarkerRotateZ, "Marker3DRotateZField");
            this.m_propertyInfoes.Add(m_comboBoxMarkerScaleX, "Marker3DScaleXField");
            this.m_propertyInfoes.Add(m_comboBoxMarkerScaleY, "Marker3DScaleYField");
            this.m_propertyInfoes.Add(m_comboBoxMarkerScaleZ, "Marker3DScaleZField");
            // Subscribed after InitializeComponent wires _FormTraceSingle_Load, so this handler
            // runs second and InitializeResource is called twice.
            this.Load += new EventHandler(_FormPipeBuild_Load);
        }

        void _FormPipeBuild_Load(object sender, EventArgs e)
        {
            this.InitializeResource();
            this.Initialize(this.m_edgeLayer, m_nodeLayer);
            // Attached after Initialize has assigned the edge layer's width, so that assignment
            // never reaches the handler. Only later edits re-evaluate the OK button.
            m_textBoxLineWidth.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(m_textBoxLineWidth_ValueChanged);
        }

        void m_textBoxLineWidth_ValueChanged(object sender, EventArgs e)
        {
            SettButtonEnabled();
        }

        private void Initialize(PipeEdgeLayer edgeLayer, PipeNodeLayer nodeLayer)
        {
            PipeFieldsSetting fieldSetting = null;
            PipeFieldsSetting nodeFieldSetting = null;
            // A missing layer leaves its settings null. Its combo boxes then get no Dataset and no
            // preselection, though they still receive the field type filter.
            if (nodeLayer != null)
            {
                nodeLayer.Load();
                nodeFieldSetting = nodeLayer.FieldsSetting;
            }
            if (edgeLayer != null)
            {
                edgeLayer.Load();
                fieldSetting = edgeLayer.FieldsSetting;
                m_textBoxLineWidth.Value = edgeLayer.LineWidth;
            }

            // Only integer and floating-point fields are offered in every combo box.
            FieldType[] arrFieldType = new FieldType[]{
                FieldType.Int16,
                FieldType.Int32,
                FieldType.Int64,
                FieldType.Single,
                FieldType.Double};
            foreach (ComboBoxField com in m_propertyInfoes.Keys)
            {
                // Adds an empty first item so that a setting bound to no field can be shown and
                // chosen; SetFieldComboBoxIndex matches an empty value against it.
                com.IsFirstItemEmpty = true;
                com.FieldTypes = arrFieldType;
                // The line symbol box lists fields of the network dataset itself, while the marker
                // boxes list fields of its child dataset, matching the edge/node split used on OK.
                if (com != m_comboBoxLineSymbol)
                {
                    if (nodeFieldSetting != null)
                    {
                        com.Dataset = this.m_netLayer.NetEnvironment.NetDataset.ChildDataset;
                        this.SetFieldComboBoxIndex(com, this.GetFieldValue(nodeFieldSetting, m_propertyInfoes[com]));
                    }
                }
                else if (fieldSetting != null)
                {
                    com.Dataset = this.m_netLayer.NetEnvironment.NetDataset;
                    this.SetFieldComboBoxIndex(com, this.GetFieldValue(fieldSetting, m_propertyInfoes[com]));
                }
            }
        }

        #region 获取或设置LayserSetting中字段属性值
        /// <summary>
        /// 从LayserSetting中获取对应的属性值
        /// </summary>
        /// <param name="fieldSetting">LayserSetting</param>
        /// <param name="propertyName">属性名称</param>
        private String GetFieldValue(PipeFieldsSetting fieldSetting, string propertyName)
        {
            // Returns an empty string when the property is unknown or its value is null. Otherwise
            // the value is trimmed, so " Angle " becomes "Angle".
            String propertyValue = string.Empty;
            object val = null;
            PropertyInfo info = this.m_fieldSettingType.GetProperty(propertyName);
            if (info != null)
            {
               val = info.GetValue(fieldSetting, null);
                if (val != null)
                {
                    propertyValue = val.ToString().Trim();
                }
            }
            return propertyValue;
        }
        /// <summary>
        /// 设置layserSetting中的对应字段属性值
        /// </summary>
        /// <param name="fieldSetting">要设置的属性类</param>
        /// <param name="propertyName">需要设置的属性名称</param>
        /// <param name="propertyValue">需要设置属性值</param>
        private void SetFieldValue(PipeFieldsSetting fieldSetting, string propertyName, string propertyValue)
        {
            PropertyInfo info = this.m_fieldSettingType.GetProperty(propertyName);
            if (info != null)
            {
                // Passes a string, so the target property must accept a string. Otherwise
                // reflection throws an ArgumentException, which the catch in m_buttonOK_Click
                // logs.
                info.SetValue(fieldSetting, propertyValue, null);
            }
        }
        #endregion

        /// <summary>
        /// 设置UIComboBox下拉框中的焦点与val匹配
        /// </summary>
        private void SetFieldComboBoxIndex(UIComboBox comboBox, string val)
        {
            // val is never null here because GetFieldValue returns string.Empty in place of null.
            // When no item matches, the selection is left unchanged.
            string value = val.ToLower();
            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                // Match is by case-insensitive whole name. An empty stored
                // value matches item 0, which is the empty entry set by IsFirstItemEmpty.
                if (comboBox.Items[i].ToString().ToLower() == value)
                {
                    comboBox.SelectedIndex = i;
                    break;
                }
            }
        }
        #region Resource
        /// <summary>
        /// 设置本地化资源
        /// </summary>
        private void InitializeResource()
        {
            try
            {
                this.Text = NetworkAnalystResources.String_Button_PipeModelStyleSetting;
                this.m_labelMarkerSymbol.Text = NetworkAnalystResources.String_Label_PipeMarkerSymbolID;
                this.m_labelLineSymbol.Text = NetworkAnalystResources.String_Label_PipeLineSymbolID;
                this.m_labelLineWidth.Text = NetworkAnalystResources.String_Label_PipeLineWidth;
                this.m_groupBoxSymbolSetting.Text = NetworkAnalystResources.String_GroupBox_PipeSymbol;
                this.m_groupBoxMarkerRotate.Text = NetworkAnalystResources.String_GroupBox_PipeMarkerRotate;
                this.m_groupBoxMarkerScale.Text = NetworkAnalystResources.String_GroupBox_PipeMarkerScale;
                this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            }
            catch (Exception exception)
            {
                // Only the stack trace is logged, and the dialog stays open with whatever texts
                // were set before the failure.
                Application.ActiveApplication.Output.Output(exception.StackTrace,InfoType.Exception);
            }
        }
        #endregion

        #region 控件可用性设置
        private void SettButtonEnabled()
        {
            // OK stays enabled only while the width box reports no input error.
            m_buttonOK.Enabled = this.m_textBoxLineWidth.CurrentErrorType == TextBoxNumeric.ErrorType.None;
        }
        #endregion

        /// <summary>
        /// "确定"按钮点击事件，对相关属性进行赋值，以便外部调用
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (KeyValuePair<ComboBoxField,string> com in this.m_propertyInfoes)
                {
                    // Routes each combo box by the same rule as Initialize: the line symbol to the
                    // edge settings, the rest to the node settings.
                    if (com.Key == m_comboBoxLineSymbol)
                    {
                        if (m_edgeLayer != null)
                        {
                            // Writes the displayed text, so choosing the empty first item stores
                            // an empty string.
                            this.SetFieldValue(m_edgeLayer.FieldsSetting, com.Value, com.Key.Text);
                        }
                    }
                    else
                    {
                        if (m_nodeLayer != null)
                        {
                            this.SetFieldValue(m_nodeLayer.FieldsSetting, com.Value, com.Key.Text);
                        }
                    }
                }
                // Runs after every field is written, so each layer is updated once with the full
                // set of changes.
                if (m_nodeLayer != null)
                {
                    this.m_nodeLayer.Update();
                }
                if (this.m_edgeLayer != null)
                {
                    // The width is assigned before Update so that it is applied in the same
                    // update.
                    this.m_edgeLayer.LineWidth = m_textBoxLineWidth.Value;
                    this.m_edgeLayer.Update();
                }
                // A form that is not an IFormScene yields null from the cast, and the resulting
                // exception is caught and logged below.
                if (m_netLayer != null)
                {
                    (m_netLayer.NetForm.Form as IFormScene).SceneControl.Scene.Refresh(); 
                }
            }
            catch(Exception exception)
            {
                // Values written to the settings before the failure stay on the layer objects.
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Runs even after an exception, so the dialog always closes with an OK result once
                // OK is clicked.
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 点击"取消"按钮事件，关闭窗口
        /// </summary>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Wired by the designer; it runs before _FormPipeBuild_Load, which repeats the same
        /// resource setup.
        /// </summary>
        private void _FormTraceSingle_Load(object sender, EventArgs e)
        {
            this.InitializeResource();
        }
    }
}
