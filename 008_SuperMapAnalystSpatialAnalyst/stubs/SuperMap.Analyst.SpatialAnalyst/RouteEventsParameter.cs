// The half of SuperMap.Analyst.SpatialAnalyst.RouteEventsParameter that no file holds: the event type and the route
// and measure field names that part 013's route event controls set and read. Kept as set (the engine keeps them in its
// native events table, which the stand-in block holds no strings for).
namespace SuperMap.Analyst.SpatialAnalyst
{
    public partial class RouteEventsParameter
    {
        public EventType Type { get; set; }
        public string RouteIDField { get; set; }
        public string MeasureField { get; set; }
        public string MeasureStartField { get; set; }
        public string MeasureEndField { get; set; }
    }
}
