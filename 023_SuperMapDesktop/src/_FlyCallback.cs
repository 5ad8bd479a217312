/*
 * Two event delegates taking sender and EventArgs, for flight status and scene route changes.
 */
using System;
using SuperMap.UI;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    public delegate void CurrentFlyStatusChangedEventHandler(object sender, EventArgs e);//当前飞行状态
    public delegate void CurrentSceneRouteChangedEventHandler(object sender, EventArgs e);//当前场景飞行路线
}
