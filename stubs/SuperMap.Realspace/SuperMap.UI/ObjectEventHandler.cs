// Stand-in for the engine's SuperMap.UI.ObjectEventHandler: plain, only the members that callers use.
using System;

namespace SuperMap.UI
{
    public delegate void ObjectEventHandler(object sender, ObjectEventArgs e);
}
