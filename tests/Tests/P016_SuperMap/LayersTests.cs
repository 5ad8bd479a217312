using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using SuperMap.Mapping;
using Xunit;

namespace Tests.P016_SuperMap
{
    // A map's layer collection, driven through the part's own Map and Layers; layers wrap native
    // handles that are plain blocks of memory.
    public unsafe class LayersTests
    {
        private static IntPtr NativeBlock()
        {
            return Marshal.AllocHGlobal(16);
        }

        private static Map NewMap()
        {
            return new Map();
        }

        private static Layer NewLayer(string name)
        {
            Layer layer = Layer.CreateUGCManagedIntance((UGC.UGLayer*)NativeBlock(), null, null);
            layer.Name = name;
            return layer;
        }

        private static string Names(Layers layers)
        {
            var names = new List<string>();
            for (int i = 0; i < layers.Count; i++)
            {
                names.Add(layers[i].Name);
            }
            return string.Join(",", names);
        }

        [Fact]
        public void ADatasetAddedToTheMapBecomesALayerAtTheHeadOrTheTail()
        {
            Layers layers = new Map(new SuperMap.Data.Workspace()).Layers;
            var added = new List<LayerAddedEventArgs>();
            layers.LayerAdded += (sender, e) => added.Add(e);
            var roads = new SuperMap.Data.DatasetVector { Name = "roads" };

            Layer tail = layers.Add(new SuperMap.Data.DatasetVector { Name = "rivers" }, false);
            Layer head = layers.Add(roads, true);

            Assert.Equal("roads,rivers", Names(layers));
            Assert.Same(roads, head.Dataset);
            Assert.Same(layers, head.Layers);
            Assert.Equal(-1, added[0].Index);
            Assert.Equal(0, added[1].Index);
            Assert.Same(head, added[1].Layer);
            Assert.Throws<ArgumentException>(() => layers.Add(roads, new LayerSettingGrid(), true));
        }

        [Fact]
        public void AnInsertWhoseSettingDoesNotFitTheDatasetLeavesLaterAddsAnnounced()
        {
            Layers layers = new Map(new SuperMap.Data.Workspace()).Layers;
            var added = new List<LayerAddedEventArgs>();
            layers.LayerAdded += (sender, e) => added.Add(e);
            var roads = new SuperMap.Data.DatasetVector { Name = "roads" };

            Assert.Throws<ArgumentException>(() => layers.Insert(0, roads, new LayerSettingGrid()));
            Layer layer = layers.Add(roads, true);

            Assert.Same(layer, Assert.Single(added).Layer);
        }

        [Fact]
        public void AddedLayersAreKeptInOrderAndAnnouncedOnce()
        {
            Layers layers = NewMap().Layers;
            var added = new List<LayerAddedEventArgs>();
            layers.LayerAdded += (sender, e) => added.Add(e);
            Layer a = NewLayer("A");

            layers.Add(a);
            layers.Add(NewLayer("B"));
            layers.Add(a);

            Assert.Equal("A,B", Names(layers));
            Assert.Equal(2, added.Count);
            Assert.Same(a, added[0].Layer);
            Assert.Equal(1, added[1].Index);
            Assert.Equal(1, layers.IndexOf(layers["B"]));
        }

        [Fact]
        public void MoveToPutsTheLayerAtTheTargetIndexAndChecksBothIndexes()
        {
            Layers layers = NewMap().Layers;
            foreach (string name in new[] { "A", "B", "C", "D" })
            {
                layers.Add(NewLayer(name));
            }
            LayerMovedEventArgs moved = null;
            layers.LayerMoved += (sender, e) => moved = e;

            Assert.True(layers.MoveTo(0, 2));

            Assert.Equal("B,C,A,D", Names(layers));
            Assert.Equal("A", moved.Layer.Name);
            Assert.Equal(0, moved.SrcIndex);
            Assert.Equal(2, moved.DesIndex);
            Assert.Throws<ArgumentOutOfRangeException>(() => layers.MoveTo(0, 4));
            Assert.Throws<ArgumentOutOfRangeException>(() => layers.MoveTo(-1, 0));
        }

        [Fact]
        public void RemovalCanBeCancelledAndOtherwiseReleasesTheLayer()
        {
            Layers layers = NewMap().Layers;
            Layer a = NewLayer("A");
            layers.Add(a);
            layers.Add(NewLayer("B"));
            bool cancel = true;
            LayerRemovedEventArgs removed = null;
            layers.LayerRemoving += (sender, e) => e.Cancel = cancel;
            layers.LayerRemoved += (sender, e) => removed = e;

            Assert.False(layers.Remove(a));
            Assert.Equal("A,B", Names(layers));
            Assert.Null(removed);

            cancel = false;
            Assert.True(layers.Remove(a));
            Assert.Equal("B", Names(layers));
            Assert.Equal("A", removed.Name);
            Assert.Equal(0, removed.Index);
            Assert.True(a.IsDisposed);
            Assert.False(layers.Remove(NewLayer("C")));
        }

        [Fact]
        public void ClearEmptiesTheCollectionAndReleasesEveryLayer()
        {
            Layers layers = NewMap().Layers;
            Layer a = NewLayer("A");
            layers.Add(a);
            layers.Add(NewLayer("B"));
            int cleared = 0;
            layers.LayersCleared += (sender, e) => cleared++;

            layers.Clear();

            Assert.Equal(0, layers.Count);
            Assert.Equal(1, cleared);
            Assert.True(a.IsDisposed);
        }

        [Fact]
        public void ACopiedRasterSettingKeepsColoursOfItsOwn()
        {
            var grid = new LayerSettingGrid();
            grid.ColorTable.Add(Color.Red);
            grid.ColorDictionary[1.0] = Color.Red;
            var image = new LayerSettingImage();
            image.ColorDictionary[1.0] = Color.Red;
            var gridCopy = new LayerSettingGrid(grid);
            var imageCopy = new LayerSettingImage(image);

            grid.ColorTable.Add(Color.Blue);
            grid.ColorDictionary[2.0] = Color.Blue;
            image.ColorDictionary[2.0] = Color.Blue;

            Assert.Equal(1, gridCopy.ColorTable.Count);
            Assert.Equal(new[] { 1.0 }, gridCopy.ColorDictionary.Keys());
            Assert.Equal(Color.Red, gridCopy.ColorDictionary[1.0]);
            Assert.Equal(new[] { 1.0 }, imageCopy.ColorDictionary.Keys());
        }

        [Fact]
        public void ArgumentsAndReleasedHandlesAreRejected()
        {
            Map map = NewMap();
            Layers layers = map.Layers;
            Layer released = NewLayer("A");
            released.ClearHandle();

            Assert.Throws<ArgumentNullException>(() => layers.Add(null));
            Assert.Throws<ObjectDisposedException>(() => layers.Add(released));
            Assert.Throws<ObjectDisposedException>(() => released.Dataset);

            map.ClearHandle();
            Assert.Throws<ObjectDisposedException>(() => layers.Count);
            Assert.Throws<ObjectDisposedException>(() => map.Layers);
        }
    }
}
