/*
 * Manages the dataset grid of a cache-building dialog. It adds datasets or image files, checks the
 * cache name, swaps a row's builder when its cache type changes, and runs the build and update
 * loops with their progress windows. Each grid row maps to a _CacheBuilderBase in m_params, keyed
 * by the DataGridViewRow, so every handler reads and replaces builders through that row key. For
 * updates, m_buttonUpdate_Click shows a FormProgressTotal on a second thread, then runs DoUpdate
 * on the UI thread. CacheBuilder3D_Stepped feeds that window and reads its cancel state.
 * m_cancelBuild is the shared stop flag: the cancel handlers set it, and the build loop and
 * stepped callbacks read it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Data.Processing;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using static SuperMap.Desktop.CommonToolkit;
using SuperMap.Mapping;
using SuperMap.Realspace;
using System.ComponentModel;
using System.Threading;
using SuperMap.UI;
using System.Drawing;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 缓存生成类
	/// </summary>
	public partial class FormAllCacheBuilder : UIForm
	{
		#region 方法


        /// <summary>
        /// 打开外部数据源
        /// </summary>
        /// <param name="workspace">工作空间</param>
        /// <param name="path">路径</param>
        /// <param name="isfirst">是否首次打开</param>
        /// <param name="password">密码</param>
        /// <returns>数据源</returns>
        private Datasource OpenDatasource(Workspace workspace, string path, bool isfirst, string password)
        {
            // Opens the path as a datasource through the ImagePlugins engine, using the path as
            // the server and the given password. Any exception leaves the result null. The
            // password error is only written to the output when isfirst is false, so a first
            // attempt can fail quietly.
            Datasource datasource = null;
            try
            {
                DatasourceConnectionInfo connection;
                connection = new DatasourceConnectionInfo();
                connection.Server = path;
                connection.Password = password;
                connection.EngineType = EngineType.ImagePlugins;
                datasource = workspace.Datasources.Open(connection);

            }
            catch
            {
                if (!isfirst)
                {
                    Application.ActiveApplication.Output.Output(ProcessingResources.String_Error_Password);
                }
            }
            return datasource;
        }
        /// <summary>
        /// Looks in two places in turn. First it searches the open scene windows by scene name;
        /// only a match there sets isControl to true. If none matches, it searches the workspace's
        /// scene names and opens a new Scene bound to the workspace, leaving isControl false. Any
        /// exception is logged and null is returned.
        /// </summary>
        internal Scene GetSceneByName(string sceneName, out bool isControl)
        {
            Scene retScene = null;
            isControl = false;
            try
            {
                for (int i = 0; i < Application.ActiveApplication.MainForm.FormManager.Count; i++)
                {
                    IForm form = Application.ActiveApplication.MainForm.FormManager[i];
                    // The name match uses string.Equals, which is exact and case-sensitive. The
                    // loop stops at the first window whose scene matches.
                    if (form is IFormScene && ((form as IFormScene).SceneControl as SceneControl).Scene.Name.Equals(sceneName))
                    {
                        retScene = ((form as IFormScene).SceneControl as SceneControl).Scene;
                        isControl = true;
                        break;
                    }
                }

                if (retScene == null)
                {
                    // This lookup only runs when no open window holds the scene. The Scene it
                    // creates is separate from any window's control.
                    foreach (string scene in Application.ActiveApplication.Workspace.Scenes)
                    {
                        if (scene.Equals(sceneName))
                        {
                            retScene = new Scene();
                            retScene.Workspace = Application.ActiveApplication.Workspace;
                            retScene.Open(sceneName);
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.Message, InfoType.Exception);
            }
            return retScene;
        }
        /// <summary>
        /// Maps an image type to its display string, with PNG as the default. Any value other than
        /// GIF, JPG or JPG_PNG yields the PNG string.
        /// </summary>
        internal static string GetStringByImageType(CacheImageType cacheImageType)
        {
            string imageType = ProcessingResources.String_CacheImageType_PNG;
            try
            {
                if (cacheImageType == CacheImageType.GIF)
                {
                    imageType = ProcessingResources.String_CacheImageType_GIF;
                }
                else if (cacheImageType == CacheImageType.JPG)
                {
                    imageType = ProcessingResources.String_CacheImageType_JPG;
                }
                else if (cacheImageType == CacheImageType.JPG_PNG)
                {
                    imageType = ProcessingResources.String_CacheImageType_JPG_PNG;
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.Message, InfoType.Exception);

            }
            return imageType;
        }
        /// <summary>
        /// Inverse of GetStringByImageType. A name that matches none of the GIF, JPG or JPG_PNG
        /// strings gives PNG. A null name throws inside the try; the exception is logged and PNG is
        /// returned.
        /// </summary>
        internal static CacheImageType GetImageTypeByString(string name)
        {
            CacheImageType cacheType = CacheImageType.PNG;
            try
            {
                if (name.Equals(ProcessingResources.String_CacheImageType_GIF))
                {
                    cacheType = CacheImageType.GIF;
                }
                else if (name.Equals(ProcessingResources.String_CacheImageType_JPG))
                {
                    cacheType = CacheImageType.JPG;
                }
                else if (name.Equals(ProcessingResources.String_CacheImageType_JPG_PNG))
                {
                    cacheType = CacheImageType.JPG_PNG;
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.Message, InfoType.Exception);
            }
            return cacheType;
        }

        /// <summary>
        /// Rejects characters that are not allowed in Windows file names as they are typed. It
        /// shows a tooltip for 1500 ms and marks the key handled, so the character never reaches
        /// the text box. Pasted text bypasses this, which is why the Validated handler checks
        /// again.
        /// </summary>
        private void m_textBoxCacheName_KeyPress(object sender, KeyPressEventArgs e)
        {
            List<char> invalidChars = new List<char>() { '/', '\\', '"', ':', '?', '*', '<', '>', '|' };
            if (invalidChars.Contains(e.KeyChar))
            {
                m_tooltip.Show(ProcessingResources.String_InvalidFileTokens, m_textBoxCacheName, 1500);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Runs after focus leaves the name box. An empty name, a name ending in '.', or a name
        /// made only of forbidden characters is replaced with the selected dataset's "name@alias".
        /// For example, "a." and "??" are both reset, while "a?b" is accepted. For "a?b" the
        /// stripping only tests whether something is left, so the text box keeps "a?b".
        /// </summary>
        private void m_textBoxCacheName_Validated(object sender, EventArgs e)
        {
            string currentText = m_textBoxCacheName.Text.Trim();
            bool isValid = true;
            if (string.IsNullOrEmpty(currentText))
            {
                isValid = false;
            }
            else if (currentText.EndsWith("."))
            {
                isValid = false;
            }
            else
            {
                char[] invalidChars = @"/\"":*><|?".ToCharArray();
                foreach (char ch in invalidChars)
                {
                    // Removes every occurrence of one forbidden character. This only serves the
                    // emptiness test below and never writes back to the text box.
                    currentText = currentText.Replace(ch + "", "");
                }
                if (string.IsNullOrEmpty(currentText))
                {
                    isValid = false;
                }
            }
            if (!isValid)
            {
                _CacheBuilderBase paramer;
                // Uses the first selected row, so a row must be selected when focus leaves the
                // box. The fallback name is written to both the text box and that row's builder so
                // the two stay in step.
                paramer = m_params[m_dataGridViewDataset.SelectedRows[0]];
                string name = paramer.Dataset.Name + "@" + paramer.Dataset.Datasource.Alias;

                m_textBoxCacheName.Text = name;
                m_params[m_dataGridViewDataset.SelectedRows[0]].CacheName = name;
            }
        }
      
        /// <summary>
        /// Handles edits in two columns. A new cache type replaces the row's builder with a fresh
        /// one of that type. A new tiling type changes TilingMode on the existing builder in place.
        /// Any exception, such as one from a null cell value, is silently ignored.
        /// </summary>
        private void m_dataGridViewDataset_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == m_dataGridViewDataset.Columns.IndexOf(m_ColumnCacheType))
                {
                    string cacheTypeName = m_dataGridViewDataset[e.ColumnIndex, e.RowIndex].Value.ToString();
                    CacheType cacheType = _CacheBuilderBase.GetCacheTypeByName(cacheTypeName);
                    DataGridViewRow row = m_dataGridViewDataset.Rows[e.RowIndex];
                    _CacheBuilderBase paramer = m_params[row];
                    // A builder is rebuilt only when the type really changes. CloneProperties
                    // copies the shared settings from the old builder. Replacing the dictionary
                    // entry means every later m_params[row] lookup returns the new builder.
                    if (paramer.CacheType != cacheType)
                    {
                        _CacheBuilderBase newParamer = NewCacheBuilder(cacheType);
                        newParamer.CloneProperties(paramer);
                        m_params[row] = newParamer;
                        //界面切换
                        if (!IsSceneCache)
                        {
                            // The parameter panel is only switched outside scene-cache mode,
                            // because scene caches do not use the per-type panels.
                            ChangeParamerterPanel();
                        }
                    }
                }
                else if (e.ColumnIndex == m_dataGridViewDataset.Columns.IndexOf(m_ColumnTilingType))
                {
                    string tilingtypeName = m_dataGridViewDataset[e.ColumnIndex, e.RowIndex].Value.ToString();
                    TilingMode tilingType = _CacheBuilderBase.GetTilingModeByName(tilingtypeName);
                    DataGridViewRow row = m_dataGridViewDataset.Rows[e.RowIndex];
                    _CacheBuilderBase paramer = m_params[row];
                    paramer.TilingMode = tilingType;
                    if (!IsSceneCache)
                    {
                        // Refreshes the vector or scale panel, since the tiling mode can change
                        // what it shows.
                        SetFieldAndScales();
                    }
                }
            }
            catch
            {
            }
        }

        //当单元格内容输入有效性验证失败时发生的处理方法
        private void m_dataGridViewDataset_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Setting Cancel keeps the invalid value from being committed. Handling this event
            // also stops the grid from showing its default error dialog.
            e.Cancel = true;
        }

        //当单元格内容改变后提交改变内容让其有效，主要是TRUE、FALSE的复选框
        private void m_dataGridViewDataset_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Without this commit, a combo-box change to the cache or tiling type would only raise
            // CellValueChanged once the cell lost focus.
            if (this.m_dataGridViewDataset.IsCurrentCellDirty == true)
            {
                //提交编辑以触发DataGridView的CellValueChanged事件
                this.m_dataGridViewDataset.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void m_dataGridViewDataset_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                //如果是场景缓存就不响应双击
                if (!IsSceneCache)
                {
                    // Opens the same dataset browser as the Add button. That handler ignores its
                    // sender and arguments, so nulls are passed.
                    m_toolStripButtonAdd_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Keeps two selections in step. m_beforeSelectedRow takes the old m_selectedRow, and
        /// m_selectedRow becomes a copy of the current selected rows. The bound controls are then
        /// enabled to suit the selection, and a 150 ms timer is started. For example, if the
        /// selection moves from A to B, before is A and selected is B; after 150 ms both are B.
        /// </summary>
        private void m_dataGridViewDataset_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                m_beforeSelectedRow = m_selectedRow;
                //判断是否有CAD数据集，如果存在则需要将Bounds相关控件设为不可用状态
                if (m_dataGridViewDataset.SelectedRows.Count == 0)
                {
                    m_selectedRow = null;
                    // With nothing selected, the parameter panel and the pre-cache option are
                    // turned off and the option is unchecked, so no stale choice carries over.
                    SetPanelEnable(false);
                    m_checkBoxIsBuildPreCache.Enabled = false;
                    m_checkBoxIsBuildPreCache.CheckState = CheckState.Unchecked;
                }
                else
                {
                    m_selectedRow = new DataGridViewRow[m_dataGridViewDataset.SelectedRows.Count];
                    bool isBridge = false;
                    for (int i = 0; i < m_dataGridViewDataset.SelectedRows.Count; i++)
                    {
                        m_selectedRow[i] = m_dataGridViewDataset.SelectedRows[i];
                        if (m_params[m_dataGridViewDataset.SelectedRows[i]].Dataset != null && m_params[m_dataGridViewDataset.SelectedRows[i]].Dataset.Type == DatasetType.CAD)
                        {
                            // One CAD dataset anywhere in the selection is enough to disable the
                            // bounds controls for the whole selection.
                            isBridge = true;
                        }
                    }
                    bool isMapForm = m_mapForms != null && m_mapForms.Count > 0;
                    bool isSceneForm = m_scenes != null && m_scenes.Count > 0;
                    // The geometry-bounds button needs three things: no CAD dataset, at least one
                    // map or scene in m_mapForms or m_scenes, and a cache that is not a scene
                    // cache.
                    bool isEnable = !isBridge && (isMapForm || isSceneForm) && !IsSceneCache;
                    m_checkBoxDefaultBounds.Enabled = !isBridge;
                    m_buttonGeometryBounds.Enabled = isEnable;
                    SetPanelEnable(true);
                    if (!IsSceneCache)
                    {
                        SetFieldAndScales();
                    }
                    ChangeParamerterPanel();
                    SetUpdateButtonState();
                }
                // A new one-shot timer is created on every selection change. Its tick handler
                // stops it and unhooks it.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                timer.Interval = 150;
                timer.Tick += new EventHandler(timer2_Tick);
                timer.Start();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Fires once, 150 ms after a selection change. It copies m_selectedRow into
        /// m_beforeSelectedRow, then stops the timer and detaches this handler. Detaching with a
        /// new delegate works because delegates compare equal when their target and method match.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            m_beforeSelectedRow = m_selectedRow;
            System.Windows.Forms.Timer timer = sender as System.Windows.Forms.Timer;
            timer.Stop();
            timer.Tick -= new EventHandler(timer2_Tick);
        }

        /// <summary>
        /// Limits the browser to 13 dataset types: vector, network, text, image, grid and model.
        /// Each dataset the user picks is passed to AddDataset in order, with an empty string as
        /// the second argument. Exceptions are logged by stack trace.
        /// </summary>
        private void m_toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                var browser = new FormDatasetBrowse();
                List<DatasetType> lstDatasetTypes = new List<DatasetType>();
                lstDatasetTypes.Add(DatasetType.CAD);
                lstDatasetTypes.Add(DatasetType.Line);
                lstDatasetTypes.Add(DatasetType.Line3D);
                lstDatasetTypes.Add(DatasetType.Network);
                lstDatasetTypes.Add(DatasetType.Network3D);
                lstDatasetTypes.Add(DatasetType.Point);
                lstDatasetTypes.Add(DatasetType.Point3D);
                lstDatasetTypes.Add(DatasetType.Region);
                lstDatasetTypes.Add(DatasetType.Region3D);
				lstDatasetTypes.Add(DatasetType.Text);
                lstDatasetTypes.Add(DatasetType.Image);
                lstDatasetTypes.Add(DatasetType.Grid);
                lstDatasetTypes.Add(DatasetType.Model);
                browser.DatasetTypes = lstDatasetTypes.ToArray();
                if (browser.ShowDialog() == DialogResult.OK)
                {
                    Dataset[] datasets = browser.ListDatasets.ToArray();
                    foreach (Dataset dataset in datasets)
                    {
                        AddDataset(dataset, string.Empty);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // When the form is shown modally, setting DialogResult closes it.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Progress callback for scene-cache builds; it acts only while m_inBuild is set. The step
        /// is cancelled, and m_cancelBuild set, when there is no scene progress window or when that
        /// window reports Cancel. Otherwise the window's title, message and percent are updated.
        /// Exceptions are ignored so a progress error cannot break the build.
        /// </summary>
        private void CacheBuilderScene_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                if (m_inBuild)
                {
                    if (m_formProgressFormSceneCache == null || m_formProgressFormSceneCache.ProgressFormAction == ProgressFormAction.Cancel)
                    {
                        e.Cancel = true;
                        m_cancelBuild = true;
                    }
                    else if (m_formProgressFormSceneCache != null)
                    {
                        // The builder's own step title wins. If it has none, the per-dataset title
                        // set by the build loop is used.
                        string title;
                        if (!string.IsNullOrEmpty(e.Title))
                        {
                            title = e.Title;
                        }
                        else
                        {
                            title = m_title;
                        }
                        m_formProgressFormSceneCache.Text = title;
                        m_formProgressFormSceneCache.ProgressMessage = e.Message;
                        m_formProgressFormSceneCache.Value = e.Percent;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Progress callback for the 3D-cache update loop. It updates FormProgressTotal with the
        /// current step and an overall percent. It then checks IsCancel after each update and, if
        /// set, stops the build through e.Cancel and m_cancelBuild.
        /// </summary>
        private void CacheBuilder3D_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                if (m_inBuild && m_formProgressForm3DCache != null)
                {
                    string title = string.Empty;
                    if (!string.IsNullOrEmpty(e.Title))
                    {
                        title = e.Title;
                    }
                    else
                    {
                        title = m_title;
                    }
                    // Overall percent uses integer division, with m_currentNum counted from 1. For
                    // example, with 3 datasets and the 2nd at 50%, the result is (1*100 + 50) / 3
                    // = 50.
                    int percent = ((m_currentNum - 1) * 100 + e.Percent) / m_totalCount;
                    m_formProgressForm3DCache.UpdateProgress(title, e.Message, e.Percent, string.Format(ProcessingResources.String_BuildCache_TotalMessage, m_currentNum.ToString(), m_totalCount.ToString(), m_currentDataName), percent, "", e.RemainTime);

                    if (m_formProgressForm3DCache.IsCancel)
                    {
                        e.Cancel = true;
                        m_cancelBuild = true;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds every grid row in order, not just the selected ones. The returned value is the
        /// result of the last row processed, not a combined result. For example, if A succeeds and
        /// B fails it returns false, and if A fails and B succeeds it returns true. The finally
        /// block always clears m_inBuild, so stepped callbacks stop acting after an exception too.
        /// </summary>
        private bool DoUpdate()
        {
            bool success = false;
            try
            {
                m_cancelBuild = false;
                //构建失败的列表，为构造几何对象对应的临时图层做准备
                List<DataGridViewRow> failedRowList = new List<DataGridViewRow>();
                for (int i = 0; i < m_dataGridViewDataset.Rows.Count; i++)
                {
                    DataGridViewRow row = m_dataGridViewDataset.Rows[i];
                    // Cancelling is checked before each row. The row being built when cancel is
                    // pressed is stopped through its stepped callback, and the remaining rows are
                    // skipped.
                    if (m_cancelBuild)
                    {
                        break;
                    }
                    _CacheBuilderBase cacheBuilder = m_params[row];
                    bool isFail = false;
                    string failReason = string.Empty;
                    // A row whose password and confirmation differ is counted as failed and is
                    // never built. The reason is appended to its failure message.
                    if (!isFail &&
                     (cacheBuilder.Password != cacheBuilder.Confirm))
                    {
                        failReason = ProcessingResources.String_PasseorfUnconfirm;
                        isFail = true;
                        success = false;
                    }
                    if (!isFail)
                    {
                        // 三维缓存进度窗口
                        m_title = string.Format(ProcessingResources.String_SceneCacheBuildTitle, cacheBuilder.CacheName);
                        // m_inBuild must be set before Build runs, or CacheBuilder3D_Stepped would
                        // ignore every step and the window could not cancel.
                        m_inBuild = true;
                        success = cacheBuilder.Build(CacheBuilder3D_Stepped, true);
                    }
                    if (success)
                    {
                        string builderCacheSuccess = ProcessingResources.String_Vector3DCacheSuccess;
                        // The message defaults to vector. Image and terrain builders pick their
                        // own success text by subclass.
                        if (cacheBuilder is _CacheBuilderImage)
                        {
                            builderCacheSuccess = ProcessingResources.String_Image3DCacheSuccess;
                        }
                        else if (cacheBuilder is _CacheBuilderTerrain)
                        {
                            builderCacheSuccess = ProcessingResources.String_Terrain3DCacheSuccess;
                        }
                        string output = string.Format(builderCacheSuccess, cacheBuilder.CacheName);
                        Application.ActiveApplication.Output.Output(output, InfoType.Success);
                    }
                    else
                    {
                        failedRowList.Add(row);
                        string builderCacheFail = ProcessingResources.String_Vector3DCacheFail;
                        if (cacheBuilder is _CacheBuilderImage)
                        {
                            builderCacheFail = ProcessingResources.String_Image3DCacheFail;
                        }
                        else if (cacheBuilder is _CacheBuilderTerrain)
                        {
                            builderCacheFail = ProcessingResources.String_Terrain3DCacheFail;
                        }
                        string output = string.Format(builderCacheFail, cacheBuilder.CacheName);
                        // failReason is empty unless the password check failed, so only that case
                        // adds extra text.
                        output += failReason;

                        Application.ActiveApplication.Output.Output(output, InfoType.Success);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                m_inBuild = false;
            }
            return success;
        }

        private void ProgressForm()
        {
            try
            {
                // Creates the scene-cache progress window only when showing progress is checked
                // and no window exists yet. The pause button is hidden; Cancel is routed through
                // ProgressActionChanged to progressForm_ProgressActionChanged.
                if (m_checkBoxDisplayProgressForm.Checked && m_formProgressFormSceneCache == null)
                {
                    m_formProgressFormSceneCache = new _FormProgressBar();
                    m_formProgressFormSceneCache.PauseButtonVisiable = false;
                    m_formProgressFormSceneCache.CancelButtonVisiable = true;
                    m_formProgressFormSceneCache.Title = this.Text;
                    m_formProgressFormSceneCache.TopMost = true;
                    m_formProgressFormSceneCache.ProgressActionChanged += new EventHandler<_FormProgressBar.ProgressEventArgs>(progressForm_ProgressActionChanged);
                    m_formProgressFormSceneCache.BeginShow();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Runs on the thread started by m_buttonUpdate_Click. ShowDialog blocks this thread in its
        /// own message loop until the update click's finally block sets DialogResult. If setup
        /// throws, the event is set so the waiting UI thread does not wait the full second.
        /// </summary>
        private void ProgressTotalForm()
        {
            try
            {
                m_formProgressForm3DCache = new FormProgressTotal();
                m_formProgressForm3DCache.CancelButtonVisible = true;
                m_formProgressForm3DCache.StartPosition = FormStartPosition.CenterScreen;
                //进度条中不需要显示剩余时间
                m_formProgressForm3DCache.IsShowRemainTime = false;
                m_formProgressForm3DCache.TopMost = true;

                // A cancel in this window only raises the flag. The build stops at the next
                // stepped callback or before the next row.
                m_formProgressForm3DCache.CancelBuilding += new EventHandler<CancelEventArgs>(m_formProgressForm3DCache_CancelBuilding);

                m_formProgressForm3DCache.ShowDialog();
            }
            catch (Exception ex)
            {
                m_autoResetEvent.Set();
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_formProgressForm3DCache_CancelBuilding(object sender, CancelEventArgs e)
        {
            m_cancelBuild = true;
        }

        private void progressForm_ProgressActionChanged(object sender, _FormProgressBar.ProgressEventArgs e)
        {
            try
            {
                // Only the Cancel action matters here; other actions leave the build running.
                if (e.ProgressFormAction == ProgressFormAction.Cancel)
                {
                    m_cancelBuild = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Shows the progress window on a second thread. The UI thread waits at most 1000 ms on
        /// m_autoResetEvent, then runs DoUpdate itself, which blocks the form until every row is
        /// processed. DoUpdate's result is not used here. The finally block closes the progress
        /// window, and the dialog then closes itself if auto-close is checked, whether the update
        /// succeeded or not.
        /// </summary>
        private void m_buttonUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                Thread progressThread = ThreadWrap.CreateThread(ProgressTotalForm);
                progressThread.Start();
                // The wait gives the progress window time to appear before DoUpdate starts sending
                // steps to it.
                m_autoResetEvent.WaitOne(1000, false);
                DoUpdate();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                // Setting DialogResult ends the ShowDialog call on the progress thread and lets
                // that thread finish.
                m_formProgressForm3DCache.DialogResult = DialogResult.OK;
            }
            if (m_checkBoxAutoCloseDialog.Checked)
            {
                this.Close();
            }
        }



        private void m_toolStripButtonAddImage_Click(object sender, EventArgs e)
        {
            // Allows several files at once. Each chosen path is passed to AddImageFile in the
            // order the dialog returns them.
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = ProcessingResources.String_FilterSit;
            dialog.Multiselect = true;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string[] names = dialog.FileNames;
                foreach (string name in names)
                {
                    AddImageFile(name);
                }
            }
        }

        /// <summary>
        /// Keeps the dictionaries in step when the user deletes a row from the grid. The row's
        /// builder is removed from m_params and its dataset's entry from m_fieldList. Rows without
        /// a builder are left alone.
        /// </summary>
        private void m_dataGridViewDataset_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (m_params.ContainsKey(e.Row))
            {
                if (m_params[e.Row].Dataset != null && m_fieldList.ContainsKey(m_params[e.Row].Dataset))
                {
                    m_fieldList.Remove(m_params[e.Row].Dataset);
                }
                m_params.Remove(e.Row);
            }
        }

        /// <summary>
        /// Deregister runs first, then the builder map is cleared and the base class raises Closed.
        /// Last, the scene builder is disposed and set to null so it is not disposed twice. Any
        /// exception is logged instead of escaping the close.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            try
            {
                Deregister();
                m_params.Clear();
                base.OnClosed(e);
                if (m_cacheBuilderScene != null)
                {
                    m_cacheBuilderScene.Dispose();
                    m_cacheBuilderScene = null;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Builds only when the grid has rows and IsLawName() accepts the names. It first collects
        /// vector datasets whose spatial index is dirty and asks the user whether to go on. It then
        /// clears the tracking-layer geometry, copies the entered bounds to every selected row's
        /// builder, and runs the scene-cache or 3D-cache build.
        /// </summary>
        private void m_buttonBuild_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dataGridViewDataset.RowCount > 0 && IsLawName())
                {
                    bool isContinueBuild = false;
                    List<Dataset> spatialInexDirtyDatasets = new List<Dataset>();
                    for (int i = 0; i < m_dataGridViewDataset.Rows.Count; i++)
                    {
                        DataGridViewRow row = m_dataGridViewDataset.Rows[i];

                        _CacheBuilderBase cacheBuilder = m_params[row];
                        if (cacheBuilder is _CacheBuilderVector)
                        {
                            if (cacheBuilder.Dataset != null)
                            {
                                // Only vector builders with a dataset are checked, so the cast to
                                // DatasetVector applies only to their datasets.
                                if ((cacheBuilder.Dataset as DatasetVector).IsSpatialIndexDirty)
                                {
                                    spatialInexDirtyDatasets.Add(cacheBuilder.Dataset);
                                }
                            }
                        }
                    }
                    if (spatialInexDirtyDatasets.Count > 0)
                    {
                        string datasetNames = string.Empty;
                        // Joins the names as quoted "name@alias" entries separated by ';', with
                        // the last one ending in '.'. For example, two datasets A and B in
                        // datasource ds give "A@ds";"B@ds". The loop stops before the last item,
                        // which is added on the next line.
                        for (int i = 0; i < spatialInexDirtyDatasets.Count - 1; i++)
                        {
                            datasetNames += "\"" + spatialInexDirtyDatasets[i].Name + "@" + spatialInexDirtyDatasets[i].Datasource.Alias + "\";";
                        }

                        datasetNames += "\"" + spatialInexDirtyDatasets[spatialInexDirtyDatasets.Count - 1].Name + "@" + spatialInexDirtyDatasets[spatialInexDirtyDatasets.Count - 1].Datasource.Alias + "\".";
                        string infomation = string.Format(ProcessingResources.String_SpatialIndexDirtyInformation, datasetNames);
                        DialogResult dialogResult = MessageBox.Show(infomation,
                            UI.CommonToolkit.GetMessageBoxTitle(),
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Information,
                            MessageBoxDefaultButton.Button1);

                        if (dialogResult == DialogResult.No)
                        {
                            isContinueBuild = true;
                        }
                    }
                    // The build starts only when isContinueBuild is false. That happens when no
                    // dataset has a dirty spatial index, or when the user answered Yes to the
                    // prompt above; answering No skips the build.
                    if(false==isContinueBuild)
                    {
                        Application.ActiveApplication.Output.Output(string.Format(ProcessingResources.String_BeginBuild3DCache, DateTime.Now), InfoType.Success);
                        //构建缓存前把一些几何对象清除掉
                        ClearGeomeryOnTrackingLayer();


                        // 设置范围
                        if (m_selectedRow != null)
                        {
                            // The same rectangle from the four text boxes is given to every
                            // selected row. The Rectangle2D arguments are passed as left, bottom,
                            // right, top.
                            foreach (var item in m_selectedRow)
                            {
                                var paramer = m_params[item];
                                var bounds = new Rectangle2D(m_textBoxLeft.Value, m_textBoxBottom.Value, m_textBoxRight.Value, m_textBoxTop.Value);
                                paramer.Bounds = bounds;
                            }
                        }
                        // Scene caches and per-dataset 3D caches take separate build paths.
                        if (IsSceneCache)
                        {
                            BuildSceneCache();
                        }
                        else
                        {
                            Build3DCache();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_formProgressBar_CancelBuilding(object sender, CancelEventArgs e)
        {
            // Like the other cancel handlers, this only sets the shared flag that the build loop
            // and stepped callbacks read.
            m_cancelBuild = true;
        }
        /// <summary>
        /// Rebuilds m_webEngineTypes from scratch with every currently loaded engine in the Web
        /// family. IsMapContainsWebDatasourceDataset depends on this list and must not run before
        /// it exists.
        /// </summary>
        private void LoadWebEngineTypes()
        {
            try
            {
                m_webEngineTypes = new List<EngineType>();

                for (int i = 0; i < SuperMap.Data.Environment.CurrentLoadedEngineInfos.Length; i++)
                {
                    EngineInfo engineInfo = SuperMap.Data.Environment.CurrentLoadedEngineInfos[i];
                    if (engineInfo.EngineFamily == EngineFamilyType.Web)
                    {
                        m_webEngineTypes.Add(engineInfo.Type);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Widens all four bound boxes to the full double range, so any coordinate can be entered.
        /// </summary>
        private void SetTopBottomLeftRightBounds()
        {
            try
            {
                m_textBoxTop.MaxValue = Double.MaxValue;
                m_textBoxTop.MinValue = Double.MinValue;
                m_textBoxRight.MaxValue = Double.MaxValue;
                m_textBoxRight.MinValue = Double.MinValue;
                m_textBoxLeft.MaxValue = Double.MaxValue;
                m_textBoxLeft.MinValue = Double.MinValue;
                m_textBoxBottom.MaxValue = Double.MaxValue;
                m_textBoxBottom.MinValue = Double.MinValue;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Removes a row and everything tied to it: its builder in m_params, its field entry in
        /// m_fieldList (found through m_datasetList), its m_datasetList entry, and finally the grid
        /// row itself. Removing a key that is not there does not throw. Exceptions are logged.
        /// </summary>
        private void Remove(DataGridViewRow row)
        {
            try
            {
                m_params.Remove(row);
                if (m_datasetList.ContainsKey(row))
                {
                    if (m_fieldList.ContainsKey(m_datasetList[row]))
                    {
                        m_fieldList.Remove(m_datasetList[row]);
                    }
                    m_datasetList.Remove(row);
                }
                m_dataGridViewDataset.Rows.Remove(row);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 判断当前地图是否可用
        /// </summary>
        /// <returns></returns>
        private bool IsMapValid(Map map)
        {
            // A map is accepted only when it has an Earth projection whose geographic system is
            // WGS 1984. For example, a NonEarth planar map, or a projection on another datum,
            // returns false.
            bool isValid = false;

            //地图是否定义投影控制
            if (map.PrjCoordSys != null &&
                map.PrjCoordSys.Type != PrjCoordSysType.NonEarth &&
                map.PrjCoordSys.GeoCoordSys != null &&
                map.PrjCoordSys.GeoCoordSys.Type == GeoCoordSysType.GCS_WGS_1984)
            {
                isValid = true;
            }
            return isValid;
        }

        /// <summary>
        /// 判断地图中是否含有云引擎图层
        /// </summary>
        /// <param name="map"></param>
        /// <returns></returns>
        private bool IsMapContainsWebDatasourceDataset(Map map)
        {
            // Returns true as soon as any layer's dataset comes from a datasource whose engine is
            // in m_webEngineTypes. Layers without a dataset are skipped. If the engine list has
            // not been loaded, the lookup throws, the exception is logged and false is returned.
            bool valide = false;
            try
            {
                for (int i = 0; i < map.Layers.Count; i++)
                {
                    if (map.Layers[i].Dataset != null &&
                        m_webEngineTypes.Contains(map.Layers[i].Dataset.Datasource.EngineType))
                    {
                        valide = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return valide;
        }
        /// <summary>
        /// 根据当前所显示的参数或选择的数据类型
        /// </summary>
        private void SetFieldAndScales()
        {
            // Chooses the vector panel or the image/terrain panel from the selection. With exactly
            // one row, the vector panel shows that builder's tile width, and the image/terrain
            // panel lists its scales. With several rows, the panel for a shared cache type is
            // shown but its per-dataset settings are disabled. For a mixed selection, the vector
            // panel is shown disabled.
            try
            {
                if (m_dataGridViewDataset.SelectedRows.Count == 1)
                {
                    if (m_params[m_dataGridViewDataset.SelectedRows[0]].CacheType == CacheType.Vector3DCache)
                    {
                        m_groupBoxVector.Visible = true;
                        m_groupBoxImageTerrian.Visible = false;
                        m_groupBoxVector.Enabled = true;
                        m_labelField.Enabled = true;
                        m_buttonSet.Enabled = true;
                        if (m_params[m_dataGridViewDataset.SelectedRows[0]] is _CacheBuilderVector)
                        {
                            _CacheBuilderVector cacheBuilderVector = m_params[m_dataGridViewDataset.SelectedRows[0]] as _CacheBuilderVector;
                            // Tile width is shown with two decimal places.
                            m_uiTextBoxTileWidth.DecimalDigits = 2;
                            m_uiTextBoxTileWidth.Value = cacheBuilderVector.TileWidth;
                        }
                    }
                    else if ((m_params[m_dataGridViewDataset.SelectedRows[0]].CacheType == CacheType.Image3DCache)
                        || (m_params[m_dataGridViewDataset.SelectedRows[0]].CacheType == CacheType.Terrain3DCache))
                    {
                        m_groupBoxVector.Visible = false;
                        m_groupBoxImageTerrian.Visible = true;
                        m_groupBoxImageTerrian.Enabled = true;

                        double[] scales = null;
                        bool[] isCheckedArray = null;
                        if (m_params[m_dataGridViewDataset.SelectedRows[0]] is _CacheBuilderTerrain)
                        {
                            scales = (m_params[m_dataGridViewDataset.SelectedRows[0]] as _CacheBuilderTerrain).OutputScales;
                            isCheckedArray = (m_params[m_dataGridViewDataset.SelectedRows[0]] as _CacheBuilderTerrain).CheckedScales;
                        }
                        else if (m_params[m_dataGridViewDataset.SelectedRows[0]] is _CacheBuilderImage)
                        {
                            scales = (m_params[m_dataGridViewDataset.SelectedRows[0]] as _CacheBuilderImage).OutputScales;
                            isCheckedArray = (m_params[m_dataGridViewDataset.SelectedRows[0]] as _CacheBuilderImage).CheckedScales;
                        }
                        // The handler is detached while the scale rows are rebuilt, so filling the
                        // cells does not feed changes back to the builder.
                        m_dataGridViewScalesInfo.CellValueChanged -= m_dataGridViewScalesInfo_CellValueChanged;
                        m_dataGridViewScalesInfo.Rows.Clear();
                        for (int i = 0; i < scales.Length; i++)
                        {
                            int index = m_dataGridViewScalesInfo.Rows.Add();
                            DataGridViewRow row = m_dataGridViewScalesInfo.Rows[index];
                            DataGridViewCheckBoxImageAndTextCell cell = row.Cells[0] as DataGridViewCheckBoxImageAndTextCell;
                            // scales and isCheckedArray are read index by index, so both arrays
                            // must be the same length.
                            cell.Checked = isCheckedArray[i];
                            cell.Text = (i + 1).ToString();
                            // Each scale is shown as its reciprocal. For example, a scale of
                            // 0.0001 appears as "1:10000". Rows are numbered from 1.
                            row.Cells[1].Value = string.Format("1:{0}", 1 / scales[i]);
                        }
                        m_dataGridViewScalesInfo.CellValueChanged += m_dataGridViewScalesInfo_CellValueChanged;
                    }
                }
                else if (IsAllVectorOrModel())
                {

                    m_groupBoxVector.Visible = true;
                    m_groupBoxImageTerrian.Visible = false;


                    m_groupBoxVector.Enabled = true;
                    m_labelField.Enabled = false;
                    m_buttonSet.Enabled = false;
                }
                else if (IsAllImageOrTerrain())
                {
                    m_groupBoxVector.Visible = false;
                    m_groupBoxImageTerrian.Visible = true;
                    m_groupBoxImageTerrian.Enabled = false;
                }
                else
                {
                    m_groupBoxVector.Visible = true;
                    m_groupBoxImageTerrian.Visible = false;

                    m_groupBoxVector.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 判断是否所有的都是矢量模型缓存
        /// </summary>
        /// <returns></returns>
        private bool IsAllVectorOrModel()
        {
            // Only counts when more than one row is selected; with zero or one row it returns
            // true. Any selected row whose CacheType is not Vector3DCache makes it false.
            // Exceptions are logged and the current value is returned.
            bool isVector = true;
            try
            {
                if (m_dataGridViewDataset.SelectedRows.Count > 1)
                {
                    for (int i = 0; i < m_dataGridViewDataset.SelectedRows.Count; i++)
                    {
                        if (m_params[m_dataGridViewDataset.SelectedRows[i]].CacheType != CacheType.Vector3DCache)
                        {
                            isVector = false;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return isVector;
        }

        #endregion        
    }
}
