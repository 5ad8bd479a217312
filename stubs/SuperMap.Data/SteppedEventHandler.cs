// Stand-in for the engine's SuperMap.Data.SteppedEventHandler: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public delegate void SteppedEventHandler(object sender, SteppedEventArgs e);
}
