/*
 * Fly-to action for the scene camera. It only reports FlyingTo as its flying mode; all other
 * behaviour comes from _CtrlActionSceneGeometryFlying.
 */
namespace SuperMap.Desktop
{
	using System.Windows.Forms;

	using SuperMap.UI;
	using SuperMap.Data;
	using SuperMap.Realspace;
	using SuperMap.Desktop.Service;
	using SuperMap.Desktop.UI;

	/// <summary>
	/// 场景相机飞到对象。
	/// </summary>
	internal class _CtrlActionSceneGeometryFlyingTo : _CtrlActionSceneGeometryFlying
	{
		public _CtrlActionSceneGeometryFlyingTo(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}
		internal override DesktopFlyingMode GetFlyingMode()
		{
			return DesktopFlyingMode.FlyingTo;
		}
	}
}
