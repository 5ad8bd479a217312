/*
 * Declares event delegates of the form (sender, EventArgs) across two namespaces for 3D theme
 * range items, unique items and 3D pictures. It also declares a Time/Date enum.
 */
using System;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;
using SuperMap.Data;
namespace SuperMap.Desktop
{
    //对应三维专题图RangeItem事件
    public delegate void ThemeRange3DItemChangedEventHanlder(object sender, EventArgs e);
}

namespace SuperMap.Desktop.UI
{
    //对应三维专题图UniqueItem事件
    public delegate void ThemeUnique3DItemChangedEventHanlder(object sender, EventArgs e);

    public delegate void GeoPicture3DChangedEventHandler(object sender, System.EventArgs e);

    public enum DateTimeType
    {
        Time,
        Date
    }
}
