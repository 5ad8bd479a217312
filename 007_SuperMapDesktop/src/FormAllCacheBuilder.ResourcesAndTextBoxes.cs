/*
 * Localizes the cache-building form's text and applies edits made in its parameter panel to the
 * _CacheBuilderBase objects that m_params maps from the selected grid rows in m_selectedRow. Most
 * handlers write only when m_selectedRow is set and m_inChangeParamerterPanel is false, so
 * refilling the panel from a builder does not write its own values back. The four bounds boxes
 * each replace one edge of every selected builder's Rectangle2D. The cache-name handler validates
 * the text and derives a suffixed name for each selected builder. Errors are caught and sent to
 * the application output rather than shown in a dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Data.Processing;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.UI.Controls;

namespace SuperMap.Desktop
{
	public partial class FormAllCacheBuilder : UIForm
	{
		#region 文本初始化
		/// <summary>
		/// 界面资源初始化
		/// </summary>
		private void InitializeResources()
		{
			// If any resource lookup or assignment throws, the assignments after it are skipped,
			// but only the stack trace is logged, so the form still opens with the labels set so
			// far.
			try
			{
				Text = ProcessingResources.String_FormAllCacheBuilder;

				m_labelSceneName.Text = ProcessingResources.String_sceneName;
				m_ColumnDatasetName.HeaderText = ProcessingResources.String_CacheBuilder3D_ColumnDatasetName;
				m_ColumnDataSourceAlia.HeaderText = Properties.Resources.String_ColumnHeader_Datasource;
				m_ColumnCacheType.HeaderText = ProcessingResources.String_CacheBuilder3D_ColumnCacheType;
				m_ColumnTilingType.HeaderText = ProcessingResources.String_SceneCache_TileType;
				m_groupBoxClipRegion.Text = ProcessingResources.String_CacheBuilder3D_GroupBoxClipRegion;
				m_checkBoxDefaultBounds.Text = ProcessingResources.String_CacheBuilder3D_ButtonDefault;
				m_buttonGeometryBounds.Text = ProcessingResources.String_CacheBuilder3D_ButtonGeometryBounds;
				m_labelTop.Text = ProcessingResources.String_CacheBuilder3D_LabelTop;
				m_labelBottom.Text = ProcessingResources.String_CacheBuilder3D_LabelBottom;
				m_labelLeft.Text = ProcessingResources.String_CacheBuilder3D_LabelLeft;
				m_labelRight.Text = ProcessingResources.String_CacheBuilder3D_LabelRight;
				m_labelCacheName.Text = ProcessingResources.String_CacheBuilder3D_LabelCacheName;
				m_labelOutputFolder.Text = ProcessingResources.String_CacheBuilder3D_LabelOutputFolder;

				m_labelStorageType.Text = ProcessingResources.String_CacheBuilder3D_StorageType;
				m_labelPassword.Text = ProcessingResources.String_CacheBuilder3D_Password;
				m_labelConfirm.Text = ProcessingResources.String_CacheBuilder3D_Confirm;
				m_buttonBuild.Text = ProcessingResources.String_CacheBuilder3D_ButtonBuild;
				m_buttonCancel.Text = Properties.Resources.String_Button_Close;
				m_buttonSet.Text = Properties.Resources.String_Button_Setting;


				m_labelImageType.Text = ProcessingResources.String_CacheBuilder3D_ImageType;
				m_labelImageCompress.Text = ProcessingResources.String_CacheBuilder3D_ImageCompress;
				this.m_labelTileWidth.Text = ProcessingResources.String_Label_TileWidth;
				// Builds the help text for the tile width label as a table of level, scale and
				// tile width. {0,N} right-aligns a value in N characters, and N shrinks as the
				// level gets a digit longer or the value gets shorter, to keep the columns roughly
				// lined up. For example, "1:295829355" has 11 characters, so {0,21} pads it with
				// 10 spaces.
				string tileInfo = ProcessingResources.String_Message_LevelInfo + "\r\n";
				tileInfo += ProcessingResources.String_Message_Level
					+ string.Format("{0,9}\t", ProcessingResources.String_Message_Scale)
					+ string.Format("{0,27}\t", ProcessingResources.String_Message_Tile) + "\r\n";
				// Each row halves the previous row's scale denominator and tile width, for example
				// 20037508.34 / 2 = 10018754.17 from level 0 to level 1. The last row has no
				// trailing line break.
				tileInfo += "0" + string.Format("{0,21}\t", "1:295829355") + string.Format("{0,16}\t", "20037508.34") + "\r\n";
				tileInfo += "1" + string.Format("{0,21}\t", "1:147914678") + string.Format("{0,16}\t", "10018754.17") + "\r\n";
				tileInfo += "2" + string.Format("{0,20}\t", "1:73957339") + string.Format("{0,15}\t", "5009377.09") + "\r\n";
				tileInfo += "3" + string.Format("{0,20}\t", "1:36978669") + string.Format("{0,15}\t", "2504688.54") + "\r\n";
				tileInfo += "4" + string.Format("{0,20}\t", "1:18489335") + string.Format("{0,15}\t", "1252344.27") + "\r\n";
				tileInfo += "5" + string.Format("{0,19}\t", "1:9244667") + string.Format("{0,14}\t", "626172.14") + "\r\n";
				tileInfo += "6" + string.Format("{0,19}\t", "1:4622334") + string.Format("{0,14}\t", "313086.07") + "\r\n";
				tileInfo += "7" + string.Format("{0,19}\t", "1:2311167") + string.Format("{0,14}\t", "156543.03") + "\r\n";
				tileInfo += "8" + string.Format("{0,19}\t", "1:1155583") + string.Format("{0,13}\t", "78271.52") + "\r\n";
				tileInfo += "9" + string.Format("{0,18}\t", "1:577792") + string.Format("{0,13}\t", "39135.76") + "\r\n";
				tileInfo += "10" + string.Format("{0,16}\t", "1:288896") + string.Format("{0,13}\t", "19567.88") + "\r\n";
				tileInfo += "11" + string.Format("{0,16}\t", "1:144448") + string.Format("{0,12}\t", "9783.94") + "\r\n";
				tileInfo += "12" + string.Format("{0,15}\t", "1:72224") + string.Format("{0,24}\t", "4891.97") + "\r\n";
				tileInfo += "13" + string.Format("{0,15}\t", "1:36112") + string.Format("{0,24}\t", "2445.98") + "\r\n";
				tileInfo += "14" + string.Format("{0,15}\t", "1:18056") + string.Format("{0,24}\t", "1222.99") + "\r\n";
				tileInfo += "15" + string.Format("{0,14}\t", "1:9028") + string.Format("{0,23}\t", "611.50") + "\r\n";
				tileInfo += "16" + string.Format("{0,14}\t", "1:4514") + string.Format("{0,23}\t", "305.75") + "\r\n";
				tileInfo += "17" + string.Format("{0,14}\t", "1:2257") + string.Format("{0,23}\t", "152.87") + "\r\n";
				tileInfo += "18" + string.Format("{0,14}\t", "1:1128") + string.Format("{0,22}\t", "76.44") + "\r\n";
				tileInfo += "19" + string.Format("{0,13}\t", "1:564") + string.Format("{0,22}\t", "38.22") + "\r\n";
				tileInfo += "20" + string.Format("{0,13}\t", "1:282") + string.Format("{0,22}\t", "19.11") + "\r\n";
				tileInfo += "21" + string.Format("{0,13}\t", "1:141") + string.Format("{0,21}\t", "9.55");
				// The error provider is used as a help marker. It shows a non-blinking help icon
				// right of the tile width label, and SetError's text becomes the tooltip shown on
				// hover.
				this.m_errorProviderTileInfo.Icon = UI.Properties.ControlsResources.Icon_Help;
				this.m_errorProviderTileInfo.BlinkStyle = ErrorBlinkStyle.NeverBlink;
				this.m_errorProviderTileInfo.SetIconAlignment(this.m_labelTileWidth, ErrorIconAlignment.MiddleRight);
				this.m_errorProviderTileInfo.SetError(this.m_labelTileWidth, tileInfo);

				m_uiLabelTileUnit.Text = Properties.Resources.String_DistanceUnit_Meter;
				m_labelField.Text = ProcessingResources.String_NetFormWorkLabelFieldsInfo;
				m_ColumnLevels.HeaderText = ProcessingResources.String_CacheBuilder3D_ColumnLevel;
				m_ColumnScale.HeaderText = ProcessingResources.String_CacheBuilder3D_ColumnScale;
				m_checkBoxAutoCloseDialog.Text = Properties.Resources.String_CheckBox_CloseDialog;

				//ToolStrip
				m_toolStripButtonAdd.Text = ProcessingResources.String_CacheBuilder3D_ButtonAdd;
				m_toolStripButtonAddImage.Text = ProcessingResources.String_CacheBuilder3D_ButtonAddImage;
				m_toolStripButtonRemove.Text = Properties.Resources.String_ToolBar_Remove;
				m_toolStripButtonSelectAll.Text = Properties.Resources.String_ToolBar_SelectAll;
				m_toolStripButtonSelectInvert.Text = Properties.Resources.String_ToolBar_SelectInverse;

				this.m_labelSampleSize.Text = ProcessingResources.String_CacheBuilder3DSCT_LabelSampleSize;

				//tooltip
				this.m_toolStripButtonAdd.ToolTipText = ProcessingResources.String_CacheBuilder3D_ButtonAdd;
				this.m_toolStripButtonAddImage.ToolTipText = ProcessingResources.String_CacheBuilder3D_ButtonAddFile;
				this.m_toolStripButtonRemove.ToolTipText = Properties.Resources.String_ToolBar_Remove;
				this.m_toolStripButtonSelectAll.ToolTipText = Properties.Resources.String_ToolBar_SelectAll;
				this.m_toolStripButtonSelectInvert.ToolTipText = Properties.Resources.String_ToolBar_SelectInverse;

				//icon
				this.m_toolStripButtonAdd.Image = Properties.Resources.Image_ToolButton_AddDataset;
				this.m_toolStripButtonAddImage.Image = Properties.Resources.Image_ToolButton_Add;
				this.m_toolStripButtonRemove.Image = Properties.Resources.Image_ToolButton_Delete;
				this.m_toolStripButtonSelectAll.Image = Properties.Resources.Image_ToolButton_SelectAll;
				this.m_toolStripButtonSelectInvert.Image = Properties.Resources.Image_ToolButton_SelectInverse;

				this.m_tabPageDefault.Text = ProcessingResources.String_TabDefault;
				this.m_tabPageScene.Text = ProcessingResources.String_TabSceneProperties;

				// The top and bottom boxes are limited to ±90 and the left and right boxes to
				// ±180, which are the degree ranges of latitude and longitude.
				this.m_textBoxTop.MaxValue = 90;
				this.m_textBoxTop.MinValue = -90;

				this.m_textBoxBottom.MaxValue = 90;
				this.m_textBoxBottom.MinValue = -90;

				this.m_textBoxLeft.MaxValue = 180;
				this.m_textBoxLeft.MinValue = -180;

				this.m_textBoxRight.MaxValue = 180;
				this.m_textBoxRight.MinValue = -180;

				this.m_groupBoxVector.Text = ProcessingResources.String_Group_CacheVectorParams;
				this.m_groupBoxImageTerrian.Text = ProcessingResources.String_Group_ImageAndTerrinaScale;

				this.m_groupBoxSceneBase.Text = ProcessingResources.String_BasicSetting;
				this.m_label_SceneOutputFolder.Text = ProcessingResources.String_CacheBuilder3D_LabelOutputFolder;
				this.m_labelCompressedTextureType.Text = ProcessingResources.String_Label_CompressedTextureType;
				this.m_label_SceneStorageType.Text = ProcessingResources.String_CacheBuilder3D_StorageType;
				this.m_label_ScenePassword.Text = ProcessingResources.String_CacheBuilder3D_Password;
				this.m_label_SceneConfirm.Text = ProcessingResources.String_CacheBuilder3D_Confirm;
				this.m_label_SceneSampleSize.Text = ProcessingResources.String_CacheBuilder3DSCT_LabelSampleSize;
				this.m_checkBoxIsBuildPreCache.Text = ProcessingResources.String_CacheBuilder3D_CheckBoxBuildPreCache;
				this.m_textBoxOutputFolder.Description = ProcessingResources.String_OutputFolderDescription;
				this.m_textBoxWithButton_SceneOutputFolder.Description = ProcessingResources.String_OutputFolderDescription;
				this.m_groupBox_property.Text = ProcessingResources.String_CacheBuilder3D_GroupProperty;
				this.m_groupBox_sceneProperty.Text = ProcessingResources.String_CacheBuilder3D_GroupProperty;
				this.m_labelEncodeType.Text = Properties.Resources.String_Label_EncodeType;

				this.m_uiCheckBoxIsBuildLOD.Text = ProcessingResources.String_VectorCache_BuildLOD;
				this.m_uiLabelSimplificationPercent.Text = ProcessingResources.String_Lable_VectorCache_SimplificationPercent;
				this.m_checkBoxIsBuildPreCache.InformationMode = UICheckBox.InformationType.Icon;
				this.m_checkBoxIsBuildPreCache.InformationText = ProcessingResources.String_checkBoxIsBuildPreCache_Tip;
				this.m_checkBoxDisplayProgressForm.Text = ProcessingResources.String_DisplayProgressForm;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Refills the scene storage type list for the chosen texture compression. Dxt offers mixed
		/// files and pure files, while Pvr4 and Pvr4ThreeQuarter offer only the single option. The
		/// first entry is then selected.
		/// </summary>
		private void ResetStorageType(CompressedTextureType compressedTextureType)
		{
			this.m_comboBox_SceneStorageType.Items.Clear();
			if (compressedTextureType == CompressedTextureType.Dxt)
			{
				m_comboBox_SceneStorageType.Items.Add(ProcessingResources.String_StorageType_MixedFiles);
				m_comboBox_SceneStorageType.Items.Add(ProcessingResources.String_StorageType_PureFiles);
			}
			else if (compressedTextureType == CompressedTextureType.Pvr4 || compressedTextureType == CompressedTextureType.Pvr4ThreeQuarter)
			{
				m_comboBox_SceneStorageType.Items.Add(ProcessingResources.String_StorageType_Single);
			}
			m_comboBox_SceneStorageType.SelectedIndex = 0;
		}
		#endregion

		/// <summary>
		/// Writes the typed top edge into every selected builder. The Focused check means that
		/// values set from code, such as in SetDefaultBounds or when the panel is refilled, do not
		/// reach the builders.
		/// </summary>
		private void m_textBoxTop_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if (m_textBoxTop.Focused && m_selectedRow != null && !m_inChangeParamerterPanel)
				{
					double top;
					try
					{
						top = m_textBoxTop.Value;
						foreach (DataGridViewRow row in m_selectedRow)
						{
							// Only the top edge is replaced; Rectangle2D takes left, bottom,
							// right, top. Bounds (10, 20, 30, 40) with 50 typed become (10, 20,
							// 30, 50).
							_CacheBuilderBase cacheBuilder = m_params[row];
							Rectangle2D bounds = cacheBuilder.Bounds;
							Rectangle2D newbounds = new Rectangle2D(bounds.Left, bounds.Bottom, bounds.Right, top);
							cacheBuilder.Bounds = newbounds;
						}
					}
					catch
					{
						// If reading Value or updating a builder fails, the box is set to "0.0"
						// and then restored to the first selected builder's top. The outer catch
						// only logs the message.
						m_textBoxTop.Text = "0.0";
						if (m_selectedRow.Length > 0)
						{
							var rect = m_params[m_selectedRow[0]].Bounds;
							m_textBoxTop.Value = rect.Top;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
			}
		}

		/// <summary>
		/// Same scheme as the top handler, replacing only the bottom edge of each selected
		/// builder's bounds.
		/// </summary>
		private void m_textBoxBottom_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if (m_textBoxBottom.Focused && m_selectedRow != null && !m_inChangeParamerterPanel)
				{
					double bottom;
					try
					{
						bottom = m_textBoxBottom.Value;
						foreach (DataGridViewRow row in m_selectedRow)
						{
							_CacheBuilderBase cacheBuilder = m_params[row];
							Rectangle2D bounds = cacheBuilder.Bounds;
							Rectangle2D newbounds = new Rectangle2D(bounds.Left, bottom, bounds.Right, bounds.Top);
							cacheBuilder.Bounds = newbounds;
						}
					}
					catch
					{
						// On failure the box is reset and then restored from the first selected
						// builder's bottom edge.
						m_textBoxBottom.Text = "0.0";
						if (m_selectedRow.Length > 0)
						{
							var rect = m_params[m_selectedRow[0]].Bounds;
							m_textBoxBottom.Value = rect.Bottom;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
			}
		}

		/// <summary>
		/// Same scheme as the top handler, replacing only the left edge of each selected builder's
		/// bounds.
		/// </summary>
		private void m_textBoxLeft_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if (m_textBoxLeft.Focused && m_selectedRow != null && !m_inChangeParamerterPanel)
				{
					double left;
					try
					{
						left = m_textBoxLeft.Value;
						foreach (DataGridViewRow row in m_selectedRow)
						{
							_CacheBuilderBase cacheBuilder = m_params[row];
							Rectangle2D bounds = cacheBuilder.Bounds;
							Rectangle2D newbounds = new Rectangle2D(left, bounds.Bottom, bounds.Right, bounds.Top);
							cacheBuilder.Bounds = newbounds;
						}
					}
					catch
					{
						// On failure the box is reset and then restored from the first selected
						// builder's left edge.
						m_textBoxLeft.Text = "0.0";
						if (m_selectedRow.Length > 0)
						{
							var rect = m_params[m_selectedRow[0]].Bounds;
							m_textBoxLeft.Value = rect.Left;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
			}
		}

		/// <summary>
		/// Same scheme as the top handler, replacing only the right edge of each selected builder's
		/// bounds.
		/// </summary>
		private void m_textBoxRight_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if (m_textBoxRight.Focused && m_selectedRow != null && !m_inChangeParamerterPanel)
				{
					double right;
					try
					{
						right = m_textBoxRight.Value;
						foreach (DataGridViewRow row in m_selectedRow)
						{
							_CacheBuilderBase cacheBuilder = m_params[row];
							Rectangle2D bounds = cacheBuilder.Bounds;
							Rectangle2D newbounds = new Rectangle2D(bounds.Left, bounds.Bottom, right, bounds.Top);
							cacheBuilder.Bounds = newbounds;
						}
					}
					catch
					{
						// On failure the box is reset and then restored from the first selected
						// builder's right edge.
						m_textBoxRight.Text = "0.0";
						if (m_selectedRow.Length > 0)
						{
							var rect = m_params[m_selectedRow[0]].Bounds;
							m_textBoxRight.Value = rect.Right;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
			}
		}

		/// <summary>
		/// Validates the cache name and then assigns names to the selected builders. Empty text or
		/// text ending with "." shows an error icon left of the box and leaves the builders
		/// unchanged. Each branch clears the provider first, so at most one message is shown.
		/// </summary>
		private void m_textBoxCacheName_TextChanged(object sender, EventArgs e)
		{
			try
			{
				string sceneCacheName = m_textBoxCacheName.Text;
				if (sceneCacheName == string.Empty)
				{
					m_errorProvider.Clear();
					m_errorProvider.SetIconAlignment(m_textBoxCacheName, ErrorIconAlignment.MiddleLeft);
					m_errorProvider.SetError(m_textBoxCacheName, ProcessingResources.String_Error_CacheName_Empty);
				}
				else if (sceneCacheName.EndsWith("."))
				{
					m_errorProvider.Clear();
					m_errorProvider.SetIconAlignment(m_textBoxCacheName, ErrorIconAlignment.MiddleLeft);
					m_errorProvider.SetError(m_textBoxCacheName, ProcessingResources.String_Error_CacheName_End);
				}
				else
				{
					m_errorProvider.Clear();
					if (m_selectedRow != null && !m_inChangeParamerterPanel)
					{
						if (m_selectedRow.Length == 1)
						{
							// With a single selected row, the builder gets the typed name as it
							// is.
							m_params[m_selectedRow[0]].CacheName = m_textBoxCacheName.Text;
						}
						else if (m_selectedRow.Length > 1)
						{
							// When every grid row is selected, the names follow grid order and the
							// first row keeps the plain name. For name "c" and three rows this
							// gives c, c_1, c_2.
							if (m_selectedRow.Length == m_dataGridViewDataset.Rows.Count)
							{
								int i = 0;
								foreach (DataGridViewRow row in m_dataGridViewDataset.Rows)
								{
									_CacheBuilderBase cacheBuilder = (_CacheBuilderBase)m_params[row];
									if (i == 0)
									{
										cacheBuilder.CacheName = m_textBoxCacheName.Text;
									}
									else
									{
										cacheBuilder.CacheName = m_textBoxCacheName.Text + "_" + i.ToString();
									}
									i++;
								}
							}
							else
							{
								// For a partial multi-selection, every selected builder gets a
								// suffix starting at 1. For two selected rows and "c" this gives
								// c_1, c_2, so no selected builder keeps the plain name.
								int i = 1;
								foreach (DataGridViewRow row in m_selectedRow)
								{
									_CacheBuilderBase cacheBuilder = m_params[row];
									cacheBuilder.CacheName = m_textBoxCacheName.Text + "_" + i.ToString();
									i++;
								}
							}
						}
					}
				}
				// Runs after the error branches too, so the build button state follows the name's
				// validity.
				CheckBuildButtonEnable();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
			}
		}

		/// <summary>
		/// Reads the sample size from the combo text after the first '*'; for example "256*256"
		/// gives 256. Without a '*', IndexOf returns -1 and the whole text is converted.
		/// </summary>
		private void m_comboBoxSampleSize_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!m_inChangeParamerterPanel)
			{
				int sampleSize = 0;

				string sampleSizeStr = m_comboBoxSampleSize.Text;
				int starPosition = sampleSizeStr.IndexOf('*');
				sampleSize = Convert.ToInt32(sampleSizeStr.Substring(starPosition + 1));
				// A size of zero or less is not applied to any builder.
				if (m_selectedRow != null && sampleSize > 0)
				{
					foreach (DataGridViewRow row in m_selectedRow)
					{
						_CacheBuilderBase cacheBuilder = m_params[row];
						cacheBuilder.SampleSize = sampleSize;
						// Field and scale info is refreshed only for non-scene caches with exactly
						// one selected row.
						if (!IsSceneCache && m_selectedRow.Length == 1)
						{
							this.SetFieldAndScales();
						}
					}
				}
			}
		}

		/// <summary>
		/// Empty or whitespace-only input makes the selected builders use the process's current
		/// directory. The shared DefaultFolder always receives the raw text, even outside the
		/// selection guard.
		/// </summary>
		private void m_textBoxOutputFolder_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if (m_selectedRow != null && !m_inChangeParamerterPanel)
				{
					string outputFolder = m_textBoxOutputFolder.Text.Trim();
					if (string.IsNullOrEmpty(outputFolder))
					{
						outputFolder = Directory.GetCurrentDirectory();
					}
					foreach (DataGridViewRow row in m_selectedRow)
					{
						_CacheBuilderBase cacheBuilder = m_params[row];
						cacheBuilder.OutputFolder = outputFolder;
					}
				}
				_CacheBuilderBase.DefaultFolder = m_textBoxOutputFolder.Text;

				this.SetUpdateButtonState();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
			}
		}

		/// <summary>
		/// Returns the selected builders whose CacheName matches, ignoring case, the name of a
		/// subdirectory of the output folder. A missing folder gives an empty array. Any exception,
		/// for example when there is no selection, is swallowed and the builders found so far are
		/// returned.
		/// </summary>
		private _CacheBuilderBase[] GetCanUpdateCache()
		{
			List<_CacheBuilderBase> retCache = new List<_CacheBuilderBase>();
			try
			{
				if (Directory.Exists(m_textBoxOutputFolder.Text))
				{
					DirectoryInfo dictory = new DirectoryInfo(m_textBoxOutputFolder.Text);
					DirectoryInfo[] infos = dictory.GetDirectories();
					for (int i = 0; i < m_selectedRow.Length; i++)
					{
						_CacheBuilderBase cacheBuilder = m_params[m_selectedRow[i]];
						foreach (DirectoryInfo info in infos)
						{
							if (info.Name.ToLower().Equals(cacheBuilder.CacheName.ToLower()))
							{
								retCache.Add(cacheBuilder);
								// Each builder is added at most once, on its first matching
								// directory.
								break;
							}
						}
					}
				}
			}
			catch
			{
			}
			return retCache.ToArray();
		}

		private void SetUpdateButtonState()
		{
			_CacheBuilderBase[] cacheBuilders = GetCanUpdateCache();
		}

		/// <summary>
		/// A password mismatch marks the confirm box; a match clears the mark only under the
		/// selection guard. Both texts are then copied into each selected builder outside that
		/// guard, so the copy also runs while the panel is being refilled.
		/// </summary>
		private void m_textBoxPassword_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if (m_textBoxPassword.Text != m_textBoxConfirm.Text)
				{
					m_errorProviderPassward.Clear();
					m_errorProviderPassward.SetIconAlignment(m_textBoxConfirm, ErrorIconAlignment.MiddleLeft);
					m_errorProviderPassward.SetError(m_textBoxConfirm, ProcessingResources.String_PasseorfUnconfirm);
				}
				else if (m_selectedRow != null && !m_inChangeParamerterPanel)
				{
					m_errorProviderPassward.Clear();
				}
				foreach (DataGridViewRow row in m_selectedRow)
				{
					_CacheBuilderBase cacheBuilder = m_params[row];
					cacheBuilder.Password = m_textBoxPassword.Text;
					cacheBuilder.Confirm = m_textBoxConfirm.Text;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
			}
		}

		/// <summary>
		/// Same logic as the password handler, so the match check runs whichever of the two boxes
		/// changes.
		/// </summary>
		private void m_textBoxConfirm_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if (m_textBoxPassword.Text != m_textBoxConfirm.Text)
				{
					m_errorProviderPassward.Clear();
					m_errorProviderPassward.SetIconAlignment(m_textBoxConfirm, ErrorIconAlignment.MiddleLeft);
					m_errorProviderPassward.SetError(m_textBoxConfirm, ProcessingResources.String_PasseorfUnconfirm);
				}
				else if (m_selectedRow != null && !m_inChangeParamerterPanel)
				{
					m_errorProviderPassward.Clear();
				}
				foreach (DataGridViewRow row in m_selectedRow)
				{
					_CacheBuilderBase cacheBuilder = m_params[row];
					cacheBuilder.Password = m_textBoxPassword.Text;
					cacheBuilder.Confirm = m_textBoxConfirm.Text;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
			}
		}

		/// <summary>
		/// Stores the checkbox state on every selected builder. When it is checked, the four boxes
		/// show the first selected row's dataset bounds, or that builder's stored Bounds when it
		/// has no dataset.
		/// </summary>
		private void m_checkBoxDefaultBounds_CheckedChanged(object sender, EventArgs e)
		{
			if (m_selectedRow != null && !m_inChangeParamerterPanel)
			{

				foreach (DataGridViewRow row in m_selectedRow)
				{
					_CacheBuilderBase cacheBuilder = m_params[row];
					cacheBuilder.isDefaultBounds = m_checkBoxDefaultBounds.Checked;
				}
				if (m_checkBoxDefaultBounds.Checked)
				{
					_CacheBuilderBase cacheBuilder = m_params[m_selectedRow[0]];
					Rectangle2D rect = new Rectangle2D();
					if (cacheBuilder.Dataset != null)
					{
						rect = cacheBuilder.Dataset.Bounds;
					}
					else
					{
						rect = cacheBuilder.Bounds;
					}
					// The bounds boxes are not focused while the checkbox is being toggled, so
					// their TextChanged handlers do not copy these values into the builders'
					// Bounds.
					SetDefaultBounds(rect);
				}
			}
			// The edge boxes are enabled only while default bounds is off. This runs even when the
			// guard skips the builder updates.
			m_textBoxTop.Enabled = !m_checkBoxDefaultBounds.Checked;
			m_textBoxLeft.Enabled = !m_checkBoxDefaultBounds.Checked;
			m_textBoxRight.Enabled = !m_checkBoxDefaultBounds.Checked;
			m_textBoxBottom.Enabled = !m_checkBoxDefaultBounds.Checked;
		}

		/// <summary>
		/// Fills the four edge boxes from a rectangle. If an assignment throws, the boxes after it
		/// keep their old values and the stack trace is logged.
		/// </summary>
		internal void SetDefaultBounds(Rectangle2D rect)
		{
			try
			{
				m_textBoxTop.Value = rect.Top;
				m_textBoxLeft.Value = rect.Left;
				m_textBoxRight.Value = rect.Right;
				m_textBoxBottom.Value = rect.Bottom;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
	}
}
