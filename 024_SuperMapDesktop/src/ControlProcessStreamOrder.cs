/*
 * Adds a stream-order step to the shared stream-link panel. The base control supplies the stream,
 * direction and target inputs, and this class adds an order-type combo box and its own result
 * name. InitializeResources wires both controls so that m_orderType and m_resultGridName follow
 * user edits. DoWork makes the name unique in the target datasource and runs the grid stream-order
 * analysis.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Data;
using SuperMap.Analyst.TerrainAnalyst;

namespace SuperMap.Desktop
{
	internal partial class ControlProcessStreamOrder : ControlProcessStreamLink
	{
		private StreamOrderType m_orderType = StreamOrderType.Shreve;

		public ControlProcessStreamOrder()
		{
			InitializeComponent();

			// Captured after InitializeComponent, so it holds this control's designer size of 345
			// by 286.
			m_originalControlSize = new System.Drawing.Size(this.Size.Width, this.Size.Height);

			m_resultGridName = "StreamOrderResult";
			m_defaultResultName = "StreamOrderResult";
		}

		protected override void InitializeResources()
		{
			base.InitializeResources();

			m_comboBoxStreamOrderType.SelectedIndexChanged += new EventHandler(m_comboBoxStreamOrderType_SelectedIndexChanged);
			m_textBoxTargetDataset.TextChanged += new EventHandler(m_textBoxTargetDataset_TextChanged);

			m_labelStreamOrderType.Text = HydrologyAnalystResources.String_StreamOrderType;

			// The handlers are attached above, so this assignment and the text set below pass
			// through them and keep the fields matched to the controls.
			m_comboBoxStreamOrderType.SelectedStreamOrderType = m_orderType;

			if (!string.IsNullOrEmpty(m_resultGridName))
			{
				m_textBoxTargetDataset.Text = m_resultGridName;
			}
			else
			{
				m_textBoxTargetDataset.Text = "StreamOrderResult";
			}
		}

		private void m_textBoxTargetDataset_TextChanged(object sender, EventArgs e)
		{
			try
			{
				m_resultGridName = m_textBoxTargetDataset.Text;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_comboBoxStreamOrderType_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				m_orderType = m_comboBoxStreamOrderType.SelectedStreamOrderType;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		protected override FunctionID FunctionID
		{
			get
			{
				return FunctionID.StreamOrder;
			}
		}

		protected override Dataset DoWork(DatasetGrid streamGrid, DatasetGrid directionGrid, Datasource targetDatasource, string resultName)
		{
			// Reads the combo box directly rather than m_orderType, so the order type currently
			// shown is the one used.
			StreamOrderType orderType = m_comboBoxStreamOrderType.SelectedStreamOrderType;
			// An existing dataset name is never overwritten; a free variant of the name is used
			// instead.
			resultName = targetDatasource.Datasets.GetAvailableDatasetName(resultName);
			DatasetGrid result = HydrologyAnalyst.StreamOrder(streamGrid, directionGrid, orderType, targetDatasource, resultName);

			CurrentOperateMessage = HydrologyAnalystResources.String_StreamOrder;

			return result;
		}
	}
}
