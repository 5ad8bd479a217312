/*
 * Shows a histogram dialog for either a numeric field of a point dataset or the cell values of a
 * grid dataset; a GraphHistogram object does the binning and drawing into the picture box. Each
 * constructor picks a workspace and default dataset, then InitializeDatasource cascades into
 * InitializeDataset and InitializeFieldName, and the combo box selections made there fire the
 * handlers that load data into GraphHistogram. The m_current* fields hold the last selection
 * GraphHistogram accepted, and handlers roll the combo boxes back to it when an update returns
 * false. The m_initializing flag is shared across this chain, so the constructor's dataset and
 * field are preselected only during the first pass. The segment count box, function type combo and
 * statistics check box push later changes into the same GraphHistogram, and the drawn image can be
 * saved to a file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Linq;

using SuperMap.Desktop;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Data;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    internal class _FormGraphHistogram : UIForm
	{
		/// <summary>
		/// Taken from the default dataset's datasource, or from the active application when no
		/// dataset is given; InitializeDatasource does nothing while it is null.
		/// </summary>
		private Workspace m_currentWorkspace;
		private Datasource m_currentDatasource;
		private Dataset m_currentDataset;
		/// <summary>
		/// Dataset passed to a constructor; it is selected only while m_initializing is still true.
		/// </summary>
		private Dataset m_defaultDataset;
		/// <summary>
		/// Set only for point datasets; matched by substring against numeric field names in
		/// InitializeFieldName.
		/// </summary>
		private string m_defaultFieldName;
		private FieldInfo m_currentFieldInfo;
		/// <summary>
		/// Requested bar count, synced back from GraphHistogram.SegmentCount after each successful
		/// update; it starts at 300 for grids and 10 for point fields when the histogram has no
		/// segments yet.
		/// </summary>
		private int m_nSegmentCount;
		/// <summary>
		/// True from InitializeResources until InitializeDataset or InitializeFieldName finishes
		/// the first selection, so only that first pass prefers the default dataset and field.
		/// </summary>
		private bool m_initializing;
        /// <summary>
        /// While true, a large grid loads without the confirmation prompt; it is cleared after the
        /// first grid load attempt.
        /// </summary>
        private bool m_isFirstOpen = false;
		private GraphHistogram m_graphHistogram;

		public _FormGraphHistogram(DatasetVector dataset, string fieldName)
		{
			// Must run first: it creates the controls and sets m_initializing before any selection
			// events can fire.
			InitializeResources();
			try
			{
				// Built before the combo boxes are filled, because the selection handlers raised
				// by InitializeDatasource call into it.
				m_graphHistogram = new GraphHistogram(m_pictureBoxHistogram);
				InitializeFunctionType(m_graphHistogram.FunctionType);
				m_defaultDataset = dataset;
				if (dataset != null)
				{
					this.m_currentWorkspace = this.m_defaultDataset.Datasource.Workspace;
					// For other dataset types m_defaultFieldName stays null, so
					// InitializeFieldName falls back to the first numeric field.
					if (dataset.Type == DatasetType.Point)
					{
						this.m_defaultFieldName = fieldName;
					}
				}
				else
				{
					this.m_currentWorkspace = Application.ActiveApplication.Workspace;
				}
				InitializeDatasource();
				// Shows the count set while the initial selection was applied, for example 300
				// after a grid was loaded.
				m_textBoxSegmentCount.Value = m_nSegmentCount;
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Replaces the designer placeholder texts with localized strings; sets m_initializing
		/// before InitializeComponent so the flag is already true when the selection chain starts.
		/// </summary>
		private void InitializeResources()
		{
			try
			{
                m_initializing = true;

                this.InitializeComponent();

                this.Text = SpatialAnalystResources.String_GraphHistogram;

                this.m_labelFieldName.Text = SpatialAnalystResources.String_Label_Field;
                this.m_labelDataset.Text = SuperMap.Desktop.Properties.Resources.String_Label_Dataset;
                this.m_labelDatasource.Text = SpatialAnalystResources.String_Label_Datasource;

                this.m_checkBoxShowStatisticInfo.Text = SpatialAnalystResources.String_ShowResultMessage;
                this.m_labelFunctionType.Text = SpatialAnalystResources.String_Label_ChangeFunc;
                this.m_labelSegmentCount.Text = SpatialAnalystResources.String_Label_ItemCount;

                this.m_groupBoxSourceData.Text = Resources.String_GroupBox_SourceData;
                this.m_groupBoxParameterSetting.Text = Resources.String_GroupBox_ParamSetting;

                this.m_buttonSaveAsPicture.Text = SpatialAnalystResources.String_SaveAsImage;
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		
		/// <summary>
		/// Same sequence as the point constructor, but it also sets m_isFirstOpen so the grid
		/// opened with the dialog is loaded even if it is larger than 3000 cells on a side.
		/// </summary>
		public _FormGraphHistogram(DatasetGrid dataset)
		{
			try
			{
                this.InitializeResources();

                m_isFirstOpen = true;
				m_graphHistogram = new GraphHistogram(m_pictureBoxHistogram);
				InitializeFunctionType(m_graphHistogram.FunctionType);
                m_defaultDataset = dataset;
				if (dataset != null)
				{
					this.m_currentWorkspace = this.m_defaultDataset.Datasource.Workspace;
				}
				else
				{
					this.m_currentWorkspace = Application.ActiveApplication.Workspace;
				}
				InitializeDatasource();
				m_textBoxSegmentCount.Value = m_nSegmentCount;
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Lets the Escape key trigger the zero-size button from the designer.
			this.CancelButton = m_buttonCancel;
			this.FormClosed += new FormClosedEventHandler(_FormGraphHistogram_FormClosed);
			// Reports use of the histogram function once the dialog has loaded.
			Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.spatialAnalyst_GraphHistogram);
		}
		
		/// <summary>
		/// Clears the value lists held by both GraphHistogram element sets to release memory on
		/// close; any failure here is ignored.
		/// </summary>
		private void _FormGraphHistogram_FormClosed(Object sender, FormClosedEventArgs e)
		{
			try
			{
				m_graphHistogram.m_elementSources.GridValuesInfo.Clear();
				m_graphHistogram.m_elementCurrents.GridValuesInfo.Clear();
				GC.Collect();
			}
			catch
			{
				
			}
		}
		
		/// <summary>
		/// Text that does not parse, or that gives zero or less, is ignored. Data is rebuilt only
		/// when the count differs from GraphHistogram's: point datasets recompute with the current
		/// field and function type, while grids only rebin. For example, typing 25 while the
		/// histogram has 10 segments calls UpdateSourceVectorData with 25. If that fails, the box
		/// is reset to the histogram's count, so any re-entry sees equal counts and rebuilds
		/// nothing.
		/// </summary>
		private void m_textBoxSegmentCount_TextChanged(Object sender, EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				
				int inter = 0;
                if (int.TryParse(m_textBoxSegmentCount.Text, out inter) && inter > 0)
                {
                    m_nSegmentCount = inter;
                    if (m_nSegmentCount != m_graphHistogram.SegmentCount)
                    {
                        FunctionType functionType = (FunctionType)m_comboBoxFunctionType.SelectedItem;
                        if (m_currentDataset.Type == DatasetType.Point)
                        {
                            if (m_graphHistogram.UpdateSourceVectorData(this.m_currentDataset as DatasetVector, this.m_currentFieldInfo, this.m_nSegmentCount, functionType))
                            {
                                this.m_nSegmentCount = m_graphHistogram.SegmentCount;
                            }
                            else
                            {
                                m_textBoxSegmentCount.Value = m_graphHistogram.SegmentCount;
                            }
                        }
                        else if (m_currentDataset.Type == DatasetType.Grid)
                        {
                            if (m_graphHistogram.BuildHistogramSegment(inter))
                            {
                                this.m_nSegmentCount = m_graphHistogram.SegmentCount;
                            }
                            else
                            {
                                m_textBoxSegmentCount.Value = m_graphHistogram.SegmentCount;
                            }
                        }
                    }
                }
				this.Cursor = Cursors.Default;
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		
		/// <summary>
		/// Acts only when the chosen type differs from GraphHistogram's and a dataset is loaded, so
		/// selecting the default during construction does nothing. The current segment count is
		/// passed along; on failure the combo box is reset to the histogram's type, and a re-entry
		/// with an equal type does no work.
		/// </summary>
		private void m_comboBoxFunctionType_SelectedIndexChanged(Object sender, EventArgs e)
		{
			try
			{
				FunctionType functionType = (FunctionType)m_comboBoxFunctionType.SelectedItem;
				if (this.m_currentDataset != null && this.m_currentDataset.Type == DatasetType.Point)
				{
					if (functionType != m_graphHistogram.FunctionType && !m_graphHistogram.TranslateSourceVectorData(functionType, this.m_nSegmentCount))
					{
						m_comboBoxFunctionType.SelectedItem = m_graphHistogram.FunctionType;
					}
				}
				else if (this.m_currentDataset != null && this.m_currentDataset.Type == DatasetType.Grid)
				{
					if (functionType != m_graphHistogram.FunctionType && !m_graphHistogram.TranslateSourceGridData(functionType, this.m_nSegmentCount))
					{
						m_comboBoxFunctionType.SelectedItem = m_graphHistogram.FunctionType;
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		
		private void m_checkBoxShowStatisticInfo_CheckedChanged(Object sender, EventArgs e)
		{
			try
			{
				// Only pushes a real change, so setting the same state never redraws.
				if (m_checkBoxShowStatisticInfo.Checked != m_graphHistogram.ShowStatisticInfo)
				{
					m_graphHistogram.ShowStatisticInfo = m_checkBoxShowStatisticInfo.Checked;
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		
		private void m_comboBoxDatasource_SelectedIndexChanged(Object sender, EventArgs e)
		{
			try
			{
				// Ignores selections not made by the user, so programmatic changes from
				// InitializeDatasource and from rollbacks in other handlers do not rebuild the
				// dataset list.
				if (!m_comboBoxDatasource.Focused)
				{
                    return;
                }

				Datasource datasource = m_comboBoxDatasource.SelectedDatasource;
				// Rebuilds only when the user picks a datasource other than the last accepted one.
				if (!object.ReferenceEquals(this.m_currentDatasource, datasource))
				{
					InitializeDataset();
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		
		private void m_comboBoxDataset_SelectedIndexChanged(Object sender, EventArgs e)
		{
			try
			{
				// Point datasets only refill the field list here; the histogram is loaded later,
				// when the field combo box selects a field.
				if (m_comboBoxDataset.SelectedDataset is DatasetVector)
				{
					m_labelFieldName.Enabled = true;
					m_comboBoxFieldName.Enabled = true;
					DatasetVector dataset = m_comboBoxDataset.SelectedDataset as DatasetVector;
					if (!object.ReferenceEquals(this.m_currentDataset, dataset))
					{
						InitializeFieldName();
					}
				}
				else
				{
					bool OKNext = true;
					m_labelFieldName.Enabled = false;
					m_comboBoxFieldName.Enabled = false;
					// The first grid load uses 300 segments and counts as a first open, so it is
					// not prompted.
					if (m_graphHistogram.SegmentCount == 0)
					{
						m_isFirstOpen = true;
						m_graphHistogram.SegmentCount = 300;
						this.m_nSegmentCount = m_graphHistogram.SegmentCount;
					}
					
					if (this.m_currentDataset != m_comboBoxDataset.SelectedDataset)
					{
						DatasetGrid datasetG = m_comboBoxDataset.SelectedDataset as DatasetGrid;
						// Grids wider or taller than 3000 cells need confirmation unless this is
						// the first open; for example, a 4000 by 2000 grid prompts, while a 3000
						// by 3000 grid does not.
						if (datasetG.Width > 3000 || datasetG.Height > 3000)
						{
                            if (!m_isFirstOpen && MessageBox.Show(string.Format(SpatialAnalystResources.String_IsStatisticContinue, datasetG.Name), SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle(), System.Windows.Forms.MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
							{
								OKNext = false;
							}
						}
						
						// The grid is loaded only if it was confirmed; on success the selection
						// becomes current, and the field is cleared because grids have none.
						if (OKNext && m_graphHistogram.UpdataSourceGridData(m_comboBoxDataset.SelectedDataset as DatasetGrid, this.m_nSegmentCount, (FunctionType)m_comboBoxFunctionType.SelectedItem))
						{
							this.m_currentDatasource = m_comboBoxDatasource.SelectedDatasource;
							this.m_currentDataset = m_comboBoxDataset.SelectedDataset;
							this.m_currentFieldInfo = null;
						}
						else
						{
							// On a declined or failed load, the dataset combo box is rebound to
							// the previous datasource with the same Grid and Point filter and
							// automatic selection turned off, then set back to the previous
							// dataset.
							m_comboBoxDatasource.SelectedDatasource = m_currentDataset.Datasource;
							m_comboBoxDataset.AutoSelectActiveDataset = false;
							m_comboBoxDataset.Datasource = m_currentDataset.Datasource;
							m_comboBoxDataset.DatasetTypes = new DatasetType[2]{DatasetType.Grid, DatasetType.Point};
							m_comboBoxDataset.SelectedDataset = m_currentDataset;
						}
						// Cleared after the first grid attempt, so later large grids are prompted.
						m_isFirstOpen = false;
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		
		private void m_comboBoxFieldName_SelectedIndexChanged(Object sender, EventArgs e)
		{
			try
			{
				FunctionType functionType = (FunctionType)m_comboBoxFunctionType.SelectedItem;
				// A point field loaded before any segment count was set starts at 10 segments.
				if (m_graphHistogram.SegmentCount == 0)
				{
					m_graphHistogram.SegmentCount = 10;
					this.m_nSegmentCount = 10;
				}
				// Loads data only when the selected field differs from the accepted one; on
				// success the datasource, dataset and field become the new current selection.
				if (this.m_currentFieldInfo != (FieldInfo)((m_comboBoxFieldName.SelectedItem as ComboBoxItem).Data) && m_graphHistogram.UpdateSourceVectorData(this.m_comboBoxDataset.SelectedDataset as DatasetVector, (FieldInfo)(m_comboBoxFieldName.SelectedItem as ComboBoxItem).Data, this.m_nSegmentCount, functionType))
				{
					Cursor cursor = this.Cursor;
					this.m_currentDatasource = m_comboBoxDatasource.SelectedDatasource;
					this.m_currentDataset = this.m_comboBoxDataset.SelectedDataset as DatasetVector;
					this.m_currentFieldInfo = (m_comboBoxFieldName.SelectedItem as ComboBoxItem).Data as FieldInfo;
				}
				else if (this.m_currentFieldInfo != (FieldInfo)((m_comboBoxFieldName.SelectedItem as ComboBoxItem).Data))
				{
					// The handler is detached while the combo boxes are restored to the previous
					// selection, so the restore cannot re-enter this method, and it is reattached
					// afterwards.
					m_comboBoxFieldName.SelectedIndexChanged -= this.m_comboBoxFieldName_SelectedIndexChanged;
					m_comboBoxDatasource.SelectedDatasource = this.m_currentDatasource;
					m_comboBoxDataset.SelectedDataset = this.m_currentDataset;
					// A field name is restored only for point datasets, since grids have no field.
					if (this.m_currentDataset != null && this.m_currentDataset.Type == DatasetType.Point)
					{
						m_comboBoxFieldName.Text = this.m_currentFieldInfo.Name;
					}
					m_comboBoxFieldName.SelectedIndexChanged += this.m_comboBoxFieldName_SelectedIndexChanged;
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		
		/// <summary>
		/// Lists every FunctionType value in enum order and selects the given one. It runs before
		/// any dataset is current, so the resulting SelectedIndexChanged does nothing.
		/// </summary>
		private void InitializeFunctionType(FunctionType defaultFunctionType)
		{
			try
			{
				m_comboBoxFunctionType.Items.Clear();
				System.Array functionTypes = Enum.GetValues(typeof(FunctionType));
				foreach (FunctionType functionType in functionTypes)
				{
					m_comboBoxFunctionType.Items.Add(functionType);
				}
				m_comboBoxFunctionType.SelectedItem = defaultFunctionType;
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		
		/// <summary>
		/// Picks a datasource in priority order: the default dataset's datasource during
		/// initialization, else the first active datasource, else the first item. InitializeDataset
		/// is called directly because the datasource handler ignores unfocused changes. An empty
		/// list leaves no current datasource.
		/// </summary>
		private void InitializeDatasource()
		{
			try
			{
				if (this.m_currentWorkspace != null)
				{
					if (m_comboBoxDatasource.Items.Count > 0)
					{
						if (m_initializing && this.m_defaultDataset != null)
						{
							m_comboBoxDatasource.SelectedDatasource = m_defaultDataset.Datasource;
						}
						else if (Application.ActiveDatasources != null && Application.ActiveDatasources.Length > 0)
						{
							m_comboBoxDatasource.SelectedDatasource = Application.ActiveDatasources[0];
						}
						else
						{
							m_comboBoxDatasource.SelectedIndex = 0;
						}
						InitializeDataset();
					}
					else
					{
						m_currentDatasource = null;
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		
		/// <summary>
		/// Lists only the point and grid datasets of the selected datasource. It then selects the
		/// default dataset during initialization, else the first active point or grid dataset in
		/// the same datasource, else the first item. The selection change fires the dataset
		/// handler, which loads the histogram. When no dataset qualifies, the current dataset is
		/// cleared and the field list is emptied.
		/// </summary>
		private void InitializeDataset()
		{
			try
			{
				m_comboBoxDataset.Items.Clear();
				if (m_comboBoxDatasource.SelectedDatasource != null)
				{
					foreach (Dataset dt in m_comboBoxDatasource.SelectedDatasource.Datasets)
                    {
                        if (dt.Type == DatasetType.Point || dt.Type == DatasetType.Grid)
						{
							m_comboBoxDataset.Add(dt);
						}
					}
					if (m_comboBoxDataset.Items.Count > 0)
					{
						Dataset dataset = null;
						if (m_initializing && m_defaultDataset != null)
						{
							m_comboBoxDataset.SelectedDataset = m_defaultDataset;
							// Cleared only after the selection, so the dataset handler and
							// InitializeFieldName triggered by it still see initialization and can
							// pick the default field.
							m_initializing = false;
						}
						else if (Application.ActiveDatasets != null && Application.ActiveDatasets.Length > 0)
						{
							for (int i = 0; i < Application.ActiveDatasets.Length; i++)
							{
                                if (Application.ActiveDatasets[i].Type == DatasetType.Point || Application.ActiveDatasets[i].Type == DatasetType.Grid)
                                {
                                    if (object.ReferenceEquals(Application.ActiveDatasets[i].Datasource, m_comboBoxDatasource.SelectedDatasource))
                                    {
                                        dataset = Application.ActiveDatasets[i];
                                        break;
                                    }
                                }
							}
							if (dataset != null)
							{
								m_comboBoxDataset.SelectedDataset = dataset;
							}
							else
							{
								m_comboBoxDataset.SelectedIndex = 0;
							}
						}
						else
						{
							m_comboBoxDataset.SelectedIndex = 0;
						}
					}
					else
					{
						m_currentDataset = null;
						InitializeFieldName();
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		
		/// <summary>
		/// Offers only Single, Double, Int16, Int32, Int64 and Byte fields of a point dataset.
		/// During initialization it picks the first field whose name contains the default name, so
		/// a default of "Pop" would match "Population"; otherwise, or if nothing matches, it picks
		/// the first field. The selection fires the field handler, which builds the histogram.
		/// </summary>
		private void InitializeFieldName()
		{
			try
			{
				m_comboBoxFieldName.Items.Clear();
				if (m_comboBoxDataset.SelectedDataset != null && m_comboBoxDataset.SelectedDataset.Type == DatasetType.Point)
				{
					FieldInfos fieldInfos = (m_comboBoxDataset.SelectedDataset as DatasetVector).FieldInfos;
					foreach (FieldInfo fieldInfo in fieldInfos)
					{
						if (fieldInfo.Type == FieldType.Single || fieldInfo.Type == FieldType.Double || fieldInfo.Type == FieldType.Int16 || fieldInfo.Type == FieldType.Int32 || fieldInfo.Type == FieldType.Int64 || fieldInfo.Type == FieldType.Byte)
						{
							m_comboBoxFieldName.Items.Add(new ComboBoxItem
							{
								Data = fieldInfo,
								Name = fieldInfo.Name
							});
						}
					}
					
					if (m_comboBoxFieldName.Items.Count > 0)
					{
						if (m_initializing && !string.IsNullOrEmpty(m_defaultFieldName))
						{
							int k = -1;
							foreach (ComboBoxItem item in m_comboBoxFieldName.Items)
							{
								if (item.Name.Contains(m_defaultFieldName))
								{
									m_comboBoxFieldName.SelectedItem = item;
									k = m_comboBoxFieldName.SelectedIndex;
									break;
								}
							}
							if (k == -1)
							{
								m_comboBoxFieldName.SelectedIndex = 0;
							}
							
						}
						else
						{
							m_comboBoxFieldName.SelectedIndex = 0;
						}
					}
				}
				// Cleared even when no point dataset is selected, so later dataset changes select
				// the first field, not the default.
				m_initializing = false;
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		
		/// <summary>
		/// Saves the picture box image in a format chosen from the extension the user typed; errors
		/// go to the output window as a message only.
		/// </summary>
		private void m_buttonSaveAsPicture_Click(Object sender, EventArgs e)
		{
			try
			{
				SaveFileDialog savePictureDialog = new SaveFileDialog();
				savePictureDialog.FileName = SpatialAnalystResources.String_ImageName;
				savePictureDialog.Title = m_buttonSaveAsPicture.Text;
				savePictureDialog.Filter = SpatialAnalystResources.String_SaveAsImageFilter;
                if (savePictureDialog.ShowDialog() == DialogResult.OK)
				{
					string saveFileName = savePictureDialog.FileName;
					ImageFormat format = GetImageFileFormat(saveFileName);
					m_pictureBoxHistogram.Image.Save(saveFileName, format);
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.Message);
			}
		}
		
		/// <summary>
		/// Maps the lower-cased extension to an image format, so "chart.PNG" gives Png; an unknown
		/// or missing extension gives Bmp.
		/// </summary>
		private System.Drawing.Imaging.ImageFormat GetImageFileFormat(string fileName)
		{
			System.Drawing.Imaging.ImageFormat imageFormat = ImageFormat.Bmp;
			string ext = (Path.GetExtension(fileName) ?? string.Empty).ToLowerInvariant();
			switch (ext)
			{
				case ".bmp":
					imageFormat = ImageFormat.Bmp;
					break;
				case ".emf":
					imageFormat = ImageFormat.Emf;
					break;
				case ".jpg":
					imageFormat = ImageFormat.Jpeg;
					break;
				case ".png":
					imageFormat = ImageFormat.Png;
					break;
				case ".gif":
					imageFormat = ImageFormat.Gif;
					break;
				case ".tif":
					imageFormat = ImageFormat.Tiff;
					break;
				case ".eps":
					imageFormat = ImageFormat.Exif;
					break;
				default:
					imageFormat = ImageFormat.Bmp;
					break;
			}
			return imageFormat;
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_pictureBoxHistogram = new System.Windows.Forms.PictureBox();
            this.m_labelSegmentCount = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxSegmentCount = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelFunctionType = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxFunctionType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_checkBoxShowStatisticInfo = new SuperMap.Desktop.UI.UICheckBox();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_labelDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxFieldName = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelFieldName = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_buttonSaveAsPicture = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxParameterSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_groupBoxSourceData = new SuperMap.Desktop.UI.UIGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxHistogram)).BeginInit();
            this.m_groupBoxParameterSetting.SuspendLayout();
            this.m_groupBoxSourceData.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_pictureBoxHistogram
            // 
            this.m_pictureBoxHistogram.BackColor = System.Drawing.SystemColors.Window;
            this.m_pictureBoxHistogram.Location = new System.Drawing.Point(12, 12);
            this.m_pictureBoxHistogram.Name = "m_pictureBoxHistogram";
            this.m_pictureBoxHistogram.Size = new System.Drawing.Size(784, 346);
            this.m_pictureBoxHistogram.TabIndex = 0;
            this.m_pictureBoxHistogram.TabStop = false;
            // 
            // m_labelSegmentCount
            // 
            this.m_labelSegmentCount.AutoSize = true;
            this.m_labelSegmentCount.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSegmentCount.Location = new System.Drawing.Point(7, 23);
            this.m_labelSegmentCount.Name = "m_labelSegmentCount";
            this.m_labelSegmentCount.Size = new System.Drawing.Size(65, 12);
            this.m_labelSegmentCount.TabIndex = 1;
            this.m_labelSegmentCount.Text = "itemcount:";
            // 
            // m_textBoxSegmentCount
            // 
            this.m_textBoxSegmentCount.DecimalDigits = 22;
            this.m_textBoxSegmentCount.Location = new System.Drawing.Point(72, 19);
            this.m_textBoxSegmentCount.MaxValue = 2147483647;
            this.m_textBoxSegmentCount.MinValue = 2;
            this.m_textBoxSegmentCount.Name = "m_textBoxSegmentCount";
            this.m_textBoxSegmentCount.Size = new System.Drawing.Size(121, 21);
            this.m_textBoxSegmentCount.TabIndex = 2;
            this.m_textBoxSegmentCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxSegmentCount.Value = 0D;
            this.m_textBoxSegmentCount.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.Int32;
            this.m_textBoxSegmentCount.TextChanged += new System.EventHandler(this.m_textBoxSegmentCount_TextChanged);
            // 
            // m_labelFunctionType
            // 
            this.m_labelFunctionType.AutoSize = true;
            this.m_labelFunctionType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFunctionType.Location = new System.Drawing.Point(7, 49);
            this.m_labelFunctionType.Name = "m_labelFunctionType";
            this.m_labelFunctionType.Size = new System.Drawing.Size(71, 12);
            this.m_labelFunctionType.TabIndex = 3;
            this.m_labelFunctionType.Text = "changefunc:";
            // 
            // m_comboBoxFunctionType
            // 
            this.m_comboBoxFunctionType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxFunctionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxFunctionType.FormattingEnabled = true;
            this.m_comboBoxFunctionType.Location = new System.Drawing.Point(72, 46);
            this.m_comboBoxFunctionType.Name = "m_comboBoxFunctionType";
            this.m_comboBoxFunctionType.Size = new System.Drawing.Size(121, 20);
            this.m_comboBoxFunctionType.TabIndex = 4;
            this.m_comboBoxFunctionType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxFunctionType_SelectedIndexChanged);
            // 
            // m_checkBoxShowStatisticInfo
            // 
            this.m_checkBoxShowStatisticInfo.AutoSize = true;
            this.m_checkBoxShowStatisticInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxShowStatisticInfo.Checked = true;
            this.m_checkBoxShowStatisticInfo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxShowStatisticInfo.Location = new System.Drawing.Point(211, 22);
            this.m_checkBoxShowStatisticInfo.Name = "m_checkBoxShowStatisticInfo";
            this.m_checkBoxShowStatisticInfo.Size = new System.Drawing.Size(90, 16);
            this.m_checkBoxShowStatisticInfo.TabIndex = 5;
            this.m_checkBoxShowStatisticInfo.Text = "showmessage";
            this.m_checkBoxShowStatisticInfo.UseVisualStyleBackColor = true;
            this.m_checkBoxShowStatisticInfo.CheckedChanged += new System.EventHandler(this.m_checkBoxShowStatisticInfo_CheckedChanged);
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(72, 20);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(121, 22);
            this.m_comboBoxDatasource.TabIndex = 7;
            this.m_comboBoxDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
            // 
            // m_labelDatasource
            // 
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDatasource.Location = new System.Drawing.Point(7, 23);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelDatasource.TabIndex = 6;
            this.m_labelDatasource.Text = "datasource:";
            // 
            // m_comboBoxDataset
            // 
            this.m_comboBoxDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDataset.FormattingEnabled = true;
            this.m_comboBoxDataset.Location = new System.Drawing.Point(72, 48);
            this.m_comboBoxDataset.Name = "m_comboBoxDataset";
            this.m_comboBoxDataset.Size = new System.Drawing.Size(121, 22);
            this.m_comboBoxDataset.TabIndex = 9;
            this.m_comboBoxDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDataset_SelectedIndexChanged);
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDataset.Location = new System.Drawing.Point(7, 51);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelDataset.TabIndex = 8;
            this.m_labelDataset.Text = "dataset:";
            // 
            // m_comboBoxFieldName
            // 
            this.m_comboBoxFieldName.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxFieldName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxFieldName.FormattingEnabled = true;
            this.m_comboBoxFieldName.Location = new System.Drawing.Point(256, 48);
            this.m_comboBoxFieldName.Name = "m_comboBoxFieldName";
            this.m_comboBoxFieldName.Size = new System.Drawing.Size(121, 20);
            this.m_comboBoxFieldName.TabIndex = 11;
            this.m_comboBoxFieldName.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxFieldName_SelectedIndexChanged);
            // 
            // m_labelFieldName
            // 
            this.m_labelFieldName.AutoSize = true;
            this.m_labelFieldName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFieldName.Location = new System.Drawing.Point(209, 51);
            this.m_labelFieldName.Name = "m_labelFieldName";
            this.m_labelFieldName.Size = new System.Drawing.Size(41, 12);
            this.m_labelFieldName.TabIndex = 10;
            this.m_labelFieldName.Text = "field:";
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Location = new System.Drawing.Point(398, 362);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(0, 0);
            this.m_buttonCancel.TabIndex = 13;
            this.m_buttonCancel.Text = "button1";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_buttonSaveAsPicture
            // 
            this.m_buttonSaveAsPicture.Location = new System.Drawing.Point(211, 44);
            this.m_buttonSaveAsPicture.Name = "m_buttonSaveAsPicture";
            this.m_buttonSaveAsPicture.Size = new System.Drawing.Size(134, 23);
            this.m_buttonSaveAsPicture.TabIndex = 14;
            this.m_buttonSaveAsPicture.Text = "SaveAsImage";
            this.m_buttonSaveAsPicture.UseVisualStyleBackColor = true;
            this.m_buttonSaveAsPicture.Click += new System.EventHandler(this.m_buttonSaveAsPicture_Click);
            // 
            // m_groupBoxParameterSetting
            // 
            this.m_groupBoxParameterSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxParameterSetting.Controls.Add(this.m_labelSegmentCount);
            this.m_groupBoxParameterSetting.Controls.Add(this.m_buttonSaveAsPicture);
            this.m_groupBoxParameterSetting.Controls.Add(this.m_textBoxSegmentCount);
            this.m_groupBoxParameterSetting.Controls.Add(this.m_labelFunctionType);
            this.m_groupBoxParameterSetting.Controls.Add(this.m_comboBoxFunctionType);
            this.m_groupBoxParameterSetting.Controls.Add(this.m_checkBoxShowStatisticInfo);
            this.m_groupBoxParameterSetting.Location = new System.Drawing.Point(410, 368);
            this.m_groupBoxParameterSetting.Name = "m_groupBoxParameterSetting";
            this.m_groupBoxParameterSetting.Size = new System.Drawing.Size(386, 78);
            this.m_groupBoxParameterSetting.TabIndex = 15;
            this.m_groupBoxParameterSetting.TabStop = false;
            this.m_groupBoxParameterSetting.Text = "ParameterSetting";
            // 
            // m_groupBoxSourceData
            // 
            this.m_groupBoxSourceData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelDatasource);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxDatasource);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxFieldName);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelFieldName);
            this.m_groupBoxSourceData.Location = new System.Drawing.Point(12, 368);
            this.m_groupBoxSourceData.Name = "m_groupBoxSourceData";
            this.m_groupBoxSourceData.Size = new System.Drawing.Size(386, 78);
            this.m_groupBoxSourceData.TabIndex = 16;
            this.m_groupBoxSourceData.TabStop = false;
            this.m_groupBoxSourceData.Text = "SourceData";
            // 
            // _FormGraphHistogram
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(808, 457);
            this.Controls.Add(this.m_groupBoxSourceData);
            this.Controls.Add(this.m_groupBoxParameterSetting);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_pictureBoxHistogram);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormGraphHistogram";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GraphHistogram";
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxHistogram)).EndInit();
            this.m_groupBoxParameterSetting.ResumeLayout(false);
            this.m_groupBoxParameterSetting.PerformLayout();
            this.m_groupBoxSourceData.ResumeLayout(false);
            this.m_groupBoxSourceData.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

		/// <summary>
		/// Drawing target handed to GraphHistogram; its Image is what the save button writes.
		/// </summary>
		private PictureBox m_pictureBoxHistogram;
		private UILabel m_labelSegmentCount;
		/// <summary>
		/// Designer-set as an Int32 box with a minimum of 2; its TextChanged event drives
		/// rebinning.
		/// </summary>
		private TextBoxNumeric m_textBoxSegmentCount;
		private UILabel m_labelFunctionType;
		private UIComboBox m_comboBoxFunctionType;
		private UICheckBox m_checkBoxShowStatisticInfo;
		private ComboBoxDatasource m_comboBoxDatasource;
		private UILabel m_labelDatasource;
		private ComboBoxDataset m_comboBoxDataset;
		private UILabel m_labelDataset;
		private UIComboBox m_comboBoxFieldName;
		private UILabel m_labelFieldName;
        private Button m_buttonCancel;
        private UIButton m_buttonSaveAsPicture;
        private UIGroupBox m_groupBoxParameterSetting;
        private UIGroupBox m_groupBoxSourceData;

		private System.ComponentModel.IContainer components;
	}
}
