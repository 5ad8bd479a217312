using System;
using System.ComponentModel;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.Realspace.SpatialAnalyst;
using Xunit;

namespace Tests.P058_SuperMapRealspaceSpatialAnalyst
{
    public class SpatialAnalyst3DTests
    {
        [Fact]
        public void GuardedAnalysesCheckTheLicence()
        {
            // As the grid match dialog of part 032 calls it.
            Assert.Throws<LicenseException>(() => GridMatchAnalyst.GridMatch(new DatasetGrid(), new DatasetVector(), new Datasource(), "Matched", "Height", 10, 2));

            using (var model = new ObliquePhotogrammetry3DModel(new Scene()))
            {
                Assert.Throws<LicenseException>(() => model.ModelToDSM(new Datasource(), "DSM", new Rectangle2D(), 1, 100));
            }
        }

        [Fact]
        public void SceneAnalysesAsThe3DViewMakesThemRefuseUseOnceDisposed()
        {
            var sightline = new Sightline(new Scene());
            var viewshed = new Viewshed3D(new Scene());
            var contours = new ContourMap(new Scene());
            Assert.Equal(0, sightline.ViewerPosition.Z);

            sightline.Dispose();
            viewshed.Dispose();
            contours.Dispose();

            Assert.Throws<ObjectDisposedException>(() => sightline.ViewerPosition);
            Assert.Throws<ObjectDisposedException>(() => viewshed.Quality);
            Assert.Throws<ObjectDisposedException>(() => contours.Opacity);
        }

        [Fact]
        public void InterpolationParametersHoldTheirSearchRules()
        {
            Assert.Throws<ArgumentException>(() => new InterpolationIDWParameter3D(1, SearchMode.QuadTree, 10, 5));
            var idw = new InterpolationIDWParameter3D(1, SearchMode.KdTreeFixedRadius, 10, 5);
            Assert.Equal(new object[] { SearchMode.KdTreeFixedRadius, 10.0, 5 }, new object[] { idw.SearchMode, idw.SearchRadius, idw.ExpectedCount });
            Assert.Throws<ArgumentException>(() => idw.SearchMode = SearchMode.QuadTree);
            Assert.Throws<ArgumentException>(() => idw.MaxPointCountInNode);
            Assert.Throws<ArgumentException>(() => idw.Resolution = -1);

            var kriging = new InterpolationKrigingParameter3D(1, SearchMode.QuadTree, 10, 5, VariogramMode.Gaussian);
            Assert.Throws<ArgumentException>(() => kriging.MaxPointCountInNode = 0);
            Assert.Throws<InvalidEnumArgumentException>(() => kriging.VariogramMode = (VariogramMode)42);
            Assert.Throws<InvalidEnumArgumentException>(() => new InterpolationKrigingParameter3D(1, SearchMode.QuadTree, 10, 5, (VariogramMode)42));

            kriging.Dispose();
            Assert.Throws<ObjectDisposedException>(() => kriging.SearchMode);
        }
    }
}
