/*
 * Lists the dynamic playback modes: none, first-person roaming and scene flight.
 */
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Data;
using System.Windows.Forms;
using SuperMap.Realspace;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 管理动态效果演示
    /// </summary>
    internal enum PlayType
    {
        None,
        FirstPersonPlay, //漫游
        MoveSceneWithPlay//场景飞行
    }
}
