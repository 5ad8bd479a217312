using SuperMap.Realspace;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// The SceneControl of the desktop's scene window, a globe or a scene of the given type.
	/// </summary>
	public class DesktopSceneControl : SceneControl
	{
		public DesktopSceneControl()
			: base(SceneType.Globe)
		{
		}

		public DesktopSceneControl(SceneType sceneType)
			: base(sceneType)
		{
		}
	}
}
