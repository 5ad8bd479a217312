/*
 * A menu action that passes the terrain cache type to the shared scene cache loader and writes the
 * stack trace of any exception to the output window.
 */
using System.Windows.Forms;

namespace SuperMap.Desktop
{
	internal class _CtrlActionLayer3DManagerAddTerrain : CtrlAction
	{
		public _CtrlActionLayer3DManagerAddTerrain()
		{
		}

		public override void Run()
		{
			try
			{
			_CtrlActionSceneAllFilesCache.AddFilesCache((int)AddFilesCacheType.Terrain, this);
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
	}
}
