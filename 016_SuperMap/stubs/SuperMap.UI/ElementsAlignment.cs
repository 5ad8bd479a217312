// Stand-in for the engine's SuperMap.UI.ElementsAlignment: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public enum ElementsAlignment
    {
        Lefts,
        Rights,
        Tops,
        Bottoms,
        HorizontalMiddles,
        VerticalMiddles,
        CenterHorizontal,
        CenterVertical,
        Left,
        Top,
        Center,
        Middle,
    }
}
