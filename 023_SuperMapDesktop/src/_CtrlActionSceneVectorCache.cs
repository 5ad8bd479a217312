/*
 * Runs the scene vector batch cache by passing the VECTOR cache type, as an int, and this action
 * to the shared AddFilesCache routine, logging any exception.
 */
using System;
using SuperMap.Desktop;
using System.Windows.Forms;
using System.Xml.Xsl;
using System.Diagnostics;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 场景矢量数据批量缓存
    /// </summary>
    class _CtrlActionSceneVectorCache : CtrlAction
    {

        public _CtrlActionSceneVectorCache(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                _CtrlActionSceneAllFilesCache.AddFilesCache((int)CacheProcessType.VECTOR, this);
            }
            catch (Exception ex)
            {
                Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
