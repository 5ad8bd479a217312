/*
 * Runs the image-cache option of the scene file-cache command by passing FileCacheIndex.ImageCache
 * and itself to _CtrlActionSceneAllFilesCache.AddFilesCache, and logs the stack trace of any
 * exception.
 */
using System;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
	internal class _CtrlActionSceneImageCache : CtrlAction
	{
		public _CtrlActionSceneImageCache(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}
		public override void Run()
		{
            try
            {
                _CtrlActionSceneAllFilesCache.AddFilesCache(FileCacheIndex.ImageCache, this);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
		}
	}
}
