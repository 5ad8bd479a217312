// Stand-in for the engine's SuperMap.Data.FieldInfos: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class FieldInfos
    {
        private readonly global::SuperMap.Data.FieldInfo[] m_fieldInfos;
        public FieldInfos(global::SuperMap.Data.FieldInfo[] p0) { m_fieldInfos = (global::SuperMap.Data.FieldInfo[])p0.Clone(); }
        public global::SuperMap.Data.FieldInfo[] ToArray() { return (global::SuperMap.Data.FieldInfo[])m_fieldInfos.Clone(); }
    }
}
