// Stand-in for the engine's SuperMap.Data.ContentTypes: the content types that the licence requests send.
namespace SuperMap.Data
{
    internal static class ContentTypes
    {
        internal const string ApplicationJson = "application/json";
    }
}
