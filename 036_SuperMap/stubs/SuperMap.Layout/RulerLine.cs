// Stand-in for the members of SuperMap.Layout.RulerLine that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Layout
{
    unsafe partial class RulerLine
    {
        // Releases the line: nothing native was allocated, so only the handle is dropped.
        internal void baau()
        {
            ClearHandle();
        }

        // No native engine copies the line: the copy wraps the same native line, and may be disposed.
        public RulerLine(RulerLine rulerLine)
        {
            if (rulerLine == null)
            {
                throw new ArgumentNullException("rulerLine", RS.GetString(RS.ArgumentIsNull));
            }
            if (rulerLine.ugcHandle == null)
            {
                throw new ObjectDisposedException("rulerLine", RS.GetString(RS.HasDisposed));
            }
            this.m_pUGRulerLine = rulerLine.m_pUGRulerLine;
            this.m_isDisposable = true;
        }
        // A new line on no native layout: its position is kept here.
        public RulerLine(double position, RulerLineType type) : this((global::UGC.UGRulerLine*)NativeObject.New()) { Position = position; this.m_isDisposable = true; }
        public double Position { get; set; }
    }
}
