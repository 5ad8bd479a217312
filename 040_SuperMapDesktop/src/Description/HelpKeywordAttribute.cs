using System;

namespace SuperMap.Desktop.Description
{
    /// <summary>
    /// Names the help topic of the class it marks (import setting panels: [Description.HelpKeyword("0220110")]).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    internal sealed class HelpKeywordAttribute : Attribute
    {
        public HelpKeywordAttribute(string keyword)
        {
            this.Keyword = keyword;
        }

        /// <summary>
        /// The help topic's keyword.
        /// </summary>
        public string Keyword { get; private set; }
    }
}
