// Stand-in for the engine's SuperMap.Data.ObjectsRuntimeException: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class ObjectsRuntimeException : Exception
    {
        public ObjectsRuntimeException(string p0) { }
    }
}
