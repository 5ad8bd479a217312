/*
 * A dialog that collects merge settings: a node snap tolerance, a polygon area tolerance and a
 * yes/no choice to delete single regions, each switched on by its own check box. Each check box
 * enables its input control, and each check or text change reruns SetOKButtonEnable to decide
 * whether OK may be pressed. Callers read the results through the read-only properties after the
 * dialog closes with OK.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 设置合并操作的结点捕捉容限、面积容限及是否删除单一区域。
	/// </summary>
	public partial class _FormSetUniteValue : UIForm
	{
		/// <summary>
		/// 获取结点捕捉容限
		/// </summary>
		public double NodeSnapTolerance
		{
			get
			{
				// This returns the box value even when its check box is cleared, so a caller that
				// needs to know whether the tolerance is switched on reads the internal check box.
				return this.m_textBoxNodeSnapTolerance.Value;
			}
		}
		/// <summary>
		/// 区的面积容限
		/// </summary>
		public double PolygonAreaTolerance
		{
			get
			{
				return this.m_textBoxPolygonAreaTolerance.Value;
			}
		}

		/// <summary>
		/// 合并方式
		/// </summary>
		public string CombineMode
		{
			get
			{
				return string.Empty;
			}
		}
		/// <summary>
		/// 删除单一区域
		/// </summary>
		public bool DeleteSingleRegion
		{
			get
			{
				// The combo box holds two ComboBoxItem entries whose Data is a boxed true or
				// false. Index 0 (true) is selected at start, so the value is yes until the user
				// changes it.
				return (bool)(this.m_comboBoxDeleteSingleRegion.SelectedItem as ComboBoxItem).Data;
			}
		}

		/// <summary>
		/// 构造认识。
		/// </summary>
		public _FormSetUniteValue()
		{
			// The controls must exist before InitializeResources sets their text and items. The
			// handlers are attached afterwards, so those initial settings raise none of the events
			// below.
			InitializeComponent();
			InitializeResources();
			this.m_checkBoxNodeSnapTolerance.CheckedChanged += new EventHandler(m_checkBoxNodeSnapTolerance_CheckedChanged);
			this.m_checkBoxPolygonAreaTolerance.CheckedChanged += new EventHandler(m_checkBoxPolygonAreaTolerance_CheckedChanged);
			this.m_checkBoxDeleteSingleRegion.CheckedChanged += new EventHandler(m_checkBoxDeleteSingleRegion_CheckedChanged);
			this.m_textBoxPolygonAreaTolerance.TextChanged += new System.EventHandler(this.m_textBoxPolygonAreaTolerance_TextChanged);
			this.m_textBoxNodeSnapTolerance.TextChanged += new System.EventHandler(this.m_textBoxNodeSnapTolerance_TextChanged);
			this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
			this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
		}

		private void m_checkBoxNodeSnapTolerance_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				this.m_textBoxNodeSnapTolerance.Enabled = this.m_checkBoxNodeSnapTolerance.Checked;
				if (this.m_textBoxNodeSnapTolerance.CurrentErrorType != TextBoxNumeric.ErrorType.None)
				{
					// An input the box flags as an error is reset to 0, which is also its
					// MinValue.
					this.m_textBoxNodeSnapTolerance.Value = 0;
				}
				this.SetOKButtonEnable();
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		private void m_checkBoxPolygonAreaTolerance_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				this.m_textBoxPolygonAreaTolerance.Enabled = this.m_checkBoxPolygonAreaTolerance.Checked;
				if (this.m_textBoxPolygonAreaTolerance.CurrentErrorType != TextBoxNumeric.ErrorType.None)
				{
					this.m_textBoxPolygonAreaTolerance.Value = 0;
				}
				this.SetOKButtonEnable();
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		private void m_checkBoxCombineMode_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				this.SetOKButtonEnable();
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		private void m_checkBoxDeleteSingleRegion_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// This toggles only whether the combo box can be edited; its selection is kept.
				this.m_comboBoxDeleteSingleRegion.Enabled = this.m_checkBoxDeleteSingleRegion.Checked;
				this.SetOKButtonEnable();
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		private void m_buttonOK_Click(object sender, EventArgs e)
		{
			// Assigning DialogResult on a modal form closes it and makes ShowDialog return this
			// value.
			this.DialogResult = DialogResult.OK;
		}

		private void m_buttonCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// 初始化资源文件。
		/// </summary>
		private void InitializeResources()
		{
			try
			{
				this.Text = DataProcessResources.String_SetUniteValue;
				this.m_checkBoxNodeSnapTolerance.Text = DataProcessResources.String_ColumnNodeSnapTolerance + ":";
				this.m_checkBoxPolygonAreaTolerance.Text = DataProcessResources.String_ColumnPolygonAreaTolerance + ":";
				this.m_checkBoxDeleteSingleRegion.Text = DataProcessResources.String_ColumnDeleteSingleRegion + ":";
				this.m_buttonOK.Text = Resources.String_Button_OK;
				this.m_buttonCancel.Text = Resources.String_Button_Cancel;
				this.m_textBoxNodeSnapTolerance.Enabled = false;
				this.m_textBoxPolygonAreaTolerance.Enabled = false;
				this.m_checkBoxDeleteSingleRegion.Checked = false;
				this.m_comboBoxDeleteSingleRegion.Enabled = false;
				// Yes is added first so that index 0 maps to true, the default selection set
				// below.
				this.m_comboBoxDeleteSingleRegion.Items.Add(new ComboBoxItem(true, DataProcessResources.String_Yes));
				this.m_comboBoxDeleteSingleRegion.Items.Add(new ComboBoxItem(false, DataProcessResources.String_No));
				this.m_comboBoxDeleteSingleRegion.SelectedIndex = 0;
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		private void m_textBoxNodeSnapTolerance_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Each text change re-evaluates the OK button, and any error from the check is
				// ignored.
				this.SetOKButtonEnable();
			}
			catch
			{
				// 不进行任何作为
			}
		}

		private void m_textBoxPolygonAreaTolerance_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				this.SetOKButtonEnable();
			}
			catch
			{
				// 不进行任何作为
			}
		}

		/// <summary>
		/// 设置确定按钮是否可用	
		/// </summary>
		private void SetOKButtonEnable()
		{
			bool enabled = false;
			try
			{
				// With nothing checked, OK is disabled. Otherwise OK is enabled only if both
				// tolerance boxes are error-free, even a box whose check box is cleared. For
				// example, with only delete-single-region checked and both boxes valid, OK is
				// enabled; with node snap checked but its text invalid, OK is disabled.
				if (!this.m_checkBoxNodeSnapTolerance.Checked && !this.m_checkBoxPolygonAreaTolerance.Checked
					&& !this.m_checkBoxDeleteSingleRegion.Checked)
				{
					enabled = false;
				}
				else if (this.m_textBoxNodeSnapTolerance.CurrentErrorType == TextBoxNumeric.ErrorType.None
					&& this.m_textBoxPolygonAreaTolerance.CurrentErrorType == TextBoxNumeric.ErrorType.None)
				{
					enabled = true;
				}
			}
			catch
			{
			}
			// An exception while reading the controls falls through with enabled still false.
			this.m_buttonOK.Enabled = enabled;
		}
	}
}
