/*
 * Batch-resamples line, network and region vector datasets, each with its own settings. Each
 * dataset appears as a grid row and as a VectorResampleEntity in m_resampleList, and the two are
 * matched by a "name@alias" string rather than by position. Selecting rows fills
 * m_lastSelectedCellID and loads the first selected entity's values into the parameter controls. A
 * user edit to any control is written back to every selected entity. OK runs DoResample through a
 * progress form; Dataset_Stepped reports progress and passes cancellation both ways, and
 * afterwards any map or scene showing a listed dataset is refreshed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Resources;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.UI.Controls;
using SuperMap.Realspace;
using SuperMap.Realspace.SpatialAnalyst;
using SuperMap.Analyst.SpatialAnalyst;
using System.Drawing.Drawing2D;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// Holds the dataset list and per-dataset settings only while the dialog is open; nothing is
	/// saved once it closes.
	/// </summary>
	internal class _FormVectorResample : UIForm
	{
		/// <summary>
		/// Pairs one dataset with its ResampleInformation and the small-geometry flag that
		/// DoResample passes as the last argument of Resample.
		/// </summary>
		private class VectorResampleEntity
		{
			public DatasetVector Dataset { get; set; }

			public ResampleInformation ResampleInfo { get; set; }

			public bool SaveSmallGeometry { get; set; }

			/// <summary>
			/// Gives "Name@Alias", for example "Roads@World", or an empty string when Dataset is
			/// null. Grid handlers rebuild the same string from the two cell texts, so the cell
			/// contents must keep exactly this format for lookups to succeed.
			/// </summary>
			public string ID
			{
				get
				{
					string id = string.Empty;

					if (this.Dataset != null)
					{
						id = this.Dataset.Name + "@" + this.Dataset.Datasource.Alias;
					}

					return id.Trim();
				}
			}
		}

		struct ResampleTypeEntity
		{
			public ResampleType Value { get; set; }

			public string Name { get; set; }
		}

		/// <summary>
		/// Holds one entry per dataset, added only by AddDataset and removed only together with its
		/// grid row. After a header-click sort the grid order differs from this list's order, which
		/// is why every lookup goes by ID.
		/// </summary>
		private List<VectorResampleEntity> m_resampleList;

		/// <summary>
		/// dataGridview中当前选中行对应的数据集标识
		/// </summary>
		private List<String> m_lastSelectedCellID;

		/// <summary>
		/// 当前正在处理的数据集标识
		/// </summary>
		private string m_currentDatasetName = string.Empty;

		/// <summary>
		/// 进度条窗体
		/// </summary>
		private FormProgressTotalAsyn<bool> m_progressForm;
        /// <summary>
        /// Set by the progress form's cancel event or by Dataset_Stepped. DoResample checks it
        /// before each dataset and after a failure.
        /// </summary>
        private bool m_isCancelOperation;

		/// <summary>
		/// 代表当前处于第几个数据集
		/// </summary>
		private int m_currentIndext;

		private IContainer components;
		private UIToolStrip m_toolStrip;
		private ToolStripButton m_toolButtonAddDataset;
		private ToolStripButton m_toolButtonSelectAll;
		private ToolStripButton m_toolButtonSelectInverse;
		private ToolStripButton m_toolButtonDelete;
		private UIButton m_buttonCancel;
		private UIButton m_buttonOk;
		private UICheckBox m_checkBoxTopoPreprocess;
		private UIGroupBox m_groupTopology;
		private UILabel m_labelFuzzyTolerance;
		private TextBoxNumeric m_textBoxFuzzyTolerance;
		private UIGroupBox m_groupBoxBaseSettings;
		private UILabel m_labelResampleType;
		private UICheckBox m_checkBoxSaveSmallGeometry;
		private UIComboBox m_comboBoxResampleType;
		private UILabel m_labelTolerance;
		private TextBoxNumeric m_textBoxTolerance;
		private DataGridView m_dataGridViewDataset;
		private UICheckBox m_checkBoxAutoCloseDialog;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripSeparator toolStripSeparator4;

		public _FormVectorResample()
		{
			InitializeComponent();

			m_resampleList = new List<VectorResampleEntity>();
			m_lastSelectedCellID = new List<String>();
		}

		/// <summary>
		/// 初始化输入框相关参数
		/// 容限值：最大值默认为数据集包围盒大小的十分之一
		/// 节点距离：最大值默认为结点捕捉容限值的10000倍；最小值为0
		/// </summary>
		/// <param name="dt"></param>
		private void InitializeTextBox(DatasetVector dt)
		{
			// Example: bounds 2000 wide and 500 high give a tolerance maximum of 2000 / 10 = 200.
			// A node snap of 0.001 gives a vertex-interval maximum of 0.001 * 10000 = 10.
			try
			{
				this.m_textBoxTolerance.MaxValue = Math.Max(dt.Bounds.Height, dt.Bounds.Width) / 10;

				this.m_textBoxFuzzyTolerance.MinValue = 0;
				this.m_textBoxFuzzyTolerance.MaxValue = _Toolkit.GetDefaultTolerance(dt).NodeSnap * 10000;
			}
			catch (Exception ex)
			{
				// On an exception only the stack trace is logged, and both boxes keep their
				// previous limits.
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Replaces the designer's placeholder texts and images with resource strings. Load calls
		/// it before the grid is filled.
		/// </summary>
		private void InitializeResources()
		{
			try
			{
				this.m_toolButtonAddDataset.Image = Properties.Resources.Image_ToolButton_Add;
				this.m_toolButtonAddDataset.ToolTipText = Properties.Resources.String_ToolBar_Add;

				this.m_toolButtonSelectAll.Image = Properties.Resources.Image_ToolButton_SelectAll;
				this.m_toolButtonSelectAll.ToolTipText = Properties.DataProcessResources.String_SelectAll;//"全选"

				this.m_toolButtonSelectInverse.Image = Properties.Resources.Image_ToolButton_SelectInverse;
				this.m_toolButtonSelectInverse.ToolTipText = Properties.Resources.String_ToolBar_SelectInverse;

				this.m_toolButtonDelete.Image = Properties.Resources.Image_ToolButton_Delete;
				this.m_toolButtonDelete.ToolTipText = Properties.Resources.String_ToolBar_Remove;

				this.m_buttonOk.Text = Properties.Resources.String_Button_OK;
				this.m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;

				this.m_groupBoxBaseSettings.Text = Properties.Resources.String_GroupBox_ParamSetting;
                this.m_labelResampleType.Text = Properties.DataProcessResources.String_Resample_Type;
                this.m_labelTolerance.Text = Properties.DataProcessResources.String_Resample_Tolerance;

				this.m_labelFuzzyTolerance.Text = Properties.DataProcessResources.String_Label_VertexInterval;//"节点距离"

                this.m_checkBoxSaveSmallGeometry.Text = Properties.DataProcessResources.String_Resample_SaveSamllGeometry;

                this.m_checkBoxTopoPreprocess.Text = Properties.DataProcessResources.String_Topo_PreTreatment;
                // Makes the checkbox show extra information text next to its label.
                this.m_checkBoxTopoPreprocess.InformationMode = UICheckBox.InformationType.WithInformation;
                this.m_checkBoxTopoPreprocess.InformationText = Properties.DataProcessResources.String_Resample_PreTreatment_Checked;

				this.m_checkBoxAutoCloseDialog.Text = Properties.Resources.String_CheckBox_CloseDialog;
                this.Text = Properties.DataProcessResources.String_Resample_Title;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);				
			}
		}

		/// <summary>
		/// Each item's Data holds a ResampleType, which the combo handler casts back. Bend comes
		/// first, matching the Bend default that AddDataset gives new entities.
		/// </summary>
		private void InitializeResampleType()
		{
			try
			{
					ComboBoxItem bendItem = new ComboBoxItem();
					bendItem.Data = ResampleType.Bend;
					bendItem.Name = Properties.DataProcessResources.String_Resample_Type_Bend;
					this.m_comboBoxResampleType.Items.Add(bendItem);
					ComboBoxItem generalizeItem = new ComboBoxItem();
					generalizeItem.Data = ResampleType.Generalize;
					generalizeItem.Name = Properties.DataProcessResources.String_Resample_Type_General;
					this.m_comboBoxResampleType.Items.Add(generalizeItem);

				// This raises SelectedIndexChanged, but the handler returns early because the
				// combo is not focused during Load.
				this.m_comboBoxResampleType.SelectedIndex = 0;
			}
			catch(Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}				
		}

		/// <summary>
		/// Returns the same display string that the combo items use, so setting the combo's Text to
		/// it selects the matching item. An unlisted type gives an empty string.
		/// </summary>
		private string GetNameByResample(ResampleType type)
		{
            string name = string.Empty;

			switch (type)
			{
				case ResampleType.Bend:
				name = SuperMap.Desktop.Properties.DataProcessResources.String_Resample_Type_Bend;
					break;
				case ResampleType.Generalize:
                    name = SuperMap.Desktop.Properties.DataProcessResources.String_Resample_Type_General;
					break;
                
				default:
					break;
			}

			return name;
		}

		/// <summary>
		/// Both column names are looked up by string in the row, delete and selection handlers, so
		/// renaming one here breaks those lookups.
		/// </summary>
		private void InitializeDataGridView()
		{
			try
			{
				this.m_dataGridViewDataset.Columns.Add(new DataGridViewImageAndTextColumn()
				{
					Name = "m_columnDataset",
					HeaderText = SuperMap.Desktop.Properties.Resources.String_ColumnHeader_Dataset,
					Width = 120,
					ReadOnly = true,
					SortMode = DataGridViewColumnSortMode.Automatic
				});

				this.m_dataGridViewDataset.Columns.Add(new DataGridViewImageAndTextColumn()
				{
					Name = "m_columnDatasource",
					HeaderText = SuperMap.Desktop.Properties.Resources.String_ColumnHeader_Datasource,
					AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
					ReadOnly = true,
					SortMode = DataGridViewColumnSortMode.NotSortable
				});


				// With needClear false this also creates an entity for each qualifying active
				// dataset. Datasets of any other type are skipped.
				this.AddDataset(Application.ActiveDatasets,false);

				this.m_dataGridViewDataset.MultiSelect = true;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Returns line datasets and region datasets, each sorted by name. Ascending puts lines
		/// first, descending puts regions first; network datasets in the list are sorted with the
		/// lines, and any other SortOrder gives an empty array.
		/// </summary>
		private Dataset[] Sort(SortOrder mode)
		{
			Dataset[] datasetArray = null;
			try
			{
				List<Dataset> datasetLineList = new List<Dataset>();
				List<Dataset> datasetRegionList = new List<Dataset>();
				// AddDataset admits only line, network and region datasets, so every entity falls
				// into one of the two groups.
				foreach (VectorResampleEntity item in m_resampleList)
				{
                    if (item.Dataset.Type == DatasetType.Line || item.Dataset.Type == DatasetType.Network)
					{
						datasetLineList.Add(item.Dataset);
                    }
                    else if (item.Dataset.Type == DatasetType.Region)
					{
						datasetRegionList.Add(item.Dataset);
					}
				}

				Dataset[] lineDatasets = datasetLineList.ToArray();
				Dataset[] regionDatasets = datasetRegionList.ToArray();

				// Each group is sorted by name on its own, so lines and regions are never
				// interleaved.
				_Toolkit.DatasetSort(ref lineDatasets, DatasetSortField.Name, mode);
				_Toolkit.DatasetSort(ref regionDatasets, DatasetSortField.Name, mode);

				List<Dataset> sortedDatasets = new List<Dataset>();
				switch (mode)
				{
                    case SortOrder.Ascending:				//升序
                        sortedDatasets.AddRange(lineDatasets);
						sortedDatasets.AddRange(regionDatasets);
						break;
					case SortOrder.Descending:				//降序
						sortedDatasets.AddRange(regionDatasets);
						sortedDatasets.AddRange(lineDatasets);
						break;
					default:
						break;
				}
				datasetArray = sortedDatasets.ToArray();
			}
			catch (Exception ex)
			{
				// A null result makes AddDataset do nothing.
				datasetArray = null;
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			return datasetArray;
		}

		private void m_toolButtonAddDataset_Click(object sender, EventArgs e)
		{
			try
			{
				FormDatasetBrowse frm = new FormDatasetBrowse();
                // Limits the picker to the same three types that AddDataset accepts.
                frm.DatasetTypes = new DatasetType[] { DatasetType.Line, DatasetType.Network, DatasetType.Region };

				if (frm.ShowDialog() == DialogResult.OK)
				{
					AddDataset(frm.ListDatasets.ToArray(), false);

					// Calling the selection handler directly rebuilds m_lastSelectedCellID and
					// reloads the controls for the newly selected rows.
					this.m_dataGridViewDataset_SelectionChanged(sender, e);
				}

				EnableOKButton();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Works in two modes. With needClear false, it appends rows for datasets not yet listed,
		/// selects them and creates entities with default settings. With needClear true, it only
		/// redraws rows for datasets already in m_resampleList: the rows are left unselected and no
		/// entities are created.
		/// </summary>
		private void AddDataset(Dataset[] datasets, bool needClear)
		{
			try
			{
				if (null != datasets)
				{
					// Clearing first means only the rows added by this call end up selected.
					this.m_dataGridViewDataset.ClearSelection();

					foreach (Dataset item in datasets)
					{
						DatasetVector dt = item as DatasetVector;
						if (dt != null && (dt.Type == DatasetType.Line || dt.Type == DatasetType.Network || dt.Type == DatasetType.Region))
						{
							// Duplicates are detected by comparing Dataset references. With
							// needClear set the check is bypassed, because every dataset passed in
							// then already has an entity.
							if (this.m_resampleList.Find(t => t.Dataset == dt) == null || needClear)
							{
								// Adds an empty row at the end, whose cells are then replaced with
								// image-and-text cells.
								this.m_dataGridViewDataset.RowCount++;

								this.m_dataGridViewDataset.Rows[this.m_dataGridViewDataset.RowCount - 1].Selected = !needClear;
								this.m_dataGridViewDataset.Rows[this.m_dataGridViewDataset.RowCount - 1].Cells["m_columnDataset"] = new DataGridViewImageAndTextCell()
								{
									StringValue = dt.Name,
									ImageValue = UI.CommonToolkit.ImageWrap.DatasetTypeImageList.Images[UI.CommonToolkit.ImageWrap.GetDatasetImageIndexByType(dt.Type)]
								};
								this.m_dataGridViewDataset.Rows[this.m_dataGridViewDataset.RowCount - 1].Cells["m_columnDatasource"] = new DataGridViewImageAndTextCell()
								{
									StringValue = dt.Datasource.Alias,
									ImageValue = UI.CommonToolkit.ImageWrap.DatasourceTypeImageList.Images[UI.CommonToolkit.ImageWrap.GetDatasourceImageIndexByType(dt.Datasource.EngineType)]
								};

								if (!needClear)
								{
									// Defaults come from the dataset's node-snap tolerance. For
									// example, a NodeSnap of 0.0001 gives Tolerance 0.01 and
									// VertexInterval 0.0001. Region datasets start with
									// SaveSmallGeometry true; line and network datasets start with
									// it false.
									ResampleInformation resampleInfo = new ResampleInformation()
									{
										ResampleType = ResampleType.Bend,
										IsTopologyPreprocess = false,
										Tolerance = _Toolkit.GetDefaultTolerance(dt as DatasetVector).NodeSnap * 100,
										VertexInterval = _Toolkit.GetDefaultTolerance(dt as DatasetVector).NodeSnap
									};

									this.m_resampleList.Add(new VectorResampleEntity()
									{
										Dataset = dt as DatasetVector,
										ResampleInfo = resampleInfo,
										SaveSmallGeometry = dt.Type == DatasetType.Region
									});
								}
							}
						}
					}

                    // Scrolls so the first selected row is visible.
                    if (this.m_dataGridViewDataset.SelectedRows != null && this.m_dataGridViewDataset.SelectedRows.Count > 0)
                    {
                        this.m_dataGridViewDataset.FirstDisplayedScrollingRowIndex = this.m_dataGridViewDataset.SelectedRows[0].Index;
                    }
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_toolButtonDelete_Click(object sender, EventArgs e)
		{
			try
			{
                foreach (DataGridViewRow item in this.m_dataGridViewDataset.SelectedRows)
				{
					// Rebuilds the entity ID from the two cell texts, in the same format as
					// VectorResampleEntity.ID.
					string id = (item.Cells["m_columnDataset"] as DataGridViewImageAndTextCell).StringValue.Trim()
						+ "@" + (item.Cells["m_columnDatasource"] as DataGridViewImageAndTextCell).StringValue;

					m_dataGridViewDataset.Rows.Remove(item);
					// FindIndex returns -1 when no ID matches. RemoveAt(-1) then throws, the
					// exception is logged, and the loop stops.
					m_resampleList.RemoveAt(m_resampleList.FindIndex(t => t.ID.Equals(id)));
				}

				// Recomputed because removing rows can leave the grid empty.
				EnableOKButton();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_toolButtonSelectAll_Click(object sender, EventArgs e)
		{
			try
			{
				foreach (DataGridViewRow item in m_dataGridViewDataset.Rows)
				{
					item.Selected = true;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_toolButtonSelectInverse_Click(object sender, EventArgs e)
		{
			try
			{
				foreach (DataGridViewRow item in m_dataGridViewDataset.Rows)
				{
					// Each change of Selected can raise SelectionChanged, which reloads the
					// controls.
					item.Selected = !item.Selected;
				}
			}
			catch(Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 执行重采样
		/// </summary>
		/// <returns></returns>
		private bool DoResample()
		{
			bool result = false;
			try
			{
                // The same FunctionID is passed to the start, success, failure and exception
                // reports.
                Application.ActiveApplication.UserInfoManage.FunctionStart((FunctionID)139526);

				// Resets the counters that Dataset_Stepped uses for total progress, so a second
				// run starts again from zero.
				m_currentIndext = 0;
				bool isResampleSuccessed = false;
				bool isHasFailedProcess = false;
				m_isCancelOperation = false;

                for (int i = 0; i < this.m_resampleList.Count; i++)
                {
                    VectorResampleEntity item = this.m_resampleList[i];
                    // The point count is read before resampling so the before/after ratio can be
                    // reported.
                    int pointCountBefore = item.Dataset.PointCount;
                    if (m_isCancelOperation)
                    {
                        break;
                    }
                    
                    string message = string.Empty;

                    // Set before Resample so that Stepped events raised during this dataset report
                    // its name and its 1-based position.
                    this.m_currentDatasetName = item.ID;
                    this.m_currentIndext++;
                   
                    try
                    {
                        // Unsubscribing in finally keeps the handler from staying attached if
                        // Resample throws. The exception then reaches the outer catch and ends the
                        // whole run with false.
                        item.Dataset.Stepped += Dataset_Stepped;

                        isResampleSuccessed = item.Dataset.Resample(item.ResampleInfo, true, item.SaveSmallGeometry);
                     
                    }
                    finally
                    {
                        item.Dataset.Stepped -= Dataset_Stepped;
                    }
                    
                    if (isResampleSuccessed)
                    {
                        //输出简化前后的节点比
                        var rate = Convert.ToDouble(pointCountBefore) / Convert.ToDouble(item.Dataset.PointCount);
                        // The rate is the point count before divided by the count after. For
                        // example, 10000 points down to 2500 gives 4. Because the division is done
                        // in double, a result of zero points gives infinity rather than an
                        // exception.
                        message = String.Format(Properties.DataProcessResources.String_Resample_Output_Succeed, item.Dataset.Name, rate);
                        //重采样成功
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess((FunctionID)139526);
                    }
                    else
                    {
                        // A failure makes the final result false, but the loop still goes on to
                        // the next dataset unless a cancel caused the failure.
                        isHasFailedProcess = true;
                        message = String.Format(Properties.DataProcessResources.String_Resample_Output_Failed, item.Dataset.Name);

                        Application.ActiveApplication.UserInfoManage.FunctionFailed((FunctionID)139526);

                        if (m_isCancelOperation)
                        {
                            break;
                        }
                    }

                    if (!String.IsNullOrEmpty(message))
                    {
                        Application.ActiveApplication.Output.Output(message, InfoType.Info);
                    }
                }

				result = !isHasFailedProcess;
			}
			catch(Exception ex)
			{
				result = false;
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, (FunctionID)139526);
            }
			
			return result;
		}

		/// <summary>
		/// 重采样之后刷新地图和三维图层
		/// </summary>
		private void RefreshMapAndScene()
		{
			// Each map or scene window is refreshed at most once, and only if one of its layers
			// uses a dataset in m_resampleList.
			try
			{
				IFormManager formManager = Application.ActiveApplication.MainForm.FormManager;
				for (int i = 0; i < formManager.Count; i++)
				{
					if (formManager[i] is IFormMap)
					{
						bool isFind = false;
						IFormMap formmap = formManager[i] as IFormMap;
						List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formmap.MapControl.Map);

						for (int j = 0; j < layers.Count; j++)
						{
							foreach (VectorResampleEntity entity in m_resampleList)
							{
								// Layers are matched to entities by Dataset.Equals.
								if (layers[j].Dataset.Equals(entity.Dataset))
								{
									isFind = true;
									break;
								}
							}

							if (isFind)
							{
								formmap.MapControl.Map.Refresh();
								// Stops at the first matching layer so the map is refreshed only
								// once.
								break;
							}
						}
					}
					else if (formManager[i] is IFormScene)
					{
						bool isFind = false;
						IFormScene formscene = formManager[i] as IFormScene;
						for (int j = 0; j < formscene.SceneControl.Scene.Layers.Count; j++)
						{
							foreach (VectorResampleEntity entity in m_resampleList)
							{
								// Only dataset-type 3D layers are cast and compared; other layer
								// types are passed over.
								if (formscene.SceneControl.Scene.Layers[j].Type == Layer3DType.Dataset)
								{
									Layer3DDataset layer = formscene.SceneControl.Scene.Layers[j] as Layer3DDataset;
									if (layer.Dataset.Equals(entity.Dataset))
									{
										isFind = true;
										break;
									}
								}
							}

							if (isFind)
							{
								formscene.SceneControl.Scene.Refresh();
								break;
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

		private void m_buttonOk_Click(object sender, EventArgs e)
		{
			try
			{
				try
				{
                    this.Cursor = Cursors.WaitCursor;

                    // The CancelBuilding handler attached here sets the flag that DoResample
                    // checks between datasets.
                    this.m_progressForm = UI.CommonToolkit.CreateProgressFormTotal<bool>(this.Text, true);
                    this.m_progressForm.CancelBuilding += new EventHandler<CancelEventArgs>(m_progressForm_CancelBuilding);

                    // 数据处理
                    this.m_progressForm.DoWork(DoResample);

                    // The refresh runs after DoWork returns, and only when a form manager with
                    // open windows exists.
                    if (Application.ActiveApplication.MainForm.FormManager != null
                        && Application.ActiveApplication.MainForm.FormManager.Count > 0)
                    {
                        //刷新地图和三维场景
                        RefreshMapAndScene();
                    }
				}
				catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex, InfoType.Exception, (FunctionID)139526);
				}
			}
			finally
			{
                // Runs even after a logged exception: the cursor is restored, and the dialog
                // closes whenever auto-close is checked.
                this.Cursor = Cursors.Default;

				if (this.m_checkBoxAutoCloseDialog.Checked)
				{
					this.Close();
				}
			}
		}

		/// <summary>
		/// Updates the progress form with the current dataset's step and an overall percentage.
		/// Total progress is ((m_currentIndext - 1) * 100 + Percent) / count. For example, the
		/// second of 3 datasets at 50% gives (100 + 50) / 3 = 50.
		/// </summary>
		private void Dataset_Stepped(object sender, SteppedEventArgs e)
		{
			try
			{
				if (this.m_progressForm != null)
				{
                    String information = String.Format(Properties.DataProcessResources.String_Resample_TotalProgress, this.m_currentDatasetName, this.m_currentIndext, this.m_resampleList.Count);  

					this.m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, information, ((this.m_currentIndext - 1) * 100 + e.Percent) / this.m_resampleList.Count, e.RemainTime);
				}

				// Setting e.Cancel asks the running Resample to stop. The flag is also set so
				// DoResample breaks out of its loop instead of starting the next dataset.
				if (this.m_progressForm == null || this.m_progressForm.IsCancel)
				{
					e.Cancel = true;

                    this.m_isCancelOperation = true;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

        private void m_progressForm_CancelBuilding(object sender, CancelEventArgs e)
        {
            this.m_isCancelOperation = true;
        }

		private void m_textBoxFuzzyTolerance_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// The Focused guard means only typing by the user writes back. When
				// SelectionChanged sets Value in code, no entity is changed.
				if (this.m_textBoxFuzzyTolerance.Focused)
				{
					foreach (string id in m_lastSelectedCellID)
					{
						VectorResampleEntity entity = m_resampleList.Find(t => t.ID.Equals(id));
						entity.ResampleInfo.VertexInterval = (double)(this.m_textBoxFuzzyTolerance.Value);
					}
				}

				this.EnableOKButton();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_checkBoxTopoPreprocess_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// This handler is also wired to the checkbox's TextChanged event. The Focused
				// guard makes the calls from InitializeResources and SelectionChanged do nothing.
				if (this.m_checkBoxTopoPreprocess.Focused)
				{
					this.m_groupTopology.Enabled = this.m_checkBoxTopoPreprocess.Checked;

					// An unchecked box with invalid fuzzy input is reset to e^-10 rounded to 15
					// digits, about 4.54e-5. This gives the box a valid number again, and its
					// error state is one of the conditions EnableOKButton checks.
					if (!this.m_checkBoxTopoPreprocess.Checked && this.m_textBoxFuzzyTolerance.CurrentErrorType != TextBoxNumeric.ErrorType.NoError)
					{
						this.m_textBoxFuzzyTolerance.Value = Math.Round(Math.Pow(Math.E, -10), 15);
					}

					foreach (string id in m_lastSelectedCellID)
					{
						VectorResampleEntity entity = m_resampleList.Find(t => t.ID.Equals(id));
						// Only region entities take the topology flag. Line and network entities
						// keep the false value set in AddDataset.
						if (entity.Dataset.Type == DatasetType.Region)
						{
							entity.ResampleInfo.IsTopologyPreprocess = this.m_checkBoxTopoPreprocess.Checked;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_textBoxTolerance_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.m_textBoxTolerance.Focused)
				{
					foreach (string id in m_lastSelectedCellID)
					{
						VectorResampleEntity entity = m_resampleList.Find(t => t.ID.Equals(id));
						entity.ResampleInfo.Tolerance = (double)(this.m_textBoxTolerance.Value);
					}
				}

				this.EnableOKButton();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_comboBoxResampleType_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Ignores the programmatic changes made during Load and SelectionChanged, so only
				// a user's pick is applied to the selected entities.
				if (!this.m_comboBoxResampleType.Focused)
				{
					return;
				}

				foreach (string id in m_lastSelectedCellID)
				{
					VectorResampleEntity entity = m_resampleList.Find(t => t.ID.Equals(id));
					entity.ResampleInfo.ResampleType =
                        (ResampleType)(((ComboBoxItem)this.m_comboBoxResampleType.SelectedItem).Data);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_checkBoxSaveSmallGeometry_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// The box is enabled only when every selected row is a region, so the region check
				// below rarely excludes anything. It still guards the TextChanged call path.
				if (this.m_checkBoxSaveSmallGeometry.Enabled && this.m_checkBoxSaveSmallGeometry.Focused)
				{
					foreach (string id in m_lastSelectedCellID)
					{
						VectorResampleEntity entity = m_resampleList.Find(t => t.ID.Equals(id));
						if (entity.Dataset.Type == DatasetType.Region)
						{
							entity.SaveSmallGeometry = this.m_checkBoxSaveSmallGeometry.Checked;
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
		/// Re-evaluated on every paint, so the select-all and select-inverse buttons follow the row
		/// count without extra calls.
		/// </summary>
		private void m_dataGridViewDataset_Paint(object sender, PaintEventArgs e)
		{
			this.m_toolButtonSelectAll.Enabled = this.m_dataGridViewDataset.RowCount > 0;
			this.m_toolButtonSelectInverse.Enabled = this.m_dataGridViewDataset.RowCount > 0;
		}

		/// <summary>
		/// Rebuilds the list of selected IDs, then shows the first selected entity's values. Edits
		/// made afterwards go to every selected entity, even though only the first one's values are
		/// displayed.
		/// </summary>
		private void m_dataGridViewDataset_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
				m_lastSelectedCellID.Clear();

				this.m_toolButtonDelete.Enabled = this.m_dataGridViewDataset.SelectedRows.Count > 0;

				if (this.m_dataGridViewDataset.SelectedRows.Count > 0)
				{
					foreach (DataGridViewRow row in this.m_dataGridViewDataset.SelectedRows)
					{
						string id = string.Empty;

						id += (row.Cells["m_columnDataset"] as DataGridViewImageAndTextCell).StringValue;
						if (row.Cells["m_columnDatasource"].Value != null)
						{
							id += "@" + (row.Cells["m_columnDatasource"] as DataGridViewImageAndTextCell).StringValue;
						}

						id.Trim();

						if (!string.IsNullOrEmpty(id))
						{
							this.m_lastSelectedCellID.Add(id);
						}
					}
				}

				if (m_lastSelectedCellID.Count > 0)
				{
					VectorResampleEntity entity = m_resampleList.Find(t => t.ID.Equals(m_lastSelectedCellID[0]));
					// Limits are set before Value so the tolerance boxes validate against the
					// limits of the dataset being shown.
					this.InitializeTextBox(entity.Dataset);

					// Setting the combo's Text selects the item with that display name.
					// SelectedIndexChanged ignores this because the combo is not focused.
					this.m_comboBoxResampleType.Text = GetNameByResample(entity.ResampleInfo.ResampleType);

					this.m_textBoxTolerance.Value = entity.ResampleInfo.Tolerance;
					this.m_checkBoxSaveSmallGeometry.Checked = entity.SaveSmallGeometry;

					this.m_checkBoxTopoPreprocess.Checked = entity.ResampleInfo.IsTopologyPreprocess;
					this.m_textBoxFuzzyTolerance.Value = Math.Round(entity.ResampleInfo.VertexInterval, 15);

					// A mixed selection disables both region-only options. Values already stored
					// on entities stay as they are.
					bool isOnlyContainsRegion = true;
					foreach (string id in m_lastSelectedCellID)
					{
						VectorResampleEntity tempEntity = m_resampleList.Find(t => t.ID.Equals(id));
						if (tempEntity.Dataset.Type != DatasetType.Region)
						{
							isOnlyContainsRegion = false;
						}
					}

					//只有选中的全是面数据集时，删除面积小于某值的对象，执行拓扑预处理两个选项才可用
					this.m_checkBoxSaveSmallGeometry.Enabled = isOnlyContainsRegion;
					this.m_checkBoxTopoPreprocess.Enabled = isOnlyContainsRegion;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void _FormVectorResample_Load(object sender, EventArgs e)
		{
			// 1e-10 equals the designer's MinValue, so the box starts out valid before any dataset
			// is selected.
			this.m_textBoxTolerance.Value = 1e-10;

            // Stays disabled until a selection made only of region rows enables it.
            this.m_checkBoxTopoPreprocess.Enabled = false;

			// Order matters: the combo items and grid columns must exist before
			// InitializeDataGridView adds rows and before SelectionChanged reads the cells and
			// sets the combo text.
			InitializeResources();
			InitializeResampleType();
			InitializeDataGridView();

            this.m_dataGridViewDataset_SelectionChanged(sender, e);

            EnableOKButton();
		}

		private void m_panelParam_EnabledChanged(object sender, EventArgs e)
		{
			this.m_checkBoxTopoPreprocess_CheckedChanged(sender, e);
		}

		/// <summary>
		/// Reuses the add-dataset flow. The null arguments are forwarded to SelectionChanged, which
		/// does not read them.
		/// </summary>
		private void m_dataGridViewDataset_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			try
			{
				m_toolButtonAddDataset_Click(null, null);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);

			}
		}

		private void m_dataGridViewDataset_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			try
			{
				// Only the dataset column triggers a rebuild. All rows are cleared and redrawn
				// from m_resampleList in Sort order, and the entities themselves are not touched,
				// so their settings survive.
				if (this.m_dataGridViewDataset.Columns[e.ColumnIndex].Name == "m_columnDataset")
				{
					this.m_dataGridViewDataset.Rows.Clear();
					this.AddDataset(this.Sort(this.m_dataGridViewDataset.SortOrder), true);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// OK is enabled only when both numeric boxes are free of errors and at least one dataset
		/// row exists.
		/// </summary>
		private void EnableOKButton()
		{
			this.m_buttonOk.Enabled = (this.m_textBoxTolerance.CurrentErrorType == TextBoxNumeric.ErrorType.NoError)
				&& (this.m_textBoxFuzzyTolerance.CurrentErrorType == TextBoxNumeric.ErrorType.NoError)
				&& this.m_dataGridViewDataset.RowCount > 0;
		}

		private void m_dataGridViewDataset_KeyDown(object sender, KeyEventArgs e)
		{
			// Matches the delete button: each selected row and the entity with the same ID are
			// removed together.
			if (e.KeyCode == Keys.Delete)
			{
                foreach (DataGridViewRow item in this.m_dataGridViewDataset.SelectedRows)
                {
                    string id = (item.Cells["m_columnDataset"] as DataGridViewImageAndTextCell).StringValue.Trim()
                        + "@" + (item.Cells["m_columnDatasource"] as DataGridViewImageAndTextCell).StringValue;

                    m_dataGridViewDataset.Rows.Remove(item);
                    m_resampleList.RemoveAt(m_resampleList.FindIndex(t => t.ID.Equals(id)));
                }
			}
		}

		/// <summary>
		/// Releases the designer-created components before the base form disposes.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The placeholder texts set here are overwritten by InitializeResources. The two
		/// checkboxes also route TextChanged to their CheckedChanged handlers, which return early
		/// unless the box is focused.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(_FormVectorResample));
			this.m_toolStrip = new UIToolStrip(this.components);
			this.m_toolButtonAddDataset = new ToolStripButton();
			this.toolStripSeparator3 = new ToolStripSeparator();
			this.m_toolButtonSelectAll = new ToolStripButton();
			this.m_toolButtonSelectInverse = new ToolStripButton();
			this.toolStripSeparator4 = new ToolStripSeparator();
			this.m_toolButtonDelete = new ToolStripButton();
			this.m_buttonCancel = new UIButton();
			this.m_buttonOk = new UIButton();
			this.m_checkBoxTopoPreprocess = new UICheckBox();
			this.m_groupTopology = new UIGroupBox();
			this.m_labelFuzzyTolerance = new UILabel();
			this.m_textBoxFuzzyTolerance = new TextBoxNumeric();
			this.m_groupBoxBaseSettings = new UIGroupBox();
			this.m_labelResampleType = new UILabel();
			this.m_checkBoxSaveSmallGeometry = new UICheckBox();
			this.m_comboBoxResampleType = new UIComboBox();
			this.m_labelTolerance = new UILabel();
			this.m_textBoxTolerance = new TextBoxNumeric();
			this.m_dataGridViewDataset = new DataGridView();
			this.m_checkBoxAutoCloseDialog = new UICheckBox();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.m_toolStrip.SuspendLayout();
			this.m_groupTopology.SuspendLayout();
			this.m_groupBoxBaseSettings.SuspendLayout();
			((ISupportInitialize)(this.m_dataGridViewDataset)).BeginInit();
			this.SuspendLayout();
			// 
			// m_toolStrip
			// 
			this.m_toolStrip.AutoSize = false;
			this.m_toolStrip.Dock = DockStyle.None;
			this.m_toolStrip.GripStyle = ToolStripGripStyle.Hidden;
			this.m_toolStrip.ImageScalingSize = new Size(24, 24);
			this.m_toolStrip.Items.AddRange(new ToolStripItem[] {
				this.m_toolButtonAddDataset,
				this.toolStripSeparator3,
				this.m_toolButtonSelectAll,
				this.m_toolButtonSelectInverse,
				this.toolStripSeparator4,
				this.m_toolButtonDelete});
			this.m_toolStrip.Location = new Point(12, 4);
			this.m_toolStrip.Name = "m_toolStrip";
			this.m_toolStrip.Size = new Size(234, 31);
			this.m_toolStrip.TabIndex = 0;
			this.m_toolStrip.Text = "uiToolStrip1";
			// 
			// m_toolButtonAddDataset
			// 
			this.m_toolButtonAddDataset.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.m_toolButtonAddDataset.Image = ((Image)(resources.GetObject("m_toolButtonAddDataset.Image")));
			this.m_toolButtonAddDataset.ImageTransparentColor = Color.Magenta;
			this.m_toolButtonAddDataset.Name = "m_toolButtonAddDataset";
			this.m_toolButtonAddDataset.Size = new Size(28, 28);
			this.m_toolButtonAddDataset.Text = "toolStripButton1";
			this.m_toolButtonAddDataset.Click += new EventHandler(this.m_toolButtonAddDataset_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new Size(6, 31);
			// 
			// m_toolButtonSelectAll
			// 
			this.m_toolButtonSelectAll.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.m_toolButtonSelectAll.Image = ((Image)(resources.GetObject("m_toolButtonSelectAll.Image")));
			this.m_toolButtonSelectAll.ImageTransparentColor = Color.Magenta;
			this.m_toolButtonSelectAll.Name = "m_toolButtonSelectAll";
			this.m_toolButtonSelectAll.Size = new Size(28, 28);
			this.m_toolButtonSelectAll.Text = "toolStripButton2";
			this.m_toolButtonSelectAll.Click += new EventHandler(this.m_toolButtonSelectAll_Click);
			// 
			// m_toolButtonSelectInverse
			// 
			this.m_toolButtonSelectInverse.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.m_toolButtonSelectInverse.Image = ((Image)(resources.GetObject("m_toolButtonSelectInverse.Image")));
			this.m_toolButtonSelectInverse.ImageTransparentColor = Color.Magenta;
			this.m_toolButtonSelectInverse.Name = "m_toolButtonSelectInverse";
			this.m_toolButtonSelectInverse.Size = new Size(28, 28);
			this.m_toolButtonSelectInverse.Text = "toolStripButton3";
			this.m_toolButtonSelectInverse.Click += new EventHandler(this.m_toolButtonSelectInverse_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new Size(6, 31);
			// 
			// m_toolButtonDelete
			// 
			this.m_toolButtonDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.m_toolButtonDelete.Image = ((Image)(resources.GetObject("m_toolButtonDelete.Image")));
			this.m_toolButtonDelete.ImageTransparentColor = Color.Magenta;
			this.m_toolButtonDelete.Name = "m_toolButtonDelete";
			this.m_toolButtonDelete.Size = new Size(28, 28);
			this.m_toolButtonDelete.Text = "toolStripButton4";
			this.m_toolButtonDelete.Click += new EventHandler(this.m_toolButtonDelete_Click);
			// 
			// m_buttonCancel
			// 
			this.m_buttonCancel.Anchor = AnchorStyles.Right;
			this.m_buttonCancel.DialogResult = DialogResult.Cancel;
			this.m_buttonCancel.Location = new Point(422, 184);
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Size = new Size(75, 23);
			this.m_buttonCancel.TabIndex = 5;
			this.m_buttonCancel.Text = "Cancel";
			this.m_buttonCancel.UseVisualStyleBackColor = true;
			// 
			// m_buttonOk
			// 
			this.m_buttonOk.Anchor = AnchorStyles.Right;
			this.m_buttonOk.Location = new Point(341, 184);
			this.m_buttonOk.Name = "m_buttonOk";
			this.m_buttonOk.Size = new Size(75, 23);
			this.m_buttonOk.TabIndex = 4;
			this.m_buttonOk.Text = "OK";
			this.m_buttonOk.UseVisualStyleBackColor = true;
			this.m_buttonOk.Click += new EventHandler(this.m_buttonOk_Click);
			// 
			// m_checkBoxTopoPreprocess
			// 
			this.m_checkBoxTopoPreprocess.AutoSize = true;
			this.m_checkBoxTopoPreprocess.BackColor = Color.Transparent;
			this.m_checkBoxTopoPreprocess.Location = new Point(263, 120);
			this.m_checkBoxTopoPreprocess.Name = "m_checkBoxTopoPreprocess";
			this.m_checkBoxTopoPreprocess.Size = new Size(132, 16);
			this.m_checkBoxTopoPreprocess.TabIndex = 1;
			this.m_checkBoxTopoPreprocess.Text = "TopologyPreprocess";
			this.m_checkBoxTopoPreprocess.UseVisualStyleBackColor = true;
			this.m_checkBoxTopoPreprocess.TextChanged += new EventHandler(this.m_checkBoxTopoPreprocess_CheckedChanged);
			this.m_checkBoxTopoPreprocess.CheckedChanged += new EventHandler(this.m_checkBoxTopoPreprocess_CheckedChanged);
			// 
			// m_groupTopology
			// 
			this.m_groupTopology.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
			this.m_groupTopology.BackColor = Color.Transparent;
			this.m_groupTopology.Controls.Add(this.m_labelFuzzyTolerance);
			this.m_groupTopology.Controls.Add(this.m_textBoxFuzzyTolerance);
			this.m_groupTopology.Location = new Point(256, 120);
			this.m_groupTopology.Name = "m_groupTopology";
			this.m_groupTopology.Size = new Size(241, 53);
			this.m_groupTopology.TabIndex = 2;
			this.m_groupTopology.TabStop = false;
			// 
			// m_labelFuzzyTolerance
			// 
			this.m_labelFuzzyTolerance.AutoSize = true;
			this.m_labelFuzzyTolerance.BackColor = Color.Transparent;
			this.m_labelFuzzyTolerance.Location = new Point(11, 23);
			this.m_labelFuzzyTolerance.Name = "m_labelFuzzyTolerance";
			this.m_labelFuzzyTolerance.Size = new Size(95, 12);
			this.m_labelFuzzyTolerance.TabIndex = 0;
			this.m_labelFuzzyTolerance.Text = "FuzzyTolerance:";
			// 
			// m_textBoxFuzzyTolerance
			// 
			this.m_textBoxFuzzyTolerance.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
			this.m_textBoxFuzzyTolerance.DecimalDigits = 17;
			this.m_textBoxFuzzyTolerance.DefaultText = "0.";
			this.m_textBoxFuzzyTolerance.Location = new Point(112, 20);
			this.m_textBoxFuzzyTolerance.Name = "m_textBoxFuzzyTolerance";
			this.m_textBoxFuzzyTolerance.NeedLimitDecimalDigits = false;
			this.m_textBoxFuzzyTolerance.Size = new Size(123, 21);
			this.m_textBoxFuzzyTolerance.TabIndex = 1;
			this.m_textBoxFuzzyTolerance.Text = "";
			this.m_textBoxFuzzyTolerance.TextAlign = HorizontalAlignment.Left;
			this.m_textBoxFuzzyTolerance.Value = 0D;
			this.m_textBoxFuzzyTolerance.TextChanged += new EventHandler(this.m_textBoxFuzzyTolerance_TextChanged);
			// 
			// m_groupBoxBaseSettings
			// 
			this.m_groupBoxBaseSettings.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
			this.m_groupBoxBaseSettings.BackColor = Color.Transparent;
			this.m_groupBoxBaseSettings.Controls.Add(this.m_labelResampleType);
			this.m_groupBoxBaseSettings.Controls.Add(this.m_checkBoxSaveSmallGeometry);
			this.m_groupBoxBaseSettings.Controls.Add(this.m_comboBoxResampleType);
			this.m_groupBoxBaseSettings.Controls.Add(this.m_labelTolerance);
			this.m_groupBoxBaseSettings.Controls.Add(this.m_textBoxTolerance);
			this.m_groupBoxBaseSettings.Location = new Point(256, 12);
			this.m_groupBoxBaseSettings.Name = "m_groupBoxBaseSettings";
			this.m_groupBoxBaseSettings.Size = new Size(241, 102);
			this.m_groupBoxBaseSettings.TabIndex = 0;
			this.m_groupBoxBaseSettings.TabStop = false;
			this.m_groupBoxBaseSettings.Text = "Settings";
			// 
			// m_labelResampleType
			// 
			this.m_labelResampleType.AutoSize = true;
			this.m_labelResampleType.BackColor = Color.Transparent;
			this.m_labelResampleType.Location = new Point(11, 23);
			this.m_labelResampleType.Name = "m_labelResampleType";
			this.m_labelResampleType.Size = new Size(83, 12);
			this.m_labelResampleType.TabIndex = 0;
			this.m_labelResampleType.Text = "ResampleType:";
			// 
			// m_checkBoxSaveSmallGeometry
			// 
			this.m_checkBoxSaveSmallGeometry.AutoSize = true;
			this.m_checkBoxSaveSmallGeometry.BackColor = Color.Transparent;
			this.m_checkBoxSaveSmallGeometry.Location = new Point(13, 77);
			this.m_checkBoxSaveSmallGeometry.Name = "m_checkBoxSaveSmallGeometry";
			this.m_checkBoxSaveSmallGeometry.Size = new Size(120, 16);
			this.m_checkBoxSaveSmallGeometry.TabIndex = 6;
			this.m_checkBoxSaveSmallGeometry.Text = "SaveSamllGeomtry";
			this.m_checkBoxSaveSmallGeometry.UseVisualStyleBackColor = true;
			this.m_checkBoxSaveSmallGeometry.TextChanged += new EventHandler(this.m_checkBoxSaveSmallGeometry_CheckedChanged);
			this.m_checkBoxSaveSmallGeometry.CheckedChanged += new EventHandler(this.m_checkBoxSaveSmallGeometry_CheckedChanged);
			// 
			// m_comboBoxResampleType
			// 
			this.m_comboBoxResampleType.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
			this.m_comboBoxResampleType.BackColor = SystemColors.Control;
			this.m_comboBoxResampleType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_comboBoxResampleType.FormattingEnabled = true;
			this.m_comboBoxResampleType.Location = new Point(112, 20);
			this.m_comboBoxResampleType.Name = "m_comboBoxResampleType";
			this.m_comboBoxResampleType.Size = new Size(123, 20);
			this.m_comboBoxResampleType.TabIndex = 1;
			this.m_comboBoxResampleType.SelectedIndexChanged += new EventHandler(this.m_comboBoxResampleType_SelectedIndexChanged);
			// 
			// m_labelTolerance
			// 
			this.m_labelTolerance.AutoSize = true;
			this.m_labelTolerance.BackColor = Color.Transparent;
			this.m_labelTolerance.Location = new Point(11, 49);
			this.m_labelTolerance.Name = "m_labelTolerance";
			this.m_labelTolerance.Size = new Size(65, 12);
			this.m_labelTolerance.TabIndex = 2;
			this.m_labelTolerance.Text = "Tolerance:";
			// 
			// m_textBoxTolerance
			// 
			this.m_textBoxTolerance.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
			this.m_textBoxTolerance.DecimalDigits = 17;
			this.m_textBoxTolerance.DefaultText = "0.";
			this.m_textBoxTolerance.Location = new Point(112, 46);
			this.m_textBoxTolerance.MinValue = 1E-10D;
			this.m_textBoxTolerance.Name = "m_textBoxTolerance";
			this.m_textBoxTolerance.NeedLimitDecimalDigits = false;
			this.m_textBoxTolerance.Size = new Size(123, 21);
			this.m_textBoxTolerance.TabIndex = 3;
			this.m_textBoxTolerance.Text = "";
			this.m_textBoxTolerance.TextAlign = HorizontalAlignment.Left;
			this.m_textBoxTolerance.Value = 0D;
			this.m_textBoxTolerance.TextChanged += new EventHandler(this.m_textBoxTolerance_TextChanged);
			// 
			// m_dataGridViewDataset
			// 
			this.m_dataGridViewDataset.AllowUserToAddRows = false;
			this.m_dataGridViewDataset.AllowUserToDeleteRows = false;
			this.m_dataGridViewDataset.AllowUserToResizeRows = false;
			this.m_dataGridViewDataset.BackgroundColor = SystemColors.Window;
			this.m_dataGridViewDataset.BorderStyle = BorderStyle.Fixed3D;
			this.m_dataGridViewDataset.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_dataGridViewDataset.Location = new Point(12, 38);
			this.m_dataGridViewDataset.Name = "m_dataGridViewDataset";
			this.m_dataGridViewDataset.ReadOnly = true;
			this.m_dataGridViewDataset.RowHeadersVisible = false;
			this.m_dataGridViewDataset.RowTemplate.Height = 23;
			this.m_dataGridViewDataset.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.m_dataGridViewDataset.Size = new Size(234, 135);
			this.m_dataGridViewDataset.TabIndex = 1;
			this.m_dataGridViewDataset.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.m_dataGridViewDataset_ColumnHeaderMouseClick);
			this.m_dataGridViewDataset.MouseDoubleClick += new MouseEventHandler(this.m_dataGridViewDataset_MouseDoubleClick);
			this.m_dataGridViewDataset.Paint += new PaintEventHandler(this.m_dataGridViewDataset_Paint);
			this.m_dataGridViewDataset.KeyDown += new KeyEventHandler(this.m_dataGridViewDataset_KeyDown);
			this.m_dataGridViewDataset.SelectionChanged += new EventHandler(this.m_dataGridViewDataset_SelectionChanged);
			// 
			// m_checkBoxAutoCloseDialog
			// 
			this.m_checkBoxAutoCloseDialog.AutoSize = true;
			this.m_checkBoxAutoCloseDialog.BackColor = Color.Transparent;
			this.m_checkBoxAutoCloseDialog.Checked = true;
			this.m_checkBoxAutoCloseDialog.CheckState = CheckState.Checked;
			this.m_checkBoxAutoCloseDialog.Location = new Point(12, 188);
			this.m_checkBoxAutoCloseDialog.Name = "m_checkBoxAutoCloseDialog";
			this.m_checkBoxAutoCloseDialog.Size = new Size(114, 16);
			this.m_checkBoxAutoCloseDialog.TabIndex = 3;
			this.m_checkBoxAutoCloseDialog.Text = "AutoCloseDialog";
			this.m_checkBoxAutoCloseDialog.UseVisualStyleBackColor = true;
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new Size(6, 31);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new Size(6, 31);
			// 
			// _FormVectorResample
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.m_buttonCancel;
			this.ClientSize = new Size(509, 216);
			this.Controls.Add(this.m_groupBoxBaseSettings);
			this.Controls.Add(this.m_checkBoxTopoPreprocess);
			this.Controls.Add(this.m_groupTopology);
			this.Controls.Add(this.m_checkBoxAutoCloseDialog);
			this.Controls.Add(this.m_dataGridViewDataset);
			this.Controls.Add(this.m_buttonOk);
			this.Controls.Add(this.m_buttonCancel);
			this.Controls.Add(this.m_toolStrip);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "_FormVectorResample";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "VectorResample";
			this.Load += new EventHandler(this._FormVectorResample_Load);
			this.m_toolStrip.ResumeLayout(false);
			this.m_toolStrip.PerformLayout();
			this.m_groupTopology.ResumeLayout(false);
			this.m_groupTopology.PerformLayout();
			this.m_groupBoxBaseSettings.ResumeLayout(false);
			this.m_groupBoxBaseSettings.PerformLayout();
			((ISupportInitialize)(this.m_dataGridViewDataset)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
