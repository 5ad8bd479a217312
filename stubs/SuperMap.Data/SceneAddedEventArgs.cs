// Stand-in for the engine's SuperMap.Data.SceneAddedEventArgs: the name of the scene that a workspace has just added.
using System;

namespace SuperMap.Data
{
    public delegate void SceneAddedEventHandler(object sender, SceneAddedEventArgs e);

    public class SceneAddedEventArgs : EventArgs
    {
        public SceneAddedEventArgs(string sceneName) { SceneName = sceneName; }
        public string SceneName { get; private set; }
    }
}
