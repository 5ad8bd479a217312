/*
 * Fills the map cache builder's parameter panel from m_params, lets the user drag out a clip or
 * index rectangle on the open map windows, and puts those windows back afterwards.
 * ChangeParamerterPanel copies m_params into the controls while m_inChangeParamerterPanel is true,
 * then calls MapTileTypeEnabled and SetOutputScaleCaptions. DrawRegion saves each map control's
 * Action and TrackMode in m_beforeStore, hooks the tracking handlers and hides the form.
 * UnRegister and AfterSetClipRegion undo that and show the form again, so states are restored only
 * for maps that DrawRegion saved. The scale helpers edit m_params.OutputScaleCaptions, which is
 * keyed by scale, and InitGlobalCacheStatus builds a 22-level list with its first five entries
 * checked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Data.Processing;
using SuperMap.Desktop.Core;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Data.TileStorage;
using SuperMap.Desktop.UI;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
	public partial class FormMapCacheBuilder : UIForm
	{
		/// <summary>
		/// 参数设置面板信息重设
		/// </summary>
		private void ChangeParamerterPanel()
		{
			// The flag stays true for the whole refresh. It is cleared at the end of the try and
			// again after the catch, so an exception part-way through still leaves it false.
			m_inChangeParamerterPanel = true;
			try
			{
				// Each list collects the distinct values found. Count == 2 would mean conflicting
				// values and gives the Indeterminate state; otherwise element 0 chooses Checked or
				// Unchecked.
				List<bool> isFillMarginList = new List<bool>();
				List<bool> isTransparentList = new List<bool>();
				// NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum.
				// The catch then only logs the message, and every control after this line keeps
				// its old value.
				m_numericUpDown.Value = m_params.ImageCompress;

				if (!isFillMarginList.Contains(m_params.IsFillMargin))
				{
					isFillMarginList.Add(m_params.IsFillMargin);
				}

				if (!isTransparentList.Contains(m_params.IsTransparent))
				{
					isTransparentList.Add(m_params.IsTransparent);
				}
				if (isFillMarginList.Count == 2)
				{
					//未通过判断，设为不确定状态
					m_checkBoxFillMargin.CheckState = CheckState.Indeterminate;
				}
				else
				{
					m_checkBoxFillMargin.CheckState = isFillMarginList[0] ? CheckState.Checked : CheckState.Unchecked;
				}
				//设置前景图像是否透明属性
				if (isTransparentList.Count == 2)
				{
					//未通过判断，设为不确定状态
					m_checkBoxIsTransparent.CheckState = CheckState.Indeterminate;
				}
				else
				{
					m_checkBoxIsTransparent.CheckState = isTransparentList[0] ? CheckState.Checked : CheckState.Unchecked;
				}
				// The layer filter is switched off in both the check box and m_params (below), so
				// every refresh starts with it off.
				m_checkBoxFilterSelectedLyr.Checked = false;
				m_textBoxOutputFolder.Text = m_params.OutputFolder;
				// If the text box does not keep the exact string it was given, it is emptied
				// rather than left showing a different path.
				if (!m_textBoxOutputFolder.Text.Equals(m_params.OutputFolder))
				{
					m_textBoxOutputFolder.Text = string.Empty;
				}
				m_params.IsFilterSelectedlayers = false;
				// Clip boxes take m_params.Bounds and index boxes take m_params.IndexBounds; both
				// are copied side by side.
				Rectangle2D tileBounds = m_params.Bounds;
				m_textBoxClipRight.Value = tileBounds.Right;
				m_textBoxClipLeft.Value = tileBounds.Left;
				m_textBoxClipBottom.Value = tileBounds.Bottom;
				m_textBoxClipTop.Value = tileBounds.Top;
				Rectangle2D indexBounds = m_params.IndexBounds;
				m_textBoxIndexBottom.Value = indexBounds.Bottom;
				m_textBoxIndexLeft.Value = indexBounds.Left;
				m_textBoxIndexRight.Value = indexBounds.Right;
				m_textBoxIndexTop.Value = indexBounds.Top;
				string tileFormat = m_params.TileFormat.ToString();
				// The tile format is matched by comparing the enum's ToString with each item's
				// text. If nothing matches, the previous selection stays.
				foreach (object item in m_comboBoxTileFormat.Items)
				{
					if (item.ToString().Equals(tileFormat))
					{
						m_comboBoxTileFormat.SelectedItem = item;
						break;
					}
				}
				foreach (object item in m_comboBoxStorageType.Items)
				{
					// Storage items carry their StorageType in ComboBoxItem.Data, and the first
					// match is selected.
					StorageType storageType = (StorageType)(item as ComboBoxItem).Data;
					if (storageType == m_params.StorageType)
					{
						m_comboBoxStorageType.SelectedItem = item;
						break;
					}
				}
				// Records the storage type the panel was loaded with.
				m_preStorageType = m_params.StorageType;
				// Connection fields are filled from ConnectionInfo only for SCISDB storage. For
				// other types the server, database, user and password boxes are left as they were.
				if (((StorageType)(m_comboBoxStorageType.SelectedItem as ComboBoxItem).Data).Equals(StorageType.SCISDB))
				{
					m_textBoxServer.Text = m_params.ConnectionInfo.Server;
					m_textBoxDatabase.Text = m_params.ConnectionInfo.Database;
					m_textBoxUser.Text = m_params.ConnectionInfo.User;
					m_textBoxPassword.Text = m_params.ConnectionInfo.Password;
				}

				// Runs before the version combo below is set, so it reads m_params.Version
				// directly rather than the combo.
				MapTileTypeEnabled();
				foreach (object item in m_comboBoxCacheVersion.Items)
				{
					if ((MapCacheVersion)(item as ComboBoxItem).Data == m_params.Version)
					{
						m_comboBoxCacheVersion.SelectedItem = item;
						break;
					}
				}

				// Takes the ImageSize enum name from its fifth character on and writes it twice
				// with '*' between. The result is matched against each size item's text.
				string maptileValue = m_params.ImageSize.ToString().Substring(4) + "*" + m_params.ImageSize.ToString().Substring(4);
				foreach (object item in m_comboBoxImageSize.Items)
				{

					if (item.ToString().Equals(maptileValue))
					{
						m_comboBoxImageSize.SelectedItem = item;
						break;
					}
				}
				m_textBoxCacheName.Text = m_params.CacheName;
				SetOutputScaleCaptions();
				m_inChangeParamerterPanel = false;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
			}
			// Repeats the reset so the exception path also ends with the flag false.
			m_inChangeParamerterPanel = false;
		}

		/// <summary>
		/// 框选地图范围或索引范围
		/// </summary>
		/// <param name="action"></param>
		private void DrawRegion(SuperMap.UI.Action action)
		{
			try
			{
				// A fresh dictionary on each call drops any states saved by an earlier pick that
				// was never finished.
				m_beforeStore = new Dictionary<IFormMap, MapsStateStore>();
				// Set to Clip whatever action is passed in.
				m_typeDrawRegion = TypeDrawRegion.Clip;
				foreach (IFormMap item in m_mapForms)
				{
					// Saves the current Action and TrackMode before they are changed, so
					// UnRegister can put them back.
					m_beforeStore[item] = new MapsStateStore(item.MapControl.Action, item.MapControl.TrackMode);
					// Each handler is removed before it is added. Removing a delegate that is not
					// subscribed does nothing, so calling this again never subscribes a handler
					// twice.
					item.MapControl.ActionChanged -= MapControl_ActionChanged;
					item.MapControl.Tracked -= MapControl_Tracked;
					item.MapControl.MouseDown -= MapControl_MouseDown;
					item.MapControl.KeyDown -= MapControl_KeyDown;
					((Form)item).Closing -= FormMapCacheBuilder_Closing;
					// Track mode makes a finished drawing raise Tracked, which the handler hooked
					// below receives.
					item.MapControl.TrackMode = TrackMode.Track;
					item.MapControl.Action = action;
					item.MapControl.ActionChanged += MapControl_ActionChanged;
					item.MapControl.Tracked += MapControl_Tracked;
					item.MapControl.MouseDown += MapControl_MouseDown;
					item.MapControl.KeyDown += MapControl_KeyDown;
					((Form)item).Closing += FormMapCacheBuilder_Closing;
				}

				//隐藏主窗口
				this.Hide();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
			}
		}

		/// <summary>
		/// 设置地图裁剪范围的上下左右坐标
		/// </summary>
		/// <param name="rect"></param>
		private void SetClipTopBottomLeftRight(Rectangle2D rect)
		{
			try
			{
				// Only the text fields change; m_params.Bounds is not written here. On failure the
				// stack trace is logged, not the message.
				m_textBoxClipBottom.Value = rect.Bottom;
				m_textBoxClipLeft.Value = rect.Left;
				m_textBoxClipRight.Value = rect.Right;
				m_textBoxClipTop.Value = rect.Top;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 设置索引范围上下左右坐标
		/// </summary>
		/// <param name="rect"></param>
		private void SetIndexTopBottomLeftRight(Rectangle2D rect)
		{
			try
			{
				m_textBoxIndexBottom.Value = rect.Bottom;
				m_textBoxIndexLeft.Value = rect.Left;
				m_textBoxIndexRight.Value = rect.Right;
				m_textBoxIndexTop.Value = rect.Top;
				// m_params.IndexBounds is written only for Version50 with MultiLevelTile. For
				// other combinations only the boxes show the new rectangle.
				if (m_params.Version == MapCacheVersion.Version50 && m_params.TileType == MapTileType.MultiLevelTile)
				{
					m_params.IndexBounds = rect;
				}

			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		///  初始化窗体控件的资源
		/// </summary>
		private void InitializeResources()
		{
			// TabPage
			m_labelTileType.Text = ProcessingResources.String_MapCache_TileType;
			// Labels, tab pages and buttons take text from the ProcessingResources and Resources
			// string tables, so this must run after the controls exist.
			m_buttonPassword.Text = ProcessingResources.String_Password_Title;
			m_tabPageOtherSetting.Text = ProcessingResources.String_OtherSetting;
			m_tabPageBasic.Text = ProcessingResources.String_BasicSetting;
			m_tabPageBounds.Text = ProcessingResources.String_BoundsSetting;
			m_label_SettingPassword.Text = ProcessingResources.String_Password_label;
			//  分组
			m_groupBoxClipRegion.Text = ProcessingResources.String_CacheBuilder3D_GroupBoxClipRegion;
			m_groupBoxIndexBounds.Text = ProcessingResources.String_CacheBuilder3D_GroupBoxIndexBounds;
			m_groupBoxProperties.Text = ProcessingResources.String_CacheBuilder3D_PictureProperties;
			m_groupBoxOutputInfo.Text = ProcessingResources.String_CacheBuilder3D_GroupBoxOutputInfo;
			// 工具条
			m_toolStripSplitButtonExport.Text = Resources.String_ToolBar_Export;
			m_toolStripSplitButtonExport.Image = Resources.Image_ToolButton_Export;
			m_toolStripSplitButtonImport.Text = Resources.String_ToolBar_Import;
			m_toolStripSplitButtonImport.Image = Resources.Image_ToolButton_Import;

			// The configuration items and the scale XML items are separate entries. The two XML
			// items share the DefaultScale image.
			m_importConfiurationToolStripMenuItem.Image = ProcessingResources.Image_ToolButton_ImportScale;
			m_importConfiurationToolStripMenuItem.Text = ProcessingResources.String_ImportConfiguration;
			m_exportConfigurationToolStripMenuItem.Image = ProcessingResources.Image_ToolButton_ExportScale;
			m_exportConfigurationToolStripMenuItem.Text = ProcessingResources.String_ExportConfiguration;
			m_importXMLToolStripMenuItem.Image = Resources.Image_ToolButton_DefaultScale;
			m_importXMLToolStripMenuItem.Text = ProcessingResources.String_ImportScale;
			m_exportXMLToolStripMenuItem.Image = Resources.Image_ToolButton_DefaultScale;
			m_exportXMLToolStripMenuItem.Text = ProcessingResources.String_ExportScale;
			
			
			m_toolStripButtonDefaultScale.Image = Resources.Image_ToolButton_DefaultScale;
			m_toolStripButtonAddScale.Image = Resources.Image_ToolButton_AddScale;
			m_toolStripButtonRemoveScale.Image = Resources.Image_ToolButton_Delete;
			m_toolStripButtonSelectAllScale.Image = Resources.Image_ToolButton_SelectAll;
			m_toolStripButtonSelectInvertScale.Image = Resources.Image_ToolButton_SelectInverse;
			m_toolStripMenuItemaddScale.Text = ProcessingResources.String_CacheBuilder3D_ButtonAddScale;
			m_toolStripMenuItemaddDefaultScale.Text = ProcessingResources.String_CacheBuilder3D_DefaultScales;
			m_toolStripMenuItemaddScale.Image = Resources.Image_ToolButton_AddScale;
			m_toolStripMenuItemaddDefaultScale.Image = Resources.Image_ToolButton_DefaultScale;
			m_toolStripDropDownButtonAddscale.Image = Resources.Image_ToolButton_AddScale;
			m_toolStripDropDownButtonAddscale.Text = ProcessingResources.String_CacheBuilder3D_ButtonAddScale;
			m_toolStripButtonDefaultScale.ToolTipText = ProcessingResources.String_CacheBuilder3D_DefaultScales;
			m_toolStripButtonAddScale.ToolTipText = ProcessingResources.String_CacheBuilder3D_ButtonAddScale;
			m_toolStripButtonRemoveScale.ToolTipText = Resources.String_ToolBar_Remove;
			m_toolStripButtonSelectAllScale.ToolTipText = Resources.String_ToolBar_SelectAll;
			m_toolStripButtonSelectInvertScale.ToolTipText = Resources.String_ToolBar_SelectInverse;

			m_ColumnNumber.HeaderText = Resources.String_ColumnHeader_Index;
			m_ColumnLevels.HeaderText = ProcessingResources.String_CacheBuilder3D_ColumnLevel;
			m_ColumnScale.HeaderText = ProcessingResources.String_CacheBuilder3D_ColumnScale;
			m_ColumnCaption.HeaderText = ProcessingResources.String_CacheBuilder3D_ColumnCaption;

			// The clip and index groups reuse the same top, bottom, left and right label strings.
			m_labelClipTop.Text = ProcessingResources.String_CacheBuilder3D_LabelTop;
			m_labelClipBottom.Text = ProcessingResources.String_CacheBuilder3D_LabelBottom;
			m_labelClipLeft.Text = ProcessingResources.String_CacheBuilder3D_LabelLeft;
			m_labelClipRight.Text = ProcessingResources.String_CacheBuilder3D_LabelRight;


			m_labelIndexTop.Text = ProcessingResources.String_CacheBuilder3D_LabelTop;
			m_labelIndexBottom.Text = ProcessingResources.String_CacheBuilder3D_LabelBottom;
			m_labelIndexLeft.Text = ProcessingResources.String_CacheBuilder3D_LabelLeft;
			m_labelIndexRight.Text = ProcessingResources.String_CacheBuilder3D_LabelRight;

			//选项
			m_checkBoxIsTransparent.Text = ProcessingResources.String_CacheBuilder3D_IsTransparent;
			m_checkBoxAutoCloseDialog.Text = Resources.String_CheckBox_CloseDialog;
			m_checkBoxDisplayProgressForm.Text = ProcessingResources.String_DisplayProgressForm;
			m_checkBoxFilterSelectedLyr.Text = ProcessingResources.String_CacheBuilder3D_FilterSelectLayer;
			// Button
			m_buttonClipCurrentWindow.Text = ProcessingResources.String_CacheBuilder_ButtonCurrentWindow;
			m_buttonClipEntireMap.Text = ProcessingResources.String_CacheBuilder_ButtonEntireMap;
			m_buttonClipGeometryBounds.Text = ProcessingResources.String_CacheBuilder3D_ButtonGeometryBounds;
			// The index buttons reuse the clip buttons' current-window, entire-map and
			// geometry-bounds captions.
			m_buttonIndexCurrentWindow.Text = ProcessingResources.String_CacheBuilder_ButtonCurrentWindow;
			m_buttonIndexEntireMap.Text = ProcessingResources.String_CacheBuilder_ButtonEntireMap;
			m_buttonIndexSelectObject.Text = ProcessingResources.String_CacheBuilder3D_ButtonGeometryBounds;
			// 按钮
			m_buttonBuild.Text = ProcessingResources.String_CacheBuilder3D_ButtonBuild;
			m_buttonCancel.Text = Resources.String_Button_Cancel;
			// 标签
			m_labelCacheVersion.Text = ProcessingResources.String_CacheBuilder3D_LabelCacheStrategy;
			m_labelStorageType.Text = ProcessingResources.String_CacheBuilder3D_StorageType;
			m_labelImageType.Text = ProcessingResources.String_CacheBuilder3D_ImageType;
			m_labelImageCompress.Text = ProcessingResources.String_CacheBuilder3D_ImageCompress;
			m_labelImageSize.Text = ProcessingResources.String_CacheBuilder3DSCT_LabelSampleSize;
			m_labelServer.Text = ProcessingResources.String_Label_Server;
			m_labelDatabase.Text = ProcessingResources.String_Label_Database;
			m_labelUser.Text = ProcessingResources.String_Label_User;
			m_labelPassword.Text = ProcessingResources.String_Label_Password;
			m_labelCacheName.Text = ProcessingResources.String_CacheBuilder3D_LabelCacheName;
			m_labelOutputFolder.Text = ProcessingResources.String_CacheBuilder3D_LabelOutputFolder;
			m_checkBoxFillMargin.Text = ProcessingResources.String_CacheBuilder3D_CheckBoxFillMargin;
			m_textBoxOutputFolder.Description = ProcessingResources.String_OutputFolderDescription;
			//分组
			m_groupBoxFormatSettings.Text = ProcessingResources.String_MapCacheBuilderFormatSettings;
			m_groupBoxPathSettings.Text = ProcessingResources.String_MapCacheBuilderPathSettings;

			m_labelConfigFile.Text = ProcessingResources.String_MapCacheBuilderConfigFile;
			m_uiCheckBoxIsUpdate.Text = ProcessingResources.String_MapCacheBuilderUpdate;
			m_checkBoxKeepOn.Text = ProcessingResources.String_MapCacheBuilderKeepOn;
		}

		/// <summary>
		/// 初始化缓存比例
		/// </summary>
		private void InitGlobalCacheStatus()
		{
			try
			{
				// An existing list is cleared and reused; otherwise a new one is created.
				if (m_globalCacheStatus != null)
				{
					m_globalCacheStatus.Clear();
				}
				else
				{
					m_globalCacheStatus = new List<GlobalCacheStatus>();
				}
				List<int> levels = new List<int>();
				// Levels 0 through 21 inclusive, 22 in all.
				for (int i = 0; i <= 21; i++)
				{
					levels.Add(i);
				}
				// The result is keyed by scale, so levels that map to the same scale end up as one
				// entry.
				Dictionary<double, string> fullscale = m_params.GlobalLevelToScale(levels.ToArray());
				int tempLevel = 0;
				foreach (KeyValuePair<double, string> kvp in fullscale)
				{
					GlobalCacheStatus gcs = new GlobalCacheStatus();
					gcs.Level = kvp.Value;//文字描述，1级
					gcs.Scale = kvp.Key;
					// The counter follows enumeration order, so entries seen at counts 0 to 4
					// start checked and all later ones start unchecked.
					gcs.Checked = tempLevel++ < 5;
					m_globalCacheStatus.Add(gcs);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 修改指定比例尺的值
		/// </summary>
		/// <param name="oldScale">旧比例尺</param>
		/// <param name="newScale">新比例尺</param>
		/// <param name="caption">标注</param>
		private void RefershSpecifiedScale(double oldScale, double newScale, string caption)
		{
			try
			{
				// Strips a leading "1:", so "1:5000" is stored as "5000".
				string preFix = "1:";
				if (caption.StartsWith(preFix))
				{
					caption = caption.Substring(2);
				}
				// Removes the old key before adding the new one. If newScale is already another
				// key, Add throws and the catch logs it, and oldScale stays removed.
				m_params.OutputScaleCaptions.Remove(oldScale);
				m_params.OutputScaleCaptions.Add(newScale, caption);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 钩子反注册
		/// </summary>
		public void UnRegister()
		{
			try
			{
				// Detaches the handlers DrawRegion attached, plus GeometrySelected. Action and
				// TrackMode are restored only for maps with a saved entry, so without an earlier
				// DrawRegion only the handlers are removed.
				foreach (IFormMap item in m_mapForms)
				{
					((Form)item).Closing -= FormMapCacheBuilder_Closing;
					item.MapControl.ActionChanged -= MapControl_ActionChanged;
					item.MapControl.GeometrySelected -= MapControl_GeometrySelected;
					item.MapControl.Tracked -= MapControl_Tracked;
					item.MapControl.MouseDown -= MapControl_MouseDown;
					item.MapControl.KeyDown -= MapControl_KeyDown;
					if (m_beforeStore != null && m_beforeStore.ContainsKey(item))
					{
						MapsStateStore beforestore = m_beforeStore[item];
						item.MapControl.Action = beforestore.Action;
						item.MapControl.TrackMode = beforestore.TrackMode;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// Ends picking a region on the maps: undoes what DrawRegion and the select buttons set up
		/// (handlers off, each map's Action and TrackMode restored) and shows this window again.
		/// </summary>
		private void AfterSetClipRegion()
		{
			// Clearing after the restore keeps a later UnRegister from applying the same saved
			// states again.
			UnRegister();
			if (m_beforeStore != null)
			{
				m_beforeStore.Clear();
			}
			Show();
		}

		/// <summary>
		/// 对地图比例尺进行排序
		/// </summary>
		/// <param name="isAscendScale"></param>
		private void ScaleSort(bool isAscendScale)
		{
			// Copies the keys and sorts them in ascending order.
			List<double> scales = new List<double>();
			foreach (double item in m_params.OutputScaleCaptions.Keys)
			{
				double scale = item;
				scales.Add(scale);
			}

			scales.Sort();//无参数，默认升序

			// A snapshot copy lets captions be looked up after the live dictionary is cleared.
			Dictionary<double, string> SortCaptions = new Dictionary<double, string>(m_params.OutputScaleCaptions);

			m_params.OutputScaleCaptions.Clear();

			// With keys 1000, 500 and 2000, scales is [500, 1000, 2000]. True re-adds them as
			// 2000, 1000, 500, taking the largest value first; false re-adds them as 500, 1000,
			// 2000.
			if (isAscendScale)
			{
				for (int i = 0; i < scales.Count; i++)
				{
					m_params.OutputScaleCaptions.Add(scales[scales.Count - 1 - i], SortCaptions[scales[scales.Count - 1 - i]]);
				}
			}
			else
			{
				for (int i = 0; i < scales.Count; i++)
				{
					m_params.OutputScaleCaptions.Add(scales[i], SortCaptions[scales[i]]);
				}
			}

			SortCaptions.Clear();
			// Pushes the reordered captions back out after the rebuild.
			SetOutputScaleCaptions();
		}

        /// <summary>
        /// Returns the localized explanation text for a cache version. Version20 and Version21
        /// share one text; any other value, or an exception while reading a resource, gives an
        /// empty string.
        /// </summary>
        private string GetCacheExplanation(MapCacheVersion version)
		{
            string explanation = "";
            try
			{
				switch (version)
                {
                    case MapCacheVersion.Version20:
                    case MapCacheVersion.Version21:
                        explanation = ProcessingResources.String_MapCacheVersion20_Explanation;
                        break;
                    case MapCacheVersion.Version30:
                        explanation = ProcessingResources.String_MapCacheVersion30_Explanation;
                        break;
                    case MapCacheVersion.Version31:
                        explanation = ProcessingResources.String_MapCacheVersion31_Explanation;
                        break;
                    case MapCacheVersion.Version40:
                        explanation = ProcessingResources.String_MapCacheVersion40_Explanation;
						break;
					case MapCacheVersion.Version50:
						explanation = ProcessingResources.String_MapCacheVersion50_Explanation;
						break;
				}
			}
			catch
			{
			}
            return explanation;
		}
		
        private void MapTileTypeEnabled()
        {
            try
            {
				bool isEnable = false;
				// Update and keep-on count only when their check box is both enabled and checked.
				bool isUpdate = m_uiCheckBoxIsUpdate.Enabled && m_uiCheckBoxIsUpdate.Checked;
				bool isKeepOn = m_checkBoxKeepOn.Enabled && m_checkBoxKeepOn.Checked;
                // Tile type is selectable only for Version50 maps in EarthLongitudeLatitude whose
                // geographic system is WGS1984 with a spheroid reference.
                if (m_params != null && m_params.Version == MapCacheVersion.Version50
                    && m_params.Map.PrjCoordSys != null && m_params.Map.PrjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude
                    && m_params.Map.PrjCoordSys.GeoCoordSys != null && m_params.Map.PrjCoordSys.GeoCoordSys.Type == GeoCoordSysType.WGS1984
                    && m_params.Map.PrjCoordSys.GeoCoordSys.GeoSpatialRefType == GeoSpatialRefType.Spheroid)
                {
                    isEnable = true;
                }
                // Even on such a map, an active update or keep-on option locks the tile type.
                m_labelTileType.Enabled = isEnable && !isUpdate && !isKeepOn;
                m_comboBoxTileType.Enabled = isEnable && !isUpdate && !isKeepOn;
                if (!isEnable)
                {
                    // When tile type is not allowed, m_params is forced back to MultiLevelTile so
                    // the combo below shows that value.
                    m_params.TileType = MapTileType.MultiLevelTile;
                }
                // The loop does not break, so the last item whose Data equals m_params.TileType is
                // selected.
                foreach (var item in m_comboBoxTileType.Items)
                {
                    MapTileType mapTileType = (MapTileType)(item as ComboBoxItem).Data;
                    if (mapTileType == m_params.TileType)
                    {
                        m_comboBoxTileType.SelectedItem = item;
                    }
                }
                // Calls the combo's handler directly with null arguments, so whatever it does on a
                // selection change runs here even if the selection did not change.
                m_comboBoxTileType_SelectedIndexChanged(null, null);
            }catch{}
        }
	}
}
