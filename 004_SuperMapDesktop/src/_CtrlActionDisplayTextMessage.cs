/*
 * Toggle button for chart text messages. Run logs its use, flips ChartSetting.DisplayTextMessage
 * and redraws; Check reports the flag; Enable needs a map with a chart layer.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 显示海图文本内容按钮
	/// </summary>
	internal class _CtrlActionDisplayTextMessage : CtrlAction
	{
		public _CtrlActionDisplayTextMessage()
		{
		}

		public override void Run()
		{
			try
			{

				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartDisplayTextMessage);

				IFormMap formMap = Application.ActiveForm as IFormMap;
					
                // Flips the flag in place. The refresh makes the map redraw with or without the
                // text content.
                formMap.MapControl.Map.ChartSetting.DisplayTextMessage = !formMap.MapControl.Map.ChartSetting.DisplayTextMessage;
                formMap.MapControl.Map.Refresh();
				
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartDisplayTextMessage);
			}
		}

		public override System.Windows.Forms.CheckState Check()
		{
			CheckState state = CheckState.Unchecked;
			try
			{
				IFormMap formMap = Application.ActiveForm as IFormMap;
                // The checked state is read from the map each time, so it follows changes made
                // elsewhere. Errors fall back to Unchecked.
                state = formMap.MapControl.Map.ChartSetting.DisplayTextMessage ? CheckState.Checked : CheckState.Unchecked;
			}
			catch
			{
			}
			return state;
		}

		public override bool Enable()
		{
			bool enable = true;
			try
			{
				FormMap formMap = _PluginMapView.CurrentFormMap;
				if (formMap == null || formMap.MapControl == null || formMap.MapControl.Map == null || !formMap.MapControl.Map.ContainLayerChart())
				{
					enable = false;
				}
			}
			catch
			{
			}
			return enable;
		}
	}
}
