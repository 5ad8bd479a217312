// Stand-in for the engine's SuperMap.Analyst.SpatialStatistics.SamplingFunctionType: the sampling-size functions that the parameter classes name.
namespace SuperMap.Analyst.SpatialStatistics
{
    public enum SamplingFunctionType
    {
        FunctionProportionA,
        FunctionProportionB,
        FunctionProportionC,
        FunctionProportionD,
        FunctionProportionE,
        FunctionScaleF,
        FunctionScaleG,
        LayeredFunctionProportionA,
        LayeredFunctionProportionB,
        LayeredFunctionScaleA,
        LayeredFunctionScaleB
    }
}
