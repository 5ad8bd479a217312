/*
 * Lets the user pick a datasource, a Line3D dataset in it, a numeric distance field and a string
 * name field, and hands them back through read-only properties. Changing the datasource refills
 * the dataset list. Changing the dataset rebinds both field boxes, clears them and preselects
 * fields with the expected names. Distance and name are stored on selection and on focus loss, so
 * typed text also counts. Handler exceptions are caught and their stack traces sent to the
 * application output.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal partial class _FormImportRouteDataset : UIForm
    {
        /// <summary>
        /// Holds the selected distance field name, or typed text that converts to a double; empty
        /// until one of the distance handlers sets it.
        /// </summary>
        private string m_distance;
        /// <summary>
        /// Set only in the dataset box's SelectedIndexChanged handler, so it stays null if that
        /// event never fires.
        /// </summary>
        private Dataset m_dataset;
        /// <summary>
        /// Holds the selected name field, or typed text taken as-is; starts empty.
        /// </summary>
        private string m_instanceName;

        public string Distance
        {
            get
            {
                return m_distance;
            }
        }

        public Dataset Dataset
        {
            get
            {
                return m_dataset;
            }
        }

        public string InstanceName
        {
            get
            {
                return m_instanceName;
            }
        }

        public _FormImportRouteDataset()
        {
            InitializeComponent();
            InitializeResources();

            m_instanceName = String.Empty;
            m_distance = String.Empty;
            m_comboBoxDatasource.AutoSelectActiveDatasource = true;
            m_comboBoxDatasource.AutoDropDownWidth = true;
            m_comboBoxDatasource.IncludeReadOnly = true;
            // An in-memory datasource (server ":memory:") is moved off. For example, if it sits at
            // index 0 of three items, index 1 is chosen. In any other case index 0 is chosen,
            // which keeps a lone item selected.
            if (m_comboBoxDatasource.SelectedDatasource != null && m_comboBoxDatasource.SelectedDatasource.ConnectionInfo.Server.Equals(":memory:"))
            {
                if (m_comboBoxDatasource.SelectedIndex == 0 && m_comboBoxDatasource.Items.Count > 1)
                    m_comboBoxDatasource.SelectedIndex = 1;
                else
                    m_comboBoxDatasource.SelectedIndex = 0; 
            }

            // Only Line3D datasets are offered. Both field boxes start bound to whatever dataset
            // the dataset box selected on its own.
            m_comboBoxDataset.Datasource = m_comboBoxDatasource.SelectedDatasource;
            m_comboBoxDataset.DatasetTypes = new DatasetType[] { DatasetType.Line3D };
            // The empty first item lets the user pick no distance field. The suggested names match
            // those searched for in the dataset handler.
            m_comboBoxDistance.IsFirstItemEmpty = true;
            m_comboBoxDistance.ComboboxFieldMode = ComboBoxField.FieldMode.Numeric;
            m_comboBoxDistance.SuggestFieldNames = new string[] { "Distance", Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_FieldName_Distance };
            m_comboBoxDistance.Dataset = m_comboBoxDataset.SelectedDataset;
            m_comboBoxInstanceName.IsFirstItemEmpty = true;
            m_comboBoxInstanceName.ComboboxFieldMode = ComboBoxField.FieldMode.String;
            m_comboBoxInstanceName.SuggestFieldNames = new string[] { "Name", Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_FieldName_InstanceName };
            m_comboBoxInstanceName.Dataset = m_comboBoxDataset.SelectedDataset;

            // Sets OK's initial state, since the selection changes above may not have run the
            // datasource handler.
            this.CheckButtonOKEnabled();
        }

        /// <summary>
        /// Centers on the owner once loaded, in place of the screen centering set at design time.
        /// </summary>
        private void _FormImportViewDataset_Load(object sender, EventArgs e)
        {
            this.CenterToParent();
        }
        #region 控件事件

        /// <summary>
        /// Rebinding the dataset box can leave it with no dataset, so OK is re-checked here. The
        /// dataset handler does not re-check it.
        /// </summary>
        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_comboBoxDataset.Datasource = this.m_comboBoxDatasource.SelectedDatasource;
                this.CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                m_comboBoxDistance.Dataset = m_comboBoxDataset.SelectedDataset;
                m_comboBoxInstanceName.Dataset = m_comboBoxDataset.SelectedDataset;
                // Text is cleared before the search, so a dataset with no matching field shows
                // empty boxes. The stored distance and name are not reset here and keep earlier
                // values until a handler updates them.
                m_comboBoxDistance.Text = String.Empty;
                m_comboBoxInstanceName.Text = String.Empty;
                m_dataset = m_comboBoxDataset.SelectedDataset;
                // Selects a field named "distance" in any case, or the localized distance name.
                // Every match is selected in turn, so the last one wins. Each selection also fires
                // the distance handler, which stores the name.
                for (int i = 0; i < m_comboBoxDistance.Items.Count; i++)
                {
                    string currentItem = m_comboBoxDistance.Items[i].ToString();
                    if (currentItem.Equals("distance", StringComparison.CurrentCultureIgnoreCase) ||
                        currentItem.Equals(SuperMap.Desktop.Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_FieldName_Distance))
                    {
                        m_comboBoxDistance.SelectedItem = m_comboBoxDistance.Items[i];
                    } 
                }
                // Same search for "name" or the localized name field, updating the stored name
                // through its handler.
                for (int i = 0; i < m_comboBoxInstanceName.Items.Count; i++)
                {
                    string currentItem = m_comboBoxInstanceName.Items[i].ToString();
                    if (currentItem.Equals("name", StringComparison.CurrentCultureIgnoreCase) ||
                        currentItem.Equals(SuperMap.Desktop.Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_FieldName_InstanceName))
                    {
                        m_comboBoxInstanceName.SelectedItem = m_comboBoxInstanceName.Items[i];
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxDirection_TextChanged(object sender, EventArgs e)
        {
        } 

        /// <summary>
        /// Covers typed text, which leaves SelectedIndex at -1. For example, "12.5" converts to a
        /// double and is stored, while "abc" is rejected and the box reverts to the last stored
        /// value.
        /// </summary>
        private void m_comboBoxDistance_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (this.m_comboBoxDistance.SelectedIndex == -1)
                {
                    string distanceText = m_comboBoxDistance.Text;
                    if (SuperMap.Desktop.UI.CommonToolkit.ConversionWarp.IsCanConvert(distanceText, FieldType.Double))
                    {
                        this.m_distance = distanceText;
                    }
                    else
                    {
                        this.m_comboBoxDistance.Text = this.m_distance;
                    }
                }
                else if (string.IsNullOrEmpty(m_comboBoxDistance.Text))
                {
                    m_distance = String.Empty;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxDistance_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // An index of -1 (typed text or no selection) is left to the focus handler.
                if (m_comboBoxDistance.SelectedIndex >= 0)
                {
                    m_distance = m_comboBoxDistance.Text;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Typed names are stored without any check, so empty text stores an empty name.
        /// </summary>
        private void m_comboBoxInstanceName_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (this.m_comboBoxInstanceName.SelectedIndex == -1)
                {
                    m_instanceName = m_comboBoxInstanceName.Text;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxInstanceName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_comboBoxInstanceName.SelectedIndex >= 0)
                {
                    m_instanceName = m_comboBoxInstanceName.Text;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // The designer already gives this button DialogResult.Cancel, so callers see Cancel.
            this.Close();
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult ends a modal dialog, after which the caller reads Dataset,
            // Distance and InstanceName.
            this.DialogResult = DialogResult.OK;
        }
        #endregion

        #region Helper

        /// <summary>
        /// Replaces the designer's placeholder texts with localized resource strings.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                this.Text = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_Text_ImportRoute;
                this.m_labelDatasource.Text = Properties.Resources.String_Label_Datasource;
                this.m_labelDataset.Text = Properties.Resources.String_Label_Dataset;
                this.m_labelInstanceName.Text = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_InstanceName;
                this.m_labelDistance.Text = Properties.SpatialAnalystResources.String_RealSpaceSpatialAnalyst_Label_Distance;
                this.m_buttonOK.Text = Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Checks only datasource and dataset. Empty distance or name fields do not disable OK.
        /// </summary>
        private void CheckButtonOKEnabled()
        {
            try
            {
                if (m_comboBoxDatasource.SelectedDatasource == null ||
                    m_comboBoxDataset.SelectedDataset == null)
                {
                    m_buttonOK.Enabled = false;
                }
                else
                {
                    m_buttonOK.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion
    }
}
