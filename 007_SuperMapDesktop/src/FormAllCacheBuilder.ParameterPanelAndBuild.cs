/*
 * Fills the cache-builder dialog's parameter panel from the builders of the selected grid rows,
 * then runs either a 3D cache build per dataset row or one scene cache build over all rows.
 * m_params maps each DataGridViewRow to its _CacheBuilderBase, and the panel, the name checks and
 * the build loops all read builders through it. Before a build, IsLawName and CacheNameIsLaw
 * screen names, and CheckBuildButtonEnable gates the Build button on error-provider text and on
 * the grid having rows. Build3DCache and BuildSceneCache set the wait cursor, open a progress form
 * and call DoBuild3DCache or DoBuildSceneCache, then close that form. AfterSetClipRegion and
 * Deregister undo the map and scene hooks used while a clip region is picked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.UI;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using SuperMap.Data.Processing;
using System.Linq;

namespace SuperMap.Desktop
{
    public partial class FormAllCacheBuilder : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// 选择的行是否都是影像缓存或地形缓存
        /// </summary>
        private bool IsAllImageOrTerrain()
        {
            // Starts as true, so 0 or 1 selected rows yield true whatever their cache type; only a
            // multi-row selection is checked.
            bool result = true;
            try
            {
                // With two or more rows, the first row whose builder is neither Image3DCache nor
                // Terrain3DCache sets the result to false and ends the scan.
                if (m_dataGridViewDataset.SelectedRows.Count > 1)
                {
                    for (int i = 0; i < m_dataGridViewDataset.SelectedRows.Count; i++)
                    {
                        if (m_params[m_dataGridViewDataset.SelectedRows[i]].CacheType != CacheType.Image3DCache &&
                            m_params[m_dataGridViewDataset.SelectedRows[i]].CacheType != CacheType.Terrain3DCache)
                        {
                            result = false;
                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any exception is written to the application output as its stack trace, and the
                // method returns the result held at that point.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return result;
        }

        /// <summary>
        /// 更改缓存参数面板
        /// </summary>
        private void ChangeParamerterPanel()
        {
            // Marks that the panel is being filled from builder values rather than by the user;
            // the flag is cleared again after the try/catch, so it is reset even when an exception
            // is logged.
            m_inChangeParamerterPanel = true;
            try
            {
                _CacheBuilderBase firstBuilder = null;
                // The first selected row supplies the values shown. When nothing is selected, firstBuilder
                // stays null.
                if (m_selectedRow != null && m_selectedRow.Length > 0)
                {
                    firstBuilder = m_params[m_selectedRow[0]];
                }

                // At most one of these three is set from the first row here; in the non-scene
                // branch the loop below may reassign each one to a later selected row of the same
                // kind.
                _CacheBuilderImage imageBuilder = null;
                _CacheBuilderTerrain terrainBuilder = null;
                _CacheBuilderVector vectorBuilder = null;

                if (firstBuilder is _CacheBuilderVector)
                {
                    vectorBuilder = firstBuilder as _CacheBuilderVector;
                }
                else if (firstBuilder is _CacheBuilderImage)
                {
                    imageBuilder = firstBuilder as _CacheBuilderImage;
                }
                else if (firstBuilder is _CacheBuilderTerrain)
                {
                    terrainBuilder = firstBuilder as _CacheBuilderTerrain;
                }

                // Scene mode shows the single scene builder's name, output folder and storage type
                // instead of per-dataset values.
                if (this.IsSceneCache)
                {
                    m_textBoxSceneName.Text = CacheBuilderScene.CacheName;
                    this.m_textBoxWithButton_SceneOutputFolder.Text = ScenePath;

                    // The scene sample-size combo is enabled only when the first selected row is
                    // an image or terrain builder; otherwise it is disabled and its selection
                    // cleared.
                    if (imageBuilder == null && terrainBuilder == null)
                    {
                        //选择集大小
                        m_comboBox_SceneSampleSize.Enabled = false;
                        m_comboBox_SceneSampleSize.SelectedIndex = -1;
                    }
                    else
                    {
                        //选择集大小
                        m_comboBox_SceneSampleSize.Enabled = true;
                        if (imageBuilder != null)
                        {
                            // Sample size is shown as a square, e.g. SampleSize 256 gives
                            // "256*256".
                            string sampleSizeText = imageBuilder.SampleSize.ToString();
                            m_comboBox_SceneSampleSize.Text = sampleSizeText + "*" + sampleSizeText;
                        }
                        else if (terrainBuilder != null)
                        {
                            string sampleSizeText = terrainBuilder.SampleSize.ToString();
                            m_comboBox_SceneSampleSize.Text = sampleSizeText + "*" + sampleSizeText;
                        }
                    }

                    // Text is set directly here, while the non-scene branch instead searches the
                    // combo items for a matching string.
                    string sceneStorageType = GetStorageTypeString(CacheBuilderScene.StorageType);
                    this.m_comboBox_SceneStorageType.Text = sceneStorageType;

                    // The pre-cache check box depends on the scene's compressed texture type and
                    // the selected rows, so it is refreshed on every panel change.
                    this.SetBuildPreCacheCheckBoxState();
                }
                else
                {
                    // Name, password, confirm and default-bounds state come from the first
                    // selected row; later steps may blank some of them when rows disagree.
                    m_textBoxCacheName.Text = firstBuilder.CacheName;

                    m_textBoxPassword.Text = firstBuilder.Password;
                    m_textBoxConfirm.Text = firstBuilder.Confirm;
                    m_checkBoxDefaultBounds.Checked = firstBuilder.isDefaultBounds;

                    // hasTN_Terrain is set by terrain rows and hasTN_VectorOrImage by vector rows;
                    // together they decide below whether the encode-type combo is enabled.
                    bool hasTN_Terrain = false;
                    bool hasTN_VectorOrImage = false;

                    // Walks every selected row; after the loop each typed builder reference holds
                    // the last selected row of its kind.
                    for (int i = 0; i < m_selectedRow.Length; i++)
                    {
                        _CacheBuilderBase rowBuilder = m_params[m_selectedRow[i]];
                        if (!m_textBoxOutputFolder.Text.Equals(rowBuilder.OutputFolder))
                        {
                            m_textBoxOutputFolder.Text = string.Empty;
                        }

                        // The password box starts with the first row's password, so any row with a
                        // different one blanks both password and confirm; once blank, later
                        // non-empty passwords keep it blank.
                        if (!m_textBoxPassword.Text.Equals(rowBuilder.Password))
                        {
                            m_textBoxPassword.Text = string.Empty;
                            m_textBoxConfirm.Text = string.Empty;
                        }

                        if (rowBuilder is _CacheBuilderVector)
                        {
                            hasTN_VectorOrImage = true;
                            vectorBuilder = rowBuilder as _CacheBuilderVector;
                        }
                        else if (rowBuilder is _CacheBuilderImage)
                        {
                            imageBuilder = rowBuilder as _CacheBuilderImage;
                        }
                        else if (rowBuilder is _CacheBuilderTerrain)
                        {
                            hasTN_Terrain = true;
                            terrainBuilder = rowBuilder as _CacheBuilderTerrain;
                        }
                    }

                    //是否配置参数
                    this.m_groupBoxClipRegion.Enabled = true;
                    // With default bounds checked and a dataset present, the dataset's own bounds
                    // are shown through SetDefaultBounds; otherwise the builder's stored Bounds go
                    // into the four edge boxes.
                    if (m_checkBoxDefaultBounds.Checked && firstBuilder.Dataset != null)
                    {
                        Rectangle2D oldBounds = new Rectangle2D();
                        if (firstBuilder.Dataset != null)
                        {
                            oldBounds = firstBuilder.Dataset.Bounds;
                        }
                        else
                        {
                            oldBounds = firstBuilder.Bounds;
                        }
                        this.SetDefaultBounds(oldBounds);
                    }
                    else
                    {
                        Rectangle2D storedBounds = firstBuilder.Bounds;
                        m_textBoxRight.Value = storedBounds.Right;
                        m_textBoxLeft.Value = storedBounds.Left;
                        m_textBoxBottom.Value = storedBounds.Bottom;
                        m_textBoxTop.Value = storedBounds.Top;
                    }

                    //矢量合并
                    m_textBoxOutputFolder.Text = firstBuilder.OutputFolder;
                    if (vectorBuilder != null)
                    {
                        // Only CAD and Model vector datasets offer LOD building and
                        // simplification; any other vector type disables and unchecks those
                        // controls.
                        if (vectorBuilder.Dataset.Type == DatasetType.CAD || vectorBuilder.Dataset.Type == DatasetType.Model)
                        {
                            this.m_uiCheckBoxIsBuildLOD.Enabled = true;
                            this.m_uiLabelSimplificationPercent.Enabled = true;
                            this.m_uiTrackBarTextBoxSimplificationPercent.Enabled = true;

                            this.m_uiCheckBoxIsBuildLOD.Checked = vectorBuilder.IsBuildLOD;
                            // The track bar shows the kept percentage, e.g. SimplificationPercent
                            // 0.3 gives 100 - 30 = 70.
                            this.m_uiTrackBarTextBoxSimplificationPercent.Value = 100 - Convert.ToInt32(vectorBuilder.SimplificationPercent * 100);
                        }
                        else
                        {
                            this.m_uiCheckBoxIsBuildLOD.Enabled = false;
                            this.m_uiCheckBoxIsBuildLOD.Checked = false;
                            this.m_uiLabelSimplificationPercent.Enabled = false;
                            this.m_uiTrackBarTextBoxSimplificationPercent.Enabled = false;
                        }
                    }
                    else
                    {
                        this.m_uiCheckBoxIsBuildLOD.Enabled = false;
                        this.m_uiCheckBoxIsBuildLOD.Checked = false;
                        this.m_uiLabelSimplificationPercent.Enabled = false;
                        this.m_uiTrackBarTextBoxSimplificationPercent.Enabled = false;
                    }

                    //栅格选择大小
                    if (imageBuilder == null && terrainBuilder == null)
                    {
                        // No image or terrain builder was found, so the raster sample size does
                        // not apply and is cleared.
                        m_comboBoxSampleSize.Enabled = false;
                        m_comboBoxSampleSize.SelectedIndex = -1;
                    }
                    else
                    {
                        // An image or terrain builder in the selection disables the LOD controls
                        // even if a CAD or Model vector row enabled them above.
                        this.m_uiCheckBoxIsBuildLOD.Enabled = false;
                        this.m_uiLabelSimplificationPercent.Enabled = false;
                        this.m_uiTrackBarTextBoxSimplificationPercent.Enabled = false;
                        m_comboBoxSampleSize.Enabled = true;
                        // True when any selected row is an _CacheBuilderImage over an Image or
                        // Grid dataset; the scan stops at the first such row.
                        bool m_containsDatasetImage = false;
                        for (int i = 0; i < m_selectedRow.Length; i++)
                        {
                            if (m_params[m_selectedRow[i]].Dataset != null)
                            {
                                if (m_params[m_selectedRow[i]].Dataset.Type == DatasetType.Image ||
                                    m_params[m_selectedRow[i]].Dataset.Type == DatasetType.Grid)
                                {
                                    if (m_params[m_selectedRow[i]] is _CacheBuilderImage)
                                    {
                                        m_containsDatasetImage = true;
                                        break;
                                    }
                                }
                            }
                        }

                        // Rebuilding the item list happens before Text is set, since clearing the
                        // items would otherwise wipe the value chosen below.
                        ResetComboBoxSampleSize(m_containsDatasetImage);

                        // Priority for the shown size: the image builder's SampleSize, then
                        // "256*256" for image datasets, then the terrain builder's SampleSize.
                        if (imageBuilder != null)
                        {
                            string sampleSizeText = imageBuilder.SampleSize.ToString();
                            m_comboBoxSampleSize.Text = sampleSizeText + "*" + sampleSizeText;
                        }
                        else if (m_containsDatasetImage)
                        {
                            m_comboBoxSampleSize.Text = "256*256";
                        }
                        else if (terrainBuilder != null)
                        {
                            string sampleSizeText = terrainBuilder.SampleSize.ToString();
                            m_comboBoxSampleSize.Text = sampleSizeText + "*" + sampleSizeText;
                        }
                    }

                    string storageType = GetStorageTypeString(firstBuilder.StorageType);

                    // Selects the first combo item whose string equals the storage type name; if
                    // none matches, the current selection is left unchanged.
                    foreach (object item in m_comboBoxStorageType.Items)
                    {
                        if (item.ToString().Equals(storageType))
                        {
                            m_comboBoxStorageType.SelectedItem = item;
                            break;
                        }
                    }

                    // A cache name is shown only for a single selection; with several rows the box
                    // is emptied because each row keeps its own name.
                    if (m_selectedRow.Length == 1)
                    {
                        m_textBoxCacheName.Text = firstBuilder.CacheName;
                    }
                    else
                    {
                        m_textBoxCacheName.Text = string.Empty;
                    }

                    m_inChangeParamerterPanel = false;

                    //栅格瓦片编码方式
                    if (hasTN_Terrain || hasTN_VectorOrImage)
                    {
                        // The terrain builder's encode type wins over the vector builder's; the
                        // text shown is the display name CommonToolkit.EncodeTypeWrap.FindName
                        // returns for that value.
                        m_comboBoxEncodeType.Enabled = true;
                        if (terrainBuilder != null)
                        {
                            m_comboBoxEncodeType.Text = CommonToolkit.EncodeTypeWrap.FindName(terrainBuilder.EncodeType);
                        }
                        else if (vectorBuilder != null)
                        {
                            m_comboBoxEncodeType.Text = CommonToolkit.EncodeTypeWrap.FindName(vectorBuilder.EncodeType);
                        }
                    }
                    else
                    {
                        this.m_comboBoxEncodeType.SelectedIndex = -1;
                        m_comboBoxEncodeType.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
            // Reached on both the normal and the exception path, so the flag never stays set after
            // this method.
            m_inChangeParamerterPanel = false;
        }

        /// <summary>
        /// 重新设置comBoxSampleSize中的item项内容
        /// </summary>
        /// <param name="containDatasetImage"></param>
        private void ResetComboBoxSampleSize(bool containDatasetImage)
        {
            try
            {
                // Items are listed largest first; the first four sizes are always offered.
                m_comboBoxSampleSize.Items.Clear();
                m_comboBoxSampleSize.Items.AddRange(new object[]{
                "2048*2048",
                "1024*1024",        
                "512*512",
                "256*256",
                });
                // The 128 and 64 sizes are added only when no image dataset is selected, so
                // image-dataset selections never offer them.
                if (!containDatasetImage)
                {
                    m_comboBoxSampleSize.Items.AddRange(new object[]{
                        "128*128",
                        "64*64"});
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 匹配适合的替换项
        /// </summary>
        /// <param name="matchFields">支持的字段类型</param>
        /// <param name="itemString">默认的替换字段内容</param>
        private bool SearchSuitableField(string[] matchFields, string itemString)
        {
            bool result = false;
            try
            {
                // Stops at the first match field that occurs as a substring of itemString; i stays
                // below the array length only when such a match was found.
                int i = 0;
                for (i = 0; i < matchFields.Length; i++)
                {
                    if (itemString.Contains(matchFields[i]))
                    {
                        break;
                    }
                }
                // An empty matchFields array leaves i at 0 == Length, so the result is false; a
                // null argument throws, is logged, and also yields false.
                if (i < matchFields.Length)
                {
                    result = true;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 进行缓存创建
        /// </summary>
        private bool DoBuild3DCache()
        {
            bool succeed = false;
            try
            {
                // Reports the start of the 3D cache function; every processed row later reports
                // FunctionSuccess or FunctionFailed.
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.Tool_CacheBuilder3D);

                // Cleared before the loop; the cancel check happens before each row, so a cancel
                // stops the remaining rows but not the build already running.
                m_cancelBuild = false;

                List<DataGridViewRow> failedRows = new List<DataGridViewRow>();  // 构建失败的行数据源
                m_currentDataName = string.Empty;

                // Progress totals cover every grid row, not only the selected ones; m_currentNum
                // is counted up before the cancel check, so it includes the row at which a cancel
                // stops the loop.
                m_totalCount = m_dataGridViewDataset.Rows.Count;
                m_currentNum = 0;
                for (int i = 0; i < m_dataGridViewDataset.Rows.Count; i++)
                {
                    DataGridViewRow row = m_dataGridViewDataset.Rows[i];
                    m_currentNum++;

                    if (m_cancelBuild)
                    {
                        break;
                    }

                    succeed = false;
                    // The first cell of each row holds the dataset name shown as progress text.
                    m_currentDataName = (row.Cells[0] as SuperMap.Desktop.UI.DataGridViewImageAndTextCell).StringValue;

                    _CacheBuilderBase rowBuilder = m_params[row];

                    //替换分隔符
                    rowBuilder.OutputFolder = rowBuilder.OutputFolder.Replace('\\', Path.AltDirectorySeparatorChar);

                    // Validation order is folder, then name, then password match; only the first
                    // failing check sets reason, and later checks are skipped through the illegal
                    // flag.
                    bool illegal = false;
                    string reason = string.Empty;
                    // A missing output folder is created, and creation errors are swallowed; the
                    // existence test that follows decides whether the row can be built.
                    if (!Directory.Exists(rowBuilder.OutputFolder))
                    {
                        try
                        {
                            Directory.CreateDirectory(rowBuilder.OutputFolder);
                        }
                        catch
                        {
                            // ignore
                        }
                    }
                    if (!Directory.Exists(rowBuilder.OutputFolder))
                    {
                        reason = ProcessingResources.String_FolderUnCreate;
                        illegal = true;
                    }

                    // Compared against string.Empty without trimming, so a name of spaces passes
                    // here; IsLawName is where trimmed names are checked.
                    if (!illegal && rowBuilder.CacheName == string.Empty)
                    {
                        reason = ProcessingResources.String_NameEmpty;
                        illegal = true;
                    }

                    if (!illegal && rowBuilder.Password != rowBuilder.Confirm)
                    {
                        reason = ProcessingResources.String_PasseorfUnconfirm;
                        illegal = true;
                    }

                    // Build receives the stepped callback only when the progress form is wanted;
                    // null builds without progress reports.
                    if (!illegal)
                    {
                        this.m_inBuild = true;
                        m_title = string.Format(ProcessingResources.String_SceneCacheBuildTitle, rowBuilder.CacheName);
                        if (m_checkBoxDisplayProgressForm.Checked)
                        {
                            succeed = rowBuilder.Build(CacheBuilder3D_Stepped, false);
                        }
                        else
                        {
                            succeed = rowBuilder.Build(null, false);
                        }
                    }

                    // Build may return true after a cancel was requested during it, in which case
                    // the cancel message is shown instead of a success message.
                    if (succeed)
                    {
                        string hintString = string.Empty;
                        if (m_cancelBuild)
                        {
                            hintString = Properties.Resources.String_Operate_Cancel;
                        }
                        else
                        {
                            string vectorCacheSucceedString = ProcessingResources.String_Vector3DCacheSuccess;
                            // The message defaults to the vector text and is switched for image
                            // and terrain builders; the same choice is repeated for failures.
                            if (rowBuilder is _CacheBuilderImage)
                            {
                                vectorCacheSucceedString = ProcessingResources.String_Image3DCacheSuccess;
                            }
                            else if (rowBuilder is _CacheBuilderTerrain)
                            {
                                vectorCacheSucceedString = ProcessingResources.String_Terrain3DCacheSuccess;
                            }
                            hintString = string.Format(vectorCacheSucceedString, rowBuilder.CacheName);
                        }
                        Application.ActiveApplication.Output.Output(hintString, InfoType.Tip);
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.Tool_CacheBuilder3D);

                    }
                    else
                    {
                        // A row fails either by validation, with reason set, or by Build returning
                        // false, with reason empty.
                        failedRows.Add(row);

                        string vectorCacheFailString = ProcessingResources.String_Vector3DCacheFail;
                        if (rowBuilder is _CacheBuilderImage)
                        {
                            vectorCacheFailString = ProcessingResources.String_Image3DCacheFail;
                        }
                        else if (rowBuilder is _CacheBuilderTerrain)
                        {
                            vectorCacheFailString = ProcessingResources.String_Terrain3DCacheFail;
                        }

                        string hintString = string.Format(vectorCacheFailString, rowBuilder.CacheName);
                        // reason holds the validation reason, or is empty when the build itself
                        // failed.
                        hintString += reason;

                        Application.ActiveApplication.Output.Output(hintString, InfoType.Tip);
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.Tool_CacheBuilder3D);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.m_inBuild = false;
            }

            // Only the last processed row's outcome is returned; earlier failures are reported
            // through the output window.
            return succeed;
        }

        /// <summary>
        /// 进行3DCache的构建(包括影像,地理场景和矢量)
        /// </summary>
        private void Build3DCache()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The progress form runs on its own thread; the wait on m_autoResetEvent lasts at
                // most one second, after which the build continues even if it was not signalled.
                if (m_checkBoxDisplayProgressForm.Checked)
                {
                    Thread thread = CommonToolkit.ThreadWrap.CreateThread(ProgressTotalForm);
                    thread.Start();
                    m_autoResetEvent.WaitOne(1000, false);
                }

                // Runs on the calling thread, and its boolean result is not used here; outcomes
                // reach the user through the output messages.
                DoBuild3DCache();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                // Closing and clearing the field happens in finally, so the progress form is
                // removed even when the build throws.
                if (m_formProgressForm3DCache != null)
                {
                    m_formProgressForm3DCache.Close();
                    m_formProgressForm3DCache = null;
                }
            }

            // Auto-close runs after the progress form has been disposed of, whether or not the
            // build succeeded.
            if (m_checkBoxAutoCloseDialog.Checked)
            {
                this.Close();
            }
        }

        /// <summary>
        /// 执行场景缓存
        /// </summary>
        private bool DoBuildSceneCache()
        {
            bool succeed = false;

            try
            {
                // The scene name from the panel is copied into the builder before its output
                // folder is derived from it.
                CacheBuilderScene.CacheName = SceneName;
                m_cancelBuild = false;

                // A scene build is a single job, so progress is fixed at 1 of 1.
                m_totalCount = 1;
                m_currentNum = 1;
                bool illegal = false;
                string reason = string.Empty;

                // The scene cache goes in a subfolder named after the cache, e.g. scene path "out"
                // and name "City" give "out/City" after backslashes are replaced.
                string outputFolder = m_scenePath + Path.DirectorySeparatorChar + CacheBuilderScene.CacheName;
                //替换分隔符
                outputFolder = outputFolder.Replace('\\', Path.AltDirectorySeparatorChar);
                if (!Directory.Exists(outputFolder))
                {
                    try
                    {
                        Directory.CreateDirectory(outputFolder);
                    }
                    catch
                    {
                        // ignore
                    }
                }
                // The builder's output folder is set even when creation failed, and the existence
                // check that follows then marks the build as illegal.
                CacheBuilderScene.OutputFolder = outputFolder;

                if (!Directory.Exists(CacheBuilderScene.OutputFolder))
                {
                    reason = ProcessingResources.String_FolderUnCreate;
                    illegal = true;
                }

                // The scene builder only checks that the folder exists and that password and
                // confirm match; the name is screened separately by IsLawName.
                if (!illegal && CacheBuilderScene.Password != CacheBuilderScene.Confirm)
                {
                    reason = ProcessingResources.String_PasseorfUnconfirm;
                    illegal = true;
                }

                //若验证都通过一切正常
                if (!illegal)
                {
                    // Every grid row becomes a layer: terrain builders go to the terrain layer
                    // list and all others to the normal layer list; vector builders with
                    // IsBuildPreCache are also listed for pre-caching.
                    List<string> layerList = new List<string>();
                    List<string> terrainLayerList = new List<string>();
                    List<string> preCacheList = new List<string>();

                    for (int i = 0; i < this.m_dataGridViewDataset.Rows.Count; i++)
                    {
                        DataGridViewRow row = m_dataGridViewDataset.Rows[i];
                        _CacheBuilderBase rowBuilder = m_params[row];

                        if (rowBuilder is _CacheBuilderTerrain)
                        {
                            terrainLayerList.Add(rowBuilder.CacheName);
                        }
                        else
                        {
                            layerList.Add(rowBuilder.CacheName);

                            if (rowBuilder is _CacheBuilderVector && (rowBuilder as _CacheBuilderVector).IsBuildPreCache)
                            {
                                preCacheList.Add((rowBuilder as _CacheBuilderVector).CacheName);
                            }
                        }
                    }

                    CacheBuilderScene.OutputLayerNames = layerList.ToArray();
                    CacheBuilderScene.OutputTerrainLayerNames = terrainLayerList.ToArray();
                    // Pre-cache layer names are passed only for S3TC textures, which matches the
                    // check-box rule in SetBuildPreCacheCheckBoxState.
                    if (CacheBuilderScene.CompressedTextureType == CompressedTextureType.S3TC)
                    {
                        CacheBuilderScene.PreCacheLayerNames = preCacheList.ToArray();
                    }

                    m_title = string.Format(ProcessingResources.String_SceneCacheBuildTitle, CacheBuilderScene.CacheName);
                    m_inBuild = true;
                    // With the progress form shown, CacheBuilderScene_Stepped receives progress;
                    // otherwise the build runs without a callback.
                    if (m_checkBoxDisplayProgressForm.Checked)
                    {
                        succeed = CacheBuilderScene.Build(CacheBuilderScene_Stepped, false);
                    }
                    else
                    {
                        succeed = CacheBuilderScene.Build(null, false);
                    }
                }

                if (succeed)
                {
                    string hintString = ProcessingResources.String_SceneCacheSuccess;
                    hintString = string.Format(hintString, CacheBuilderScene.CacheName);
                    // On success reason is always empty, so nothing extra is appended.
                    hintString += reason;
                    Application.ActiveApplication.Output.Output(hintString, InfoType.Tip);
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.Tool_CacheBuilder3D);
                }
                else
                {
                    string hintString = ProcessingResources.String_SceneCacheFail;
                    hintString = string.Format(hintString, CacheBuilderScene.CacheName);
                    // reason is empty when Build itself returned false, and holds the validation
                    // text when a check failed.
                    hintString += reason;
                    Application.ActiveApplication.Output.Output(hintString, InfoType.Tip);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.Tool_CacheBuilder3D);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                m_inBuild = false;
            }

            return succeed;
        }

        /// <summary>
        /// 执行场景缓存的线程方法
        /// </summary>
        private void BuildSceneCache()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The progress form is opened through ProgressForm before the build; the finally
                // block below closes it if m_formProgressFormSceneCache was set.
                ProgressForm();
                DoBuildSceneCache();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                if (m_formProgressFormSceneCache != null)
                {
                    m_formProgressFormSceneCache.Close();
                    m_formProgressFormSceneCache = null;
                }
            }

            if (m_checkBoxAutoCloseDialog.Checked)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Returns false as soon as one name fails; each failure has already been shown to the user
        /// in a message box by CacheNameIsLaw.
        /// </summary>
        private bool IsLawName()
        {
            bool name_is_law = true;
            try
            {
                // Characters not allowed in a cache name, since the name also becomes a folder
                // name.
                List<char> lawlessCode = new List<char>();
                lawlessCode.Add('/');
                lawlessCode.Add('\\');
                lawlessCode.Add('"');
                lawlessCode.Add(':');
                lawlessCode.Add('?');
                lawlessCode.Add('*');
                lawlessCode.Add('<');
                lawlessCode.Add('>');
                lawlessCode.Add('|');

                if (this.IsSceneCache)
                {
                    // Scene mode checks only the scene's name, and false selects the scene output
                    // folder for the clash test.
                    name_is_law = this.CacheNameIsLaw(lawlessCode, this.CacheBuilderScene.CacheName, false);
                }
                else
                {
                    foreach (DataGridViewRow job in this.m_dataGridViewDataset.Rows)
                    {
                        _CacheBuilderBase projectJob = this.m_params[job];
                        // Each row's trimmed name is checked against the 3D output folder; the
                        // loop stops at the first failing row.
                        string cacheName = projectJob.CacheName.Trim();
                        name_is_law = this.CacheNameIsLaw(lawlessCode, cacheName, true);
                        if (!name_is_law)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return name_is_law;
        }

        private bool CacheNameIsLaw(List<char> lawlessCode, string cacheName, bool sceneCacheOr3DCache)
        {
            bool name_is_law = true;
            try
            {
                // Names are trimmed first, e.g. " Roads. " becomes "Roads.", which is then
                // rejected for its trailing dot.
                cacheName = cacheName.Trim();
                if (string.IsNullOrEmpty(cacheName))
                {
                    name_is_law = false;
                    System.Windows.Forms.MessageBox.Show(ProcessingResources.String_CacheBuilder3D_MessageCacheNameIsEmpty, UI.CommonToolkit.GetMessageBoxTitle());
                    return name_is_law;
                }

                // The trailing-dot test sits inside the loop but fires on its first pass, so a
                // name ending in "." is rejected before any character is examined.
                if (cacheName.Length > 0)
                {
                    foreach (char lawlessCodeValue in lawlessCode)
                    {
                        if (cacheName.EndsWith("."))
                        {
                            name_is_law = false;
                            System.Windows.Forms.MessageBox.Show(ProcessingResources.String_CacheBuilder3D_MessageCacheNameIsNotLaw, UI.CommonToolkit.GetMessageBoxTitle());
                            break;
                        }
                        // Each forbidden character is tested as a substring; the first hit shows
                        // one message and stops the loop.
                        if (cacheName.Contains(lawlessCodeValue.ToString()))
                        {
                            name_is_law = false;
                            System.Windows.Forms.MessageBox.Show(ProcessingResources.String_CacheBuilder3D_MessageCacheNameIsNotLaw, UI.CommonToolkit.GetMessageBoxTitle());
                            break;
                        }
                    }
                }
                // Only a name that passed the character checks is compared with existing folders,
                // so at most one message box appears per call.
                if (name_is_law)
                {
                    // True compares against subfolders of the 3D output folder box, false against
                    // the scene output folder box; a folder that doesn't exist skips the test.
                    if (sceneCacheOr3DCache)
                    {
                        string filePath = this.m_textBoxOutputFolder.Text;
                        if (Directory.Exists(filePath))
                        {
                            string[] directoryNames = Directory.GetDirectories(filePath);
                            foreach (string directory in directoryNames)
                            {
                                string folderName = Path.GetFileName(directory);
                                // Folder names are compared with string.Equals, which is ordinal
                                // and case-sensitive, so "roads" does not clash with "Roads".
                                if (folderName.Equals(cacheName))
                                {
                                    string message = string.Format(ProcessingResources.String_CacheBuilder3D_MessageFolderIsExist, folderName);
                                    System.Windows.Forms.MessageBox.Show(message, UI.CommonToolkit.GetMessageBoxTitle(), System.Windows.Forms.MessageBoxButtons.OK);
                                    name_is_law = false;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        string filePath = this.m_textBoxWithButton_SceneOutputFolder.Text;
                        if (Directory.Exists(filePath))
                        {
                            string[] directoryNames = Directory.GetDirectories(filePath);
                            foreach (string directory in directoryNames)
                            {
                                string folderName = Path.GetFileName(directory);
                                if (folderName.Equals(cacheName))
                                {
                                    string message = string.Format(ProcessingResources.String_SceneCacheBuilder_MessageFolderIsExist, folderName);

                                    // The name is marked as a clash only when the message box
                                    // returns OK.
                                    DialogResult result1 = System.Windows.Forms.MessageBox.Show(message, UI.CommonToolkit.GetMessageBoxTitle(), System.Windows.Forms.MessageBoxButtons.OK);
                                    if (result1 == System.Windows.Forms.DialogResult.OK)
                                    {
                                        name_is_law = false;
                                        break;
                                    }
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
            return name_is_law;
        }

        /// <summary>
        /// Ends picking a clip region: undoes what RegsiterMapAndSceneControl set up (handlers, map
        /// actions and track modes, scene actions and drawers) and shows this dialog again.
        /// </summary>
        private void AfterSetClipRegion()
        {
            // Deregister runs first because it reads m_beforeStore and m_sceneDraws to restore map
            // states and detach drawers; those collections are cleared only afterwards.
            Deregister();
            if (m_scenesRestore != null)
            {
                // Restores each scene control's action as it was before picking began, then
                // empties the store so a later pick starts fresh.
                foreach (KeyValuePair<IFormScene, Action3D> pair in m_scenesRestore)
                {
                    pair.Key.SceneControl.Action = pair.Value;
                }
                m_scenesRestore.Clear();
            }
            if (m_sceneDraws != null)
            {
                // Each rectangle drawer detaches its own scene-control events before the
                // dictionary is cleared.
                foreach (_DrawGeoRectangleOnScene sceneDraw in m_sceneDraws.Values)
                {
                    sceneDraw.UnRegisterSceneControlEvents();
                }
                m_sceneDraws.Clear();
            }
            if (m_beforeStore != null)
            {
                m_beforeStore.Clear();
            }
            // Shows this dialog again once the map and scene windows no longer send picking
            // events.
            Show();
        }

        /// <summary>
        /// 取消事件
        /// </summary>
        private void Deregister()
        {
            try
            {
                // Removes this form's handlers from every map window; removing a handler that was
                // never added has no effect in .NET events.
                foreach (IFormMap formMap in m_mapForms)
                {
                    formMap.MapControl.GeometrySelected -= MapControl_GeometrySelected;
                    formMap.MapControl.Tracked -= MapControl_Tracked;
                    formMap.MapControl.MouseDown -= MapControl_MouseClick;
                    (formMap as Form).Closing -= Form3DMapCacheBuilder_Closing;

                    // A map window with a stored state gets its previous action and track mode
                    // back; windows without one keep their current settings.
                    if (this.m_beforeStore != null && this.m_beforeStore.ContainsKey(formMap))
                    {
                        MapStateStore mapStore = m_beforeStore[formMap];
                        formMap.MapControl.Action = mapStore.CtrlAction;
                        formMap.MapControl.TrackMode = mapStore.TrackMode;
                    }
                }

                foreach (IFormScene formScene in m_scenes)
                {
                    formScene.SceneControl.ObjectSelected -= SceneControl_ObjectSelected;
                    formScene.SceneControl.MouseDown -= SceneControl_MouseClick;
                    (formScene as Form).Closing -= FormVectorCacheBuilder_Closing;

                    // Only scene windows that got a drawer have its GeometryDrawn handler removed.
                    if (m_sceneDraws != null && m_sceneDraws.ContainsKey(formScene))
                    {
                        _DrawGeoRectangleOnScene sceneDraw = m_sceneDraws[formScene];
                        sceneDraw.GeometryDrawn -= sceneDraw_GeometryDrawn;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 判断是否可以设置按钮的可用状态
        /// </summary>
        private void CheckBuildButtonEnable()
        {
            try
            {
                // The button is disabled if any of the four watched boxes has non-empty error
                // text, or if the grid has no rows.
                bool enabled = true;
                if (m_errorProvider != null && m_errorProvider.GetError(m_textBoxCacheName) != null && m_errorProvider.GetError(m_textBoxCacheName).Length > 0)
                {
                    enabled = false;
                }
                if (m_errorProviderPassward != null && m_errorProviderPassward.GetError(m_textBoxConfirm) != null && m_errorProviderPassward.GetError(m_textBoxConfirm).Length > 0)
                {
                    enabled = false;
                }
                if (m_errorProvider != null && m_errorProvider.GetError(m_textBoxSceneName) != null && m_errorProvider.GetError(m_textBoxSceneName).Length > 0)
                {
                    enabled = false;
                }
                if (m_errorProviderPassward != null && m_errorProviderPassward.GetError(m_textBox_SceneConfirm) != null && m_errorProviderPassward.GetError(m_textBox_SceneConfirm).Length > 0)
                {
                    enabled = false;
                }
                if (m_dataGridViewDataset.Rows.Count == 0)
                {
                    enabled = false;
                }
                this.m_buttonBuild.Enabled = enabled;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void SetBuildPreCacheCheckBoxState()
        {
            try
            {
                // Pre-caching is offered only with S3TC compressed textures; any other type
                // disables and unchecks the box.
                if (CacheBuilderScene.CompressedTextureType == CompressedTextureType.S3TC)
                {
                    bool preCacheState = false;
                    bool isCacheStateConsistent = false;

                    // isAllVector drops to false, and the scan ends, at the first selected row
                    // whose dataset is not a DatasetVector.
                    bool isAllVector = true;
                    bool isFirstRow = true;
                    bool isFirstChange = true;
                    foreach (DataGridViewRow dataGridViewRow in this.m_dataGridViewDataset.SelectedRows)
                    {
                        if (!(m_params[dataGridViewRow].Dataset is DatasetVector))
                        {
                            isAllVector = false;
                            break;
                        }

                        // The first row seeds preCacheState; each later row is compared with it
                        // until the first mismatch, after which isFirstChange is false and
                        // comparing stops.
                        if (isFirstChange)
                        {
                            if (isFirstRow)
                            {
                                preCacheState = (m_params[dataGridViewRow] as _CacheBuilderVector).IsBuildPreCache;
                                isFirstRow = false;
                            }

                            // Trace: rows true, true, false give consistent true, true, then false
                            // at the mismatch, and the box shows Indeterminate; rows all false
                            // give Unchecked.
                            bool checkTemp = (m_params[dataGridViewRow] as _CacheBuilderVector).IsBuildPreCache;
                            if (preCacheState != checkTemp)
                            {
                                isCacheStateConsistent = false;
                                isFirstChange = false;
                            }
                            else
                            {
                                isCacheStateConsistent = true;
                            }
                        }
                    }
                    if (isAllVector)
                    {
                        this.m_checkBoxIsBuildPreCache.Enabled = true;
                        // An empty selection leaves isAllVector true and isCacheStateConsistent
                        // false, so the box is enabled and shows Indeterminate.
                        this.m_checkBoxIsBuildPreCache.CheckState = isCacheStateConsistent ? (preCacheState ? CheckState.Checked : CheckState.Unchecked) : CheckState.Indeterminate;
                    }
                    else
                    {
                        this.m_checkBoxIsBuildPreCache.Enabled = false;
                        this.m_checkBoxIsBuildPreCache.CheckState = CheckState.Unchecked;
                    }
                }
                else
                {
                    // Non-S3TC textures always show the box disabled and unchecked, whatever the
                    // selected rows are.
                    this.m_checkBoxIsBuildPreCache.Enabled = false;
                    this.m_checkBoxIsBuildPreCache.CheckState = CheckState.Unchecked;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
