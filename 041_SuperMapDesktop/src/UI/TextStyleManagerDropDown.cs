/*
 * Builds a drop-down that shows a TextStyleListViewControl. The control is wrapped in a
 * ToolStripControlHost because the drop-down's Items hold only ToolStripItems. The host fills the
 * drop-down, is sized 300 by 200 and takes the ribbon font.
 */
using System.Windows.Forms;
using SuperMap.Data;
using System.Drawing;
using static SuperMap.Desktop.CommonToolkit;

namespace SuperMap.Desktop.UI
{
	internal class TextStyleManagerDropDown : System.Windows.Forms.ToolStripDropDown 
	{
		private ToolStripControlHost m_host=null;
		private TextStyleListViewControl m_textStyleView = null;


		public TextStyleManagerDropDown()
		{
			m_textStyleView = new TextStyleListViewControl();
			m_textStyleView.Dock = DockStyle.Fill;

			m_host = new ToolStripControlHost(m_textStyleView);
			m_host.Dock = DockStyle.Fill;
		    m_host.Font = ThemeStyleWrap.GetRibbonFont();
			m_host.Size = new Size(300, 200);
			Items.Add(m_host);
		}
	}
}
