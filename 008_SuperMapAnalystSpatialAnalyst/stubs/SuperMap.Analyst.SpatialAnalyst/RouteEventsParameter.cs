// The half of SuperMap.Analyst.SpatialAnalyst.RouteEventsParameter that no file holds: the event type and the route
// and measure field names that part 013's route event controls set and read. The type follows the measure fields set; the names are kept by native
// block, as the engine keeps them in its events table, so the copy constructor carries them over.
namespace SuperMap.Analyst.SpatialAnalyst
{
    public partial class RouteEventsParameter
    {
        // The controls keep one set of measure fields (a point event's measure, or a line event's start and end): the type follows it.
        public EventType Type
        {
            get { return string.IsNullOrEmpty(MeasureField) && !string.IsNullOrEmpty(MeasureStartField) ? EventType.LineEvent : EventType.PointEvent; }
        }
        public string RouteIDField { get { return Fields[0]; } set { Fields[0] = value; } }
        public string MeasureField { get { return Fields[1]; } set { Fields[1] = value; } }
        public string MeasureStartField { get { return Fields[2]; } set { Fields[2] = value; } }
        public string MeasureEndField { get { return Fields[3]; } set { Fields[3] = value; } }

        // The names by native block, as the engine keeps them in it: copying the block (the copy constructor) carries them over.
        internal static readonly System.Collections.Concurrent.ConcurrentDictionary<System.IntPtr, string[]> Names = new System.Collections.Concurrent.ConcurrentDictionary<System.IntPtr, string[]>();

        private unsafe string[] Fields
        {
            get { return Names.GetOrAdd((System.IntPtr)ugcHandle, key => new string[4]); }
        }
    }
}
