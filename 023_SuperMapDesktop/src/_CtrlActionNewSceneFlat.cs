/*
 * Opens a new flat scene through _PluginRealspaceView.ShowScene, and the command is always
 * enabled.
 */
using System;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 新建平面场景
    /// </summary>
    class _CtrlActionNewSceneFlat : CtrlAction
    {
        public _CtrlActionNewSceneFlat()
        { }

        public _CtrlActionNewSceneFlat(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        public override void Run()
        {
            try
            {
                // Passes an empty string, SceneType.Flat and 1 to ShowScene. Errors are logged as
                // a stack trace.
                _PluginRealspaceView.ShowScene(string.Empty, SceneType.Flat, 1);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// No check is made, so the result is always true.
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                enable = true;
            }
            catch
            {
            }
            return enable;
        }
    }
}
