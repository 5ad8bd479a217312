/*
 * Menu action that opens the geographic length and area dialog modally; the action is enabled only
 * when the active workspace holds at least one datasource.
 */
using System;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 矢量图计算长度/面积：选中该菜单弹出面对话框
	/// </summary>
	internal class _CtrlAcitonCalculateGeographicLengthAndArea : CtrlAction
	{
		/// <summary>
		/// 计算经纬度长度和面积的构造函数
		/// </summary>
		public _CtrlAcitonCalculateGeographicLengthAndArea()
		{ }

		/// <summary>
		/// 运行，弹出计算经纬度长度和面积窗体
		/// </summary>
		public override void Run()
		{
			try
			{
				// 出现计算经纬度长度和面积窗体
				_FormCalculateGeographicLengthAndArea form = new _FormCalculateGeographicLengthAndArea();
				form.ShowDialog();
			}
			catch (Exception ex)
			{
				SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		/// <summary>
		/// 判断该工具是否可用（工作空间中存在数据源）
		/// </summary>
		/// <returns></returns>
		public override bool Enable()
		{
			bool enable = false;
			try
			{
				// Any exception while reading the workspace is swallowed and leaves the action
				// disabled.
				enable = SuperMap.Desktop.Application.ActiveApplication.Workspace.Datasources.Count > 0;
			}
			catch
			{ }
			return enable;
		}
	}
}
