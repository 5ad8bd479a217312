// Stand-in for the engine's SuperMap.Data.SceneRemovingEventArgs: the name of the scene that a workspace is about to remove.
using System;

namespace SuperMap.Data
{
    public delegate void SceneRemovingEventHandler(object sender, SceneRemovingEventArgs e);

    public class SceneRemovingEventArgs : EventArgs
    {
        public SceneRemovingEventArgs(string sceneName) { SceneName = sceneName; }
        public string SceneName { get; private set; }
    }
}
