/*
 * Dialog for converting point data to line data. The constructor loads the designer layout, then
 * replaces its placeholder captions with localized resource strings and sets a fixed title. The
 * parameter group stays hidden, so only the shared conversion control and the OK and Cancel
 * buttons show.
 */
using System;
using SuperMap.Desktop.UI;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Data.Processing;
using SuperMap.Desktop.Properties;
 
 
namespace SuperMap.Desktop
{
	public partial class _FormPointToNewLine : SuperMap.Desktop.UI.UIForm
	{
		public _FormPointToNewLine()
		{
			InitializeComponent();
			this.m_groupBoxparam.Text = SuperMap.Desktop.Properties.Resources.String_GroupBox_ParamSetting;
			this.m_labelsmoothness.Text = SuperMap.Desktop.Properties.AssistanceResources.String_Smoothness;
			this.m_labelfield.Text = SuperMap.Desktop.Properties.AssistanceResources.String_ConnctionField;
			this.m_checkBoxsmooth.Text = SuperMap.Desktop.Properties.AssistanceResources.String_SmoothLine;
			this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
			this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
			this.Text = "点数据->线数据";
			
		}
 
		private void _FormPointToNewLine_Load(object sender, EventArgs e)
		{
			// Adds 100 pixels to the width set in the designer when the form loads, beyond the
			// 550-pixel client area the layout was built for.
			this.Width += 100;
		}
	}
}
