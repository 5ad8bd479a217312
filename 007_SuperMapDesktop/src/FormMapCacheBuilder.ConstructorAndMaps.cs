/*
 * Sets up the map cache options dialog for one named map. The constructor fills the version,
 * tile-type, storage, tile-size and tile-format lists. It then finds the map, first among open map
 * windows and then in the workspace, and loads the map's bounds and output scales into the shared
 * m_params object. Construction throws if the map is missing or yields no scale caption. On load,
 * SetControlsEnable enables or disables controls from the open map windows, the cache version, the
 * config path and the update and keep-on boxes. Each scale row keeps its numeric scale in Tag, and
 * AddScales derives new scales from those Tags and records their captions in m_params.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Compression;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Data.Processing;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
	//用于地图缓存创建的工具窗口
	public partial class FormMapCacheBuilder : UIForm
	{
		public FormMapCacheBuilder(string mapName)
		{
            // m_isInitilized is set before InitializeComponent, so it is already true while
            // designer setup runs. FormMapCacheBuilder_Load clears it and calls SetControlsEnable
            // only while it is true.
            m_isInitilized = true;
			m_mapName = mapName;
            InitializeComponent();
            InitializeResources();
            // CheckOKEnabled reads this provider: the build button stays disabled while the
            // cache-name text box has an error message attached.
            m_errorProvider = new ErrorProvider();

			this.m_textBoxOutputFolder.TextChanged += new EventHandler(m_textBoxOutputFolder_TextChanged);

            // m_responsesScaleValueChanged starts false and is set to true only at the end of
            // FormMapCacheBuilder_Load, so scale cells written before the form is shown run with
            // the flag off.
            m_isAscendScale = true;
            m_responsesScaleValueChanged = false;

            // Versions are listed newest first. Each ComboBoxItem pairs an enum value with display
            // text, and later code casts ComboBoxItem.Data back to the enum, as CheckOKEnabled
            // does for the storage type.
            m_comboBoxCacheVersion.Items.Clear();
            ComboBoxItem item;
            item = new ComboBoxItem(MapCacheVersion.VERSION_50, ProcessingResources.String_MapCacheVersion50);
            m_comboBoxCacheVersion.Items.Add(item);
            item = new ComboBoxItem(MapCacheVersion.VERSION_40, ProcessingResources.String_MapCacheVersion40);
            m_comboBoxCacheVersion.Items.Add(item);
            item = new ComboBoxItem(MapCacheVersion.VERSION_31, ProcessingResources.String_MapCacheVersion31);
            m_comboBoxCacheVersion.Items.Add(item);
            item = new ComboBoxItem(MapCacheVersion.VERSION_30, ProcessingResources.String_MapCacheVersion30);
            m_comboBoxCacheVersion.Items.Add(item);
            item = new ComboBoxItem(MapCacheVersion.VERSION_21, ProcessingResources.String_MapCacheVersion21);
            m_comboBoxCacheVersion.Items.Add(item);
            item = new ComboBoxItem(MapCacheVersion.VERSION_20, ProcessingResources.String_MapCacheVersion20);
            m_comboBoxCacheVersion.Items.Add(item);

            m_comboBoxTileType.Items.Clear();
			item = new ComboBoxItem(MapTileType.MapTileTypeLocal, ProcessingResources.String_MapCache_TileTypeLocal);
            m_comboBoxTileType.Items.Add(item);
			item = new ComboBoxItem(MapTileType.MapTileTypeGlobal, ProcessingResources.String_MapCache_TileTypeGlobal);
            m_comboBoxTileType.Items.Add(item);

            m_comboBoxStorageType.Items.Clear();
			item = new ComboBoxItem(StorageType.MixedFiles, ProcessingResources.String_StorageType_MixedFiles);
            m_comboBoxStorageType.Items.Add(item);
			item = new ComboBoxItem(StorageType.PureFiles, ProcessingResources.String_StorageType_PureFiles);
            m_comboBoxStorageType.Items.Add(item);
            // MongoDB storage is kept only with VERSION_50. UpdateStorageParamsControl reverts the
            // selection for any other version.
            item = new ComboBoxItem(StorageType.MONGODB, ProcessingResources.String_StorageType_MongoDB);
            m_comboBoxStorageType.Items.Add(item);

            m_comboBoxImageSize.Items.Clear();
            // Tile-size labels are literal text rather than resource strings, written as
            // width*height in pixels.
            item = new ComboBoxItem(CacheImageSize.Size64, "64*64");
            m_comboBoxImageSize.Items.Add(item);
            item = new ComboBoxItem(CacheImageSize.Size128, "128*128");
            m_comboBoxImageSize.Items.Add(item);
            item = new ComboBoxItem(CacheImageSize.Size256, "256*256");
            m_comboBoxImageSize.Items.Add(item);
            item = new ComboBoxItem(CacheImageSize.Size512, "512*512");
            m_comboBoxImageSize.Items.Add(item);
            item = new ComboBoxItem(CacheImageSize.Size1024, "1024*1024");
            m_comboBoxImageSize.Items.Add(item);
            item = new ComboBoxItem(CacheImageSize.Size2048, "2048*2048");
            m_comboBoxImageSize.Items.Add(item);

            m_comboBoxTileFormat.Items.Clear();
            // Display text comes from GetStringByTileFormat, so GetTileFormatByString can map the
            // same text back to the enum.
            item = new ComboBoxItem(TileFormat.PNG, GetStringByTileFormat(TileFormat.PNG));
            m_comboBoxTileFormat.Items.Add(item);
            item = new ComboBoxItem(TileFormat.GIF, GetStringByTileFormat(TileFormat.GIF));
            m_comboBoxTileFormat.Items.Add(item);
            item = new ComboBoxItem(TileFormat.JPG, GetStringByTileFormat(TileFormat.JPG));
            m_comboBoxTileFormat.Items.Add(item);
            item = new ComboBoxItem(TileFormat.JPG_PNG, GetStringByTileFormat(TileFormat.JPG_PNG));
            m_comboBoxTileFormat.Items.Add(item);
            item = new ComboBoxItem(TileFormat.PNG8, GetStringByTileFormat(TileFormat.PNG8));
            m_comboBoxTileFormat.Items.Add(item);

			// An empty config path means a new cache. With it empty, SetControlsEnable disables
			// both the update and the keep-on check boxes.
			m_configFilePath = string.Empty;
			m_uiLabelConfigPath.Text = ProcessingResources.String_MapSceneCache_NewFile;

			// AddMap returns false when the map is not found, when it produces no scale captions,
			// or when it throws. In each case construction is aborted with this exception.
			if (!AddMap(mapName))
			{
				throw new ErrorMapArgumentException();
			}
		}

		/// <summary>
		/// 地图缓存建库工具选项窗体加载，检测是否有地图以及选中要素。
		/// </summary>
        private void FormMapCacheBuilder_Load(object sender, EventArgs e)
		{
			Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapCacheBuilder);

			// The selection check runs only when the active form is a map window. Otherwise the
			// cast gives null and the check is skipped.
			IFormMap activeFormMap = Application.ActiveForm as IFormMap;
			if (activeFormMap != null)
			{
				// Checks the selection on the active map window's control. This happens before
				// SetControlsEnable switches every map control to the Select action.
				DoGeometrySelected(activeFormMap.MapControl);
			}

            // The scale-change flag is off while controls are re-enabled and rows are deselected
            // below, and it is turned back on only at the end.
            m_responsesScaleValueChanged = false;
            if (this.m_isInitilized)
            {
                // Clearing the flag first means a later Load reruns this block only if something
                // sets m_isInitilized to true again.
                this.m_isInitilized = false;
                this.SetControlsEnable();
                if (m_dataGridViewScalesInfo.Rows.Count > 0)
                {
                    foreach (DataGridViewRow row in m_dataGridViewScalesInfo.Rows)
                    {
                        // With no selected row, the next AddScales call appends after the last
                        // scale instead of inserting after a selected row.
                        row.Selected = false;
                    }
                }
            }
            m_responsesScaleValueChanged = true;
		}

		/// <summary>
		/// 检查工具栏按钮的可用性
		/// </summary>
        private void CheckButtonEnabled()
        {
            // A global tile type locks the add, import and remove scale buttons. Only a local tile
            // type lets the user delete grid rows directly.
            bool isNotGolbal = (m_params.TileType != MapTileType.MapTileTypeGlobal);
			bool isLocal = (m_params.TileType == MapTileType.MapTileTypeLocal);

			this.m_toolStripDropDownButtonAddscale.Enabled = isNotGolbal;
			this.m_toolStripSplitButtonImport.Enabled = isNotGolbal;
            this.m_toolStripButtonRemoveScale.Enabled = isNotGolbal;

			// Users cannot add rows through the grid itself, so rows enter the grid only through
			// code such as AddScales.
			this.m_dataGridViewScalesInfo.AllowUserToAddRows = false;
			this.m_dataGridViewScalesInfo.AllowUserToDeleteRows = isLocal;
        }

		/// <summary>
		/// 更新工具提示
		/// </summary>
		/// <param name="isTrue"></param>
		private void UpdataToolTipText(bool isTrue)
		{
			// When isTrue is set, the add-scale tooltip gets two more lines appended; otherwise it
			// shows only the button caption.
			if (isTrue)
			{
				m_toolStripButtonAddScale.ToolTipText = ProcessingResources.String_CacheBuilder3D_ButtonAddScale + System.Environment.NewLine + ProcessingResources.String_CacheBuilder3D_ButtonAddScaleTip + System.Environment.NewLine + ProcessingResources.String_NoUserDefined;
				return;
			}
			m_toolStripButtonAddScale.ToolTipText = ProcessingResources.String_CacheBuilder3D_ButtonAddScale;
		}

		/// <summary>
		/// 是否是可见比例尺
		/// </summary>
		/// <returns></returns>
		private bool IsMapVisibleScalesEnabled()
		{
			bool result = false;
			bool isMapControl = false;
			// GetMapByName may open a fresh Map from the workspace when no map window shows this
			// map. The result is true only if the map exists, visible scales are enabled, and at
			// least one visible scale is defined.
			Map localMap = GetMapByName(m_mapName, out isMapControl);
			if (localMap != null && localMap.IsVisibleScalesEnabled && localMap.VisibleScales.GetLength(0) > 0)
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// 添加比例尺
		/// </summary>
		private void AddScales()
		{
			try
			{
				// 防止添加新的缓存比例尺取值不正确
				m_dataGridViewScalesInfo.EndEdit();
				m_dataGridViewScalesInfo.CancelEdit();

                // The code treats row nRowCount - 2 as the last scale row and inserts appended
                // rows at nRowCount - 1, so the grid's final row always stays last. The first
                // branch runs only when that last scale row has non-empty scale text.
                int nRowCount = m_dataGridViewScalesInfo.Rows.Count;
                // 有行而且最后一行的比例尺列不为空
                if (nRowCount > 1 && m_dataGridViewScalesInfo.Rows[nRowCount - 2].Cells[m_ColumnScale.Index].Value != null && m_dataGridViewScalesInfo.Rows[nRowCount - 2].Cells[m_ColumnScale.Index].Value.ToString() != string.Empty)
                {
					//在选择行的下一行插入，未选择行，直接末尾添加
                    int index = 0;
                    double inscale = 0;
                    string caption = string.Empty;
                    if (m_dataGridViewScalesInfo.SelectedRows.Count > 0)
					{
                        // Only the first selected row is used. If several rows are selected,
                        // SelectedRows[0] decides where the new row goes.
                        index = m_dataGridViewScalesInfo.SelectedRows[0].Index;
						// A selected row with another scale row after it gets the midpoint of the
						// two Tags, inserted after it. For example, Tags 0.0002 and 0.0001 give
						// 0.00015. Otherwise the last scale is doubled.
						if (index < m_dataGridViewScalesInfo.RowCount - 2)
						{
							inscale = (Convert.ToDouble(m_dataGridViewScalesInfo.Rows[index].Tag) + Convert.ToDouble(m_dataGridViewScalesInfo.Rows[index + 1].Tag)) / 2;
							// A zero scale gets no caption entry in m_params, but a row is still
							// inserted with an empty caption.
							if (!_Toolkit.IsZero(inscale))
							{
								//Caption使用去掉1:的样式
								caption = _Toolkit.GetCaptionByScale(inscale, true).Substring(2);
                                m_params.OutputScaleCaptions.Add(inscale, caption);
							}
							//给I记录插入行的下一行
							index++;   //待添加的index
						}
						//处理多行选择情况和最后一行，目前的规则是，在最后一行的基础上乘以2
						else
						{
							// Doubling the scale value halves the denominator. For example, a last
							// scale of 1:10000 (Tag 0.0001) gives 0.0002, which is 1:5000.
							inscale = Convert.ToDouble(m_dataGridViewScalesInfo.Rows[nRowCount - 2].Tag) * 2;
							//选择行在最后一行之后添加
							index = nRowCount - 1;
							if (!_Toolkit.IsZero(inscale))
							{
								//Caption使用去掉1:的样式
								caption = _Toolkit.GetCaptionByScale(inscale, true).Substring(2);
								m_params.OutputScaleCaptions.Add(inscale, caption);
							}
						}
                    }
					else
					{
						//最后一行的值的倍数
						inscale = Convert.ToDouble(m_dataGridViewScalesInfo.Rows[nRowCount - 2].Tag) * 2;
						//选择行在最后一行之后添加
						index = nRowCount - 1;
						if (!_Toolkit.IsZero(inscale))
						{
							//Caption使用去掉1:的样式
							caption = _Toolkit.GetCaptionByScale(inscale, true).Substring(2);
							m_params.OutputScaleCaptions.Add(inscale, caption);
						}
					}

                    DataGridViewRow dataGridViewRow = new DataGridViewRow();

					DataGridViewTextBoxCell idCell = new DataGridViewTextBoxCell();
					// The id cell starts out as the insert index. UpdateRowsNumber is called right
					// after the insert.
					idCell.Value = index;
					dataGridViewRow.Cells.Add(idCell);

                    // Cells are added in the order id, check box, scale text, caption, matching
                    // the grid's columns. Tag keeps the raw double that later midpoint and
                    // doubling steps read.
                    DataGridViewCheckBoxImageAndTextCell checkBoxCell = new DataGridViewCheckBoxImageAndTextCell();
                    dataGridViewRow.Cells.Add(checkBoxCell);

                    DataGridViewTextBoxCell scaleCell = new DataGridViewTextBoxCell();
                    // The scale cell uses the false flag form of the caption. The caption cell
                    // holds the true flag form with its first two characters removed.
                    scaleCell.Value = _Toolkit.GetCaptionByScale(inscale, false);
                    dataGridViewRow.Cells.Add(scaleCell);

                    DataGridViewTextBoxCell captionCell = new DataGridViewTextBoxCell();
                    captionCell.Value = caption;
                    dataGridViewRow.Cells.Add(captionCell);

                    dataGridViewRow.Tag = inscale;

                    m_dataGridViewScalesInfo.Rows.Insert(index, dataGridViewRow);
					UpdateRowsNumber();

                    // After this block only the new row is selected and current, so the next
                    // AddScales call inserts right after it.
                    foreach (DataGridViewRow rowTemp in m_dataGridViewScalesInfo.Rows)
                    {
                        rowTemp.Selected = false;
                    }
					m_dataGridViewScalesInfo.Rows[index].Selected = true;
					m_dataGridViewScalesInfo.CurrentCell = m_dataGridViewScalesInfo.Rows[index].Cells[0];
                }
				//第一次添加比例尺时dataGridView不显示值，此时需要特殊处理
                else
                {
					// This branch handles an empty grid or a blank last scale cell. It seeds row 0
					// from m_maxCaption, which AddMap set. For example, "10000" gives a Tag of
					// 0.0001 and scale text "1:10000".
					AddEmptyRow();
					UpdateRowsNumber();

					double maxInscale = (1d / Convert.ToDouble(m_maxCaption));
					//Caption使用加上1:的样式
					m_params.OutputScaleCaptions.Add(maxInscale, m_maxCaption);

					// The scale-change flag is off while the seeded row's cells are written by
					// code, then turned back on.
					m_responsesScaleValueChanged = false;
					m_dataGridViewScalesInfo.Rows[0].Cells[m_ColumnScale.Index].Value = "1:" + m_maxCaption;
                    m_dataGridViewScalesInfo.Rows[0].Cells[m_ColumnCaption.Index].Value = m_maxCaption;
					m_dataGridViewScalesInfo.Rows[0].Tag = maxInscale;
					m_responsesScaleValueChanged = true;

                    foreach (DataGridViewRow rowTemp in m_dataGridViewScalesInfo.Rows)
                    {
                        rowTemp.Selected = false;
                    }
                    m_dataGridViewScalesInfo.Rows[0].Selected = true;
                    m_dataGridViewScalesInfo.CurrentCell = m_dataGridViewScalesInfo.Rows[0].Cells[0];
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.Message, InfoType.Exception);
            }
        }

		/// <summary>
		/// 更新数据存储类型对应的参数控件
		/// </summary>
		/// <param name="storageType"></param>
		private void UpdateStorageParamsControl(StorageType storageType)
		{
			try
			{
                bool mongoDB = (storageType == StorageType.MONGODB);

                // MongoDB is accepted only with VERSION_50. For any other version a warning is
                // shown, the storage combo box goes back to m_preStorageType, and the layout below
                // is built as non-MongoDB.
                if (mongoDB)
                {
                    if (m_params.Version == MapCacheVersion.VERSION_50)
                    {
                        mongoDB = true;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(ProcessingResources.String_Message_MongoVersionError, UI.CommonToolkit.GetMessageBoxTitle(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        // m_isInitilized is held true while code sets the storage selection back,
                        // then cleared again.
                        m_isInitilized = true;
                        foreach (ComboBoxItem item in m_comboBoxStorageType.Items)
                        {
                            if ((StorageType)item.Data == m_preStorageType)
                            {
                                m_comboBoxStorageType.SelectedItem = item;
                                break;
                            }
                        }
                        m_isInitilized = false;
                        mongoDB = false;
                    }
                }

				// MongoDB swaps the password button for server, database, user and password
				// fields.
				m_label_SettingPassword.Visible = !mongoDB;
				m_buttonPassword.Visible = !mongoDB;

				m_labelServer.Visible = mongoDB;
				m_textBoxServer.Visible = mongoDB;
				m_labelDatabase.Visible = mongoDB;
				m_textBoxDatabase.Visible = mongoDB;
				m_labelUser.Visible = mongoDB;
				m_textBoxUser.Visible = mongoDB;
				m_labelPassword.Visible = mongoDB;
				m_textBoxPassword.Visible = mongoDB;
                if (mongoDB)
                {
                    // The filter check box is placed 27 pixels below whichever password control is
                    // visible. The version combo box is locked under MongoDB because only
                    // VERSION_50 is allowed there.
                    m_checkBoxFilterSelectedLyr.Location = new Point(m_labelPassword.Location.X, m_textBoxPassword.Location.Y + 27);
                    m_comboBoxCacheVersion.Enabled = false;
                }
                else
                {
                    m_checkBoxFilterSelectedLyr.Location = new Point(m_label_SettingPassword.Location.X, m_buttonPassword.Location.Y + 27);
                    m_comboBoxCacheVersion.Enabled = true;
                }

			}
			catch (Exception e)
			{
				Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 检查OK按钮是否可用
		/// </summary>
		private void CheckOKEnabled()
		{
			try
			{
				bool storageValid = true;
                // Under MongoDB the build button needs a server and a database, and a password is
                // rejected unless a user is also given. For example, an empty user with password
                // "x" disables it, while an empty user with an empty password does not.
                if ((StorageType)((ComboBoxItem)m_comboBoxStorageType.SelectedItem).Data == StorageType.MONGODB)
                {
                    if (string.IsNullOrEmpty(m_textBoxServer.Text) || string.IsNullOrEmpty(m_textBoxDatabase.Text) ||
                        (string.IsNullOrEmpty(m_textBoxUser.Text) && !string.IsNullOrEmpty(m_textBoxPassword.Text)))
                    {
                        storageValid = false;
                    }
                }
				// The build button is enabled only when the storage check passes and the
				// cache-name box has no error text.
				m_buttonBuild.Enabled = (storageValid && string.IsNullOrEmpty(m_errorProvider.GetError(m_textBoxCacheName)));
			}
			catch (Exception e)
			{
				Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 根据瓦片格式返回相应的字符串
		/// </summary>
		/// <param name="cacheImageType">瓦片格式</param>
		internal static string GetStringByTileFormat(TileFormat cacheImageType)
		{
			// Starts from the PNG text, so PNG and any value not listed below both return it.
			string result = ProcessingResources.String_CacheImageType_PNG;
			try
			{
				if (cacheImageType == TileFormat.GIF)
				{
					result = ProcessingResources.String_CacheImageType_GIF;
				}
				else if (cacheImageType == TileFormat.JPG)
				{
					result = ProcessingResources.String_CacheImageType_JPG;
				}
				else if (cacheImageType == TileFormat.JPG_PNG)
				{
					result = ProcessingResources.String_CacheImageType_JPG_PNG;
				}
				else if (cacheImageType == TileFormat.PNG8)
				{
					result = ProcessingResources.String_CacheImageType_PNG8;
				}
			}
			catch (Exception e)
			{
				Application.ActiveApplication.Output.Output(e.Message, InfoType.Exception);
			}
			return result;
		}

		/// <summary>
		/// 根据瓦片格式字符串返回枚举值
		/// </summary>
		/// <param name="name">瓦片格式</param>
		internal static TileFormat GetTileFormatByString(string name)
		{
			// This is the inverse of GetStringByTileFormat. Text that matches none of the resource
			// strings gives PNG, and a null name throws inside the try block, is logged, and also
			// returns PNG.
			TileFormat result = TileFormat.PNG;
			try
			{
				if (name.Equals(ProcessingResources.String_CacheImageType_GIF))
				{
					result = TileFormat.GIF;
				}
				else if (name.Equals(ProcessingResources.String_CacheImageType_JPG))
				{
					result = TileFormat.JPG;
				}
				else if (name.Equals(ProcessingResources.String_CacheImageType_JPG_PNG))
				{
					result = TileFormat.JPG_PNG;
				}
				else if (name.Equals(ProcessingResources.String_CacheImageType_PNG8))
				{
					result = TileFormat.PNG8;
				}
			}
			catch (Exception e)
			{
				Application.ActiveApplication.Output.Output(e.Message, InfoType.Exception);
			}
			return result;
		}

		#region 对话框上控件的状态设置

		/// <summary>
		/// 对话框上控件状态设置
		/// </summary>
		private void SetControlsEnable()
		{
			try
			{
				//判断当前是否打开地图窗口，如果没有打开地图窗口，那么只能建全球缓存；如果打开，那么坐标范围选项中的当前窗口和选择要素可以用
                m_mapForms = new List<IFormMap>();
				bool existMapForm = false;
				IFormManager fmMgr = Application.ActiveApplication.MainForm.FormManager;
				for (int i = 0; i < fmMgr.Count; ++i)
				{
					if (fmMgr[i] is IFormMap)
					{
						existMapForm = true;
						(fmMgr[i] as IFormMap).MapControl.Action = SuperMap.UI.Action.Select;
						//窗体数组
						m_mapForms.Add(fmMgr[i] as IFormMap);
					}
				}
				// 更新缓存修改和续建
				#region 地图缓存管理
				string configName = string.Empty;
				double version = double.Epsilon;
				bool canKeepOn = false;
				// The integer value of the version enum is compared with 50. Keep-on is tested
				// only for such versions and only when a config file path is set.
				if ((int)m_params.Version >= 50 && !m_configFilePath.Equals(string.Empty))
				{
					canKeepOn = IsMapCacheKeepOn(m_configFilePath, ref configName, ref version);
				}
                #endregion

                // 更新和续建需要有配置文件
                bool canSelectUpdata = !(m_configFilePath.Equals(string.Empty) || ((int)m_params.Version < 50));
				// Update and keep-on exclude each other: each box is enabled only while the other
				// is unchecked, and a box that gets disabled is also unchecked.
				this.m_uiCheckBoxIsUpdate.Enabled = canSelectUpdata && !this.m_checkBoxKeepOn.Checked;
				if (!this.m_uiCheckBoxIsUpdate.Enabled)
				{
					this.m_uiCheckBoxIsUpdate.Checked = false;
				}
				this.m_checkBoxKeepOn.Enabled = canKeepOn && !this.m_uiCheckBoxIsUpdate.Checked;
				if (!this.m_checkBoxKeepOn.Enabled)
				{
					this.m_checkBoxKeepOn.Checked = false;
				}

                // Both flags require the box to be enabled as well as checked, so a disabled box
                // never locks other controls.
                bool updataClick = this.m_uiCheckBoxIsUpdate.Enabled && this.m_uiCheckBoxIsUpdate.Checked;
                bool keepOnClick = this.m_checkBoxKeepOn.Enabled && this.m_checkBoxKeepOn.Checked;

                CheckButtonEnabled();

                // Keep-on locks the scale grid, clip region and properties. Update locks the
                // version, path settings, index bounds, tile format, size and storage. Both lock
                // the output info group.
                this.m_dataGridViewScalesInfo.Enabled = !keepOnClick;
                this.m_labelCacheVersion.Enabled = !updataClick && !keepOnClick;
                this.m_comboBoxCacheVersion.Enabled = !updataClick && !keepOnClick;

                MapTileTypeEnabled();

                this.m_groupBoxPathSettings.Enabled = !updataClick && !keepOnClick;

                this.m_groupBoxClipRegion.Enabled = !keepOnClick;
                // The buttons that read bounds from the current window or from a selected object
                // need at least one open map window.
                this.m_buttonClipGeometryBounds.Enabled = existMapForm && !keepOnClick;
                this.m_buttonClipCurrentWindow.Enabled = existMapForm && !keepOnClick;

                this.m_groupBoxIndexBounds.Enabled = !updataClick && !keepOnClick;
                this.m_buttonIndexCurrentWindow.Enabled = existMapForm && !updataClick && !keepOnClick;
                this.m_buttonIndexSelectObject.Enabled = existMapForm && !updataClick && !keepOnClick;

                this.m_groupBoxProperties.Enabled = !keepOnClick;

                this.m_labelTileType.Enabled = !updataClick;
                this.m_comboBoxTileFormat.Enabled = !updataClick;
                this.m_labelImageSize.Enabled = !updataClick;
                this.m_comboBoxImageSize.Enabled = !updataClick;
                this.m_labelImageType.Enabled = !updataClick;
                this.m_comboBoxStorageType.Enabled = !updataClick;
                this.m_groupBoxOutputInfo.Enabled = !updataClick && !keepOnClick;
			}
			catch (System.Exception e)
			{
				Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
			}
		}

        /// <summary>
        /// 给地图集合添加
        /// </summary>
        /// <param name="mapName"></param>
        private bool AddMap(string mapName)
        {
            bool result = false;

            bool isMapControl = false;
            // InitGlobalCacheStatus runs even when no map is found, and then the method returns
            // false.
            Map map = GetMapByName(mapName, out isMapControl);
            if (map != null)
            {
                result = AddMap(map, mapName, isMapControl);
            }
            InitGlobalCacheStatus();
            return result;
        }


        /// <summary>
        /// 通过地图的名字获取地图
        /// </summary>
        /// <param name="mapName">地图的名字</param>
        /// <param name="isMapControl">是否是地图控件上的地图</param>
        /// <returns></returns>
        private Map GetMapByName(string mapName, out bool isMapControl)
        {
            // Open map windows are searched before the workspace. A match in a window returns that
            // window's live Map and sets isMapControl to true. A workspace match opens a new Map
            // bound to the workspace. If neither matches, the result is null.
            Map map = null;
            // 名字默认是地图的名字
            isMapControl = false;
            try
            {
                // 有打开的窗口
                IFormManager manager = Application.ActiveApplication.MainForm.FormManager;
                for (int i = 0; i < manager.Count; i++)
                {
                    IForm form = manager[i];
                    if (form is IFormMap && ((IFormMap)form).MapControl.Map.Name.Equals(mapName))
                    {
                        map = ((IFormMap)form).MapControl.Map;
                        isMapControl = true;
                        break;
                    }
                }
                // 窗口没有接着去工作空间查找
                if (map == null)
                {
                    foreach (string name in Application.ActiveApplication.Workspace.Maps)
                    {
                        if (name.Equals(mapName))
                        {
                            map = new Map();
                            map.Workspace = Application.ActiveApplication.Workspace;
                            map.Open(mapName);
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // An exception during the search is logged, and the method returns whatever map it
                // had found so far.
                Application.ActiveApplication.Output.Output(e.Message, InfoType.Exception);
            }
            return map;
        }

		/// <summary>
		/// 添加地图
		/// </summary>
		/// <param name="map"></param>
		/// <param name="cacheName"></param>
		private bool AddMap(Map map, string cacheName, bool isMapControl)
		{
			bool result = false;
			try
			{
				// m_params is created once and reused. Later calls overwrite its map, name and
				// bounds. The clip and index bounds and their defaults all start as the map's full
				// bounds.
				if (this.m_params == null)
				{
					this.m_params = new _CacheBuilderMap();
				}
				this.m_params.HasMapControl = isMapControl;
				this.m_params.CacheName = cacheName;
				//  添加的时候重新关联源数据库信息
				this.m_params.ConnectionInfo.Name = cacheName;
				this.m_params.Map = map;
				this.m_params.Bounds = map.Bounds;
				this.m_params.IndexBounds = map.Bounds;
				this.m_params.DefaultClipRect = map.Bounds;
				this.m_params.DefaultIndexRect = map.Bounds;
				// DefaultScaleCaptions is rebuilt from the scales that ComputeOutputScales
				// produces. An entry with an empty caption is shown as the reciprocal of its key;
				// for example, a key of 0.5 gives "2".
				this.m_params.DefaultScaleCaptions.Clear();
                this.m_params.ComputeOutputScales();
                List<string> captions = new List<string>();
                foreach (KeyValuePair<double, string> pair in m_params.OutputScaleCaptions)
                {
                    m_params.DefaultScaleCaptions.Add(pair.Key, pair.Value);
                    if (pair.Value == string.Empty)
                    {
                        try
                        {
                            string caption = (1 / pair.Key).ToString();
                            captions.Add(caption);
                        }
                        catch
                        {
                            continue;
                        }
                    }
                    else
                    {
                        captions.Add(pair.Value);
                    }
                }
                // 显式界面上的最大型比例尺
                if (captions.Count > 0)
				{
                    // 为之后获取当前比例尺大时使用DefaultScaleCaptions可能存在Key相同而无法获取的问题，把比例尺存储到当前页面的一个属性中，在获取时直接使用
                    this.m_maxCaption = captions[0];
					// The parameter panel is refreshed, and success reported, only when at least
					// one caption was produced. Otherwise the constructor throws.
					ChangeParamerterPanel();
					result = true;
				}
			}
			catch (Exception e)
			{
				Application.ActiveApplication.Output.Output(e.Message, InfoType.Exception);
			}
			return result;
		}

		#endregion
	}
}
