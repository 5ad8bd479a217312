/*
 * Circle-flying variant of the geometry fly action. Run asks for a speed ratio in a dialog; only
 * when the user confirms does it store the ratio and run the base flight. That flight circles
 * because GetFlyingMode returns FlyingCircle.
 */
using System.Windows.Forms;
namespace SuperMap.Desktop
{
    internal class _CtrlActionSceneGeometryFlyingCircle : _CtrlActionSceneGeometryFlying
    {
        public _CtrlActionSceneGeometryFlyingCircle(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        { }

        public override void Run()
        {
            _FormGeometryFlyingCircleSpeedRatio dlg = new _FormGeometryFlyingCircleSpeedRatio();

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.m_flyingCircleSpeedRatio = dlg.FlyingCircleSpeedRatio;
                base.Run();
            }
        }

        internal override DesktopFlyingMode GetFlyingMode()
        {
            return DesktopFlyingMode.FlyingCircle;
        }
    }
}
