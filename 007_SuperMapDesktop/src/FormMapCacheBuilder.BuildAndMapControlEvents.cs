/*
 * Manages the scale grid, cache name checks, the cache build call, config imports and on-map
 * selection of clip and index areas for the map cache builder dialog. SetOutputScaleCaptions
 * writes m_params into the grid, and GetOutputScaleCaptions reads the grid back into
 * m_params.OutputScaleCaptions; BuildMapCache calls GetOutputScaleCaptions before m_params.Build.
 * Imports load m_params from a file and then rebuild the grid. m_buttonClipGeometryBounds_Click
 * saves each map control's Action and TrackMode in m_beforeStore, attaches the map handlers and
 * hides the dialog. Those handlers write the chosen area into m_params and the bound text boxes,
 * then call AfterSetClipRegion. m_responsesScaleValueChanged is lowered while rows are rewritten.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using SuperMap.Data;
using SuperMap.Data.Processing;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 桌面产品中，地图缓存生成器窗体类型
	/// </summary>
	public partial class FormMapCacheBuilder : UIForm
	{
		#region 

		/// <summary>
		/// Rebuilds every grid row from m_params for the current tile type. The number column shows
		/// only for Scale tiles and the level column only for Global tiles. Scale and caption cells
		/// are read-only for Global. The flag is lowered before any row is touched and raised again
		/// in finally, so it is true afterwards even if building a row throws.
		/// </summary>
		private void SetOutputScaleCaptions()
		{
            try
            {
                m_dataGridViewScalesInfo.Rows.Clear();
                m_ColumnNumber.Visible = m_params.TileType == MapTileType.Scale;
                m_ColumnLevels.Visible = m_params.TileType == MapTileType.Global;
                m_ColumnCaption.Visible = IsScaleCaptionAvailable();
                m_ColumnScale.ReadOnly = m_params.TileType == MapTileType.Global;
                m_ColumnCaption.ReadOnly = m_params.TileType == MapTileType.Global;
                m_responsesScaleValueChanged = false;
                if (m_params.TileType == MapTileType.Scale)
                {
                    // Scale tiles get one row per entry in OutputScaleCaptions. The number cell is
                    // Rows.Count + 1, read before the row is added, so the numbers run 1, 2, 3.
                    // The third cell shows the key as text from _Toolkit.GetCaptionByScale, and
                    // the fourth holds the entry's string.
                    foreach (KeyValuePair<double, string> item in m_params.OutputScaleCaptions)
                    {
                        #region 生成一行比例尺
                        DataGridViewRow row = new DataGridViewRow();
                        DataGridViewTextBoxCell numberCell = new DataGridViewTextBoxCell();
						numberCell.Value = m_dataGridViewScalesInfo.Rows.Count + 1;
                        row.Cells.Add(numberCell);

						DataGridViewCheckBoxImageAndTextCell checkCell = new DataGridViewCheckBoxImageAndTextCell();
                        row.Cells.Add(checkCell);

                        DataGridViewTextBoxCell scaleCaptionCell = new DataGridViewTextBoxCell();
						scaleCaptionCell.Value = _Toolkit.GetCaptionByScale(item.Key, false);
                        row.Cells.Add(scaleCaptionCell);

                        DataGridViewTextBoxCell scaleValueCell = new DataGridViewTextBoxCell();
						scaleValueCell.Value = item.Value;
						row.Cells.Add(scaleValueCell);

						m_dataGridViewScalesInfo.Rows.Add(row);
						// The numeric scale is kept in the row Tag, which GetOutputScaleCaptions
						// converts back to double, so the displayed text is never parsed. The Tag
						// is set through the last index because the row was just appended.
						m_dataGridViewScalesInfo.Rows[m_dataGridViewScalesInfo.RowCount - 1].Tag = item.Key;
						#endregion
					}
					// The trailing "*" placeholder row comes last. GetOutputScaleCaptions and
					// UpdateRowsNumber skip it by stopping one row early.
					AddEmptyRow();
				}
                else if (m_params.TileType == MapTileType.Global)
                {
                    // Global tiles get one row per m_globalCacheStatus entry. The check cell
                    // carries the entry's Checked state and Level text. The number cell stays
                    // empty, there is no fourth cell and no placeholder row is added.
                    for (int i = 0; i < m_globalCacheStatus.Count; i++)
                    {
                        GlobalCacheStatus cacheStatus = (GlobalCacheStatus)m_globalCacheStatus[i];

                        #region 生成一行比例尺
                        DataGridViewRow row = new DataGridViewRow();
                        DataGridViewTextBoxCell numberCell = new DataGridViewTextBoxCell();
                        row.Cells.Add(numberCell);

                        DataGridViewCheckBoxImageAndTextCell checkCell = new DataGridViewCheckBoxImageAndTextCell();
                        checkCell.Checked = cacheStatus.Checked;
                        checkCell.Text = cacheStatus.Level;
                        row.Cells.Add(checkCell);

                        DataGridViewTextBoxCell scaleCaptionCell = new DataGridViewTextBoxCell();
                        scaleCaptionCell.Value = _Toolkit.GetCaptionByScale(cacheStatus.Scale, true);
                        row.Cells.Add(scaleCaptionCell);

                        row.Tag = cacheStatus.Scale;

                        m_dataGridViewScalesInfo.Rows.Add(row);
                        #endregion
                    }
                }

                // Clears any selection the grid applied while rows were being added.
                foreach (DataGridViewRow row in m_dataGridViewScalesInfo.Rows)
                {
                    row.Selected = false;
                }
                // Refreshes the button states now that the row set has changed.
                CheckButtonEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
            finally
            {
                m_responsesScaleValueChanged = true;
            }
        }

        /// <summary>
        /// Captions are editable only for non-Global tiles whose version compares at or above
        /// Version50.
        /// </summary>
        private bool IsScaleCaptionAvailable()
        {
            return m_params.TileType != MapTileType.Global && m_params.Version >= MapCacheVersion.Version50;
        }

		/// <summary>
		/// Rewrites OutputScaleCaptions from the grid. The collection is cleared first, so deleted
		/// rows do not linger. Any exception stops the loop and logs the stack trace, which leaves
		/// only the entries gathered so far.
		/// </summary>
		private void GetOutputScaleCaptions()
		{
			try
			{
                m_params.OutputScaleCaptions.Clear();
                if (m_params.TileType == MapTileType.Scale)
                {
                    int count = 0;
                    // Excludes the last row, which is the "*" placeholder. With 3 scale rows plus
                    // the placeholder, count is 3. An empty grid gives -1, so the loop does not
                    // run.
                    count = m_dataGridViewScalesInfo.RowCount - 1;

                    for (int i = 0; i < count; i++)
                    {
                        // Rows with no value in the scale column are skipped. A row that has no
                        // caption contributes an empty string.
                        if (m_dataGridViewScalesInfo.Rows[i].Cells[m_ColumnScale.Index].Value != null)
                        {
                            double scale = Convert.ToDouble(m_dataGridViewScalesInfo.Rows[i].Tag);
                            string caption = string.Empty;
                            if (m_dataGridViewScalesInfo.Rows[i].Cells[m_ColumnCaption.Index].Value != null)
                            {
                                caption = m_dataGridViewScalesInfo.Rows[i].Cells[m_ColumnCaption.Index].Value.ToString();
                            }

							if (!_Toolkit.IsZero(scale))
							{
								m_params.OutputScaleCaptions.Add(scale, caption);
							}
						}
					}
				}
				else
				{
                    // Global tiles add a Tag-to-level-text pair for each row whose check cell, at
                    // fixed column 1, is checked. Unchecked rows and cells of another type are
                    // ignored.
                    foreach (DataGridViewRow r in m_dataGridViewScalesInfo.Rows)
                    {
                        DataGridViewCheckBoxImageAndTextCell checkCell = r.Cells[1] as DataGridViewCheckBoxImageAndTextCell;
                        if (checkCell != null && checkCell.Checked)
                        {
                            m_params.OutputScaleCaptions.Add((double)r.Tag, checkCell.Text);
                        }
                    }
				}
			}
			catch(Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private int AddEmptyRow()
		{
#region 向表格添加一行*
		int rowIndex = 0;
		try
		{
			DataGridViewRow row = new DataGridViewRow();
			DataGridViewTextBoxCell numberCell = new DataGridViewTextBoxCell();
            rowIndex = m_dataGridViewScalesInfo.Rows.Count;
            numberCell.Value = "*";
            row.Cells.Add(numberCell);

			DataGridViewCheckBoxImageAndTextCell checkCell = new DataGridViewCheckBoxImageAndTextCell();
            row.Cells.Add(checkCell);

            DataGridViewTextBoxCell scaleCaptionCell = new DataGridViewTextBoxCell();
            row.Cells.Add(scaleCaptionCell);

            DataGridViewTextBoxCell scaleValueCell = new DataGridViewTextBoxCell();
            row.Cells.Add(scaleValueCell);

			rowIndex = m_dataGridViewScalesInfo.Rows.Add(row);
#endregion
		}
		catch
		{

		}

		return rowIndex;
	}

		private void UpdateRowsNumber()
		{
			try
			{
				// Lowered while the number cells are written, and raised again in finally so the
				// flag is restored even if writing fails.
				m_responsesScaleValueChanged = false;
				int rowCount = m_dataGridViewScalesInfo.Rows.Count;

				// Renumbers every row but the last as 1 to n-1. With 4 rows whose last is "*",
				// rows 0 to 2 get 1, 2 and 3.
				for (int i = 0; i < rowCount - 1; i++)
				{
					m_dataGridViewScalesInfo.Rows[i].Cells[0].Value = i + 1;
				}

                // The last row gets number rowCount only when its second cell holds a non-empty
                // value and its number cell is not "*". The placeholder therefore keeps its star.
                if (rowCount - 1 >= 0 && m_dataGridViewScalesInfo.Rows[rowCount - 1].Cells[1] != null && m_dataGridViewScalesInfo.Rows[rowCount - 1].Cells[1].Value != null && m_dataGridViewScalesInfo.Rows[rowCount - 1].Cells[1].Value.ToString() != string.Empty && !m_dataGridViewScalesInfo.Rows[rowCount - 1].Cells[0].Value.Equals("*"))
                {
                    m_dataGridViewScalesInfo.Rows[rowCount - 1].Cells[0].Value = rowCount;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
            finally
            {
                m_responsesScaleValueChanged = true;
            }
        }

		/// <summary>
		/// Returns false, after showing a message box, in three cases: the name is null or empty,
		/// _Toolkit.IsLawName rejects it, or the output folder already has a subfolder with that
		/// name. The folder check runs only when the name passed and the folder in
		/// m_textBoxOutputFolder exists. On an exception the stack trace is logged and the current
		/// isLaw value is returned.
		/// </summary>
		private bool CacheNameIsLaw(string cacheName)
		{
			bool isLaw = true;

			try
			{
				if (cacheName == null || cacheName.Length == 0)
				{
					isLaw = false;
					MessageBox.Show(ProcessingResources.String_CacheBuilder3D_MessageCacheNameIsEmpty, UI.CommonToolkit.GetMessageBoxTitle());
				}

				else if(cacheName.Length > 0)
				{
					isLaw = _Toolkit.IsLawName(cacheName, true);
					if (!isLaw)
					{
						MessageBox.Show(ProcessingResources.String_CacheBuilder3D_MessageCacheNameIsNotLaw, UI.CommonToolkit.GetMessageBoxTitle());
					}
				}

				if (isLaw)
				{
					string outPutFolder = m_textBoxOutputFolder.Text;
					if (Directory.Exists(outPutFolder))
					{
						string[] folders = Directory.GetDirectories(outPutFolder);
						foreach (string folder in folders)
						{
							string name = Path.GetFileName(folder);
							// string.Equals is ordinal and case-sensitive, so an existing folder
							// "Cache" does not block the name "cache".
							if (name.Equals(cacheName))
							{
								string messageTemp = string.Format(ProcessingResources.String_CacheBuilder3D_MessageFolderIsExist, name);
								MessageBox.Show(messageTemp, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK);
								isLaw = false;
								break;
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			return isLaw;
		}

		/// <summary>
		/// Writes the grid into m_params and makes sure the output folder exists. It then checks,
		/// in order, the folder, the name and the password confirmation; the first failure records
		/// its message and the later checks are skipped. With no failure it calls m_params.Build.
		/// Success or failure is logged either way, and the method returns Build's result, or false
		/// if Build never ran.
		/// </summary>
		private bool BuildMapCache()
		{
			bool bRet = false;

			try
			{
                bool isAppend = m_isAppending;

					List<DataGridViewRow> scaleRows = new List<DataGridViewRow>();

					// The counter is set to 1 before each build.
					m_currentNum = 0;
                    m_currentNum++;

					bool bError = false;
					string strExecute = string.Empty; 
					string mapCacheError = string.Empty;

					// Must run before Build so scale edits made in the grid are part of the
					// parameters.
					GetOutputScaleCaptions();

					// Creation errors are swallowed. The second Directory.Exists check below turns
					// any failure into the folder error message.
					if (!Directory.Exists(m_params.OutputFolder))
					{
						try
						{
                            Directory.CreateDirectory(m_params.OutputFolder);
						}
						catch
						{

						}
					}

					if (!Directory.Exists(m_params.OutputFolder))
					{
						mapCacheError = ProcessingResources.String_FolderUnCreate;
						bError = true;
					}

					if (!bError)
					{
                        if (m_params.CacheName == string.Empty)
                        {
                            mapCacheError = ProcessingResources.String_NameEmpty;
                            bError = true;
                        }
                    }

                    if (!bError)
                    {
                        if (m_params.Password != m_params.Confirm)
                        {
                            mapCacheError = ProcessingResources.String_PasseorfUnconfirm;
                            bError = true;
                        }
                    }

                    // m_inBuild stays true for the whole Build call. The finally block clears it
                    // even if Build throws.
                    if (!bError)
                    {
                        m_title = string.Format(ProcessingResources.String_MapCacheBuildTitle, m_params.CacheName);
                        m_inBuild = true;

						// The stepped progress handler is passed only when the progress-form box
						// is checked; otherwise Build gets null.
						if (m_checkBoxDisplayProgressForm.Checked)
						{
							bRet = m_params.Build(new SteppedEventHandler(cacheBuilder_Stepped), isAppend);
						}
						else
						{
							bRet = m_params.Build(null, isAppend);
						}
					}

					// On failure the fail text is followed by the recorded check message. When
					// Build itself returned false, mapCacheError is empty and only the fail text
					// is logged.
					if (bRet)
					{
                        string okStr = ProcessingResources.String_MapCacheSuccess;
						string strRealExecute = string.Format(okStr, m_params.CacheName);
						Application.ActiveApplication.Output.Output(strRealExecute, InfoType.Normal);
					}
					else
					{
                        string failStr = ProcessingResources.String_MapCacheFail;
						string strRealExecute = string.Format(failStr, m_params.CacheName);
						strRealExecute += mapCacheError;
						Application.ActiveApplication.Output.Output(strRealExecute, InfoType.Normal);
					}
			}
			catch(Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
            finally
            {
                m_inBuild = false;
            }

			return bRet;
		}

		
		/// <summary>
		/// Loads scales from an XML file into m_params and redraws the grid only when FromXMLFile
		/// returns true. Exceptions are logged.
		/// </summary>
		private void ImportScales(string xmlFilePath)
		{
			try
			{
				// 将配置文件中的比例尺应用到界面上
				if (m_params.FromXMLFile(xmlFilePath))
				{
					SetOutputScaleCaptions();
				}

			}
			catch(Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
        }
        

        /// <summary>
        /// Loads a whole config file into m_params and, on success, brings the dialog in line with
        /// it. It records and shows the path, marks Global levels, rebuilds the grid, adjusts the
        /// tile format list, derives the output folder and refreshes the controls. Nothing changes
        /// when FromConfigFile returns false.
        /// </summary>
        private void ImportMapCacheFile(string filePath)
        {
            try
            {
                if (m_params.FromConfigFile(filePath))
                {
                    // 保存文件路径
                    m_configFilePath = filePath;
                    // 显示在界面上
                    m_uiLabelConfigPath.Text = Path.GetFileName(m_configFilePath);

                    if (m_params.TileType == MapTileType.Global)
                    {
                        // Every Global level is unchecked before the file's levels are marked, so
                        // checks from an earlier load do not survive.
                        for (int i = 0; i < m_globalCacheStatus.Count; i++)
                        {
                            // The entry is read, changed and written back, which keeps the list
                            // updated whether GlobalCacheStatus is a value or a reference type.
                            GlobalCacheStatus status = m_globalCacheStatus[i];
                            status.Checked = false;
                            m_globalCacheStatus[i] = status;
                        }
                        foreach (KeyValuePair<double, string> item in m_params.OutputScaleCaptions)
                        {
                            try
                            {
                                // Each caption value is parsed as a level index; a value of "3"
                                // checks entry 3. A non-numeric value or an out-of-range index
                                // throws, the empty catch ignores it, and that level stays
                                // unchecked.
                                int key = Convert.ToInt32(item.Value);
                                GlobalCacheStatus status = m_globalCacheStatus[key];
                                status.Checked = true;
                                m_globalCacheStatus[key] = status;
                            }
                            catch
                            {

                            }
                        }
                    }

                    // The grid is rebuilt only after the statuses change, so the check cells show
                    // the imported levels.
                    SetOutputScaleCaptions();


                    // Version50 files need the GLBZ and MagicTile formats in the list. Other
                    // versions must not offer them.
                    if (m_params.Version == MapCacheVersion.Version50)
                    {
                        bool contains = false;
                        // If either format is already present, nothing is added. Both are added
                        // only when neither is found.
                        foreach (object item in m_comboBoxTileFormat.Items)
                        {
                            TileFormat tileFormat = (TileFormat)(item as ComboBoxItem).Data;
                            if (tileFormat == TileFormat.GLBZ || tileFormat == TileFormat.MagicTile)
                            {
                                contains = true;
                                break;
                            }
                        }

                        if (!contains)
                        {
                            ComboBoxItem item = new ComboBoxItem(TileFormat.GLBZ, GetStringByTileFormat(TileFormat.GLBZ));
                            m_comboBoxTileFormat.Items.Add(item);
                            item = new ComboBoxItem(TileFormat.MagicTile, GetStringByTileFormat(TileFormat.MagicTile));
                            m_comboBoxTileFormat.Items.Add(item);
                        }
                    }
                    else
                    {
                        // The loop runs from the end, so RemoveAt does not shift items that have
                        // not been visited yet. After each removal the selection moves to index 2.
                        for (int i = m_comboBoxTileFormat.Items.Count - 1; i >= 0; i--)
                        {
                            TileFormat tileFormat = (TileFormat)(m_comboBoxTileFormat.Items[i] as ComboBoxItem).Data;
                            if (tileFormat == TileFormat.GLBZ || tileFormat == TileFormat.MagicTile)
                            {
                                m_comboBoxTileFormat.Items.RemoveAt(i);
                                m_comboBoxTileFormat.SelectedIndex = 2;
                            }
                        }
                    }

					#region 更新地图缓存生成地址

					// Takes the parent of the folder that holds the config file. A config at
					// C:\out\MyCache\a.sci gives C:\out. GetDirectoryName returns null at a root,
					// which the check below guards.
					string strDirectory = Path.GetDirectoryName(Path.GetDirectoryName(m_configFilePath));
					if (strDirectory != null && !strDirectory.Equals(string.Empty))
					{
						m_params.OutputFolder = strDirectory;
					}
					#endregion

					// The controls are refreshed only after m_params holds the imported values.
					SetControlsEnable();
					ChangeParamerterPanel();
				}

			}
			catch(Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		
		/// <summary>
		/// 判断是否是地图缓存生成下保存的断点文件
		/// </summary>
		/// <param name="sciPath"></param>
		/// <param name="mapName"></param>
		/// <param name="percent"></param>
		/// <returns></returns>
		private bool IsMapCacheKeepOn(string sciPath, ref string mapName, ref double percent)
		{
			// Returns true whenever resumable.log exists next to the given file, even if no
			// MapName line is found. In that case the ref arguments are left as they were.
			bool bRet = false;

			try
			{
				string infoPath = Path.GetDirectoryName(sciPath) + Path.DirectorySeparatorChar + "resumable.log";
				if(File.Exists(infoPath))
				{
					// Encoding.Default reads the log with the system's default code page.
					string[] strLines = File.ReadAllLines(infoPath, Encoding.Default);
					string strFlag = "MapName:";

					foreach (string line in strLines)
					{
						// Only the first line containing "MapName:" counts. mapName gets the rest
						// of that line, and percent is then fixed at 0.5.
						int index = line.IndexOf(strFlag);
						if(index != -1)
						{							
							mapName = line.Substring(index + strFlag.Length);
                            // TrimEnd with an empty array trims trailing whitespace.
                            mapName = mapName.TrimEnd(new char[] { });
							percent = 0.5;
							break;
						}
					}

					bRet = true;
				}
			}
			catch(Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			return bRet;
		}

        /// <summary>
        /// Checks the trimmed name. The error icon appears only for non-empty text that
        /// _Toolkit.IsLawName rejects. Otherwise the untrimmed text is copied to CacheName and
        /// ConnectionInfo.Name, except while the parameter panel is being rebuilt. Empty text
        /// clears the error and is copied too.
        /// </summary>
        private void m_textBoxCacheName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                bool bLow = _Toolkit.IsLawName(m_textBoxCacheName.Text.Trim(), true);
                if (!bLow && !m_textBoxCacheName.Text.Trim().Equals(string.Empty))
                {
                    m_errorProvider.SetError(m_textBoxCacheName, ProcessingResources.String_InvalidFileTokens);
                    m_errorProvider.SetIconAlignment(m_textBoxCacheName, ErrorIconAlignment.MiddleLeft);
                }
                else
                {
                    // Clear removes errors from every control on this provider, not only from the
                    // name box.
                    this.m_errorProvider.Clear();
                    if (m_params != null && !m_inChangeParamerterPanel)
                    {
                        m_params.CacheName = m_textBoxCacheName.Text;
                        m_params.ConnectionInfo.Name = m_textBoxCacheName.Text;
                    }
                }

                CheckOKEnabled();
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        /// <summary>
        /// A right click during a selection session, meaning m_beforeStore has entries, applies the
        /// current selection and ends the session.
        /// </summary>
        void MapControl_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Right) && (m_beforeStore.Count > 0))
            {
                DoGeometrySelected(sender as MapControl);
                AfterSetClipRegion();
            }
        }

        /// <summary>
        /// Attached to each map form's Closing event. It detaches every handler from every map form
        /// and restores each control's saved Action and TrackMode from m_beforeStore. Any
        /// exception, such as a form with no saved state, is swallowed and ends the loop.
        /// </summary>
        void FormMapCacheBuilder_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                foreach (IFormMap formMap in m_mapForms)
                {
                    (formMap as Form).Closing -= new CancelEventHandler(FormMapCacheBuilder_Closing);
                    formMap.MapControl.ActionChanged -= new ActionChangedEventHandler(MapControl_ActionChanged);
                    formMap.MapControl.GeometrySelected -= new GeometrySelectedEventHandler(MapControl_GeometrySelected);
                    formMap.MapControl.Tracked -= new TrackedEventHandler(MapControl_Tracked);
                    formMap.MapControl.MouseDown -= new System.Windows.Forms.MouseEventHandler(MapControl_MouseDown);
                    formMap.MapControl.KeyDown -= new System.Windows.Forms.KeyEventHandler(MapControl_KeyDown);
                    MapsStateStore state = m_beforeStore[formMap];
                    formMap.MapControl.Action = state.Action;
                    formMap.MapControl.TrackMode = state.TrackMode;
                }
            }
            catch
            {
            }
        }

        void MapControl_Tracked(object sender, TrackedEventArgs e)
        {
            try
            {
                // Only the bounding rectangle of the drawn shape fills the text boxes, even when a
                // polygon was drawn.
                Rectangle2D tempRect = e.Geometry.Bounds;
                if (m_typeDrawRegion == TypeDrawRegion.Clip)
                {
                    this.m_textBoxClipRight.Value = tempRect.Right;
                    this.m_textBoxClipLeft.Value = tempRect.Left;
                    this.m_textBoxClipBottom.Value = tempRect.Bottom;
                    this.m_textBoxClipTop.Value = tempRect.Top;
                    m_params.Bounds = tempRect;
                    // The geometry is cloned, so the stored clip region is a separate object from
                    // the event's geometry. SelectedLayers is cleared because the area was drawn,
                    // not taken from layers.
                    m_geometry = e.Geometry.Clone();
                    m_params.ClipRegion = m_geometry as GeoRegion;
                    m_params.SelectedLayers = null;
                }
                else if (m_typeDrawRegion == TypeDrawRegion.Index)
                {
                    this.m_textBoxIndexRight.Value = tempRect.Right;
                    this.m_textBoxIndexLeft.Value = tempRect.Left;
                    this.m_textBoxIndexBottom.Value = tempRect.Bottom;
                    this.m_textBoxIndexTop.Value = tempRect.Top;
                    // For Version50, only Scale tiles take the drawn index bounds. Every other
                    // version always takes them.
                    if (m_params.Version == MapCacheVersion.Version50)
                    {
                        if (m_params.TileType == MapTileType.Scale)
                        {
                            m_params.IndexBounds = tempRect;
                        }
                    }
                    else
                    {
                        m_params.IndexBounds = tempRect;
                    }
                }
            }
            finally
            {
                // The session ends after tracking unless the active map form's control is still in
                // CreatePolygon, which lets polygon drawing go on.
                if ((Application.ActiveForm as IFormMap).MapControl.Action != SuperMap.UI.Action.CreatePolygon)
                {
                    AfterSetClipRegion();
                }
            }
        }

        void MapControl_ActionChanged(object sender, ActionChangedEventArgs e)
        {
            // The session ends on any action change except one from CreatePolygon or one to
            // CreateRectangle or Select2. Switching from Select2 to another action ends it;
            // switching into Select2 does not.
            if (e.OldAction != SuperMap.UI.Action.CreatePolygon && e.NewAction != SuperMap.UI.Action.CreateRectangle
                && e.OldAction != SuperMap.UI.Action.CreatePolygon && e.NewAction != SuperMap.UI.Action.Select2)
            {
                AfterSetClipRegion();
            }
        }

        void MapControl_GeometrySelected(object sender, GeometrySelectedEventArgs e)
        {
            // Selections made with exactly Shift held are left alone so more can be added. Shift
            // with another modifier does not count as Shift here.
            if (Control.ModifierKeys != Keys.Shift)
            {
                DoGeometrySelected(sender as MapControl);
                AfterSetClipRegion();
            }
        }

        /// <summary>
        /// Merges the parts of every selected region from Region and RegionZ layers into one
        /// GeoRegion. The merged region then becomes the clip region or the index area, depending
        /// on m_typeDrawRegion. The recordset is released in finally.
        /// </summary>
        private void DoGeometrySelected(MapControl mapControl)
        {
            Recordset recordset = null;
            try
            {
                GeoRegion region = new GeoRegion();
                List<Layer> layers = new List<Layer>();
                PrjCoordSys prjCoordSys = null;
                List<Layer> selectableLayers = CommonToolkit.MapWrap.GetLayers(mapControl.Map);
                foreach (Layer layer in selectableLayers)
                {
                    if (layer.Selection != null && layer.Selection.Count > 0)
                    {
                        if (layer.Dataset.Type == DatasetType.Region || layer.Dataset.Type == DatasetType.RegionZ)
                        {
                            recordset = layer.Selection.ToRecordset();

                            while (!recordset.IsEOF)
                            {
                                GeoRegion geoRegion = recordset.GetGeometry() as GeoRegion;
                                if (geoRegion != null)
                                {
                                    // With dynamic projection, each region is projected into the
                                    // map's coordinate system. The dataset's PrjCoordSys is used
                                    // when present, and the datasource's otherwise.
                                    if (mapControl.Map.IsDynamicProjection)
                                    {
                                        prjCoordSys = mapControl.Map.PrjCoordSys;
                                        if (layer.Dataset.PrjCoordSys != null)
                                        {
                                            geoRegion = _CacheBuilderBase.GetPrjCoordSysedGeoRegion(geoRegion, layer.Dataset.PrjCoordSys, prjCoordSys);
                                        }
                                        else
                                        {
                                            geoRegion = _CacheBuilderBase.GetPrjCoordSysedGeoRegion(geoRegion, layer.Dataset.Datasource.PrjCoordSys, prjCoordSys);
                                        }
                                    }

                                    // A layer is added once for each selected region, so a layer
                                    // with 3 selected regions appears 3 times.
                                    layers.Add(layer);
                                    for (int i = 0; i < geoRegion.PartCount; i++)
                                    {
                                        region.AddPart(geoRegion[i]);
                                    }
                                }
                                recordset.MoveNext();
                            }
                        }
                    }
                }

                // The selected-layer filter is enabled only when some region was selected, and
                // IsFillMargin is synced from its box at that point.
                if (layers.Count > 0)
                {
                    m_checkBoxFilterSelectedLyr.Enabled = true;
                    m_params.IsFillMargin = m_checkBoxFillMargin.Checked;
                }
                else
                {
                    m_checkBoxFilterSelectedLyr.Enabled = false;
                }

                // When nothing was selected, the region is empty and m_params is left unchanged.
                if (region != null && !region.IsEmpty)
                {
                    if (m_typeDrawRegion == TypeDrawRegion.Clip)
                    {
                        m_params.ClipRegion = region;
                        // SelectedLayers is set only when the selection came from the map being
                        // cached.
                        if (m_params.Map == mapControl.Map)
                        {
                            m_params.SelectedLayers = layers;
                        }
                        m_textBoxClipRight.Value = m_params.ClipRegion.Bounds.Right;
                        m_textBoxClipLeft.Value = m_params.ClipRegion.Bounds.Left;
                        m_textBoxClipBottom.Value = m_params.ClipRegion.Bounds.Bottom;
                        m_textBoxClipTop.Value = m_params.ClipRegion.Bounds.Top;
                    }
                    else if (m_typeDrawRegion == TypeDrawRegion.Index)
                    {
                        //多比例尺地图的Index由界面设置。
                        if (m_params.Version != MapCacheVersion.Version50)
                        {
                            m_params.IndexBounds = region.Bounds;
                        }
                        SetIndexTopBottomLeftRight(region.Bounds);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                CommonToolkit.ReleaseRecordset(ref recordset);
            }
        }

		/// <summary>
		/// Clips to the whole map's bounds and drops any earlier clip region.
		/// </summary>
		private void m_buttonClipEntireMap_Click(object sender, EventArgs e)
		{
			try
			{
                m_checkBoxFilterSelectedLyr.Enabled = false;
				if (m_params != null)
				{
					if (m_params.Map != null)
					{
						m_params.Bounds = m_params.Map.Bounds;
						m_params.ClipRegion = null;
						SetClipTopBottomLeftRight(m_params.Map.Bounds);
					}
				}
			}
			catch(Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Clips to the visible extent of the active map form. Nothing happens when the active form
		/// is not a map.
		/// </summary>
		private void m_buttonClipCurrentWindow_Click(object sender, EventArgs e)
		{
			try
			{
                m_checkBoxFilterSelectedLyr.Enabled = false;
				if (m_params != null)
				{
					if (Application.ActiveApplication.MainForm.FormManager.ActiveForm is IFormMap)
					{
						IFormMap form = Application.ActiveApplication.MainForm.FormManager.ActiveForm as IFormMap;
						m_params.Bounds = form.MapControl.Map.ViewBounds;
						m_params.ClipRegion = null;
						SetClipTopBottomLeftRight(form.MapControl.Map.ViewBounds);
					}
				}
			}
			catch(Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Drawn areas are not layer-based, so the selected-layer filter is disabled before
		/// drawing.
		/// </summary>
		private void m_buttonDrawBounds_Click(object sender, EventArgs e)
		{
            m_checkBoxFilterSelectedLyr.Enabled = false;
			this.DrawRegion(SuperMap.UI.Action.CreateRectangle);
		}

		private void m_buttonDrawPoly_Click(object sender, EventArgs e)
		{
            m_checkBoxFilterSelectedLyr.Enabled = false;
			this.DrawRegion(SuperMap.UI.Action.CreatePolygon);
		}

        /// <summary>
        /// Escape ends the selection session.
        /// </summary>
        void MapControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                AfterSetClipRegion();
            }
        }

        /// <summary>
        /// Starts a selection session on every open map form: it saves each control's state,
        /// switches it to Select2 with tracking and hides the dialog. Handlers are detached before
        /// they are attached; detaching an unattached delegate does nothing, so repeated clicks
        /// never attach them twice. The old m_beforeStore is replaced, so earlier saved states are
        /// dropped.
        /// </summary>
        private void m_buttonClipGeometryBounds_Click(object sender, EventArgs e)
		{
            try
            {
                m_beforeStore = new Dictionary<IFormMap,MapsStateStore>();
                m_typeDrawRegion = TypeDrawRegion.Clip;
                foreach (IFormMap formMap in m_mapForms)
                {
                    m_beforeStore[formMap] = new MapsStateStore(formMap.MapControl.Action, formMap.MapControl.TrackMode);
                    formMap.MapControl.ActionChanged -= new ActionChangedEventHandler(MapControl_ActionChanged);
                    formMap.MapControl.GeometrySelected -= new GeometrySelectedEventHandler(MapControl_GeometrySelected);
                    formMap.MapControl.KeyDown -= new KeyEventHandler(MapControl_KeyDown);
                    formMap.MapControl.MouseDown -= new MouseEventHandler(MapControl_MouseDown);
                    (formMap as Form).Closing -= new CancelEventHandler(FormMapCacheBuilder_Closing);
                    formMap.MapControl.Action = SuperMap.UI.Action.Select2;
                    formMap.MapControl.TrackMode = TrackMode.Track;
                    formMap.MapControl.ActionChanged += new ActionChangedEventHandler(MapControl_ActionChanged);
                    formMap.MapControl.GeometrySelected += new GeometrySelectedEventHandler(MapControl_GeometrySelected);
                    formMap.MapControl.KeyDown += new KeyEventHandler(MapControl_KeyDown);
                    formMap.MapControl.MouseDown += new MouseEventHandler(MapControl_MouseDown);
                    (formMap as Form).Closing += new CancelEventHandler(FormMapCacheBuilder_Closing);
                }
                m_checkBoxFilterSelectedLyr.Enabled = true;
                this.Hide();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
		}

		/// <summary>
		/// Resets the index area to DefaultIndexRect. Version50 updates only the text boxes, while
		/// other versions also set IndexBounds.
		/// </summary>
		private void m_buttonIndexEntireMap_Click(object sender, EventArgs e)
		{
			try
			{
                m_checkBoxFilterSelectedLyr.Enabled = false;
				if (m_params != null)
				{
                    if (m_params.Version !=  MapCacheVersion.Version50)
                    {
						m_params.IndexBounds = m_params.DefaultIndexRect;
					}

					Rectangle2D indexRect = m_params.DefaultIndexRect;

					SetIndexTopBottomLeftRight(indexRect);
				}
			}
			catch(Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		#endregion
	}
}
