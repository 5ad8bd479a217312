/*
 * Shows the scene browse settings as a drop-down at the mouse position. Each action keeps one
 * drop-down for its whole life. Every Run empties it and hosts a newly built
 * _ControlSceneBrowseSetting inside it, so the panel always starts in a new state.
 */
namespace SuperMap.Desktop
{
	using System;
	using System.Windows.Forms;
	using SuperMap.Desktop.UI;
	/// <summary>
	/// 三维-设置漫游参数
	/// </summary>
	internal class _CtrlActionSceneBrowseSetting : CtrlAction
	{
		private SuperMap.Desktop.UI._CustomizeToolStripDropDown m_toolStripDropDown;
		public ToolStripDropDown ToolStripDropDown
		{
			get
			{
				return m_toolStripDropDown;
			}
		}
		public _CtrlActionSceneBrowseSetting(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
			// The drop-down is created once here and reused by every Run.
			m_toolStripDropDown = new _CustomizeToolStripDropDown();
		}
		public override void Run()
		{
			try
			{
				_ControlSceneBrowseSetting bs = new _ControlSceneBrowseSetting();
				ToolStripControlHost t = new ToolStripControlHost(bs);
				// The host uses the ribbon theme font, so the panel text matches the ribbon.
				t.Font = CommonToolkit.ThemeStyleWrap.GetRibbonFont();
				// Old items are removed so that repeated runs do not stack several panels.
				this.m_toolStripDropDown.Items.Clear();
				this.m_toolStripDropDown.Items.Add(t);
				this.m_toolStripDropDown.Show(Control.MousePosition);
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}
	}
}
