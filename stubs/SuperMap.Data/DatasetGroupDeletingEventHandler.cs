// Stand-in for the engine's SuperMap.Data.DatasetGroupDeletingEventHandler.
namespace SuperMap.Data
{
    public delegate void DatasetGroupDeletingEventHandler(object sender, DatasetGroupDeletingEventArgs e);
}
