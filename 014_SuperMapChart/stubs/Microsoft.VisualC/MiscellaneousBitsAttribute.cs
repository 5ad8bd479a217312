// Stand-in for Microsoft.VisualC.MiscellaneousBitsAttribute, which the C++/CLI compiler puts on native classes (part 014's OgdcMBString).
using System;

namespace Microsoft.VisualC
{
    [AttributeUsage(AttributeTargets.All)]
    internal sealed class MiscellaneousBitsAttribute : Attribute
    {
        public MiscellaneousBitsAttribute(int miscellaneousBits)
        {
            this.m_dwAttrs = miscellaneousBits;
        }

        public int m_dwAttrs;
    }
}
