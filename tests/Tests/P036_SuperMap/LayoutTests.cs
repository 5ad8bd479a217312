using System;
using SuperMap.Layout;
using Xunit;

namespace Tests.P036_SuperMap
{
    public unsafe class LayoutTests
    {
        [Fact]
        public void PaperMarginKeepsEachSideWhereItWasGiven()
        {
            var margin = new PaperMargin(1, 2, 3, 4);

            Assert.Equal(1, margin.Left);
            Assert.Equal(2, margin.Right);
            Assert.Equal(3, margin.Top);
            Assert.Equal(4, margin.Bottom);
            Assert.Equal(new PaperMargin(1, 2, 3, 4), margin);
            Assert.NotEqual(new PaperMargin(1, 2, 4, 3), margin);
        }

        [Fact]
        public void NegativeMarginsAreRejected()
        {
            Assert.Throws<ArgumentException>(() => new PaperMargin(0, 0, 0, -1));
            Assert.Throws<ArgumentException>(() => new PaperMargin(-1));
            var margin = new PaperMargin(0);
            Assert.Throws<ArgumentException>(() => margin.Top = -2);
            Assert.Equal(0, margin.Top);
        }

        [Fact]
        public void ARulerLineOwnedByTheLayoutCannotBeDisposedAndAReleasedOneIsRefused()
        {
            RulerLine line = RulerLine.CreateUGCManagedInstance((UGC.UGRulerLine*)System.Runtime.InteropServices.Marshal.AllocHGlobal(16));

            Assert.Throws<InvalidOperationException>(() => line.Dispose());
            line.ClearHandle();
            Assert.Throws<ObjectDisposedException>(() => line.Type);
        }

        [Fact]
        public void APaperWithoutANativeLayoutIsDisposed()
        {
            var paper = new Paper(null);

            Assert.Throws<ObjectDisposedException>(() => paper.Orientation);
        }
    }
}
