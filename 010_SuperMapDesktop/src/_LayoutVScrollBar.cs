/*
 * A vertical scroll bar that keeps a reference to its layout window, which is read and written
 * through the FormLayout property.
 */
using System.Windows.Forms;


namespace SuperMap.Desktop
{
	/// <summary>
	/// 自定义窗体打开的垂直滚动条
	/// </summary>
	internal class _LayoutVScrollBar : VScrollBar
	{
		private FormLayout m_formLayout;

		internal FormLayout FormLayout
		{
			get
			{
				return m_formLayout;
			}
			set
			{
				m_formLayout = value;
			}
		}

		public _LayoutVScrollBar()
		{
		}
	}
}
