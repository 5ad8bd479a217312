/*
 * Cache action that hands off to the shared all-files cache routine, asking it to list data files
 * only and passing itself as the caller.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 缓存扩展
    /// </summary>
    class _CtrlActionSceneMapCache : CtrlAction
    {
        public _CtrlActionSceneMapCache(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        /// <summary>
        /// 执行控件动作
        /// </summary>
        public override void Run()
        {
            try
            {
                _CtrlActionSceneAllFilesCache.AddFilesCache(TreeFilterType.DataFile, this);
            }
            catch (System.Exception ex)
            {
                // Only the stack trace is written to the output, not the exception message.
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }
    }
}
