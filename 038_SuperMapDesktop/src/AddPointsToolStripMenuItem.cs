/*
 * Menu item that switches the active network form between adding points with the mouse and no edit
 * action, and keeps its check mark in step with that form's edit mode.
 */
using System;
using SuperMap.Desktop.Properties;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 鼠标捕捉点记录位置<c>AddPointsToolStripMenuItem</c> 
	/// </summary>
	internal class AddPointsToolStripMenuItem : ToolStripMenuItemBase
	{
		public AddPointsToolStripMenuItem(_AnalystParameter owner)
			:
			base(owner, NetworkAnalystResources.String_AddPointByMouse)
		{
			m_type = ToolStripMenuItemType.AddPoints;
			this.CheckOnClick = true;
		}

		protected override void OnClick(EventArgs e)
		{
			try
			{
				NetForm form = NetworkAnalyst.NetworkAnalystManager.NetForms[Application.ActiveForm];

				if(form != null)
				{
					// The check mark shown before the click decides the direction: checked means
					// point adding is on, so the click turns it off, and unchecked turns it on.
					if (this.Checked)
					{
						form.EditAction = NetworkEditAction.None;
					}
					else
					{
						form.EditAction = NetworkEditAction.AddPoint;
					}
				}

				this.IsChecked();
			}
			catch (System.Exception e1)
			{
				Application.ActiveApplication.Output.Output(e1.StackTrace, InfoType.Exception);
			}
		}

		public override void IsChecked()
		{
            // Starts cleared so a missing form or any other edit action leaves the item unchecked.
            this.Checked = false;
            NetForm form = NetworkAnalyst.NetworkAnalystManager.NetForms[Application.ActiveForm];
			if(form != null && form.EditAction == NetworkEditAction.AddPoint)
			{
				this.Checked = true;
			}
		}
	}
}
