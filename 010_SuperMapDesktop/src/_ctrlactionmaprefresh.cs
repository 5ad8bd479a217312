/*
 * Redraws the map element that is active in the layout window by writing its GeoMap back into the
 * layout's element list and then refreshing the layout. The button is enabled only while a map
 * element is active, because Run looks that element up by ActiveGeoMapID.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.Layout;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 布局浏览窗口， 重绘当前激活的Map对象的按钮类
	/// </summary>
	class _CtrlActionMapRefresh : CtrlAction
	{
		public _CtrlActionMapRefresh()
		{
		}
		public _CtrlActionMapRefresh(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}
		/// <summary>
		/// 覆盖父类的Run方法，实现“刷新地图”的功能。
		/// </summary>
		public override void Run()
		{
			try
			{
				// 记录用户操作
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutMapRefresh);
                //得到LayOutView的当前活动窗口
				FormLayout childForm = _PluginLayoutView.CurrentFormLayout;
				//了解当前激活的Map元素，将其重新绘制一遍：
				//将该Map的名称重新设置一遍，再写回布局并重绘
				
				//获得当前被激活的Map的ID
				childForm.MapLayoutControl.MapLayout.Elements.SeekID(childForm.MapLayoutControl.ActiveGeoMapID);
                //获得当前被激活的Map的几何元素
				Geometry currentMapGeometry = childForm.MapLayoutControl.MapLayout.Elements.GetGeometry();
				// SeekID above positions the element list so that GetGeometry and SetGeometry act
				// on the active element; a geometry that is not a GeoMap is not written back.
				if (currentMapGeometry != null && currentMapGeometry is GeoMap)
				{
					GeoMap currentMapElement = currentMapGeometry as GeoMap;
					currentMapElement.MapName = currentMapElement.MapName;
					childForm.MapLayoutControl.MapLayout.Elements.SetGeometry(currentMapElement);
				}
				//释放资源
				if (currentMapGeometry != null)
				{
					// The geometry is disposed in every case once it is no longer needed,
					// including after it has been set back.
					currentMapGeometry.Dispose();
				}
				//重新绘制地图
				childForm.MapLayoutControl.MapLayout.Refresh();
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayoutMapRefresh);
			}
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
				FormLayout currentFormLayout = _PluginLayoutView.CurrentFormLayout;
				// With no layout window open, the access throws and the button stays disabled.
				if (currentFormLayout.MapLayoutControl.ActiveGeoMapID != -1)
				{
					enable = true;
				}
			}
			catch
			{
			}
			return enable;
		}
	}
}
