/*
 * Text box for the total duration of the current fly route, shown in the unit picked in the
 * _CtrlActionSceneRouteTimeLengthUnit combo. Index 1 scales the value by 60 and index 2 by 3600;
 * any other index leaves it as it is. Run converts the typed value that way and writes it to
 * FlyManager.Duration. UpdateValue divides the Duration back for display. Every FlyManager
 * property change refreshes the box and sets NeedSave.
 */
using System.Windows.Forms;

using SuperMap.UI;
using SuperMap.Realspace;
using System;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 漫游路线编辑相关功能按钮动作类
	/// </summary>
	internal class _CtrlActionSceneRouteTimeLength : _CtrlActionSceneRouteCurrent
	{
		public _CtrlActionSceneRouteTimeLength(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		public override void Run()
		{
			base.Run();
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SceneRouteTimeLength);
				ITextBox item = Caller as ITextBox;
				double timeLength = 0;
				// 点击确定后首先判断输入框是否为空
				if (item.Text.Length > 0)
				{
					timeLength = System.Convert.ToDouble(item.Text);
				}
				else
				{
					timeLength = 0;
				}
				
				// 判断时长是否为0	
				if (!_Toolkit.IsZero(timeLength))
				{
					IComboBox timeLengthUnit = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionSceneRouteTimeLengthUnit)] as IComboBox;
					if (timeLengthUnit.SelectedIndex == 1)
					{
						// For example, 2 with index 1 selected becomes 120.
						timeLength *= 60;
					}
					else if (timeLengthUnit.SelectedIndex == 2)
					{
						timeLength *= 3600;
					}
					// Compared at four decimals so that re-entering the value already shown does
					// not reset the duration.
					if (CurrentFlyManager.Duration.ToString("F04") != timeLength.ToString("F04"))
					{
						// 以防修改时长值失败时捕获相应错误信息
						double originalTimeLength = CurrentFlyManager.Duration;
						CurrentFlyManager.Duration = timeLength;
						// The FlyManager may not keep the requested value. When the read-back
						// differs, the value it kept is reported and the old duration is restored.
						if (!_Toolkit.IsZeroLowPrecision(timeLength - CurrentFlyManager.Duration))
						{
							string error = string.Format(Properties.RealspaceViewResources.String_FlyManager_Duration_Error, CurrentFlyManager.Duration);
							Application.ActiveApplication.Output.Output(error, InfoType.Information);
							CurrentFlyManager.Duration = originalTimeLength;
						}
					}
				}
			}
			catch (System.Exception ex)
			{
                UpdateValue();
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SceneRouteTimeLength);
			}
		}

		public override void Ribbon_SelectedTabChanged(object sender, FormControlEvents.TabEventArgs e)
		{
			UpdateValue();
		}

		public override void Activated(object sender, System.EventArgs e)
		{
			UpdateValue();
		}

		/// <summary>
		/// FlyManager 属性变化处理事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public override void FlyManager_PropertiesChanged(object sender, SuperMap.Realspace.PropertiesChangedEventArgs e)
		{
			try
			{
                UpdateValue();
                // Any kind of property change flags the routes as unsaved.
                NeedSave = true;
            }
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		public void UpdateValue()
		{
			try
			{
				ITextBox item = Caller as ITextBox;
				if (CurrentSceneRoute != null)
				{
					item.Text = FormatString(GetTimeLength(CurrentFlyManager));
				}
				else
				{
					item.Text = "";
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private string FormatString(double value)
		{
			string resultValuse = string.Empty;
			try
            {
                // For example, with DecimalPlaces 2, a Duration of 90 shown with index 1 reads
                // "1.50".
                string precisionStr = string.Format("F{0}", GlobalParameters.DecimalPlaces);
                resultValuse =value.ToString(precisionStr);
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return resultValuse;
		}

		private double GetTimeLength(FlyManager flyManager)
		{
			double result = 0;
			if (flyManager != null)
			{
				// This is the inverse of the conversion in Run: a Duration of 7200 with index 2
				// selected gives 2.
				IComboBox timeLengthUnit = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionSceneRouteTimeLengthUnit)] as IComboBox;
				result = flyManager.Duration;
				if (timeLengthUnit.SelectedIndex == 1)
				{
					result /= 60;
				}
				else if (timeLengthUnit.SelectedIndex == 2)
				{
					result /= 3600;
				}
			}
			return result;
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
				// 当前路线不为null，且漫游不在播放状态
				enable = CurrentSceneRoute != null && CurrentFlyManager.Status != FlyStatus.Play;
				if (enable)
				{
					// 判断速度值为0的情况
					enable = false;
					// 遍历当前路线站点，如果有速度为0的节点，才可编辑路线时长
					for (int i = 0; i < CurrentSceneRoute.Stops.Count - 1; i++)
					{
						if (CurrentSceneRoute.Stops[i].Speed == 0)
						{
							enable = true;
							break;
						}
					}
				}
				if (CurrentSceneRoute == null)
				{
					ITextBox item = Caller as ITextBox;
					item.Text = string.Empty;
				}
			}
			catch
			{
			}
			return enable;
		}
	}
}
