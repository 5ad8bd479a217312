// Stand-in for the engine's SuperMap.Data.TimePositionChangedEventHandler: plain.
namespace SuperMap.Data
{
    public delegate void TimePositionChangedEventHandler(object sender, TimePositionChangedEventArgs e);
}
