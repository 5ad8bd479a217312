/*
 * A plain data holder for one reference: name, version and location strings, plus three
 * independent boolean flags, all settable without checks.
 */
using System;

namespace SuperMap.Tools
{
    /// <summary>
    /// SuperMap Desktop引用信息中的特定项
    /// </summary>
    public class ReferenceInfo
    {
        public string Name { get; set; }
        public string Version { get; set; }
        public string Location { get; set; }
        public bool Selected { get; set; }
        public bool Resolved { get; set; }
        public bool OnlyInProject { get; set; }

    }
}
