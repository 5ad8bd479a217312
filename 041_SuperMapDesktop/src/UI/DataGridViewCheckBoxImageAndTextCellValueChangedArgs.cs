/*
 * Event data for a cell that combines a check box, an image and text, carrying that cell's text,
 * icon and checked state to handlers.
 */
using System;

namespace SuperMap.Desktop.UI
{
	internal class DataGridViewCheckBoxImageAndTextCellValueChangedArgs : EventArgs
	{
		private string m_text;
		private System.Drawing.Image m_imageIcon;
		private bool m_isChecked;

		#region 属性

		public string Text
		{
			get
			{
				return m_text;
			}
			set
			{
				m_text = value;
			}
		}

		public System.Drawing.Image ImageIcon
		{
			get
			{
				return m_imageIcon;
			}
			set
			{
				m_imageIcon = value;
			}
		}

		public bool IsChecked
		{
			get
			{
				return m_isChecked;
			}
			set
			{
				m_isChecked = value;
			}
		}
		#endregion

		/// <summary>
		/// Arguments are stored as given with no null checks, so a null text or image reaches
		/// handlers unchanged; every property stays writable afterwards.
		/// </summary>
		public DataGridViewCheckBoxImageAndTextCellValueChangedArgs(string text, System.Drawing.Image imageIcon, bool isChecked)
		{
			this.m_text = text;
			this.m_isChecked = isChecked;
			this.m_imageIcon = imageIcon;
		}
	}
}
