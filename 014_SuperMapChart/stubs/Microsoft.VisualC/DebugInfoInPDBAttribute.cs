// Stand-in for Microsoft.VisualC.DebugInfoInPDBAttribute, which the C++/CLI compiler puts on native classes (part 014's OgdcMBString).
using System;

namespace Microsoft.VisualC
{
    [AttributeUsage(AttributeTargets.All)]
    internal sealed class DebugInfoInPDBAttribute : Attribute
    {
    }
}
