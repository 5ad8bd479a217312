// Stand-in for the engine's SuperMap.UI.NavigationControl: the scene control's navigation widget, held as set.
namespace SuperMap.UI
{
    public class NavigationControl
    {
        public bool IsVisible { get; set; } = true;
            // The stand-in draws no navigation widget, so no point hits it.
        public bool HitTest(System.Drawing.Point point) { return false; }
}
}
