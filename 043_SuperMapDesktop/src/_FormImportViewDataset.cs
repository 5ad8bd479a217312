/*
 * Dialog for choosing a Point3D dataset and the fields or values that give instance name,
 * direction, pitch and distance. The constructor wires datasource to dataset to field combos.
 * Changing the dataset rebinds the four field combos and auto-selects fields with matching names.
 * Selection and LostFocus handlers copy each combo's text into a string field. After OK sets
 * DialogResult, the caller reads these fields through read-only properties. An empty string means
 * no value was chosen.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Desktop.UI;
namespace SuperMap.Desktop
{
    internal partial class _FormImportViewDataset : UIForm
    {
        /// <summary>
        /// Holds either a selected field name or typed text that passed the double check; the same
        /// holds for m_pitch and m_distance.
        /// </summary>
        private string m_direction;
        private string m_pitch;
        private string m_distance;
        private string m_instanceName;
        /// <summary>
        /// Set only when the dataset selection changes; it stays null if that never happens.
        /// </summary>
        private Dataset m_dataset;

        #region 构造函数
        public _FormImportViewDataset()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the localized resource texts replace the
            // designer's placeholder label and button texts.
            InitializeResources();
            m_instanceName = string.Empty;
            m_direction = string.Empty;
            m_pitch = string.Empty;
            m_distance = string.Empty;

            // These options are set before SelectedDatasource is read below.
            m_comboBoxDatasource.AutoSelectActiveDatasource = true;
            m_comboBoxDatasource.AutoDropDownWidth = true;
            m_comboBoxDatasource.IncludeReadOnly = true;

            // A datasource whose server is ":memory:" is not kept as the initial choice. Example:
            // if it sits at index 0 of three items, index 1 is chosen. If it sits at index 2,
            // index 0 is chosen. With a single item the index stays 0.
            if (m_comboBoxDatasource.SelectedDatasource != null && m_comboBoxDatasource.SelectedDatasource.ConnectionInfo.Server.Equals(@":memory:"))
            {
                if (m_comboBoxDatasource.SelectedIndex == 0 && m_comboBoxDatasource.Items.Count > 1)
                {
                    m_comboBoxDatasource.SelectedIndex = 1;
                }
                else
                {
                    m_comboBoxDatasource.SelectedIndex = 0;
                }
            }

            // Only Point3D datasets are meant to be listed; the field combos below are bound to
            // whatever dataset is selected at this point.
            m_comboBoxDataset.Datasource = m_comboBoxDatasource.SelectedDatasource;
            m_comboBoxDataset.DatasetTypes = new DatasetType[] { DatasetType.Point3D };

            // The empty first item lets the user pick no field for the name; the direction, pitch
            // and distance combos work the same way.
            m_comboBoxName.IsFirstItemEmpty = true;
            // The name combo lists string fields, while the direction, pitch and distance combos
            // use FieldMode.Number_Double.
            m_comboBoxName.ComboboxFieldMode = ComboBoxField.FieldMode.String;
            m_comboBoxName.SuggestFieldNames = new string[] { "Name", "InstanceName", Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_FieldName_InstanceName };
            m_comboBoxName.Dataset = m_comboBoxDataset.SelectedDataset;

            m_comboBoxDirection.IsFirstItemEmpty = true;
            m_comboBoxDirection.ComboboxFieldMode = ComboBoxField.FieldMode.Number_Double;
            m_comboBoxDirection.SuggestFieldNames = new string[] { "Direction", Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_FieldName_Direction };
            m_comboBoxDirection.Dataset = m_comboBoxDataset.SelectedDataset;

            m_comboBoxPicth.IsFirstItemEmpty = true;
            m_comboBoxPicth.ComboboxFieldMode = ComboBoxField.FieldMode.Number_Double;
            m_comboBoxPicth.SuggestFieldNames = new string[] { "Pitch", Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_FieldName_Pitch };
            m_comboBoxPicth.Dataset = m_comboBoxDataset.SelectedDataset;

            m_comboBoxDistance.IsFirstItemEmpty = true;
            m_comboBoxDistance.ComboboxFieldMode = ComboBoxField.FieldMode.Number_Double;
            m_comboBoxDistance.SuggestFieldNames = new string[] { "Distance", Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_FieldName_Distance };
            m_comboBoxDistance.Dataset = m_comboBoxDataset.SelectedDataset;

            // OK starts disabled when there is no datasource or no dataset.
            this.CheckButtonOKEnabled();
        }
        #endregion


        #region 字段属性
        /// <summary>
        /// Either a field name or a typed number string; it is empty when nothing was chosen.
        /// </summary>
        public string Direction
        {
            get
            {
                return m_direction;
            }
        }
        public string Pitch
        {
            get
            {
                return m_pitch;
            }
        }
        public string Distance
        {
            get
            {
                return m_distance;
            }
        }
        public string InstanceName
        {
            get
            {
                return m_instanceName;
            }
        }
        /// <summary>
        /// The Point3D dataset chosen last; the caller reads it together with the field names
        /// above.
        /// </summary>
        public Dataset Dataset
        {
            get
            {
                return m_dataset;
            }
        }
        #endregion


        private void _FormImportViewDataset_Load(object sender, EventArgs e)
        {
            // Centers on the owner when the form loads, after the designer's CenterScreen start
            // position.
            this.CenterToParent();
        }

        // 当当前选中的数据源已经改变的时候
        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Assigning the datasource repopulates the dataset combo, which can in turn raise
                // its SelectedIndexChanged and rebind the field combos.
                m_comboBoxDataset.Datasource = m_comboBoxDatasource.SelectedDatasource;
                this.CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Error);
            }
        }

        // 当当前选中的数据集已经改变的时候
        private void m_comboBoxDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Each field combo is given the new dataset first, so the matching loops below
                // scan the new field lists.
                m_comboBoxDirection.Dataset = m_comboBoxDataset.SelectedDataset;
                m_comboBoxPicth.Dataset = m_comboBoxDataset.SelectedDataset;
                m_comboBoxDistance.Dataset = m_comboBoxDataset.SelectedDataset;
                m_comboBoxName.Dataset = m_comboBoxDataset.SelectedDataset;
                // 在此设定当前选中的数据集
                m_dataset = m_comboBoxDataset.SelectedDataset;

                // The loop does not stop at the first hit, so the last matching item wins. The
                // literal is compared case-insensitively, while the resource name is compared
                // ordinally. Example: with fields "DIRECTION" and the localized direction name,
                // whichever comes later in the list is selected. Setting SelectedItem raises the
                // combo's SelectedIndexChanged, which stores the text in m_direction.
                for (int i = 0; i < m_comboBoxDirection.Items.Count; i++)
                {
                    string fildName = m_comboBoxDirection.Items[i].ToString();
                    if (fildName.Equals("direction", StringComparison.CurrentCultureIgnoreCase) ||
                        fildName.Equals(Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_FieldName_Direction))
                    {
                        m_comboBoxDirection.SelectedItem = m_comboBoxDirection.Items[i];
                    }
                }

                // Same matching rule for pitch, storing into m_pitch through its selection
                // handler.
                for (int i = 0; i < m_comboBoxPicth.Items.Count; i++)
                {
                    string fildName = m_comboBoxPicth.Items[i].ToString();
                    if (fildName.Equals("pitch", StringComparison.CurrentCultureIgnoreCase) ||
                        fildName.Equals(Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_FieldName_Pitch))
                    {
                        m_comboBoxPicth.SelectedItem = m_comboBoxPicth.Items[i];
                    }
                }

                // Same matching rule for distance, storing into m_distance.
                for (int i = 0; i < m_comboBoxDistance.Items.Count; i++)
                {
                    string fildName = m_comboBoxDistance.Items[i].ToString();
                    if (fildName.Equals("distance", StringComparison.CurrentCultureIgnoreCase) ||
                        fildName.Equals(Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_FieldName_Distance))
                    {
                        m_comboBoxDistance.SelectedItem = m_comboBoxDistance.Items[i];
                    }
                }

                // Same matching rule for the name, against "name" or the localized instance-name
                // field.
                for (int i = 0; i < m_comboBoxName.Items.Count; i++)
                {
                    string fildName = m_comboBoxName.Items[i].ToString();
                    if (fildName.Equals("name", StringComparison.CurrentCultureIgnoreCase) ||
                        fildName.Equals(Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_FieldName_InstanceName))
                    {
                        m_comboBoxName.SelectedItem = m_comboBoxName.Items[i];
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Error);
            }
        }

        private void m_comboBoxDirection_TextChanged(object sender, EventArgs e)
        {
        }

        private void m_comboBoxDirection_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index -1 means the text was typed rather than picked; that case is handled in
                // LostFocus.
                if (m_comboBoxDirection.SelectedIndex >= 0)
                {
                    m_direction = m_comboBoxDirection.Text;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Error);
            }
        }

        private void m_comboBoxDirection_LostFocus(object sender, EventArgs e)
        {
            // Typed text is accepted only if it can be converted to Double. Otherwise the combo
            // text goes back to the last accepted value. Example: typing "45.5" stores "45.5", and
            // typing "abc" restores the earlier value. Clearing the box resets the value to empty.
            if (m_comboBoxDirection.SelectedIndex == -1 && !string.IsNullOrEmpty(m_comboBoxDirection.Text))
            {
                string directionText = m_comboBoxDirection.Text;
                if (SuperMap.Desktop.UI.CommonToolkit.ConversionWarp.IsCanConvert(directionText, FieldType.Double))
                {
                    m_direction = directionText;
                }
                else
                {
                    m_comboBoxDirection.Text = m_direction;
                }
            }
            else if (string.IsNullOrEmpty(m_comboBoxDirection.Text))
            {
                m_direction = string.Empty;
            }
        }

        private void m_comboBoxPicth_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Same accept-or-revert rule as direction. Non-numeric text is replaced by the
                // previous m_pitch, and empty text clears it.
                if (m_comboBoxPicth.SelectedIndex == -1 && !string.IsNullOrEmpty(m_comboBoxPicth.Text))
                {
                    string pitchText = m_comboBoxPicth.Text;
                    if (SuperMap.Desktop.UI.CommonToolkit.ConversionWarp.IsCanConvert(pitchText, FieldType.Double))
                    {
                        m_pitch = pitchText;
                    }
                    else
                    {
                        m_comboBoxPicth.Text = m_pitch;
                    }
                }
                else if (string.IsNullOrEmpty(m_comboBoxPicth.Text))
                {
                    m_pitch = string.Empty;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Error);
            }
        }

        private void m_comboBoxPicth_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index 0 is the empty first item, so picking it stores its text rather than
                // leaving the old field name.
                if (m_comboBoxPicth.SelectedIndex >= 0)
                {
                    m_pitch = m_comboBoxPicth.Text;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Error);
            }
        }

        private void m_comboBoxDistance_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Same accept-or-revert rule as direction and pitch, applied to m_distance.
                if (m_comboBoxDistance.SelectedIndex == -1 && !string.IsNullOrEmpty(m_comboBoxDistance.Text))
                {
                    string distanceText = m_comboBoxDistance.Text;
                    if (SuperMap.Desktop.UI.CommonToolkit.ConversionWarp.IsCanConvert(distanceText, FieldType.Double))
                    {
                        m_distance = distanceText;
                    }
                    else
                    {
                        m_comboBoxDistance.Text = m_distance;
                    }
                }
                else if (string.IsNullOrEmpty(m_comboBoxDistance.Text))
                {
                    m_distance = string.Empty;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Error);
            }
        }

        private void m_comboBoxDistance_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_comboBoxDistance.SelectedIndex >= 0)
                {
                    m_distance = m_comboBoxDistance.Text;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Error);
            }
        }

        private void m_comboBoxName_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Any non-empty typed text is taken as the instance name with no type check.
                // Unlike the numeric boxes, empty text leaves the previous name unchanged.
                if (m_comboBoxName.SelectedIndex == -1 && !string.IsNullOrEmpty(m_comboBoxName.Text))
                {
                    m_instanceName = m_comboBoxName.Text;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Error);
            }
        }

        private void m_comboBoxName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A picked item stores its text, which is a field name, or the empty first item's
                // text.
                if (m_comboBoxName.SelectedIndex >= 0)
                {
                    m_instanceName = m_comboBoxName.Text;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Error);
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult.Cancel, so a modal caller sees
            // Cancel.
            this.Close();
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modally shown form with OK. The caller then reads the
            // properties, whose values come from the last selection or LostFocus handler that ran.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Replaces the designer's placeholder texts with localized resource strings, including the
        /// name label text.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                this.Text = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_Toolbar_ImportViewPointDataset;
                m_labelDatasource.Text = Properties.Resources.String_Label_Datasource;
                m_labelDataset.Text = Properties.Resources.String_Label_Dataset;
                m_labelName.Text = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_InstanceName;
                m_labelDirection.Text = Properties.SpatialAnalystResources.String_RealSpaceSpatialAnalyst_Label_Direction;
                m_labelPitch.Text = Properties.SpatialAnalystResources.String_RealSpaceSpatialAnalyst_Label_Pitch;
                m_labelDistance.Text = Properties.SpatialAnalystResources.String_RealSpaceSpatialAnalyst_Label_Distance;
                m_buttonOK.Text = Properties.Resources.String_Button_OK;
                m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Error);
            }
        }

        private void CheckButtonOKEnabled()
        {
            try
            {
                // OK needs both a datasource and a dataset. This check runs in the constructor and
                // on datasource changes, but not from the dataset handler.
                if (m_comboBoxDatasource.SelectedDatasource == null || m_comboBoxDataset.SelectedDataset == null)
                {
                    this.m_buttonOK.Enabled = false;
                }
                else
                {
                    this.m_buttonOK.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Error);
            }
        }
    }
}
