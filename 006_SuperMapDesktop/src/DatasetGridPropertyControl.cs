/*
 * Shows the properties of one raster grid dataset and lets the user edit its no-value and color
 * table, apply or reset those edits, and set or remove its clip region. UpdataDatasetGridInfo is
 * the hub: with bSave false it fills the fields from the dataset, and with bSave true it writes
 * the edited values back. Both modes end by clearing the color-scheme flag and disabling Apply and
 * Reset. The no-value box and the color combo turn those buttons back on when the user edits them.
 * After a clip region changes, UpdateActiveForm redraws the active map or scene if it shows this
 * dataset.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
	public partial class DatasetGridPropertyControl : DataPropertyControl
	{
		/// <summary>
		/// Set only by a user selection in the color combo, read when Apply is clicked, and cleared
		/// at the end of every UpdataDatasetGridInfo call, so the color table is rebuilt only after
		/// a real choice.
		/// </summary>
		private bool m_isColorSchemeChanged;
		private DatasetGrid m_datasetGrid;

		/// <summary>
		/// The combo is filled before SetModifyed(false), so the control starts with Apply and
		/// Reset disabled.
		/// </summary>
		public DatasetGridPropertyControl()
		{
			InitializeComponent();
			this.m_textBoxNoValue.ValueType = TextBoxNumeric.NumericType.Double;
			this.m_comboBoxColorScheme.InitializeColorScheme();
			SetModifyed(false);
			this.Load += new EventHandler(DatasetGridPropertyControl_Load);
			this.m_buttonSetClipRegion.Click += new EventHandler(m_buttonSetClipRegion_Click);
			this.m_buttonRemoveClipRegion.Click += new EventHandler(m_buttonRemoveClipRegion_Click);
		}

		public DatasetGrid DatasetGrid
		{
			get
			{
				return m_datasetGrid;
			}

			set
			{
				// The field is also reassigned inside load mode, so later handlers act on the
				// dataset last loaded.
				this.m_datasetGrid = value;
				UpdataDatasetGridInfo(this.m_datasetGrid, false);
			}
		}

		void DatasetGridPropertyControl_Load(object sender, EventArgs e)
		{
			try
			{
				ProcessUIString();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// This handler is attached only inside load mode, after the default scheme is selected, so
		/// only user choices mark the control as modified.
		/// </summary>
		void m_comboBoxColorScheme_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				SetModifyed(true);
				m_isColorSchemeChanged = true;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// The dialog works on the current dataset. Remove is re-enabled from the dataset's clip
		/// region whether the dialog returns OK or not, because the region may have changed either
		/// way.
		/// </summary>
		void m_buttonSetClipRegion_Click(object sender, EventArgs e)
		{
			try
			{
				// 设置裁剪线对象
				_FormSetRasterClipRegion form = new _FormSetRasterClipRegion(this.m_datasetGrid);
				if (form.ShowDialog() == DialogResult.OK)
				{
					// 更新打开的地图
					this.UpdateActiveForm();
				}
				this.m_buttonRemoveClipRegion.Enabled = (this.m_datasetGrid != null && this.m_datasetGrid.ClipRegion != null);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// A missing dataset makes the first statement throw; the exception is caught and logged,
		/// and the button state is left as it was.
		/// </summary>
		void m_buttonRemoveClipRegion_Click(object sender, EventArgs e)
		{
			try
			{
				// 清空裁剪线对象
				this.m_datasetGrid.ClipRegion = null;
				string message = string.Format(DataViewResources.String_Message_RemoveClipRegionSuccess, this.m_datasetGrid.Name);
				Application.ActiveApplication.Output.Output(message);
				this.m_buttonRemoveClipRegion.Enabled = false;
				// 更新打开的地图
				this.UpdateActiveForm();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Reloads every field from the dataset, which discards any unsaved edits.
		/// </summary>
		private void m_buttonResume_Click(object sender, EventArgs e)
		{
			try
			{
				UpdataDatasetGridInfo(this.m_datasetGrid, false);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Saves first and only then raises the change event, so listeners see the dataset already
		/// updated.
		/// </summary>
		private void m_buttonApply_Click(object sender, EventArgs e)
		{
			try
			{
				UpdataDatasetGridInfo(this.m_datasetGrid, true);
				this.OnDataPropertyChanged();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Setting Value in load mode also fires this handler, but the SetModifyed(false) at the
		/// end of that load undoes it.
		/// </summary>
		private void m_textBoxNoValue_TextChanged(object sender, EventArgs e)
		{
			try
			{
				SetModifyed(true);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void ProcessUIString()
		{
			this.m_buttonApply.Text = Resources.String_Button_Apply;
			this.m_buttonResume.Text = UI.Properties.ControlsResources.String_Button_ReSet;
			this.m_groupBoxExtremum.Text = DataViewResources.String_DatasetGridPropertyControl_GroupBoxExtremum;
			this.m_groupBoxImageProperty.Text = DataViewResources.String_DatasetGridPropertyControl_GroupBoxImageProperty;
			this.m_groupBoxOther.Text = DataViewResources.String_DatasetGridPropertyControl_GroupBoxOther;
			this.m_labelHasPyramid.Text = DataViewResources.String_DatasetGridPropertyControl_LabelHasPyramid;
			this.m_labelClipRegion.Text = DataViewResources.String_DatasetGridPropertyControl_LabelClipRegion;
			this.m_labelHeight.Text = DataViewResources.String_DatasetGridPropertyControl_LabelHeight;
			this.m_labelPixelFormat.Text = DataViewResources.String_DatasetGridPropertyControl_LabelPixelFormat;
			this.m_labelMaxValue.Text = DataViewResources.String_DatasetGridPropertyControl_LabelMaxValue;
			this.m_labelMinValue.Text = DataViewResources.String_DatasetGridPropertyControl_LabelMinValue;
			this.m_labelNoValue.Text = DataViewResources.String_DatasetGridPropertyControl_LabelNoValue;
			this.m_labelWidth.Text = DataViewResources.String_DatasetGridPropertyControl_LabelWidth;
			this.m_labelXPixelFormat.Text = DataViewResources.String_DatasetGridPropertyControl_LabelXPixelFormat;
			this.m_labelYPixelFormat.Text = DataViewResources.String_DatasetGridPropertyControl_LabelYPixelFormat;
			this.m_groupBoxColorTable.Text = DataViewResources.String_GroupBox_ColorTable;
			this.m_labelColorScheme.Text = DataViewResources.String_Label_ColorScheme;
			this.m_buttonSetClipRegion.Text = DataViewResources.String_Button_Set;
			this.m_buttonRemoveClipRegion.Text = DataViewResources.String_Button_ReSet;
		}

		/// <summary>
		/// IsModifyed and both buttons always follow the same flag. Enabled is written only when it
		/// differs, and any exception here is swallowed.
		/// </summary>
		private void SetModifyed(bool bModifyed)
		{
			try
			{
				this.IsModifyed = bModifyed;

				if (this.m_buttonApply.Enabled != bModifyed)
				{
					this.m_buttonApply.Enabled = bModifyed;
				}
				if (this.m_buttonResume.Enabled != bModifyed)
				{
					this.m_buttonResume.Enabled = bModifyed;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Nothing happens if no scheme is selected, no dataset is set, or the scheme has no key
		/// colors.
		/// </summary>
		private void SetColorTable()
		{
			try
			{
				UI.ColorScheme colorScheme = this.m_comboBoxColorScheme.SelectedColorScheme;
				if (colorScheme != null && this.m_datasetGrid != null)
				{
					int count = colorScheme.KeyColors.Count;
					if (count > 0)
					{
						// 每两个颜色间内插数
						int intervalCount = Convert.ToInt32(colorScheme.IntervalColorCount);
						// 实际的颜色个数
						int sum = (count - 1) * intervalCount + count;
						// 像素值小于颜色个数时自动转变为对应的值
						sum = Math.Min(sum, Convert.ToInt32(this.m_datasetGrid.MaxValue - this.m_datasetGrid.MinValue + 1));

						// For example, 5 key colors with 10 interpolated colors between each pair
						// give 4*10+5 = 45 colors. If the values span 0 to 19, the range gives 20,
						// so only 20 colors are made.
						Colors colors = this.m_comboBoxColorScheme.SelectedColorScheme.MakeColors(sum);
						// 为栅格数据集赋予对应的颜色表
						this.m_datasetGrid.ColorTable = colors;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Only the active window is checked, and each branch refreshes at most once.
		/// </summary>
		private void UpdateActiveForm()
		{
			IFormMap formMap = Application.ActiveForm as IFormMap;
			if (formMap != null)
			{
				List<SuperMap.Mapping.Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
				foreach (SuperMap.Mapping.Layer layer in layers)
				{
					if (layer.Dataset == this.m_datasetGrid)
					{
						//激活的地图窗口中包含所设置的图层
						formMap.MapControl.Map.Refresh();
						break;
					}
				}
			}
			else
			{
				// A scene looks first at its terrain layers and then at its 3D dataset layers. The
				// second pass runs only if the first found no match.
				IFormScene formScene = Application.ActiveForm as IFormScene;
				if (formScene != null)
				{
					bool find = false;
					foreach (SuperMap.Realspace.TerrainLayer layer in formScene.SceneControl.Scene.TerrainLayers)
					{
						if (layer.Dataset == this.m_datasetGrid)
						{
							formScene.SceneControl.Scene.Refresh();
							find = true;
							break;
						}
					}

					if (!find)
					{
						foreach (SuperMap.Realspace.Layer3D layer3d in formScene.SceneControl.Scene.Layers)
						{
							SuperMap.Realspace.Layer3DDataset layer3D = layer3d as SuperMap.Realspace.Layer3DDataset;
							if (layer3D != null && layer3D.Dataset == this.m_datasetGrid)
							{
								formScene.SceneControl.Scene.Refresh();
								break;
							}
						}
					}
				}
			}
		}


		internal void UpdataDatasetGridInfo(DatasetGrid datasetGrid, bool bSave)
		{
			try
			{
				if (bSave)
				{
					this.m_datasetGrid.NoValue = Convert.ToDouble(this.m_textBoxNoValue.Text);
					if (m_isColorSchemeChanged)
					{
						SetColorTable();
					}
				}
				else
				{
					this.m_datasetGrid = datasetGrid;

					// 设置图像属性
					this.m_textBoxPixelFormat.Text = CommonToolkit.PixelFormatWrap.GetPixelFormatName(datasetGrid.PixelFormat);
					// The cell size is the bounds extent divided by the cell count, for example
					// 1000 units across 500 columns shown as 2.
					this.m_textBoxXPixelFormat.Text = (datasetGrid.Bounds.Width / datasetGrid.Width).ToString();
					this.m_textBoxYPixelFormat.Text = (datasetGrid.Bounds.Height / datasetGrid.Height).ToString();
					this.m_textBoxNoValue.Value = datasetGrid.NoValue;
					this.m_textBoxHeight.Text = datasetGrid.Height.ToString();
					this.m_textBoxWidth.Text = datasetGrid.Width.ToString();

					//设置极值
					this.m_textBoxMaxValue.Text = datasetGrid.MaxValue.ToString();
					this.m_textBoxMinValue.Text = datasetGrid.MinValue.ToString();

					if (this.m_comboBoxColorScheme.IsColorSchemeManagerChanged)
					{
						this.m_comboBoxColorScheme.InitializeColorScheme();
					}
					// The handler is detached while the default scheme is selected, so a reload
					// does not count as a user change. A negative index from the name lookup is
					// clamped to the first scheme.
					this.m_comboBoxColorScheme.SelectedIndexChanged -= new EventHandler(m_comboBoxColorScheme_SelectedIndexChanged);
					this.m_comboBoxColorScheme.SelectedIndex = Math.Max(UI.ColorSchemeManager.Manager.GetColorSchemeIndexByName("DefaultGrid"), 0);
					this.m_comboBoxColorScheme.SelectedIndexChanged += new EventHandler(m_comboBoxColorScheme_SelectedIndexChanged);

					//设置其他信息
					if (datasetGrid.HasPyramid)
					{
						this.m_textBoxHasPyramid.Text = DataViewResources.String_Yes;
					}
					else
					{
						this.m_textBoxHasPyramid.Text = DataViewResources.String_Not;
					}

					// A read-only dataset or datasource locks editing. Remove is enabled only when
					// editing is allowed and a clip region already exists.
					bool enable = false;
					bool clipRegionEnable = false;
					if (this.m_datasetGrid.IsReadOnly || this.m_datasetGrid.Datasource.IsReadOnly)
					{
						this.m_textBoxNoValue.ReadOnly = true;
						this.m_comboBoxColorScheme.Enabled = false;
					}
					else
					{
						this.m_textBoxNoValue.ReadOnly = false;
						this.m_comboBoxColorScheme.Enabled = true;
						enable = true;
						clipRegionEnable = datasetGrid.ClipRegion != null;
					}
					this.m_buttonSetClipRegion.Enabled = enable;
					this.m_buttonRemoveClipRegion.Enabled = clipRegionEnable;
				}

				// Reached after a successful save or load, leaving the control in an unmodified
				// state.
				this.m_isColorSchemeChanged = false;
				SetModifyed(false);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
	}
}
