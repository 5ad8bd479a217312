/*
 * A dialog that applies one set of clip settings to every selected grid row. Load fills the
 * datasource list with the active workspace's writable datasources. Each of the four settings has
 * a check box that decides whether OK writes it. Choosing a datasource or changing a radio pair
 * ticks that check box. On OK, each row's MapClipLayerData gets only the ticked settings, and the
 * others keep their per-row values.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    public partial class _FormSetUnitiveValue : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Rows chosen by the caller; each row's Tag holds the MapClipLayerData that OK edits in
        /// place.
        /// </summary>
        private DataGridViewSelectedRowCollection m_selectedRows;

        public _FormSetUnitiveValue(DataGridViewSelectedRowCollection selectedRows)
        {
            InitializeComponent();
            // Runs after InitializeComponent so the localized strings replace the designer's
            // placeholder texts; in the other order the placeholders would remain.
            InitializeResources();
            m_selectedRows = selectedRows;
        }

        private void _FormSetUnitiveValue_Load(object sender, EventArgs e)
        {
            try
            {
                Datasources datasources = Application.ActiveApplication.Workspace.Datasources;
                m_comboBoxTargetDatasource.Items.Clear();

                foreach (Datasource dsource in datasources)
                {
                    // Read-only datasources are left out, so only writable ones can be picked as a
                    // target.
                    if (!dsource.IsReadOnly)
                    {
                        m_comboBoxTargetDatasource.Add(dsource);
                    }
                }
                // With at least one entry the first is preselected, so SelectedDatasource has a
                // value; with none, nothing is selected.
                if (m_comboBoxTargetDatasource.Items.Count > 0)
                {
                    m_comboBoxTargetDatasource.SelectedIndex = 0;
                }
            }
            catch
            {

            }
        }

        #region 资源化

        private void InitializeResources()
        {
            this.Text = SpatialAnalystResources.String_MapClip_GiveSameValue;
            m_buttonOk.Text = Resources.String_Button_OK;
            m_buttonCancel.Text = Resources.String_Button_Cancel;
            m_checkBoxTargetDatasource.Text  = Resources.String_Label_TargetDatasource;
            m_checkBoxClip.Text  = SpatialAnalystResources.String_MapClip_IsClipD;
            m_checkBoxClipType.Text  = SpatialAnalystResources.String_MapClip_ClipTypeD;
            m_checkBoxEraseDataset.Text = SpatialAnalystResources.String_MapClip_EraseDatasetD;
            m_radioButtonNotClip.Text = SpatialAnalystResources.String_MapClip_No ;
            m_radioButtonClip.Text = SpatialAnalystResources.String_MapClip_Yes;
            m_radioButtonInsideRegion.Text = SpatialAnalystResources.String_MapClip_InsideRegion;
            m_radioButtonOutsideRegion.Text = SpatialAnalystResources.String_MapClip_OutsideRegion;
            m_radioButtonEraseNo.Text = SpatialAnalystResources.String_MapClip_No;
            m_radioButtonEraseYes.Text = SpatialAnalystResources.String_MapClip_Yes;
        }


        #endregion
        
        #region "事件"

        private void m_buttonOk_Click(object sender, EventArgs e)
        {

            try
            {

                foreach (DataGridViewRow dgvRow in m_selectedRows)
                {
                    
                    MapClipLayerData mapData = dgvRow.Tag as MapClipLayerData;

                    // Each setting is written only when its check box is ticked. Example: with
                    // only ClipType ticked and Outside chosen, every row gets InsideRegion = false
                    // and keeps its own datasource, clip and erase values.
                    if (m_checkBoxTargetDatasource.Checked)
                    {
                        mapData.SettingData.TargetDatasource = m_comboBoxTargetDatasource.SelectedDatasource;
                    }

                    if (m_checkBoxClip.Checked)
                    {
                        // Ticked with No chosen, IsClip becomes false.
                        mapData.IsClip = m_radioButtonClip.Checked;
                    }

                    if (m_checkBoxClipType.Checked)
                    {
                        mapData.SettingData.InsideRegion = m_radioButtonInsideRegion.Checked;
                    }

                    if (m_checkBoxEraseDataset.Checked)
                    {
                        mapData.SettingData.EraseRegion = m_radioButtonEraseYes.Checked;
                    }
                }
                

                // Reached only after every row has been updated; an exception in the loop skips
                // this line and the dialog stays open.
                this.DialogResult = DialogResult.OK;
            }
            catch
            {
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult.Cancel, so the dialog closes with
            // Cancel either way.
            this.DialogResult = DialogResult.Cancel;
        }

        private void m_comboBoxTargetDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The Focused test keeps the programmatic selection made in Load, when the list
                // has no focus, from ticking the check box; only a choice made in the list does.
                if (m_comboBoxTargetDatasource.Focused)
                {
                    m_checkBoxTargetDatasource.Checked = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// CheckedChanged fires on both buttons of a pair, the one losing the check and the one
        /// gaining it, so either handler ticks the clip check box. The designer's default Checked
        /// values are set before the handlers are attached, so they tick nothing at start-up.
        /// </summary>
        private void m_radioButtonNotClip_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                m_checkBoxClip.Checked = true;
            }
            catch
            {
            }
        }

        private void m_radioButtonClip_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                m_checkBoxClip.Checked = true;
            }
            catch
            {
            }
        }


        /// <summary>
        /// Like the clip pair, picking Inside or Outside marks the clip type to be applied.
        /// </summary>
        private void m_radioButtonInsideRegion_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                m_checkBoxClipType.Checked = true;
            }
            catch
            {
            }
        }

        private void m_radioButtonOutsideRegion_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                m_checkBoxClipType.Checked = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Picking No or Yes marks the erase setting to be applied.
        /// </summary>
        private void m_radioButtonEraseNo_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                m_checkBoxEraseDataset.Checked = true;
            }
            catch
            {
            }
        }

        private void m_radioButtonEraseYes_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                m_checkBoxEraseDataset.Checked = true;
            }
            catch
            {
            }
        }
        #endregion
    }
}
