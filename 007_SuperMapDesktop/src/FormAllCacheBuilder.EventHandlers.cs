/*
 * Handles the cache builder form's control events by carrying each edit into the builder object
 * for the selected dataset rows (m_params, keyed by grid row), or into CacheBuilderScene when the
 * scene tab is active. Most handlers skip writing while m_inChangeParamerterPanel is set, so
 * values being loaded into the controls don't flow back into the builders, though control
 * enablement is still refreshed. Static helpers convert between StorageType and its display text
 * and turn bounds into geographic coordinates. Most handlers catch their errors and write them to
 * the application output instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Data.Processing;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using static SuperMap.Desktop.CommonToolkit;
using SuperMap.Realspace;
using System.Drawing.Drawing2D;

namespace SuperMap.Desktop
{
    public partial class FormAllCacheBuilder : SuperMap.Desktop.UI.UIForm
    {
        #region 事件处理

        #region 缓存建立事件

        /// <summary>
        /// 切换存储类型时，改变所选数据集的存储类型及密码框的可用性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxStorageType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The storage type text is written into the builder of every selected row, so
                // several rows can be set at once; while m_inChangeParamerterPanel is set the
                // builders are left alone.
                if (m_selectedRow != null && !m_inChangeParamerterPanel)
                {
                    _CacheBuilderBase rowBuilder;
                    foreach (var row in m_selectedRow)
                    {
                        rowBuilder = m_params[row];
                        // Any text other than the mixed-files or single string maps to PureFiles,
                        // as GetStrokeTypeBySytring shows.
                        rowBuilder.StorageType = GetStrokeTypeBySytring(m_comboBoxStorageType.Text);
                    }
                }

                // The password and confirm boxes are enabled for every storage type except
                // PureFiles. This part runs even while the panel is being filled, so the boxes
                // always match the combo box.
                bool isEnabled = !(m_comboBoxStorageType.Text.Equals(ProcessingResources.String_StorageType_PureFiles));
                m_textBoxPassword.Enabled = isEnabled;
                m_textBoxConfirm.Enabled = isEnabled;
            }
            catch (Exception ex)
            {
                // Only the message goes to the output; the handlers below that log ex.StackTrace
                // write the trace instead.
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        /// <summary>
        /// 矢量缓存瓦片大小更改时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_uiTextBoxTileWidth_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // With no builders in m_params there is nothing to update, and the build button
                // check is skipped as well.
                if (m_params.Count > 0)
                {
                    _CacheBuilderVector vectorBuilder;
                    foreach (var row in m_dataGridViewDataset.SelectedRows)
                    {
                        // The tile width is written to every selected row; a row whose builder is
                        // not vector gives null here and is skipped.
                        vectorBuilder = m_params[row as DataGridViewRow] as _CacheBuilderVector;
                        if (vectorBuilder != null)
                        {
                            vectorBuilder.TileWidth = m_uiTextBoxTileWidth.Value;
                        }
                    }
                    // Runs after the loop so the build button state reflects the new tile widths.
                    CheckBuildButtonEnable();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置字段信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonSet_Click(object sender, EventArgs e)
        {
            try
            {
                // Field selection works on exactly one selected row; with zero or several rows the
                // click does nothing.
                if (m_dataGridViewDataset.SelectedRows != null && m_dataGridViewDataset.SelectedRows.Count == 1)
                {
                    Dataset dataset = m_datasetList[m_dataGridViewDataset.SelectedRows[0] as DataGridViewRow];
                    if (dataset is DatasetVector)
                    {
                        DatasetVector d = dataset as DatasetVector;
                        // A vector dataset with no fields shows a message naming the dataset
                        // instead of opening the dialog.
                        if (d.FieldCount > 0)
                        {
                            List<DatasetVector> listTemp = new List<DatasetVector>();
                            List<string> selectFields = new List<string>();
                            listTemp.Add(d);
                            // A dataset that already has a stored field list opens the dialog with
                            // that selection; otherwise the selection starts empty.
                            if (m_fieldList.ContainsKey(dataset))
                            {
                                selectFields = m_fieldList[dataset];
                            }
                            _FormSetFieldInfo setFieldDialog = new _FormSetFieldInfo(listTemp, selectFields);
                            setFieldDialog.IsCache = true;

                            if (setFieldDialog.ShowDialog() == DialogResult.OK)
                            {
                                // The chosen fields are kept per dataset in m_fieldList, so
                                // reopening the dialog for the same dataset shows them again.
                                this.m_fieldList[dataset] = setFieldDialog.SelFields;

                                string[] outFields = GetFields(setFieldDialog.SelFields);

                                // The field array reaches the builder only when its cache type is
                                // TextureCache; for other cache types the choice is only stored in
                                // m_fieldList.
                                if (m_params[m_dataGridViewDataset.SelectedRows[0] as DataGridViewRow].CacheType == CacheType.TextureCache)
                                {
                                    (m_params[m_dataGridViewDataset.SelectedRows[0] as DataGridViewRow] as _CacheBuilderVector).FieldsInfo = outFields;
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show(string.Format(ProcessingResources.String_CacheBuilder3D_FieldInfos, dataset.Name));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// datagridviewscalesinfo中checkBox发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridViewScalesInfo_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The scale grid's row index is also the index into the builder's CheckedScales
                // array, so row 2 of the grid toggles CheckedScales[2].
                DataGridViewRow row = m_dataGridViewScalesInfo.Rows[e.RowIndex];
                DataGridViewCheckBoxImageAndTextCell cell = row.Cells[e.ColumnIndex] as DataGridViewCheckBoxImageAndTextCell;
                _CacheBuilderBase rowBuilder = m_params[m_dataGridViewDataset.SelectedRows[0] as DataGridViewRow];
                bool[] scalesTemp = null;
                // Only terrain and image builders carry CheckedScales, and the array is taken from
                // the builder of the first selected dataset row.
                if (m_params[m_dataGridViewDataset.SelectedRows[0] as DataGridViewRow] is _CacheBuilderTerrain)
                {
                    scalesTemp = (rowBuilder as _CacheBuilderTerrain).CheckedScales;
                }
                else if (m_params[m_dataGridViewDataset.SelectedRows[0] as DataGridViewRow] is _CacheBuilderImage)
                {
                    scalesTemp = (rowBuilder as _CacheBuilderImage).CheckedScales;
                }
                // Writes into the builder's own array, so the checked state is kept without
                // assigning it back.
                scalesTemp[e.RowIndex] = cell.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 界面状态设置

        /// <summary>
        /// 切换场景/图层缓存tab页时，调整工具栏按钮的可用状态
        /// </summary>
        /// <param name="isSceneCache"></param>
        private void SetHeadButton(bool isSceneCache)
        {
            // On the scene tab only select-all and invert are available; adding or removing
            // datasets is allowed only on the other tab.
            m_toolStripButtonSelectAll.Enabled = isSceneCache;
            m_toolStripButtonSelectInvert.Enabled = isSceneCache;
            m_toolStripButtonRemove.Enabled = !isSceneCache;
            m_toolStripButtonAdd.Enabled = !isSceneCache;
            m_toolStripButtonAddImage.Enabled = !isSceneCache;
        }

        /// <summary>
        /// 设置参数面板中各控件的可用性
        /// </summary>
        /// <param name="enable"></param>
        private void SetPanelEnable(bool enable)
        {
            // A single switch for the whole parameter panel, covering labels, inputs, the scale
            // grid and the clip region group.
            m_groupBoxClipRegion.Enabled = enable;
            // The build button state is recomputed here as well, before the remaining controls are
            // switched.
            CheckBuildButtonEnable();
            m_toolStripButtonSelectAll.Enabled = enable;
            m_toolStripButtonSelectInvert.Enabled = enable;
            m_toolStripButtonRemove.Enabled = enable;

            m_groupBox_property.Enabled = enable;
            m_comboBoxStorageType.Enabled = enable;
            m_textBoxOutputFolder.Enabled = enable;
            m_textBoxCacheName.Enabled = enable;
            m_textBoxPassword.Enabled = enable;
            m_textBoxConfirm.Enabled = enable;
            m_comboBoxSampleSize.Enabled = enable;
            m_labelTileWidth.Enabled = enable;
            m_labelField.Enabled = enable;
            m_labelCacheName.Enabled = enable;
            m_labelOutputFolder.Enabled = enable;
            m_labelPassword.Enabled = enable;
            m_labelConfirm.Enabled = enable;
            m_labelStorageType.Enabled = enable;
            m_labelSampleSize.Enabled = enable;
            m_labelTileWidth.Enabled = enable;
            m_labelField.Enabled = enable;
            m_uiTextBoxTileWidth.Enabled = enable;
            m_buttonSet.Enabled = enable;
            m_dataGridViewScalesInfo.Enabled = enable;

            m_comboBoxEncodeType.Enabled = enable;
            m_labelEncodeType.Enabled = enable;

            // Select-all and invert stay enabled whenever the dataset grid has rows, even when
            // enable is false, so the user can still change which rows are selected.
            if (m_dataGridViewDataset.Rows.Count > 0)
            {
                m_toolStripButtonSelectAll.Enabled = true;
                m_toolStripButtonSelectInvert.Enabled = true;
            }
        }

        /// <summary>
        /// 全选按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
            // Selecting every row lets the parameter edits above apply to all datasets together.
            foreach (DataGridViewRow row in m_dataGridViewDataset.Rows)
            {
                row.Selected = true;
            }
        }

        /// <summary>
        /// 反选按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripButtonSelectInvert_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in m_dataGridViewDataset.Rows)
            {
                // Each row's selection is flipped on its own, so selected rows become unselected
                // and the rest become selected.
                row.Selected = !row.Selected;
            }
        }

        /// <summary>
        /// 删除按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripButtonRemove_Click(object sender, EventArgs e)
        {
            // Removes each row recorded in m_selectedRow through Remove, which handles the row and
            // its stored data.
            foreach (DataGridViewRow row in m_selectedRow)
            {
                Remove(row);
            }
        }
        #endregion

        #region 公共方法

        /// <summary>
        /// Turns bounds into geographic coordinates: the lower-left and upper-right corners are
        /// inverse-projected and a rectangle is rebuilt from them.
        /// </summary>
        internal static Rectangle2D GetPrjCoordSysedBounds(Rectangle2D beforeBounds, PrjCoordSys prjCoordSys)
        {
            // Starts as the input, so if anything throws the original bounds are returned
            // unchanged.
            Rectangle2D aftrBounds = beforeBounds;
            try
            {
                Point2Ds points = new Point2Ds();
                // Only the lower-left and upper-right corners are converted. For example, bounds
                // with Left 0, Bottom 0, Right 10, Top 20 become the points (0,0) and (10,20).
                points.Add(new Point2D(beforeBounds.Left, beforeBounds.Bottom));
                points.Add(new Point2D(beforeBounds.Right, beforeBounds.Top));
                // Only projected systems are converted; for a null system, longitude/latitude or
                // non-earth, the corners are used as they are and the rectangle equals the input.
                if (prjCoordSys != null && (prjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude && prjCoordSys.Type != PrjCoordSysType.NonEarth))
                {
                    CoordSysTranslator.Inverse(points, prjCoordSys);
                }
                // The rectangle is rebuilt from the two converted corners as opposite corners.
                aftrBounds = new Rectangle2D(points[0], points[1]);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
            return aftrBounds;
        }

        /// <summary>
        /// Maps a StorageType to its display text; any value other than the three handled here
        /// gives an empty string.
        /// </summary>
        internal static string GetStorageTypeString(StorageType storageType)
        {
            string result = string.Empty;
            if (storageType == StorageType.MixedFiles)
            {
                result = ProcessingResources.String_StorageType_MixedFiles;
            }
            else if (storageType == StorageType.PureFiles)
            {
                result = ProcessingResources.String_StorageType_PureFiles;
            }
            else if (storageType == StorageType.Single)
            {
                result = ProcessingResources.String_StorageType_Single;
            }
            return result;
        }

        /// <summary>
        /// Inverse of GetStorageTypeString. PureFiles is the default, so the pure-files text and
        /// any text that matches nothing both give PureFiles.
        /// </summary>
        internal static StorageType GetStrokeTypeBySytring(string name)
        {
            StorageType result = StorageType.PureFiles;
            // Requires a non-null name, since Equals is called on it.
            if (name.Equals(ProcessingResources.String_StorageType_MixedFiles))
            {
                result = StorageType.MixedFiles;
            }
            else if (name.Equals(ProcessingResources.String_StorageType_Single))
            {
                result = StorageType.Single;
            }
            return result;
        }
        #endregion

        #region 场景缓存界面事件

        /// <summary>
        /// 场景密码改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBox_ScenePassword_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The mismatch error is always shown next to the confirm box, whichever box was
                // edited; the password and confirm handlers share this logic so either edit
                // rechecks the pair.
                if (m_textBox_ScenePassword.Text != m_textBox_SceneConfirm.Text)
                {
                    m_errorProviderPassward.Clear();
                    this.m_errorProviderPassward.SetIconAlignment(this.m_textBox_SceneConfirm, ErrorIconAlignment.MiddleLeft);
                    this.m_errorProviderPassward.SetError(this.m_textBox_SceneConfirm, ProcessingResources.String_PasseorfUnconfirm);
                }
                else if (IsSceneCache && !m_inChangeParamerterPanel)
                {
                    m_errorProviderPassward.Clear();
                }
                // Both texts are copied into the scene builder even when they don't match, so the
                // builder always holds what the boxes show.
                this.CacheBuilderScene.Password = this.m_textBox_ScenePassword.Text;
                this.CacheBuilderScene.Confirm = this.m_textBox_SceneConfirm.Text;

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        private void m_textBox_SceneConfirm_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same check as the password handler, so typing in either box updates the error
                // mark.
                if (m_textBox_ScenePassword.Text != m_textBox_SceneConfirm.Text)
                {
                    m_errorProviderPassward.Clear();
                    this.m_errorProviderPassward.SetIconAlignment(this.m_textBox_SceneConfirm, ErrorIconAlignment.MiddleLeft);
                    this.m_errorProviderPassward.SetError(this.m_textBox_SceneConfirm, ProcessingResources.String_PasseorfUnconfirm);
                }
                else if (IsSceneCache && !m_inChangeParamerterPanel)
                {
                    m_errorProviderPassward.Clear();
                }
                this.CacheBuilderScene.Password = this.m_textBox_ScenePassword.Text;
                this.CacheBuilderScene.Confirm = this.m_textBox_SceneConfirm.Text;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        /// <summary>
        /// 存储类型改变时，改变密码框的可用性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBox_SceneStorageType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The scene builder's storage type is updated only on the scene tab and outside a
                // panel refresh; the enablement below runs in all cases.
                if (IsSceneCache && !m_inChangeParamerterPanel)
                {
                    CacheBuilderScene.StorageType = GetStrokeTypeBySytring(m_comboBox_SceneStorageType.Text);
                }
                // As on the dataset panel, the password boxes are disabled only for PureFiles.
                bool state = !(m_comboBox_SceneStorageType.Text.Equals(ProcessingResources.String_StorageType_PureFiles));
                m_textBox_ScenePassword.Enabled = state;
                m_textBox_SceneConfirm.Enabled = state;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        /// <summary>
        /// 采样大小改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBox_SceneSampleSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_inChangeParamerterPanel)
            {
                // 256 is the starting value, but it is used only when the text contains '*'.
                int size = 256;
                string sizeText = m_comboBox_SceneSampleSize.Text;
                // The size is read after the '*', so "512*512" gives i = 3 and Substring(4) =
                // "512", which becomes 512. Text without '*', or starting with it, leaves
                // SampleSize unchanged.
                int i = sizeText.IndexOf('*');
                if (i > 0)
                {
                    size = Convert.ToInt32(sizeText.Substring(i + 1));
                    // The parsed size reaches CacheBuilderScene only when the scene tab is active.
                    if (IsSceneCache)
                    {
                        CacheBuilderScene.SampleSize = size;
                    }
                }
            }
        }

        private void m_comboBoxSceneCacheType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Each branch assigns only when the chosen texture type differs from the current
                // one, so ResetStorageType runs only on a real change and reselecting the same
                // item leaves the storage type alone.
                if (m_comboBoxSceneCacheType.Text.Equals(ProcessingResources.String_CompressedTextureType_DDS)
                        && CacheBuilderScene.CompressedTextureType != CompressedTextureType.RGBA_DXT3)
                {
                    CacheBuilderScene.CompressedTextureType = CompressedTextureType.RGBA_DXT3;
                    ResetStorageType(CacheBuilderScene.CompressedTextureType);
                }
                else if (m_comboBoxSceneCacheType.Text.Equals(ProcessingResources.String_CompressedTextureType_PVRTC)
                             && CacheBuilderScene.CompressedTextureType != CompressedTextureType.PVRTC_L2)
                {
                    CacheBuilderScene.CompressedTextureType = CompressedTextureType.PVRTC_L2;
                    ResetStorageType(CacheBuilderScene.CompressedTextureType);
                }
                else if (m_comboBoxSceneCacheType.Text.Equals(ProcessingResources.String_CompressedTextureType_ETC1)
                             && CacheBuilderScene.CompressedTextureType != CompressedTextureType.ETC1_RGB)
                {
                    CacheBuilderScene.CompressedTextureType = CompressedTextureType.ETC1_RGB;
                    ResetStorageType(CacheBuilderScene.CompressedTextureType);
                }
                // Runs on every selection change, even when the texture type stays the same.
                SetBuildPreCacheCheckBoxState();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxSceneName_TextChanged(object sender, EventArgs e)
        {
            // Name edits are checked only on the scene tab and outside a panel refresh.
            if (IsSceneCache && !m_inChangeParamerterPanel)
            {
                try
                {
                    string cacheName = m_textBoxSceneName.Text.Trim();
                    if (string.IsNullOrEmpty(cacheName))
                    {
                        this.m_errorProvider.Clear();
                        this.m_errorProvider.SetIconAlignment(this.m_textBoxSceneName, ErrorIconAlignment.MiddleLeft);
                        this.m_errorProvider.SetError(this.m_textBoxSceneName, ProcessingResources.String_Error_SceneName);
                    }
                    else if (cacheName.EndsWith("."))
                    {
                        this.m_errorProvider.Clear();
                        this.m_errorProvider.SetIconAlignment(this.m_textBoxSceneName, ErrorIconAlignment.MiddleLeft);
                        this.m_errorProvider.SetError(this.m_textBoxSceneName, ProcessingResources.String_Error_CacheName_End);
                    }
                    else
                    {
                        // The same nine characters that the KeyPress handler blocks, removed here
                        // to catch text that arrives by pasting.
                        char[] invalidFilechars = "/\\\":*><|?".ToCharArray();
                        foreach (var ic in invalidFilechars)
                        {
                            cacheName = cacheName.Replace(ic + "", "");
                        }
                        // The compare is against the untrimmed text, so surrounding spaces as well
                        // as removed characters cause a write-back. Setting Text raises this
                        // handler again, and on that pass nothing changes, so it stops there.
                        if (cacheName != m_textBoxSceneName.Text)
                        {
                            m_textBoxSceneName.Text = cacheName;
                        }
                        // A name made only of invalid characters ends up empty; the builder's name
                        // is then left as it was.
                        if (!string.IsNullOrEmpty(cacheName))
                        {
                            this.m_errorProvider.Clear();
                            CacheBuilderScene.CacheName = cacheName;
                        }
                    }
                    // Runs after every edit so the build button follows the name's validity.
                    CheckBuildButtonEnable();
                }
                catch { }
            }
        }
        private void m_textBoxSceneName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Blocks each of these nine characters as it is typed and shows a tooltip for 1500 ms;
            // pasted text is handled by the TextChanged stripping.
            List<char> invalidFilechars = new List<char>() { '/', '\\', '"', ':', '?', '*', '<', '>', '|' };
            if (invalidFilechars.Contains(e.KeyChar))
            {
                m_tooltip.Show(ProcessingResources.String_InvalidFileTokens, m_textBoxSceneName, 1500);
                e.Handled = true;
            }
        }

        private void m_textBoxSceneName_Validated(object sender, EventArgs e)
        {
            string cacheName = m_textBoxSceneName.Text.Trim();

            // Here isIllegal = false marks the cases that need the default name: empty, ending in
            // ".", or empty once invalid characters are removed.
            bool isIllegal = true;
            if (string.IsNullOrEmpty(cacheName))
            {
                isIllegal = false;
            }
            else if (cacheName.EndsWith("."))
            {
                isIllegal = false;
            }
            else
            {
                char[] invalidFilechars = "/\\\":*><|?".ToCharArray();
                foreach (var ic in invalidFilechars)
                {
                    cacheName = cacheName.Replace(ic + "", "");
                }

                if (string.IsNullOrEmpty(cacheName))
                {
                    isIllegal = false;
                }
            }

            if (!isIllegal)
            {
                // The default name is "dataset@datasource alias" taken from the first selected
                // row, and it is written both to the box and to the scene builder.
                _CacheBuilderBase cacheBuilderBase = m_params[m_dataGridViewDataset.SelectedRows[0] as DataGridViewRow];
                string name = cacheBuilderBase.Dataset.Name + "@" + cacheBuilderBase.Dataset.Datasource.Alias;
                m_textBoxSceneName.Text = name;
                CacheBuilderScene.CacheName = name;
            }
            else
            {
                // Otherwise the builder gets the name with invalid characters removed.
                CacheBuilderScene.CacheName = cacheName;
            }
        }

        private void m_textBoxWithButton_SceneOutputFolder_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (IsSceneCache && !m_inChangeParamerterPanel)
                {
                    string outPutFolder = m_textBoxWithButton_SceneOutputFolder.Text.Trim();
                    // An empty folder falls back to the process's current working directory, so
                    // ScenePath is never set to an empty string.
                    if (string.IsNullOrEmpty(outPutFolder))
                    {
                        outPutFolder = Directory.GetCurrentDirectory();
                    }
                    ScenePath = outPutFolder;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }
        #endregion


        #endregion

        /// <summary>
        /// 编码方式改变时，切换参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxEncodeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The encode type is looked up from the combo box text and applied to every
                // selected row's builder.
                if (m_selectedRow != null && (!m_inChangeParamerterPanel))
                {
                    _CacheBuilderBase rowBuilder;
                    foreach (var row in m_selectedRow)
                    {
                        rowBuilder = m_params[row];
                        rowBuilder.EncodeType = EncodeTypeWrap.FindType(m_comboBoxEncodeType.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxIsBuildPreCache_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_selectedRow != null)
                {
                    // Only changes made while the checkbox has focus are applied, so setting the
                    // check state from code does not write into the builders.
                    if (m_checkBoxIsBuildPreCache.Focused)
                    {
                        _CacheBuilderVector vectorBuilder;
                        foreach (var row in m_selectedRow)
                        {
                            vectorBuilder = m_params[row as DataGridViewRow] as _CacheBuilderVector;
                            if (vectorBuilder != null)
                            {
                                // Indeterminate leaves each builder's value as it was, so rows
                                // with mixed settings keep them.
                                if (m_checkBoxIsBuildPreCache.CheckState != CheckState.Indeterminate)
                                {
                                    vectorBuilder.IsBuildPreCache = m_checkBoxIsBuildPreCache.CheckState == CheckState.Checked ? true : false;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_uiCheckBoxIsBuildLOD_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The simplification slider is usable only while the LOD checkbox is both enabled
                // and checked.
                if (this.m_uiCheckBoxIsBuildLOD.Enabled == true && this.m_uiCheckBoxIsBuildLOD.Checked)
                {
                    this.m_uiTrackBarTextBoxSimplificationPercent.Enabled = true;
                }
                else
                {
                    this.m_uiTrackBarTextBoxSimplificationPercent.Enabled = false;
                }

                // As in the other handlers, only vector builders among the selected rows get the
                // LOD flag.
                if (m_selectedRow != null && (!m_inChangeParamerterPanel))
                {
                    _CacheBuilderVector vectorBuilder;
                    foreach (var row in m_selectedRow)
                    {
                        vectorBuilder = m_params[row as DataGridViewRow] as _CacheBuilderVector;
                        if (vectorBuilder != null)
                        {
                            vectorBuilder.IsBuildLOD = m_uiCheckBoxIsBuildLOD.Checked;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_uiTrackBarTextBoxSimplificationPercent_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_selectedRow != null && (!m_inChangeParamerterPanel))
                {
                    _CacheBuilderVector vectorBuilder;
                    foreach (var row in m_selectedRow)
                    {
                        vectorBuilder = m_params[row as DataGridViewRow] as _CacheBuilderVector;
                        if (vectorBuilder != null)
                        {
                            // The slider value is turned into a fraction that is kept: a slider
                            // value of 30 gives (100 - 30) / 100 = 0.7.
                            vectorBuilder.SimplificationPercent = Convert.ToDouble(100 - m_uiTrackBarTextBoxSimplificationPercent.Value) / 100;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 清除正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose; the base form then releases the
            // rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
