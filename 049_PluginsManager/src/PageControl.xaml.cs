/*
 * Provides a pager with back, forward and go-to controls that tracks a current page and a total
 * page count. Both property setters call refreshPageInfo, which redraws the "current / total"
 * label and enables or disables the two step buttons. Every navigation by the user sets
 * CurrentPage first and then raises PageChanged, so handlers can read the new page from the
 * control itself.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PluginsManager
{
	/// <summary>
	/// PageControl.xaml 的交互逻辑
	/// </summary>
	public partial class PageControl : UserControl
	{
		/// <summary>
		/// Both counters start at 1 in the constructor. The TotalPage setter maps 0 to 1, so the
		/// total shown is never 0.
		/// </summary>
		private int m_totalPage;
		private int m_currentPage;

		#region 构造函数
		/// <summary>
		/// 构造函数
		/// </summary>
		public PageControl()
		{
			InitializeComponent();
			m_totalPage = 1;
			m_currentPage = 1;
		}
		#endregion

		#region 事件
		/// <summary>
		/// Raised with a null sender and null args, and only after navigation by the user, never
		/// when code sets the properties.
		/// </summary>
		public event EventHandler<EventArgs> PageChanged;
		#endregion

		#region 属性
		/// <summary>
		/// 总页数
		/// </summary>
		public int TotalPage
		{
			get
			{
				return m_totalPage;
			}
			set
			{
				// Turns 0 into 1 so the label never reads "1 / 0". CurrentPage is left as it is,
				// so current 5 with a new total of 3 shows "5 / 3".
				if (value == 0)
				{
					m_totalPage = 1;
				}
				else
				{
					m_totalPage = value;
				}
				refreshPageInfo();
			}
		}
		/// <summary>
		/// 当前页
		/// </summary>
		public int CurrentPage
		{
			get
			{
				return m_currentPage;
			}
			set
			{
				m_currentPage = value;
				refreshPageInfo();
			}
		}
		#endregion

		#region 内部方法
		private void refreshPageInfo()
		{
			m_labelPage.Content = CurrentPage + " / " + TotalPage;
			// The step buttons are enabled only when a page exists in that direction. The forward
			// and back handlers rely on this, because they do no bounds check of their own.
			m_buttonBack.IsEnabled = CurrentPage > 1;
			m_buttonForward.IsEnabled = CurrentPage < TotalPage;
		}
		private void m_buttonGoto_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// Non-numeric or oversized text throws here and is only logged.
				int iValue = System.Convert.ToInt32(m_textboxGoto.Text);
				if (iValue > 0 && iValue <= TotalPage)
				{
					CurrentPage = iValue;
					if (PageChanged != null)
					{
						PageChanged(null, null);
					}
				}
			}
			catch (System.Exception ex)
			{
				_Toolkit.OutputLog(ex);
			}
			finally
			{
				// Always rewrites the box with the current page. For example, typing 9 when the
				// total is 5 changes nothing and the box shows the current page again.
				m_textboxGoto.Text = CurrentPage.ToString();
			}
		}

		private void m_buttonForward_Click(object sender, RoutedEventArgs e)
		{
			CurrentPage++;
			if (PageChanged != null)
			{
				PageChanged(null, null);
			}
		}

		private void m_buttonBack_Click(object sender, RoutedEventArgs e)
		{
			CurrentPage--;
			if (PageChanged != null)
			{
				PageChanged(null, null);
			}
		}
		private void m_textboxGoto_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Enter)
			{
				int iValue;
				// Uses TryParse, so bad input is ignored quietly and, unlike the button path, the
				// text is left as typed.
				if (int.TryParse(m_textboxGoto.Text, out iValue) && iValue > 0 && iValue <= TotalPage)
				{
					CurrentPage = iValue; 
					if (PageChanged != null)
					{
						PageChanged(null, null);
					}
				}
			}
		}
		#endregion
	}
}
