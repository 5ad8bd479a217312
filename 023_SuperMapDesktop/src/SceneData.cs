/*
 * A plain holder of internal fields for one scene, with no logic of its own: its name and scene
 * XML, route XML strings with current route and stop indices, and fly status and progress.
 */
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class SceneData
    {
        public SceneData()
        {

        }

        internal string _Name;
        internal string _SceneXml;
        internal _ControlSceneRouteManager _ControlManager;
        internal Action3D _Action;
        internal string[] _RoutesXML;
        internal int _CurrentRoutesIndex;
        internal int _CrruentStopIndex;
        internal FlyStatus _FlyStatus;
        internal double _Flyrogress;
    }
}
