using System;
using SuperMap.Analyst.SpatialStatistics;
using Xunit;

namespace Tests.P055_SuperMapAnalystSpatialStatistics
{
    public class SamplingTests
    {
        [Fact]
        public void FunctionParameterJoinsTheSamplingParameterUntilDisposed()
        {
            var function = new SamplingFunctionProportionAParameter(0.3, 0.05, 0.01);
            var sampling = new SimpleRandomSamplingParameter();
            Assert.Equal(SamplingFunctionType.FunctionProportionA, function.FunctionType);

            sampling.SamplingFunctionParameter = function;
            Assert.Same(function, sampling.SamplingFunctionParameter);

            function.Dispose();
            function.Dispose();
            Assert.Throws<ObjectDisposedException>(() => function.FunctionType);
            Assert.Throws<ObjectDisposedException>(() => sampling.SamplingFunctionParameter = function);
            Assert.Throws<ObjectDisposedException>(() => sampling.SamplingFunctionParameter = null);
            sampling.Dispose();
        }

        [Fact]
        public void LayeredFunctionsKnowTheirCostOnlyWhenGivenOne()
        {
            var known = new LayeredFunctionProportionBParameter(100, 5, 0.4, "P", "COST");
            var unknown = new LayeredFunctionScaleBParameter(2.5, "VAR");

            Assert.False(known.IsCostUnknown);
            Assert.Equal(100, known.TotalCost);
            Assert.Equal("COST", known.LayeredCostFieldName);
            Assert.Equal(SamplingFunctionType.LayeredFunctionScaleB, unknown.FunctionType);
            Assert.True(unknown.IsCostUnknown);
            Assert.Equal(0, unknown.TotalCost);
            Assert.Null(unknown.LayeredCostFieldName);
            Assert.Equal("VAR", unknown.LayeredVarianceFieldName);
        }

        [Fact]
        public void ResultsReadTheOneInferenceResultTheyShare()
        {
            var units = new[] { 7.5, 8.5 };
            var inference = new SamplingInferenceResult(10, 4, 0.5, 0.95, 11, 9, new[] { 1, 2 }, new[] { 9.0, 11.0 }, new[] { 3, 4 }, units, new[] { 1.0, 2.0 });
            var sandwich = new SandwichRandomSamplingInferenceResult(inference);
            var simple = new SimpleRandomSamplingInferenceResult(inference);

            Assert.Equal(0.5, sandwich.SpatialStdDevMean);
            Assert.Equal(11, sandwich.MeanDomainUpper);
            Assert.Equal(9, sandwich.MeanDomainLower);
            Assert.Equal(new[] { 3, 4 }, sandwich.ReportingUnitIDs);
            Assert.Same(units, sandwich.ReportingUnitMeans);
            inference.m_dMean = 12;
            Assert.Equal(12, simple.Mean);
            Assert.Equal(0.95, simple.ConfidenceLevel);
        }
    }
}
