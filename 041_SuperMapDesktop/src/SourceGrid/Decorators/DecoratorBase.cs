/*
 * Contract for a grid overlay: a test of whether a range is affected, and a draw call.
 */
using System;
using DevAge.Drawing;
using SourceGrid;

namespace SourceGrid.Decorators
{
    internal abstract class DecoratorBase
    {
        public abstract bool IntersectWith(Range range);

        public abstract void Draw(RangePaintEventArgs e);
    }
}
