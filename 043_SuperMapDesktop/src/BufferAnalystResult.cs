using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// The outcome of a buffer run: whether it succeeded, the result dataset, and where the user asked to show it.
    /// </summary>
    internal class BufferAnalystResult
    {
        public BufferAnalystResult(bool result, DatasetVector dataset, bool showInMap, bool showInScene)
        {
            Result = result;
            Dataset = dataset;
            ShowInMap = showInMap;
            ShowInScene = showInScene;
        }

        public bool Result { get; }

        public DatasetVector Dataset { get; }

        public bool ShowInMap { get; }

        public bool ShowInScene { get; }
    }
}
