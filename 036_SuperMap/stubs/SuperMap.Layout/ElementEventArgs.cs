// Stand-in for the engine's SuperMap.Layout.ElementEventArgs: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Layout
{
    public class ElementEventArgs : EventArgs
    {
        public ElementEventArgs(int id, bool cancel)
        {
            ID = id;
            Cancel = cancel;
        }

        // The geometry ID of the layout element.
        public int ID { get; }
        public bool Cancel { get; set; }
    }
}
