using System;
using System.ComponentModel;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using Xunit;

namespace Tests.P008_SuperMapAnalystSpatialAnalyst
{
    // The managed rules of the analysis parameters, set and read the way the spatial-analysis plugin (part 043) does.
    public class ParameterTests
    {
        [Fact]
        public void GridSettingStartsAtIntersectionAndMinimumCellAndRefusesUndefinedKinds()
        {
            var setting = new GridAnalystSetting();

            Assert.Equal(BoundsType.Intersection, setting.BoundsType);
            Assert.Equal(CellSizeType.Min, setting.CellSizeType);
            Assert.True(setting.IsShowProgress);
            Assert.Throws<InvalidEnumArgumentException>(() => setting.BoundsType = (BoundsType)99);
            Assert.Throws<InvalidEnumArgumentException>(() => setting.CellSizeType = (CellSizeType)99);
            Assert.Equal(BoundsType.Intersection, setting.BoundsType);
            Assert.Throws<ArgumentNullException>(() => new GridAnalystSetting(null));
        }

        [Fact]
        public void DistanceAnalystKeepsItsOwnCopyOfTheSetting()
        {
            var datasource = new Datasource();
            var setting = new GridAnalystSetting { CellSizeType = CellSizeType.Max, CellSize = 5, GridOutputNamePrefix = "g_", OutputDatasource = datasource };

            DistanceAnalyst.AnalystSetting = setting;
            setting.CellSize = 7;

            GridAnalystSetting kept = DistanceAnalyst.AnalystSetting;
            Assert.NotSame(setting, kept);
            Assert.Equal(CellSizeType.Max, kept.CellSizeType);
            Assert.Equal(5, kept.CellSize);
            Assert.Equal("g_", kept.GridOutputNamePrefix);
            Assert.Same(datasource, kept.OutputDatasource);
            DistanceAnalyst.AnalystSetting = null;
            Assert.Null(DistanceAnalyst.AnalystSetting);
        }

        [Fact]
        public void DistanceParameterChecksSlopesSmoothingAndCostGrid()
        {
            var parameter = new DistanceAnalystParameter();

            Assert.Equal(-1, parameter.MaxDistance);
            Assert.Equal(90, parameter.MaxUpslopeDegree);
            Assert.Equal(SmoothMethod.None, parameter.PathLineSmoothMethod);
            parameter.MaxUpslopeDegree = 0;
            Assert.Equal(0, parameter.MaxUpslopeDegree);
            Assert.Throws<ArgumentException>(() => parameter.MaxUpslopeDegree = -1);
            Assert.Throws<InvalidEnumArgumentException>(() => parameter.PathLineSmoothMethod = (SmoothMethod)99);
            Assert.Throws<ArgumentException>(() => parameter.CostGrid = new DatasetGrid { MinValue = -1 });
            var grid = new DatasetGrid { MinValue = 0 };
            parameter.CostGrid = grid;
            Assert.Same(grid, new DistanceAnalystParameter(parameter).CostGrid);
        }

        [Fact]
        public void NeighbourStatisticsStartAtCellAndSumAndKeepThemThroughACopy()
        {
            var parameter = new NeighbourStatisticsAnnulusParameter();

            Assert.Equal(NeighbourUnitType.Cell, parameter.UnitType);
            Assert.Equal(GridStatisticsMode.Sum, parameter.StatisticsMode);
            Assert.Equal(NeighbourShapeType.Annulus, parameter.ShapeType);
            Assert.Throws<InvalidEnumArgumentException>(() => parameter.StatisticsMode = (GridStatisticsMode)99);
            Assert.Equal(GridStatisticsMode.Sum, parameter.StatisticsMode);
            parameter.StatisticsMode = GridStatisticsMode.Max;
            parameter.InnerRadius = 2;
            parameter.OuterRadius = 5;

            var copy = new NeighbourStatisticsAnnulusParameter(parameter);
            Assert.Equal(GridStatisticsMode.Max, copy.StatisticsMode);
            Assert.Equal(2, copy.InnerRadius);
            Assert.Equal(5, copy.OuterRadius);
        }

        [Fact]
        public void InverseDistanceRefusesTheQuadTreeSearch()
        {
            var parameter = new InterpolationIDWParameter();

            Assert.Throws<ArgumentException>(() => parameter.SearchMode = SearchMode.QuadTree);
        }
    }
}
