// Stand-in for the members of SuperMap.Layout.RulerLines that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Layout
{
    unsafe partial class RulerLines
    {
        // AddRange has checked the line; the native layout keeps no lines here, the managed list does.
        internal void Add(RulerLine rulerLine)
        {
            this.m_rulerLines.Add(rulerLine);
        }
        // The managed list of lines, which RulerLines' constructor leaves unset.
        internal void InitializeList() { this.m_rulerLines = new System.Collections.Generic.List<RulerLine>(); }
    }
}
