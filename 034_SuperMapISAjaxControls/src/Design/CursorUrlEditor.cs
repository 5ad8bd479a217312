using System.Drawing.Design;
using System.Web.UI.Design;
using SuperMap.IS.AjaxControls;

namespace SuperMap.IS.AjaxControls.Design
{
	/// <summary>
	/// CursorUrlEditor 类提供设计时编辑图片 URL 的功能。
	/// </summary>
	public class CursorUrlEditor : UrlEditor
	{
		/// <summary>
		/// 对话框上显示的标题内容。
		/// </summary>
		/// <summary lang="en">
		/// Caption to use in the file picker dialog box.
		/// </summary>
		protected override string Caption
		{
			get
			{
				// The caption text comes from the resource table, so it follows the resource
				// culture rather than being fixed in code.
				return Resources.CursorUrlEditor_Des_Caption;
			}
		}
				
		/// <summary>
		/// 获取或设置文件类型过滤器，用于支持文件类型的筛选。
		/// </summary>
		/// <summary lang="en">
		/// Get the file-type filter.
		/// </summary>
		protected override string Filter
		{
			get 
			{
				// The filter string is also read from resources; it must keep the file dialog's
				// "description|pattern" pair format.
				return Resources.CursorUrlEditor_Des_Filter;
			}
		}

	}
}
