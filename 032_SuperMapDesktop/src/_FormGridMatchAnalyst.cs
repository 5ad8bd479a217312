/*
 * Collects the inputs for a grid match run in a dialog and then runs it: a grid (DEM) dataset, a
 * CAD or region vector dataset with an optional numeric height field, a radius, an exponent, and a
 * target datasource and dataset name. Each control's change handler copies its value into a
 * matching field and then calls CheckButtonOKEnabled, so the OK button is enabled only while every
 * field holds a usable value. Clicking OK runs DoMatch inside a progress form. DoMatch listens to
 * the analyst's static Stepped event to report progress and to pass a cancel request back to the
 * running analysis.
 */
using System;
using SuperMap.Data;
using SuperMap.Realspace.SpatialAnalyst;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	public partial class _FormGridMatchAnalyst : UIForm
	{
		/// <summary>
		/// Set by GridMatchAnalyst_Stepped when the user cancels, so that DoMatch can tell a
		/// cancelled run from a failed one when the result is null.
		/// </summary>
		private bool m_cancelMatch = false;
		/// <summary>
		/// True only while InitialControls runs. It stops the two source-datasource handlers from
		/// clearing and refilling their dataset combos while those combos are being set up
		/// directly.
		/// </summary>
		private bool m_isInitialize = false;
		private FormProgressAsyn<bool> m_progressForm;
		private DatasetGrid m_sourceDatasetGrid = null;
		private DatasetVector m_sourceDatasetVector = null;
		private Datasource m_targetDatasource = null;
		private string m_targetDatasetName;
		private string m_altiFieldName;
		private double m_radius = 0;
		private double m_exp = 0;
		private ErrorProvider m_errorProvider;

		/// <summary>
		/// Creates the ErrorProvider in code. SetErrorProvider attaches its icon to either the
		/// target dataset name box or the target datasource combo.
		/// </summary>
		public _FormGridMatchAnalyst()
		{
			InitializeComponent();
			m_errorProvider = new System.Windows.Forms.ErrorProvider();
			m_errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
		}

		/// <summary>
		/// Any exception thrown during setup is only written to the output window, so the dialog
		/// still opens, possibly only partly filled.
		/// </summary>
		private void _FormGridMatchAnalyst_Load(object sender, EventArgs e)
		{
			try
			{
				InitialResources();
				InitialControls();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void InitialResources()
		{
			this.Text = DataProcessResources.String_GridMatchAnalyst_FormGridMatchAnalyst;

			this.m_groupBoxSourceData.Text = Resources.String_GroupBox_SourceData;
			this.m_groupBoxTargetData.Text = Resources.String_GroupBox_ResultData;
			this.m_groupBoxSetting.Text = DataProcessResources.String_GridMatchAnalyst_Setting;

			this.m_labelDEMDatasource.Text = Resources.String_Label_Datasource;
			this.m_labelDEMDataset.Text = DataProcessResources.String_GridMatchAnalyst_LabelDEMDataset;
			this.m_labelVectorDatasource.Text = Resources.String_Label_Datasource;
			this.m_labelVectorDataset.Text = DataProcessResources.String_GridMatchAnalyst_LabelVectorDataset;
			this.m_labelAltiFieldName.Text = DataProcessResources.String_GridMatchAnalyst_LabelAltiFieldName;

			this.m_labelTargetDatasource.Text = Resources.String_Label_Datasource;
			this.m_labelTargetDataset.Text = Resources.String_Label_Dataset;

			this.m_labelRadius.Text = DataProcessResources.String_GridMatchAnalyst_LabelRadius;

			this.m_labelEXP.Text = DataProcessResources.String_GridMatchAnalyst_LabelEXP;

			this.m_buttonOK.Text = Resources.String_Button_OK;
			this.m_buttonCancel.Text = Resources.String_Button_Cancel;
		}

		/// <summary>
		/// The order of the steps matters. Filling the target combo lets its SelectedIndexChanged
		/// handler store m_targetDatasource, and SetTextBoxTargetDatasetDefaultName reads that
		/// value. Setting the text then raises the name box's TextChanged handler, which stores
		/// m_targetDatasetName before SetErrorProvider and CheckButtonOKEnabled read it.
		/// </summary>
		private void InitialControls()
		{
			m_isInitialize = true;

			//初始化 DEM 数据的数据源列表
			FillComboBoxDatasources(m_comboBoxDEMDatasource, true);
			// Only Grid datasets are offered as the DEM. This matches the type filter in
			// m_comboBoxDEMDatasource_SelectedIndexChanged.
			m_comboBoxDEMDataset.DatasetTypes = new DatasetType[] { DatasetType.Grid };
			m_comboBoxDEMDataset.Datasource = m_comboBoxDEMDatasource.SelectedDatasource;

			//初始化矢量数据的数据源列表
			FillComboBoxDatasources(m_comboBoxVectorDatasource, true);
			m_comboBoxVectorDataset.DatasetTypes = new DatasetType[] { DatasetType.CAD, DatasetType.Region };
			m_comboBoxVectorDataset.Datasource = m_comboBoxVectorDatasource.SelectedDatasource;

			//初始化目标数据数据源列表
			FillComboBoxDatasources(m_comboBoxTargetDatasource, false);

			//初始化半径和幂
			this.m_textBoxRadius.Text = "0";
			// Setting Text raises the TextChanged handlers, which also store the value. The two
			// direct reads below leave m_radius at 0 and m_exp at 2 whether or not those handlers
			// ran.
			this.m_textBoxEXP.Text = "2";
			m_radius = m_textBoxRadius.Value;
			m_exp = m_textBoxEXP.Value;

			SetTextBoxTargetDatasetDefaultName();
			SetErrorProvider();
			CheckButtonOKEnabled();

			m_isInitialize = false;
		}

		/// <summary>
		/// Proposes a dataset name the target datasource reports as available, based on
		/// "GridMatchAnalyst". When no target datasource is set, the base name is used as it is.
		/// Any exception is swallowed and the box keeps its old text.
		/// </summary>
		private void SetTextBoxTargetDatasetDefaultName()
		{
			try
			{
				if (m_targetDatasource != null)
				{
					m_textBoxTargetDataset.Text = m_targetDatasource.Datasets.GetAvailableDatasetName("GridMatchAnalyst");
				}
				else
				{
					m_textBoxTargetDataset.Text = "GridMatchAnalyst";
				}
			}
			catch
			{ }
		}

		/// <summary>
		/// Lists workspace datasources, leaving out read-only ones when isContainReadOnly is false.
		/// Selection prefers the first active datasource and otherwise falls back to index 0.
		/// Example: with A read-only and active and B writable, the target combo lists only B, so A
		/// is never matched and B is selected at index 0. If the list is empty, nothing is
		/// selected.
		/// </summary>
		private void FillComboBoxDatasources(ComboBoxDatasource comboBoxDatasource, bool isContainReadOnly)
		{
			comboBoxDatasource.Items.Clear();

			bool isSetSelectDatasource = false;
			foreach (Datasource item in Application.ActiveApplication.Workspace.Datasources)
			{
				if (isContainReadOnly || !item.IsReadOnly)
				{
					comboBoxDatasource.Add(item);
					if (Application.ActiveDatasources.Length > 0 && item == Application.ActiveDatasources[0])
					{
						comboBoxDatasource.SelectedDatasource = item;
						isSetSelectDatasource = true;
					}
				}
			}

			if (!isSetSelectDatasource && comboBoxDatasource.Items.Count > 0)
			{
				comboBoxDatasource.SelectedIndex = 0;
			}
		}

		//DEM 数据选择发生变化
		private void m_comboBoxDEMDataset_SelectedIndexChanged(object sender, EventArgs e)
		{
			m_sourceDatasetGrid = m_comboBoxDEMDataset.SelectedDataset as DatasetGrid;
		}

		//DEM 数据源选择发生变化
		private void m_comboBoxDEMDatasource_SelectedIndexChanged(object sender, EventArgs e)
		{
			// When the DEM datasource changes, the dataset combo is rebuilt with Grid datasets
			// only, and the first one is selected. Selecting it raises the dataset handler, which
			// updates m_sourceDatasetGrid. If the list is empty, the field keeps its previous
			// value, and CheckButtonOKEnabled relies on the item count instead.
			try
			{
				if (!m_isInitialize)
				{
					m_comboBoxDEMDataset.Items.Clear();

					Datasource datasource = m_comboBoxDEMDatasource.SelectedDatasource;
					if (datasource != null && datasource.Datasets.Count > 0)
					{
						foreach (Dataset item in datasource.Datasets)
						{
							if (item.Type == DatasetType.Grid)
							{
								m_comboBoxDEMDataset.Add(item);
							}
						}
					}

					if (m_comboBoxDEMDataset.Items.Count > 0)
					{
						m_comboBoxDEMDataset.SelectedIndex = 0;
					}

					CheckButtonOKEnabled();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_comboBoxVectorDatasource_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (!m_isInitialize)
				{
					m_comboBoxVectorDataset.Items.Clear();

					Datasource datasource = m_comboBoxVectorDatasource.SelectedDatasource;
					if (datasource != null && datasource.Datasets.Count > 0)
					{
						foreach (Dataset item in datasource.Datasets)
						{
							// This filter must match the DatasetTypes set in InitialControls (CAD
							// and Region). The vector dataset handler then treats every non-Region
							// type as CAD.
							if (item.Type == DatasetType.CAD || item.Type == DatasetType.Region)
							{
								m_comboBoxVectorDataset.Add(item);
							}
						}
					}

					if (m_comboBoxVectorDataset.Items.Count > 0)
					{
						m_comboBoxVectorDataset.SelectedIndex = 0;
					}

					CheckButtonOKEnabled();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		//矢量数据选择发生变化
		private void m_comboBoxVectorDataset_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// The field list is rebuilt from scratch. The leading empty entry at index 0
				// stands for "no height field".
				m_comboBoxAltiFieldName.Items.Clear();
				m_sourceDatasetVector = m_comboBoxVectorDataset.SelectedDataset as DatasetVector;
				
				m_comboBoxAltiFieldName.Items.Add("");
				m_comboBoxAltiFieldName.Enabled = true;

				// Only region datasets offer a height field, taken from their non-system numeric
				// fields. For a CAD dataset the combo is disabled and holds only the empty entry,
				// so m_altiFieldName becomes empty.
				if (m_sourceDatasetVector.Type == DatasetType.Region)
				{
					foreach (FieldInfo item in m_sourceDatasetVector.FieldInfos)
					{
						if (!item.IsSystemField && _Toolkit.IsNumericField(item))
						{
							m_comboBoxAltiFieldName.Items.Add(item.Name);
						}
					}
				}
				else
				{
					m_comboBoxAltiFieldName.Enabled = false;
				}

				m_comboBoxAltiFieldName.SelectedIndex = 0;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_comboBoxAltiFieldName_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Index 0 is the empty entry added by the vector dataset handler, and it maps to
				// string.Empty.
				if (m_comboBoxAltiFieldName.SelectedIndex == 0)
				{
					m_altiFieldName = string.Empty;
				}
				else
				{
					m_altiFieldName = m_comboBoxAltiFieldName.SelectedItem.ToString();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		//目标数据的数据源选择发生变化
		private void m_comboBoxTargetDatasource_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// This field is what SetTextBoxTargetDatasetDefaultName, SetErrorProvider and
				// DoMatch read, so a null selection here disables OK and marks the combo with an
				// error.
				m_targetDatasource = m_comboBoxTargetDatasource.SelectedDatasource;
				SetErrorProvider();
				CheckButtonOKEnabled();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		//半径发生变化
		private void m_textBoxRadius_TextChanged(object sender, EventArgs e)
		{
			m_radius = m_textBoxRadius.Value;
			CheckButtonOKEnabled();
		}

		//幂次发生变化
		private void m_textBoxEXP_TextChanged(object sender, EventArgs e)
		{
			m_exp = m_textBoxEXP.Value;
			CheckButtonOKEnabled();
		}

		/// <summary>
		/// Runs on the progress form's worker through DoWork and returns whether a result grid was
		/// created. A null result is reported as a cancel if GridMatchAnalyst_Stepped set
		/// m_cancelMatch; in that case FunctionFailed is not recorded. Otherwise it is reported and
		/// recorded as a failure. An exception is logged and false is returned.
		/// </summary>
		private bool DoMatch()
		{
			bool successed = false;
			m_cancelMatch = false;

			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.GridMatchAnalyst);
				// Stepped is a static event. The handler is removed in finally so that each OK
				// click leaves no subscription behind, and later runs do not call it twice.
				SuperMap.Realspace.SpatialAnalyst.GridMatchAnalyst.Stepped += new SteppedEventHandler(GridMatchAnalyst_Stepped);

				DatasetGrid datasetGridResult = null;
				datasetGridResult = SuperMap.Realspace.SpatialAnalyst.GridMatchAnalyst.GridMatch(m_sourceDatasetGrid, m_sourceDatasetVector, m_targetDatasource, m_targetDatasetName, m_altiFieldName, m_radius, m_exp);

				if (datasetGridResult != null)
				{
					successed = true;
					Application.ActiveApplication.Output.Output(string.Format(DataProcessResources.String_GridMatchAnalyst_OutputSuccess, m_targetDatasetName));
					Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.GridMatchAnalyst);
				}
				else
				{
					if (m_cancelMatch)
					{
						Application.ActiveApplication.Output.Output(DataProcessResources.String_GridMatchAnalyst_OutputCancel);
					}
					else
					{
						Application.ActiveApplication.Output.Output(string.Format(DataProcessResources.String_GridMatchAnalyst_OutputFalse, m_targetDatasetName));
						Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.GridMatchAnalyst);
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.GridMatchAnalyst);
			}
			finally
			{
				SuperMap.Realspace.SpatialAnalyst.GridMatchAnalyst.Stepped -= GridMatchAnalyst_Stepped;
			}

			return successed;
		}

		//进行格网绑定
		private void m_buttonOK_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;

			// The progress form is kept in a field because GridMatchAnalyst_Stepped reports
			// progress to it and checks it for a cancel request.
			m_progressForm = UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);
			try
			{
				// The dialog closes with OK only when DoMatch returns true. After a failure, a
				// cancel or an exception, the dialog stays open so the user can change the inputs
				// and try again.
				if (m_progressForm.DoWork(DoMatch))
				{
					UI.CommonToolkit.InvokeRefreshWorkspaceTree(m_comboBoxTargetDatasource.SelectedDatasource);
					this.DialogResult = DialogResult.OK;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.GridMatchAnalyst);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Forwards each analyst step to the progress form. If that form is missing or has been
		/// cancelled, setting e.Cancel asks the analyst to stop, and m_cancelMatch tells DoMatch to
		/// report the run as cancelled.
		/// </summary>
		private void GridMatchAnalyst_Stepped(object sender, SteppedEventArgs e)
		{
			try
			{
				if (m_progressForm != null)
				{
					m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, e.RemainTime);
				}

				if (m_progressForm == null || m_progressForm.IsCancel)
				{
					e.Cancel = true;
					this.m_cancelMatch = true;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Clears the old errors first, so at most one error icon shows. A missing target
		/// datasource marks the combo. Otherwise the name box is marked when the datasource reports
		/// the name as unavailable, for example one that is already taken.
		/// </summary>
		private void SetErrorProvider()
		{
			m_errorProvider.Clear();
			if (m_targetDatasource != null)
			{
				if (!m_targetDatasource.Datasets.IsAvailableDatasetName(m_targetDatasetName))
				{
					this.m_errorProvider.SetIconAlignment(m_textBoxTargetDataset, ErrorIconAlignment.MiddleLeft);
					this.m_errorProvider.SetError(m_textBoxTargetDataset, SuperMap.Desktop.UI.Properties.ControlsResources.String_DatasetName_Illegal);
				}
			}
			else
			{
				this.m_errorProvider.SetIconAlignment(m_comboBoxTargetDatasource, ErrorIconAlignment.MiddleLeft);
				this.m_errorProvider.SetError(m_comboBoxTargetDatasource, DataProcessResources.String_GridMatchAnalyst_ErrorTargetDatasourceNull);
			}
		}

		private void m_textBoxTargetDataset_TextChanged(object sender, EventArgs e)
		{
			try
			{
				m_targetDatasetName = m_textBoxTargetDataset.Text;
				SetErrorProvider();
				CheckButtonOKEnabled();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		//设置确定按钮是否可行
		private void CheckButtonOKEnabled()
		{
			// OK is enabled only when all of these hold: both source datasets and the target
			// datasource are set; the target name is available; all five combos have items; and
			// both numeric boxes report ET_NONE.
			if (m_sourceDatasetGrid == null || m_sourceDatasetVector == null || m_targetDatasource == null
				|| !m_targetDatasource.Datasets.IsAvailableDatasetName(m_targetDatasetName) || m_comboBoxDEMDataset.Items.Count == 0 || m_comboBoxVectorDataset.Items.Count == 0
				|| m_comboBoxDEMDatasource.Items.Count == 0 || m_comboBoxVectorDatasource.Items.Count == 0 || m_comboBoxTargetDatasource.Items.Count == 0
				|| m_textBoxEXP.CurrentErrorType != TextBoxNumeric.ErrorType.ET_NONE || m_textBoxRadius.CurrentErrorType != TextBoxNumeric.ErrorType.ET_NONE)
			{
				m_buttonOK.Enabled = false;
			}
			else
			{
				m_buttonOK.Enabled = true;
			}
		}
	}
}
