// Stand-in for the namespace SuperMap.Data.Processing, which part 023's files import and of which they call nothing:
// the namespace stands in with this one empty type.
namespace SuperMap.Data.Processing
{
    internal static class DataProcessingNamespace
    {
    }
}
