// Stand-in for the engine's SuperMap.Analyst.SpatialAnalyst.CAFlushedEventHandler: the handler of the cellular automata's Flushed events.
using System;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public delegate void CAFlushedEventHandler(object sender, CAFlushedEventArgs e);
}
