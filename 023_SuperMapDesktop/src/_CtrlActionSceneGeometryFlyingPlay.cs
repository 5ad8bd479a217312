/*
 * Runs the base geometry-flying action in play mode by returning FlyingPlay as its flying mode.
 */
namespace SuperMap.Desktop
{
	internal class _CtrlActionSceneGeometryFlyingPlay : _CtrlActionSceneGeometryFlying
	{
		public _CtrlActionSceneGeometryFlyingPlay(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		internal override DesktopFlyingMode GetFlyingMode()
		{
			return DesktopFlyingMode.FlyingPlay;
		}
	}

}
