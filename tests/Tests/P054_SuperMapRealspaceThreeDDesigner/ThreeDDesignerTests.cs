using System;
using System.Collections.Generic;
using System.ComponentModel;
using SuperMap.Data;
using SuperMap.Realspace.ThreeDDesigner;
using Xunit;

namespace Tests.P054_SuperMapRealspaceThreeDDesigner
{
    public class ThreeDDesignerTests
    {
        [Fact]
        public void MatchingGeometryToA3DCacheChecksTheLicence()
        {
            var geometries = new List<Geometry> { new GeoRegion() };

            Assert.Throws<LicenseException>(() => CacheProcessor3D.GeometryMatch("city.scp", geometries, 0.5));
            Assert.Throws<LicenseException>(() => CacheProcessor3D.GeometryMatchTIN("terrain.sct", geometries, 0.5));
        }

        [Fact]
        public void ModelBuilderRefusesMissingAndDisposedModels()
        {
            var live = new Model();
            var disposed = new Model();
            disposed.Dispose();

            Assert.Throws<ArgumentNullException>(() => ModelBuilder3D.Simplify(null, live, 0.5, true));
            Assert.Throws<ObjectDisposedException>(() => ModelBuilder3D.Simplify(live, disposed, 0.5, true));
            Assert.Throws<ArgumentNullException>(() => ModelBuilder3D.CorrectTopology(null));
            Assert.False(ModelBuilder3D.Simplify(live, new Model(), 0.5, true));
        }
    }
}
