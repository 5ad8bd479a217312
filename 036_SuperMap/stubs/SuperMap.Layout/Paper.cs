// Stand-in for the members of SuperMap.Layout.Paper that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Layout
{
    partial class Paper
    {
        partial class InternalGridSetting
        {
            // The paper grid's spacing, kept by the wrapper since no native layout stands behind it.
            public virtual double HorizontalSpacing { get; set; }
            public virtual double VerticalSpacing { get; set; }
        }
        public global::System.Drawing.Color BackgroundColor { get; set; } = global::System.Drawing.Color.White;
    }
}
