using SuperMap.Plot;
using Xunit;

namespace Tests.P044_SuperMapPlot
{
    public class PlotTests
    {
        [Fact]
        public void AnimationManagerStaysOneUntilDeleted()
        {
            AnimationManager manager = AnimationManager.Instance();
            Assert.Same(manager, AnimationManager.Instance());

            manager.DeleteAnimationManager();
            AnimationManager next = AnimationManager.Instance();
            Assert.NotSame(manager, next);
            next.DeleteAnimationManager();
        }

        [Fact]
        public void DeleteAllTellsTheListenersOnce()
        {
            AnimationManager manager = AnimationManager.Instance();
            int cleared = 0;
            manager.AnimationGroupCleared += (sender, e) =>
            {
                Assert.Same(manager, sender);
                cleared++;
            };

            manager.DeleteAll();

            Assert.Equal(1, cleared);
            Assert.Null(manager.GetGroupByIndex(0));
            manager.DeleteAnimationManager();
        }

        [Fact]
        public void DeleteSymbolInfoWantsTheSymbolAndItsParent()
        {
            using (var parser = new SymbolParser())
            {
                Assert.False(parser.DeleteSymbolInfo(null, new SymbolInfo()));
                Assert.False(parser.DeleteSymbolInfo(new SymbolInfo(), null));
                Assert.Null(parser.GetSymbolInfo());
            }
        }
    }
}
