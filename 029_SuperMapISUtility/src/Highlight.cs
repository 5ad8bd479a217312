/*
 * Holds the highlight settings for a query. It has flags for highlighting results and the query
 * area and for forcing default styles, plus an optional style for points, lines, regions, text and
 * the query area. The copy constructor builds new Style and TextStyle objects for each non-null
 * style, so the copy holds none of the source's style references. Serialization stores the three
 * flags and five styles under short keys, and the private constructor restores them.
 */
namespace SuperMap.IS.Utility
{
    using System;
    using System.Security.Permissions;
    using System.Runtime.Serialization;

    /// <summary>
    /// <para>高亮设置。</para>
    /// </summary>
    [Serializable]
    public sealed class Highlight : ISerializable
    {
        public bool HighlightResult;
        public bool HighlightQueryArea;
        public bool ForceUseDefaultStyles;
        public Style PointStyle;
        public Style LineStyle;
        public Style RegionStyle;
        public TextStyle TextStyle;
        public Style QueryAreaStyle;

        /// <summary>
        /// <para>构建一个 Highlight 对象，即是对结果集是否高亮的一个设置。</para>
        /// </summary>
        public Highlight()
        {
            // Only HighlightResult is switched on by default. HighlightQueryArea and
            // ForceUseDefaultStyles stay false, and every style stays null.
            this.HighlightResult = true;
        }

        /// <summary>
        /// <para>构建一个 Highlight 对象。</para>
        /// <para>根据参数创建一个 Highlight 对象。</para>
        /// </summary>
        /// <param name="highlightResult">结果是否高亮</param>
        /// <param name="highlightQueryArea">查询区域是否高亮</param>
        public Highlight(bool highlightResult, bool highlightQueryArea)
        {
            this.HighlightResult = highlightResult;
            this.HighlightQueryArea = highlightQueryArea;
        }

        /// <summary>
        /// Copies the flags directly and copies each style only when it is present, so a null style
        /// in the source stays null here. Passing a null highlight throws a NullReferenceException
        /// at the first read.
        /// </summary>
        public Highlight(Highlight highlight)
        {
            this.ForceUseDefaultStyles = highlight.ForceUseDefaultStyles;
            this.HighlightQueryArea = highlight.HighlightQueryArea;
            this.HighlightResult = highlight.HighlightResult;

            if (highlight.PointStyle != null)
            {
                this.PointStyle = new Style(highlight.PointStyle);
            }
            if (highlight.LineStyle != null)
            {
                this.LineStyle = new Style(highlight.LineStyle);
            }
            if (highlight.RegionStyle != null)
            {
                this.RegionStyle = new Style(highlight.RegionStyle);
            }
            if (highlight.TextStyle != null)
            {
                this.TextStyle = new TextStyle(highlight.TextStyle);
            }
            if (highlight.QueryAreaStyle != null)
            {
                this.QueryAreaStyle = new Style(highlight.QueryAreaStyle);
            }
        }

        /// <summary>
        /// The keys F, HR, HQ, P, L, R, T and Q must match those read in the private constructor.
        /// Renaming one of them stops earlier serialized data from being read.
        /// </summary>
        [SecurityPermission(
            SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("F", this.ForceUseDefaultStyles);
            info.AddValue("HR", this.HighlightResult);
            info.AddValue("HQ", this.HighlightQueryArea);
            info.AddValue("P", this.PointStyle);
            info.AddValue("L", this.LineStyle);
            info.AddValue("R", this.RegionStyle);
            info.AddValue("T", this.TextStyle);
            info.AddValue("Q", this.QueryAreaStyle);
        }

        private Highlight(SerializationInfo info, StreamingContext context)
        {
            this.ForceUseDefaultStyles = info.GetBoolean("F");
            this.HighlightResult = info.GetBoolean("HR");
            this.HighlightQueryArea = info.GetBoolean("HQ");
            // Each style is read with GetValue and a cast. A style stored as null comes back as
            // null, matching the null checks in the copy constructor.
            this.PointStyle = (Style)info.GetValue("P", typeof(Style));
            this.LineStyle = (Style)info.GetValue("L", typeof(Style));
            this.RegionStyle = (Style)info.GetValue("R", typeof(Style));
            this.TextStyle = (TextStyle)info.GetValue("T", typeof(TextStyle));
            this.QueryAreaStyle = (Style)info.GetValue("Q", typeof(Style));
        }
    }
}
