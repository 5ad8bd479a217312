/*
 * Fits the current layout window's view so that every object in the layout is shown, and logs any
 * failure to the application output. Enable turns the command on only while at least one layout
 * object is selected and ActiveGeoMapID is -1.
 */
using System;
using System.Windows.Forms;

using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Layout;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.UI.Controls;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 将地图布局窗口设置为显示布局中所有对象
	/// </summary>
	internal class _CtrlActionLayoutViewEntire : CtrlAction
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public _CtrlActionLayoutViewEntire()
		{
		}

		/// <summary>
		/// 执行 将地图布局窗口设置为显示布局中所有对象
		/// </summary>
		public override void Run()
		{
			try
			{
				// The LayoutView function run is recorded before the view changes, so it is
				// counted even if the later steps throw.
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutView);
				Layouts layouts = Application.ActiveApplication.Workspace.Layouts;

				FormLayout form = _PluginLayoutView.CurrentFormLayout;
				form.GeometryViewEntire();
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.LayoutView);
			}
		}

        public override bool Enable()
        {
            bool enabled = false;

            try
            {
                FormLayout form = _PluginLayoutView.CurrentFormLayout;

                // Both conditions must hold. Any exception, such as a null current form, is
                // swallowed and leaves the result false.
                if (form.MapLayoutControl.MapLayout.Selection.Count > 0 && form.MapLayoutControl.ActiveGeoMapID == -1)
                {
                    enabled = true;
                }
            }
            catch
            {
            }

            return enabled;
        }
	}
}
