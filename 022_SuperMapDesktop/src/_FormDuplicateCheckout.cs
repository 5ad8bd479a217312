/*
 * Holds the event handlers for the checkout dialog, whose controls the designer part creates and
 * wires to these methods. The constructor creates the controls before preparing the datasources.
 * Pressing Enter runs the checkout handler. Escape closes the dialog through the Cancel button's
 * DialogResult, with no handler involved.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	public partial class _FormDuplicateCheckout : UIForm
	{
		#region 事件处理

		public _FormDuplicateCheckout()
		{
			// This must run first, because every control field is null until it creates them.
			InitializeComponent();
			InitializeDatasources();
		}

		private void _FormDuplicateCheckout_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// 初始化源数据源
		/// </summary>
		private void InitializeSourceDatasource()
		{
		}

		/// <summary>
		/// 初始化源数据集
		/// </summary>
		private void InitializeSourceDataset()
		{
		}

		/// <summary>
		/// 初始化目标数据源
		/// </summary>
		private void InitializeResultDatasource()
		{
		}

		/// <summary>
		/// 初始化为数据集起个新名
		/// </summary>
		private void InitializeResultDatasetTextBox()
		{
		}

		/// <summary>
		/// 初始化复本设置
		/// </summary>
		private void InitializeDuplicateSetting()
		{
		}

		private void m_comboBoxSourceDatasource_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void m_comboBoxSourceDataset_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void m_comboBoxResultDatasource_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void m_buttonSQL_Click(object sender, EventArgs e)
		{
		}

		private void InitializeDatasources()
		{
		}

		/// <summary>
		/// Pressing Enter also raises this, because the form's AcceptButton is the checkout button.
		/// </summary>
		private void m_buttonCheckout_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Both the replica name box and the description box feed this handler, so sender tells
		/// which one changed.
		/// </summary>
		private void m_textBoxResultDataset_TextChanged(object sender, EventArgs e)
		{
		}

		private void m_comboBoxDuplicateType_SelectedIndexChanged(object sender, EventArgs e)
		{
		}
	}
	#endregion
}
