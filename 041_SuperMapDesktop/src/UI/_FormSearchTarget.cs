/*
 * A modal dialog that collects a search string and an all-objects flag. Search or Enter sets
 * DialogResult to OK, and Cancel or Escape sets it to Cancel; either closes the dialog, after
 * which the caller reads SearchTarget and AllPatch.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.UI.Properties;



namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// 输入搜索内容的对话框。
	/// </summary>
	internal partial class _FormSearchTarget : UIForm
	{
		private string m_strSearch; 
     
		/// <summary>
		/// 初始化 _FormSearchTarget 类的新实例。
		/// </summary>
		public _FormSearchTarget()
		{
			InitializeComponent();
			InitializeResources();
		}
		/// <summary>
		/// 获取搜索内容
		/// </summary>
		public string SearchTarget
		{
			get
			{
				// The text box is read on every access, and the field only keeps the last value
				// read.
				m_strSearch=this.m_textBoxSearchTarget.Text;
				return m_strSearch;
			}

		}

		//初始化Form的字符串
		private void  InitializeResources()
		{
			this.Text=ControlsResources.String_Form_SearchTarget;
			this.m_labelTarget.Text=ControlsResources.String_Label_Target;
			this.m_checkBoxAllPatch.Text=ControlsResources.String_CheckBox_AllPatch;
			this.m_buttonSearch.Text=ControlsResources.String_Button_Search;
			this.m_buttonCancel.Text=Desktop.Properties.Resources.String_Button_Cancel;
		}

		//确定是否对所有对象进行操作
		public bool AllPatch
		{
			get
			{
				return this.m_checkBoxAllPatch.Checked;
			}
		}

		//按下搜索按钮关闭Form
		private void m_buttonSearch_Click(object sender, System.EventArgs e)
		{
			// Setting DialogResult closes a modal form, so no explicit Close call is needed.
			this.DialogResult=DialogResult.OK;
		}

		//取消搜索关闭Form
		private void m_buttonCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult=DialogResult.Cancel;
		}

	}
}
