/*
 * A dialog for gathering raster datasets (image, grid, image collection and grid collection) into
 * a grid and then building or removing their pyramids. Datasets arrive from a dataset browser
 * through AppendDatasetToGridView, which filters them and stores each Dataset in its row's Tag;
 * every later step reads datasets back from those tags. Building closes the datasets, collects
 * them in m_datasets and runs DoBuildPyramid through a progress form. Progress and cancellation
 * pass between the loop and the Stepped handler through m_currentNum, m_totalCount and
 * m_cancelProgress. Removal works directly over the rows, with no progress form. After each action
 * the dialog either closes with OK or refreshes its buttons and pyramid column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
	public class _FormDatasetPyramidManager : UIForm
	{
		private ImageList m_datasetImageList;

		private ImageList m_datasourceImageList;

		/// <summary>
		/// Created for each build that has work and kept afterwards; datasetImage_Stepped reads it
		/// to report progress and to detect a cancel.
		/// </summary>
		private FormProgressTotalAsyn<bool> m_progressForm;

		/// <summary>
		/// Set from the progress form's cancel event or from a Stepped event. It is cleared at the
		/// start of each build.
		/// </summary>
		private bool m_cancelProgress;

		/// <summary>
		/// Filled by the build click with the closed datasets to process; only DoBuildPyramid reads
		/// it.
		/// </summary>
		private List<Dataset> m_datasets;

		/// <summary>
		/// One-based position of the dataset DoBuildPyramid is working on, counted whether or not
		/// that dataset is actually built.
		/// </summary>
		private int m_currentNum;

		/// <summary>
		/// Divisor for overall progress, set to the grid's row count at the start of each build.
		/// </summary>
		private int m_totalCount;

		private IContainer components;

		private DataGridView m_dataGridViewDataset;

		private UICheckBox m_checkBoxAutoCloseDialog;

		private UIButton m_buttonCancel;

		private UIButton m_buttonBuildPyramid;

		private UIButton m_buttonRemovePyramid;

		/// <summary>
		/// Holds the four type icons keyed by DatasetType name, for the hidden type column.
		/// </summary>
		private ImageList m_imageList;

		private UIToolStrip m_toolStrip;

		private ToolStripButton m_toolStripButtonAdd;

		private ToolStripButton m_toolStripButtonRemove;

		private ToolStripButton m_toolStripButtonSelectAll;

		private ToolStripButton m_toolStripButtonSelectInvert;

		private ToolStripSeparator toolStripSeparator1;

		private UIPanel m_panel;

		private DataGridViewImageColumn m_ColumnDatasetType;

		private DataGridViewImageAndTextColumn m_ColumnDataset;

		private DataGridViewImageAndTextColumn m_ColumnDataSource;

		private DataGridViewTextBoxColumn m_ColumnHasPyramid;

		private DataGridViewTextBoxColumn m_ColumnWidth;

		private DataGridViewTextBoxColumn m_ColumnHeight;

		private ToolStripSeparator toolStripSeparator2;

		public _FormDatasetPyramidManager()
		{
			InitializeComponent();
			InitializeResources();
			// Each key is the enum name, so AppendDatasetToGridView can fetch the type icon with
			// dataset.Type.ToString(); only these four keys exist.
			m_imageList.Images.Add(DatasetType.Grid.ToString(), ControlsResources.Image_DatasetGrid_Normal);
			m_imageList.Images.Add(DatasetType.Image.ToString(), ControlsResources.Image_DatasetImage_Normal);
			m_imageList.Images.Add(DatasetType.ImageCollection.ToString(), ControlsResources.Image_DatasetImageCollection_Normal);
			m_imageList.Images.Add(DatasetType.GridCollection.ToString(), ControlsResources.Image_DatasetGridCollection_Normal);
			// Shared lists for the dataset and datasource icons in the image-and-text cells,
			// indexed through UI.CommonToolkit.ImageWrap.
			m_datasetImageList = UI.CommonToolkit.ImageWrap.DatasetTypeImageList;
			m_datasourceImageList = UI.CommonToolkit.ImageWrap.DatasourceTypeImageList;
			// With an empty grid pyramidCount equals the row count of 0, so Build starts disabled,
			// and Remove starts disabled as well.
			SetButtonEnable();
			// Records with the user-info manager that this dialog was opened.
			Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.datasetPyramidManager);
		}

		/// <summary>
		/// Replaces the designer's default captions, tooltips and toolbar images with localized
		/// resources; if any lookup throws, the remaining assignments are skipped and only the
		/// stack trace is written as a failure.
		/// </summary>
		private void InitializeResources()
		{
			try
			{
				Text = DataEditorResources.String_FormDatasetPyramidManager_FormTitle;
				m_ColumnDatasetType.HeaderText = Resources.String_ColumnHeader_DatasetType;
				m_ColumnDataset.HeaderText = Resources.String_ColumnHeader_Dataset;
				m_ColumnDataSource.HeaderText = Resources.String_ColumnHeader_Datasource;
				m_ColumnHasPyramid.HeaderText = DataEditorResources.String_FormDatasetPyramidManager_ColumnHasPyramid;
				m_ColumnWidth.HeaderText = DataEditorResources.String_FormDatasetPyramidManager_ColumnWidth;
				m_ColumnHeight.HeaderText = DataEditorResources.String_FormDatasetPyramidManager_ColumnHeight;
				m_toolStripButtonAdd.Text = Resources.String_ToolBar_Add;
				m_toolStripButtonRemove.Text = Resources.String_ToolBar_Remove;
				m_toolStripButtonSelectAll.Text = Resources.String_ToolBar_SelectAll;
				m_toolStripButtonSelectInvert.Text = Resources.String_ToolBar_SelectInverse;
				m_toolStripButtonAdd.ToolTipText = Resources.String_ToolBar_Add;
				m_toolStripButtonRemove.ToolTipText = Resources.String_ToolBar_Remove;
				m_toolStripButtonSelectAll.ToolTipText = Resources.String_ToolBar_SelectAll;
				m_toolStripButtonSelectInvert.ToolTipText = Resources.String_ToolBar_SelectInverse;
				m_checkBoxAutoCloseDialog.Text = Resources.String_CheckBox_CloseDialog;
				m_buttonBuildPyramid.Text = DataEditorResources.String_FormDatasetPyramidManager_buttonBuildPyramid;
				m_buttonRemovePyramid.Text = Resources.String_ToolBar_Delete;
				m_buttonCancel.Text = Resources.String_Button_Close;
				m_toolStripButtonAdd.Image = Resources.Image_ToolButton_Add;
				m_toolStripButtonRemove.Image = Resources.Image_ToolButton_Delete;
				m_toolStripButtonSelectAll.Image = Resources.Image_ToolButton_SelectAll;
				m_toolStripButtonSelectInvert.Image = Resources.Image_ToolButton_SelectInverse;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
			}
		}

		/// <summary>
		/// Opens a modal dataset browser; on OK the picked datasets are passed to
		/// AppendDatasetToGridView, which does all the filtering. Any exception here is dropped
		/// without output.
		/// </summary>
		private void ShowDatasetBrowseControl()
		{
			try
			{
				FormDatasetBrowse formDatasetBrowse = new FormDatasetBrowse();
				List<DatasetType> datasetTypes = new List<DatasetType>();
				datasetTypes.Add(DatasetType.Grid);
				datasetTypes.Add(DatasetType.Image);
				datasetTypes.Add(DatasetType.ImageCollection);
				datasetTypes.Add(DatasetType.GridCollection);
				// Only the four raster types this dialog can handle are offered in the browser.
				formDatasetBrowse.DatasetTypes = datasetTypes.ToArray();
				if (formDatasetBrowse.ShowDialog() == DialogResult.OK)
				{
					Dataset[] datasets = formDatasetBrowse.ListDatasets.ToArray();
					AppendDatasetToGridView(datasets);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Builds the list of datasets to process, runs the build under a progress form, then
		/// closes the dialog or refreshes it depending on the auto-close check box.
		/// </summary>
		private void m_buttonBuildPyramid_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.buildPyramid);
				// A fresh list on each click, so datasets from an earlier build are never carried
				// over.
				m_datasets = new List<Dataset>();
				foreach (DataGridViewRow row in m_dataGridViewDataset.Rows)
				{
					Dataset dataset = row.Tag as Dataset;
					// An open dataset must be closed before it goes in the list; if _Toolkit
					// reports it as shown, the user is asked first, and answering No leaves it out
					// of this build.
					if (dataset.IsOpen)
					{
						if (!_Toolkit.IsDatasetShowed(dataset))
						{
							dataset.Close();
							m_datasets.Add(dataset);
						}
						else
						{
							string message = string.Format(Properties.DataViewResources.String_InfoDatasetOpened, dataset.Name);
							DialogResult dialogResult = MessageBox.Show(message, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
							if (dialogResult == DialogResult.Yes)
							{
								dataset.Close();
								m_datasets.Add(dataset);
							}
						}
					}
					else
					{
						// Datasets that are already closed are added as they are.
						m_datasets.Add(dataset);
					}
				}
				// With nothing collected no progress form is made, but the close-or-refresh step
				// below still runs.
				if (m_datasets.Count > 0)
				{
					m_progressForm = UI.CommonToolkit.CreateProgressFormTotal<bool>(Text, true);
					m_progressForm.CancelBuilding += m_progressForm_CancelBuilding;
					// DoBuildPyramid runs through the progress form; a cancel raised there reaches
					// the loop through m_progressForm_CancelBuilding and m_cancelProgress.
					m_progressForm.DoWork(DoBuildPyramid);
				}
				// The check box starts checked, so by default a build ends the dialog with OK.
				if (m_checkBoxAutoCloseDialog.Checked)
				{
					base.DialogResult = DialogResult.OK;
				}
				else
				{
					SetButtonEnable();
					SetHasPyramidStates();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
			}
			finally
			{
				Cursor = Cursors.Default;
				// The field can still hold the form from an earlier click; removing a handler that
				// is not attached does nothing, so this is harmless in that case.
				if (m_progressForm != null)
				{
					m_progressForm.CancelBuilding -= m_progressForm_CancelBuilding;
				}
			}
		}

		/// <summary>
		/// Only raises the flag; DoBuildPyramid checks it before starting each dataset.
		/// </summary>
		private void m_progressForm_CancelBuilding(object sender, CancelEventArgs e)
		{
			m_cancelProgress = true;
		}

		/// <summary>
		/// Walks m_datasets and builds a pyramid for each closed dataset that lacks one. It returns
		/// false if any BuildPyramid call returned false, and true otherwise, including when every
		/// dataset was skipped. An exception is logged and ends the loop, leaving the rest
		/// unprocessed.
		/// </summary>
		private bool DoBuildPyramid()
		{
			bool result = true;
			try
			{
				m_totalCount = m_dataGridViewDataset.Rows.Count;
				m_currentNum = 0;
				// Cleared here so that a cancel from an earlier run cannot stop this one.
				m_cancelProgress = false;
				foreach (Dataset datasetEntry in m_datasets)
				{
					// Logged for every dataset reached, including ones later skipped because they
					// already have a pyramid.
					Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.buildPyramid);
					// Incremented before the cancel check and before any skip, so the Stepped
					// handler can treat m_currentNum - 1 as the number of datasets already passed.
					m_currentNum++;
					// Cancelling takes effect between datasets; within one dataset, the Stepped
					// handler stops the running build through e.Cancel.
					if (m_cancelProgress)
					{
						break;
					}
					// The click handler closed each dataset before adding it; any dataset that is
					// open at this point is skipped without output.
					if (!datasetEntry.IsOpen) 
					{
						// For image-plugin datasources only DatasetImage and DatasetGrid are
						// built; collections from such sources fall through and nothing is done
						// for them.
						if (datasetEntry.Datasource.ConnectionInfo.EngineType == EngineType.ImagePlugins)
						{
							if (datasetEntry is DatasetImage)
							{
								DatasetImage datasetImage = datasetEntry as DatasetImage;
								string server = datasetEntry.Datasource.ConnectionInfo.Server;
								if (datasetImage.HasPyramid)
								{
									continue;
								}
								// The server path must name an .img or .tif/.tiff file; any other
								// file only produces a message and is not built.
								if (!server.ToLower().Contains(".img") && !server.ToLower().Contains(".tif") && !server.ToLower().Contains(".tiff"))
								{
									// The extension is everything after the first dot:
									// "dem.v2.png" gives "v2.png", and with no dot IndexOf returns
									// -1, so the whole server string is used.
									string extension = server.Substring(server.IndexOf(".") + 1, server.Length - server.IndexOf(".") - 1);
									string format = DataEditorResources.String_NotSupportPyramid;
									string message = string.Format(format, datasetEntry.Name, extension);
									Application.ActiveApplication.Output.Output(message);
								}
								else
								{
									// The progress handler is attached only for this call and
									// removed right after it.
									datasetImage.Stepped += datasetImage_Stepped;
									bool built = datasetImage.BuildPyramid();
									if (!built)
									{
										result = false;
										Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.buildPyramid);
									}
									else
									{
										Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.buildPyramid);
									}
									datasetImage.Stepped -= datasetImage_Stepped;
									// On success OutputResult also closes the dataset.
									OutputResult(datasetEntry, built);
								}
							}
							else if (datasetEntry is DatasetGrid)
							{
								DatasetGrid datasetGrid = datasetEntry as DatasetGrid;
								string server = datasetEntry.Datasource.ConnectionInfo.Server;
								if (datasetGrid.HasPyramid)
								{
									continue;
								}
								if (!server.ToLower().Contains(".img") && !server.ToLower().Contains(".tif") && !server.ToLower().Contains(".tiff"))
								{
									string extension = server.Substring(server.IndexOf(".") + 1, server.Length - server.IndexOf(".") - 1);
									string format = DataEditorResources.String_NotSupportPyramid;
									string message = string.Format(format, datasetEntry.Name, extension);
									Application.ActiveApplication.Output.Output(message);
								}
								else
								{
									datasetGrid.Stepped += datasetImage_Stepped;
									bool built = datasetGrid.BuildPyramid();
									if (!built)
									{
										result = false;
										Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.buildPyramid);
									}
									else
									{
										Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.buildPyramid);
									}
									datasetGrid.Stepped -= datasetImage_Stepped;
									OutputResult(datasetEntry, built);
								}
							}
						}
						else
						{
							// Datasets from other engines are dispatched by their Type; each case
							// ends with continue, which moves on to the next dataset.
							switch (datasetEntry.Type)
							{
							case DatasetType.Image:
							{
								DatasetImage datasetImage = datasetEntry as DatasetImage;
								if (datasetImage.HasPyramid)
								{
									// A dataset that already has a pyramid is skipped with no
									// message and no success or failure record.
									continue;
								}
								datasetImage.Stepped += datasetImage_Stepped;
								bool built = datasetImage.BuildPyramid();
								if (!built)
								{
									result = false;
									Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.buildPyramid);
								}
								else
								{
									Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.buildPyramid);
								}
								datasetImage.Stepped -= datasetImage_Stepped;
								OutputResult(datasetEntry, built);
								continue;
							}
							case DatasetType.Grid:
							{
								DatasetGrid datasetGrid = datasetEntry as DatasetGrid;
								if (datasetGrid.HasPyramid)
								{
									continue;
								}
								datasetGrid.Stepped += datasetImage_Stepped;
								bool built = datasetGrid.BuildPyramid();
								if (!built)
								{
									result = false;
									Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.buildPyramid);
								}
								else
								{
									Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.buildPyramid);
								}
								datasetGrid.Stepped -= datasetImage_Stepped;
								OutputResult(datasetEntry, built);
								continue;
							}
							case DatasetType.ImageCollection:
							{
								DatasetImageCollection datasetImageCollection = datasetEntry as DatasetImageCollection;
								if (datasetImageCollection.HasPyramid)
								{
									continue;
								}
								datasetImageCollection.Stepped += datasetImage_Stepped;
								bool built = datasetImageCollection.BuildPyramid();
								if (!built)
								{
									result = false;
									Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.buildPyramid);
								}
								else
								{
									Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.buildPyramid);
								}
								datasetImageCollection.Stepped -= datasetImage_Stepped;
								OutputResult(datasetEntry, built);
								continue;
							}
							// GridCollection breaks out of the switch to the code below, while any
							// other type is skipped by default.
							case DatasetType.GridCollection:
								break;
							default:
								continue;
							}
							// Only a GridCollection reaches this point, so the cast matches the
							// type.
							DatasetGridCollection datasetGridCollection = datasetEntry as DatasetGridCollection;
							if (!datasetGridCollection.HasPyramid)
							{
								datasetGridCollection.Stepped += datasetImage_Stepped;
								bool built = datasetGridCollection.BuildPyramid();
								if (!built)
								{
									result = false;
									Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.buildPyramid);
								}
								else
								{
									Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.buildPyramid);
								}
								datasetGridCollection.Stepped -= datasetImage_Stepped;
								OutputResult(datasetEntry, built);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Logs the exception under the build function ID; the result gathered so far is
				// returned.
				Application.ActiveApplication.Output.Output(ex, InfoType.Fail, FunctionID.buildPyramid);
			}
			return result;
		}

		/// <summary>
		/// The shared Stepped handler for all four dataset types: it forwards progress to the
		/// progress form and turns a cancel on that form into a stop.
		/// </summary>
		private void datasetImage_Stepped(object sender, SteppedEventArgs e)
		{
			try
			{
				if (m_progressForm != null)
				{
					string datasetName = string.Empty;
					Dataset dataset = sender as Dataset;
					if (dataset != null)
					{
						datasetName = dataset.Name;
					}
					// Overall percent is ((m_currentNum - 1) * 100 + e.Percent) / m_totalCount;
					// with 4 rows, 50% through the second dataset gives (100 + 50) / 4, about 37.
					m_progressForm.UpdateProgress(Text, e.Message, e.Percent, string.Format(DataEditorResources.String_Message_BuildingDatasetPyramid, datasetName), ((m_currentNum - 1) * 100 + e.Percent) / m_totalCount, e.RemainTime);
				}
				// Setting e.Cancel asks the running BuildPyramid to stop, and m_cancelProgress
				// stops the loop before the next dataset.
				if (m_progressForm == null || m_progressForm.IsCancel)
				{
					e.Cancel = true;
					m_cancelProgress = true;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
			}
		}

		/// <summary>
		/// Rereads HasPyramid from each row's dataset and rewrites the pyramid text in column 3;
		/// width and height are not refreshed. A dataset of any other runtime type shows as having
		/// no pyramid.
		/// </summary>
		private void SetHasPyramidStates()
		{
			try
			{
				foreach (DataGridViewRow row in m_dataGridViewDataset.Rows)
				{
					Dataset dataset = row.Tag as Dataset;
					bool hasPyramid = false;
					if (dataset is DatasetImage)
					{
						hasPyramid = (dataset as DatasetImage).HasPyramid;
					}
					else if (dataset is DatasetGrid)
					{
						hasPyramid = (dataset as DatasetGrid).HasPyramid;
					}
					else if (dataset is DatasetImageCollection)
					{
						hasPyramid = (dataset as DatasetImageCollection).HasPyramid;
					}
					else if (dataset is DatasetGridCollection)
					{
						hasPyramid = (dataset as DatasetGridCollection).HasPyramid;
					}
					row.Cells[3].Value = (hasPyramid ? DataEditorResources.String_FormDatasetPyramidManager_HasPyramid : DataEditorResources.String_FormDatasetPyramidManager_NotHasPyramid);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
			}
		}

		/// <summary>
		/// Writes the per-dataset build message; on success the dataset is also closed.
		/// </summary>
		private void OutputResult(Dataset dataset, bool result)
		{
			try
			{
				if (result)
				{
					string message = string.Format(DataEditorResources.String_CreateImagePyramid_Success, dataset.Name);
					Application.ActiveApplication.Output.Output(message, InfoType.Success);
					dataset.Close();
				}
				else
				{
					string message = string.Format(DataEditorResources.String_CreateImagePyramid_Failed, dataset.Name);
					Application.ActiveApplication.Output.Output(message, InfoType.Success);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
			}
		}

		/// <summary>
		/// Writes the per-dataset removal message; unlike OutputResult, it leaves the dataset as it
		/// is.
		/// </summary>
		private void OutputRemovePyramidResult(Dataset dataset, bool result)
		{
			try
			{
				if (result)
				{
					string message = string.Format(DataEditorResources.String_DeleteImagePyramid_Success, dataset.Name);
					Application.ActiveApplication.Output.Output(message, InfoType.Success);
				}
				else
				{
					string message = string.Format(DataEditorResources.String_DeleteImagePyramid_Failed, dataset.Name);
					Application.ActiveApplication.Output.Output(message, InfoType.Success);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
			}
		}

		/// <summary>
		/// Removes pyramids in two passes over the rows: the first gets open datasets closed, the
		/// second removes. It then closes the dialog or refreshes it, as the build does.
		/// </summary>
		private void m_buttonRemovePyramid_Click(object sender, EventArgs e)
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.removePyramid);
				foreach (DataGridViewRow row in m_dataGridViewDataset.Rows)
				{
					Dataset dataset = row.Tag as Dataset;
					// Datasets from image-plugin sources are not prompted, since the second pass
					// never removes their pyramids.
					if (dataset.Datasource.ConnectionInfo.EngineType != EngineType.ImagePlugins && dataset.IsOpen)
					{
						string message = string.Format(Properties.DataViewResources.String_InfoDatasetOpened, dataset.Name);
						DialogResult dialogResult = MessageBox.Show(message, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
						// Answering No leaves the dataset open, and the second pass then skips it.
						if (dialogResult == DialogResult.Yes)
						{
							dataset.Close();
						}
					}
				}
				// Second pass: performs the removals.
				foreach (DataGridViewRow row in m_dataGridViewDataset.Rows)
				{
					// Logged for every row, including plugin rows and rows that are skipped.
					Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.removePyramid);
					Dataset dataset = row.Tag as Dataset;
					// Pyramids from image-plugin sources cannot be removed here; a message naming
					// the datasource alias and the dataset is written instead.
					if (dataset.Datasource.ConnectionInfo.EngineType == EngineType.ImagePlugins)
					{
						string message = string.Format(DataEditorResources.String_ImagePluginCannotDeleteImagePyramid, dataset.Datasource.Alias, dataset.Name);
						Application.ActiveApplication.Output.Output(message);
					}
					else
					{
						if (dataset.IsOpen)
						{
							continue;
						}
						switch (dataset.Type)
						{
						case DatasetType.Image:
						{
							DatasetImage datasetImage = dataset as DatasetImage;
							// A dataset without a pyramid is skipped with no output.
							if (!datasetImage.HasPyramid)
							{
								continue;
							}
							bool removed = datasetImage.RemovePyramid();
							if (removed)
							{
								Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.removePyramid);
							}
							else
							{
								Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.removePyramid);
							}
							OutputRemovePyramidResult(dataset, removed);
							continue;
						}
						case DatasetType.Grid:
						{
							DatasetGrid datasetGrid = dataset as DatasetGrid;
							if (!datasetGrid.HasPyramid)
							{
								continue;
							}
							bool removed = datasetGrid.RemovePyramid();
							if (removed)
							{
								Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.removePyramid);
							}
							else
							{
								Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.removePyramid);
							}
							OutputRemovePyramidResult(dataset, removed);
							continue;
						}
						case DatasetType.ImageCollection:
						{
							DatasetImageCollection datasetImageCollection = dataset as DatasetImageCollection;
							if (!datasetImageCollection.HasPyramid)
							{
								continue;
							}
							bool removed = datasetImageCollection.RemovePyramid();
							if (removed)
							{
								Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.removePyramid);
							}
							else
							{
								Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.removePyramid);
							}
							OutputRemovePyramidResult(dataset, removed);
							continue;
						}
						// As in DoBuildPyramid, GridCollection is handled after the switch and any
						// other type is skipped.
						case DatasetType.GridCollection:
							break;
						default:
							continue;
						}
						DatasetGridCollection datasetGridCollection = dataset as DatasetGridCollection;
						if (datasetGridCollection.HasPyramid)
						{
							bool removed = datasetGridCollection.RemovePyramid();
							if (removed)
							{
								Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.removePyramid);
							}
							else
							{
								Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.removePyramid);
							}
							OutputRemovePyramidResult(dataset, removed);
						}
					}
				}
				if (m_checkBoxAutoCloseDialog.Checked)
				{
					base.DialogResult = DialogResult.OK;
				}
				else
				{
					SetButtonEnable();
					SetHasPyramidStates();
				}
			}
			catch (Exception ex)
			{
				// An exception ends the pass; rows after the failing one are not processed.
				Application.ActiveApplication.Output.Output(ex, InfoType.Fail, FunctionID.removePyramid);
			}
		}

		/// <summary>
		/// The designer also gives this button DialogResult.Cancel and makes it the form's
		/// CancelButton, so Esc closes the dialog the same way.
		/// </summary>
		private void m_buttonCancel_Click(object sender, EventArgs e)
		{
			try
			{
				base.DialogResult = DialogResult.Cancel;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
			}
		}

		/// <summary>
		/// A double click anywhere on the grid opens the same browser as the Add button.
		/// </summary>
		private void m_dataGridViewDataset_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			try
			{
				ShowDatasetBrowseControl();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
			}
		}

		/// <summary>
		/// Adds rows for the given datasets, dropping unsupported, rejected and duplicate ones,
		/// then refreshes the buttons. It is internal, so callers outside this form can also fill
		/// the list.
		/// </summary>
		internal void AppendDatasetToGridView(Dataset[] datasets)
		{
			try
			{
				foreach (Dataset dataset in datasets)
				{
					// Datasets of non-raster types are dropped without any message.
					if (!(dataset is DatasetImage) && !(dataset is DatasetGrid) && !(dataset is DatasetImageCollection) && !(dataset is DatasetGridCollection))
					{
						continue;
					}
					// From image-plugin sources only .img and .tif/.tiff files are accepted; any
					// other file gets a message naming its extension and is skipped.
					if (dataset.Datasource.ConnectionInfo.EngineType == EngineType.ImagePlugins)
					{
						string server = dataset.Datasource.ConnectionInfo.Server;
						if (!server.ToLower().Contains(".img") && !server.ToLower().Contains(".tif") && !server.ToLower().Contains(".tiff"))
						{
							string extension = server.Substring(server.IndexOf(".") + 1, server.Length - server.IndexOf(".") - 1);
							string format = DataEditorResources.String_NotSupportPyramid;
							string message = string.Format(format, dataset.Name, extension);
							Application.ActiveApplication.Output.Output(message);
							continue;
						}
					}
					else if (dataset.Datasource.EngineType != EngineType.ImagePlugins && IsReadOnly(dataset))
					{
						string format = DataEditorResources.String_Pyramid_UnOperated;
						string message = string.Format(format, dataset.Name);
						Application.ActiveApplication.Output.Output(message, InfoType.Success);
						continue;
					}
					// Duplicates are detected by object reference, so the same Dataset object is
					// listed only once.
					if (!HasDatasetInGridView(dataset))
					{
						// Icons for the dataset and datasource cells come from the shared lists,
						// using indexes from ImageWrap.
						int datasetImageIndexByType = UI.CommonToolkit.ImageWrap.GetDatasetImageIndexByType(dataset.Type);
						Image datasetIcon = m_datasetImageList.Images[datasetImageIndexByType];
						int datasourceImageIndexByType = UI.CommonToolkit.ImageWrap.GetDatasourceImageIndexByType(dataset.Datasource.EngineType);
						Image datasourceIcon = m_datasourceImageList.Images[datasourceImageIndexByType];
						// Adds one empty row; every cell below is addressed through Rows.Count -
						// 1, the new last row. The cell indexes 0 to 5 follow the column order set
						// in InitializeComponent: type, dataset, datasource, pyramid, width and
						// height.
						m_dataGridViewDataset.Rows.Add(1);
						m_dataGridViewDataset.Rows[m_dataGridViewDataset.Rows.Count - 1].Cells[0].Value = m_imageList.Images[dataset.Type.ToString()];
						(m_dataGridViewDataset.Rows[m_dataGridViewDataset.Rows.Count - 1].Cells[1] as DataGridViewImageAndTextCell).StringValue = dataset.Name;
						(m_dataGridViewDataset.Rows[m_dataGridViewDataset.Rows.Count - 1].Cells[1] as DataGridViewImageAndTextCell).ImageValue = datasetIcon;
						(m_dataGridViewDataset.Rows[m_dataGridViewDataset.Rows.Count - 1].Cells[2] as DataGridViewImageAndTextCell).StringValue = dataset.Datasource.Alias;
						(m_dataGridViewDataset.Rows[m_dataGridViewDataset.Rows.Count - 1].Cells[2] as DataGridViewImageAndTextCell).ImageValue = datasourceIcon;
						// Every other method gets the row's dataset back from this Tag.
						m_dataGridViewDataset.Rows[m_dataGridViewDataset.Rows.Count - 1].Tag = dataset;
						// Collections have no width or height here, so both show 0 for them.
						bool hasPyramid = false;
						int width = 0;
						int height = 0;
						if (dataset is DatasetImage)
						{
							DatasetImage datasetImage = dataset as DatasetImage;
							hasPyramid = datasetImage.HasPyramid;
							width = datasetImage.Width;
							height = datasetImage.Height;
						}
						else if (dataset is DatasetGrid)
						{
							DatasetGrid datasetGrid = dataset as DatasetGrid;
							hasPyramid = datasetGrid.HasPyramid;
							width = datasetGrid.Width;
							height = datasetGrid.Height;
						}
						else if (dataset is DatasetImageCollection)
						{
							DatasetImageCollection datasetImageCollection = dataset as DatasetImageCollection;
							hasPyramid = datasetImageCollection.HasPyramid;
						}
						else if (dataset is DatasetGridCollection)
						{
							DatasetGridCollection datasetGridCollection = dataset as DatasetGridCollection;
							hasPyramid = datasetGridCollection.HasPyramid;
						}
						m_dataGridViewDataset.Rows[m_dataGridViewDataset.Rows.Count - 1].Cells[3].Value = (hasPyramid ? DataEditorResources.String_FormDatasetPyramidManager_HasPyramid : DataEditorResources.String_FormDatasetPyramidManager_NotHasPyramid);
						m_dataGridViewDataset.Rows[m_dataGridViewDataset.Rows.Count - 1].Cells[4].Value = width;
						m_dataGridViewDataset.Rows[m_dataGridViewDataset.Rows.Count - 1].Cells[5].Value = height;
					}
				}
				// Runs even when nothing was added.
				SetButtonEnable();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
			}
		}

		/// <summary>
		/// Scans the rows for a Tag that is the same object; on an exception it logs and returns
		/// false.
		/// </summary>
		private bool HasDatasetInGridView(Dataset dataset)
		{
			bool result = false;
			try
			{
				foreach (DataGridViewRow row in m_dataGridViewDataset.Rows)
				{
					if (row.Tag == dataset)
					{
						result = true;
						break;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
			}
			return result;
		}

		/// <summary>
		/// True when the datasource or the dataset is read-only; if reading either throws, the
		/// exception is logged and the method returns false.
		/// </summary>
		private bool IsReadOnly(Dataset dataset)
		{
			bool result = false;
			try
			{
				result = (dataset.Datasource.IsReadOnly || dataset.IsReadOnly);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
			}
			return result;
		}

		/// <summary>
		/// Enables the action and toolbar buttons from the current rows and selection; any
		/// exception is dropped without output.
		/// </summary>
		private void SetButtonEnable()
		{
			try
			{
				// pyramidCount counts rows whose dataset already has a pyramid; the two action buttons are
				// driven from that count.
				int pyramidCount = 0;
				// Counts by the Type property: with 3 rows of which 1 has a pyramid, Build and
				// Remove are both enabled; with all 3 having one, Build is disabled.
				foreach (DataGridViewRow row in m_dataGridViewDataset.Rows)
				{
					Dataset dataset = row.Tag as Dataset;
					if (dataset.Type == DatasetType.Image)
					{
						pyramidCount += Convert.ToInt32((dataset as DatasetImage).HasPyramid);
					}
					else if (dataset.Type == DatasetType.Grid)
					{
						pyramidCount += Convert.ToInt32((dataset as DatasetGrid).HasPyramid);
					}
					else if (dataset.Type == DatasetType.ImageCollection)
					{
						pyramidCount += Convert.ToInt32((dataset as DatasetImageCollection).HasPyramid);
					}
					else if (dataset.Type == DatasetType.GridCollection)
					{
						pyramidCount += Convert.ToInt32((dataset as DatasetGridCollection).HasPyramid);
					}
				}
				if (pyramidCount == m_dataGridViewDataset.Rows.Count)
				{
					m_buttonBuildPyramid.Enabled = false;
				}
				else
				{
					m_buttonBuildPyramid.Enabled = true;
				}
				if (pyramidCount > 0)
				{
					m_buttonRemovePyramid.Enabled = true;
				}
				else
				{
					m_buttonRemovePyramid.Enabled = false;
				}
				// The toolbar Remove needs at least one selected row.
				if (m_dataGridViewDataset.SelectedRows.Count > 0)
				{
					m_toolStripButtonRemove.Enabled = true;
				}
				else
				{
					m_toolStripButtonRemove.Enabled = false;
				}
				// If every row comes from an image-plugin datasource, or the grid is empty, Remove
				// is disabled even when pyramidCount is above zero, because plugin pyramids are never
				// removed.
				bool allFromImagePlugins = true;
				foreach (DataGridViewRow row in m_dataGridViewDataset.Rows)
				{
					Dataset dataset = row.Tag as Dataset;
					if (dataset != null && dataset.Datasource.ConnectionInfo.EngineType != EngineType.ImagePlugins)
					{
						allFromImagePlugins = false;
					}
				}
				if (allFromImagePlugins)
				{
					m_buttonRemovePyramid.Enabled = false;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Same browser flow as a double click on the grid.
		/// </summary>
		private void m_toolStripButtonAdd_Click(object sender, EventArgs e)
		{
			try
			{
				ShowDatasetBrowseControl();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
			}
		}

		/// <summary>
		/// Takes the selected rows out of the list only; the datasets and their pyramids are left
		/// untouched.
		/// </summary>
		private void m_toolStripButtonRemove_Click(object sender, EventArgs e)
		{
			try
			{
				foreach (DataGridViewRow row in m_dataGridViewDataset.SelectedRows)
				{
					m_dataGridViewDataset.Rows.Remove(row);
				}
				SetButtonEnable();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
			}
		}

		/// <summary>
		/// Each change of selection also raises SelectionChanged, which calls SetButtonEnable as
		/// well.
		/// </summary>
		private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
		{
			try
			{
				foreach (DataGridViewRow row in m_dataGridViewDataset.Rows)
				{
					row.Selected = true;
				}
				SetButtonEnable();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
			}
		}

		private void m_toolStripButtonSelectInvert_Click(object sender, EventArgs e)
		{
			try
			{
				foreach (DataGridViewRow row in m_dataGridViewDataset.Rows)
				{
					row.Selected = !row.Selected;
				}
				SetButtonEnable();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
			}
		}

		/// <summary>
		/// Keeps the toolbar Remove button in step with the selection.
		/// </summary>
		private void m_dataGridViewDataset_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
				SetButtonEnable();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
			}
		}

		/// <summary>
		/// Disposes the designer's component container, which owns the toolbar and the type image
		/// list.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout. The grid is read-only with full-row selection, and its hidden first
		/// column holds the type icon. Build is the AcceptButton and Cancel is the CancelButton.
		/// The auto-close box starts checked.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(_FormDatasetPyramidManager));
			m_panel = new SuperMap.Desktop.UI.UIPanel();
			m_dataGridViewDataset = new System.Windows.Forms.DataGridView();
			m_ColumnDatasetType = new System.Windows.Forms.DataGridViewImageColumn();
			m_ColumnDataset = new SuperMap.Desktop.UI.DataGridViewImageAndTextColumn();
			m_ColumnDataSource = new SuperMap.Desktop.UI.DataGridViewImageAndTextColumn();
			m_ColumnHasPyramid = new System.Windows.Forms.DataGridViewTextBoxColumn();
			m_ColumnWidth = new System.Windows.Forms.DataGridViewTextBoxColumn();
			m_ColumnHeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
			m_toolStrip = new SuperMap.Desktop.UI.UIToolStrip(components);
			m_toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
			toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			m_toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
			m_toolStripButtonSelectInvert = new System.Windows.Forms.ToolStripButton();
			m_toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
			m_checkBoxAutoCloseDialog = new SuperMap.Desktop.UI.UICheckBox();
			m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
			m_buttonBuildPyramid = new SuperMap.Desktop.UI.UIButton();
			m_buttonRemovePyramid = new SuperMap.Desktop.UI.UIButton();
			m_imageList = new System.Windows.Forms.ImageList(components);
			toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			m_panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)m_dataGridViewDataset).BeginInit();
			m_toolStrip.SuspendLayout();
			SuspendLayout();
			m_panel.BackColor = System.Drawing.Color.Transparent;
			m_panel.Controls.Add(m_dataGridViewDataset);
			m_panel.Controls.Add(m_toolStrip);
			m_panel.Location = new System.Drawing.Point(0, 0);
			m_panel.Name = "m_panel";
			m_panel.Size = new System.Drawing.Size(519, 271);
			m_panel.TabIndex = 0;
			m_dataGridViewDataset.AllowUserToAddRows = false;
			m_dataGridViewDataset.AllowUserToDeleteRows = false;
			m_dataGridViewDataset.BackgroundColor = System.Drawing.SystemColors.Window;
			m_dataGridViewDataset.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			m_dataGridViewDataset.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			m_dataGridViewDataset.Columns.AddRange(m_ColumnDatasetType, m_ColumnDataset, m_ColumnDataSource, m_ColumnHasPyramid, m_ColumnWidth, m_ColumnHeight);
			m_dataGridViewDataset.Dock = System.Windows.Forms.DockStyle.Fill;
			m_dataGridViewDataset.Location = new System.Drawing.Point(0, 31);
			m_dataGridViewDataset.Name = "m_dataGridViewDataset";
			m_dataGridViewDataset.ReadOnly = true;
			m_dataGridViewDataset.RowHeadersVisible = false;
			m_dataGridViewDataset.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
			m_dataGridViewDataset.RowTemplate.Height = 23;
			m_dataGridViewDataset.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			m_dataGridViewDataset.Size = new System.Drawing.Size(519, 240);
			m_dataGridViewDataset.TabIndex = 1;
			m_dataGridViewDataset.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(m_dataGridViewDataset_MouseDoubleClick);
			m_dataGridViewDataset.SelectionChanged += new System.EventHandler(m_dataGridViewDataset_SelectionChanged);
			m_ColumnDatasetType.HeaderText = "Type";
			m_ColumnDatasetType.Name = "m_ColumnDatasetType";
			m_ColumnDatasetType.ReadOnly = true;
			m_ColumnDatasetType.Visible = false;
			m_ColumnDatasetType.Width = 40;
			m_ColumnDataset.HeaderText = "Dataset";
			m_ColumnDataset.Name = "m_ColumnDataset";
			m_ColumnDataset.ReadOnly = true;
			m_ColumnDataset.Width = 120;
			m_ColumnDataSource.HeaderText = "Datasource";
			m_ColumnDataSource.Name = "m_ColumnDataSource";
			m_ColumnDataSource.ReadOnly = true;
			m_ColumnDataSource.Width = 120;
			m_ColumnHasPyramid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			m_ColumnHasPyramid.HeaderText = "Pyramid";
			m_ColumnHasPyramid.Name = "m_ColumnHasPyramid";
			m_ColumnHasPyramid.ReadOnly = true;
			m_ColumnHasPyramid.Width = 72;
			m_ColumnWidth.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			m_ColumnWidth.HeaderText = "width";
			m_ColumnWidth.Name = "m_ColumnWidth";
			m_ColumnWidth.ReadOnly = true;
			m_ColumnHeight.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			m_ColumnHeight.HeaderText = "height";
			m_ColumnHeight.Name = "m_ColumnHeight";
			m_ColumnHeight.ReadOnly = true;
			m_toolStrip.AutoSize = false;
			m_toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			m_toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
			m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				m_toolStripButtonAdd,
				toolStripSeparator1,
				m_toolStripButtonSelectAll,
				m_toolStripButtonSelectInvert,
				toolStripSeparator2,
				m_toolStripButtonRemove
			});
			m_toolStrip.Location = new System.Drawing.Point(0, 0);
			m_toolStrip.Name = "m_toolStrip";
			m_toolStrip.Size = new System.Drawing.Size(519, 31);
			m_toolStrip.TabIndex = 0;
			m_toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			m_toolStripButtonAdd.Image = (System.Drawing.Image)componentResourceManager.GetObject("m_toolStripButtonAdd.Image");
			m_toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
			m_toolStripButtonAdd.Name = "m_toolStripButtonAdd";
			m_toolStripButtonAdd.Size = new System.Drawing.Size(28, 28);
			m_toolStripButtonAdd.Text = "Add";
			m_toolStripButtonAdd.Click += new System.EventHandler(m_toolStripButtonAdd_Click);
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
			m_toolStripButtonSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			m_toolStripButtonSelectAll.Image = (System.Drawing.Image)componentResourceManager.GetObject("m_toolStripButtonSelectAll.Image");
			m_toolStripButtonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
			m_toolStripButtonSelectAll.Name = "m_toolStripButtonSelectAll";
			m_toolStripButtonSelectAll.Size = new System.Drawing.Size(28, 28);
			m_toolStripButtonSelectAll.Text = "SelectAll";
			m_toolStripButtonSelectAll.Click += new System.EventHandler(m_toolStripButtonSelectAll_Click);
			m_toolStripButtonSelectInvert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			m_toolStripButtonSelectInvert.Image = (System.Drawing.Image)componentResourceManager.GetObject("m_toolStripButtonSelectInvert.Image");
			m_toolStripButtonSelectInvert.ImageTransparentColor = System.Drawing.Color.Magenta;
			m_toolStripButtonSelectInvert.Name = "m_toolStripButtonSelectInvert";
			m_toolStripButtonSelectInvert.Size = new System.Drawing.Size(28, 28);
			m_toolStripButtonSelectInvert.Text = "SelectInvert";
			m_toolStripButtonSelectInvert.Click += new System.EventHandler(m_toolStripButtonSelectInvert_Click);
			m_toolStripButtonRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			m_toolStripButtonRemove.Image = (System.Drawing.Image)componentResourceManager.GetObject("m_toolStripButtonRemove.Image");
			m_toolStripButtonRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
			m_toolStripButtonRemove.Name = "m_toolStripButtonRemove";
			m_toolStripButtonRemove.Size = new System.Drawing.Size(28, 28);
			m_toolStripButtonRemove.Text = "Remove";
			m_toolStripButtonRemove.Click += new System.EventHandler(m_toolStripButtonRemove_Click);
			m_checkBoxAutoCloseDialog.AutoSize = true;
			m_checkBoxAutoCloseDialog.BackColor = System.Drawing.Color.Transparent;
			m_checkBoxAutoCloseDialog.Checked = true;
			m_checkBoxAutoCloseDialog.CheckState = System.Windows.Forms.CheckState.Checked;
			m_checkBoxAutoCloseDialog.Location = new System.Drawing.Point(12, 281);
			m_checkBoxAutoCloseDialog.Name = "m_checkBoxAutoCloseDialog";
			m_checkBoxAutoCloseDialog.Size = new System.Drawing.Size(114, 16);
			m_checkBoxAutoCloseDialog.TabIndex = 3;
			m_checkBoxAutoCloseDialog.Text = "AutoCloseDialog";
			m_checkBoxAutoCloseDialog.UseVisualStyleBackColor = true;
			m_buttonCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			m_buttonCancel.Location = new System.Drawing.Point(432, 277);
			m_buttonCancel.Name = "m_buttonCancel";
			m_buttonCancel.Size = new System.Drawing.Size(75, 23);
			m_buttonCancel.TabIndex = 6;
			m_buttonCancel.Text = "Cancel";
			m_buttonCancel.UseVisualStyleBackColor = true;
			m_buttonCancel.Click += new System.EventHandler(m_buttonCancel_Click);
			m_buttonBuildPyramid.Location = new System.Drawing.Point(270, 277);
			m_buttonBuildPyramid.Name = "m_buttonBuildPyramid";
			m_buttonBuildPyramid.Size = new System.Drawing.Size(75, 23);
			m_buttonBuildPyramid.TabIndex = 4;
			m_buttonBuildPyramid.Text = "Build";
			m_buttonBuildPyramid.UseVisualStyleBackColor = true;
			m_buttonBuildPyramid.Click += new System.EventHandler(m_buttonBuildPyramid_Click);
			m_buttonRemovePyramid.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			m_buttonRemovePyramid.Location = new System.Drawing.Point(351, 277);
			m_buttonRemovePyramid.Name = "m_buttonRemovePyramid";
			m_buttonRemovePyramid.Size = new System.Drawing.Size(75, 23);
			m_buttonRemovePyramid.TabIndex = 5;
			m_buttonRemovePyramid.Text = "Remove";
			m_buttonRemovePyramid.UseVisualStyleBackColor = true;
			m_buttonRemovePyramid.Click += new System.EventHandler(m_buttonRemovePyramid_Click);
			m_imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			m_imageList.ImageSize = new System.Drawing.Size(16, 16);
			m_imageList.TransparentColor = System.Drawing.Color.Transparent;
			toolStripSeparator2.Name = "toolStripSeparator2";
			toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
			base.AcceptButton = m_buttonBuildPyramid;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.CancelButton = m_buttonCancel;
			base.ClientSize = new System.Drawing.Size(519, 312);
			base.Controls.Add(m_checkBoxAutoCloseDialog);
			base.Controls.Add(m_buttonCancel);
			base.Controls.Add(m_buttonRemovePyramid);
			base.Controls.Add(m_buttonBuildPyramid);
			base.Controls.Add(m_panel);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "_FormDatasetPyramidManager";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "PyramidManager";
			m_panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)m_dataGridViewDataset).EndInit();
			m_toolStrip.ResumeLayout(false);
			m_toolStrip.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
