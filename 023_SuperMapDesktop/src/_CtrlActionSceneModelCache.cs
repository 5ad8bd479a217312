/*
 * Loads a model offline cache into the scene by passing 4 and this action to the shared helper
 * _CtrlActionSceneAllFilesCache.AddFilesCache.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 加载模型离线缓存
    /// </summary>
    class _CtrlActionSceneModelCache : CtrlAction
    {
        public _CtrlActionSceneModelCache(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                //加载模型缓存
                _CtrlActionSceneAllFilesCache.AddFilesCache(4, this);
            }
            catch (Exception ex)
            {
                // Failures from the helper are written to the output window as a stack trace.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
