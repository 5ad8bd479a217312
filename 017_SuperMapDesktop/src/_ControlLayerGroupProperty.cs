using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 图层分组属性控件：a layer group has only the settings every layer shares (caption,
    /// visibility, selection, editing, snapping, visible scales, opacity), which the base
    /// control and its controller show.
    /// </summary>
    internal class _ControlLayerGroupProperty : _ControlLayerProperty
    {
    }
}
