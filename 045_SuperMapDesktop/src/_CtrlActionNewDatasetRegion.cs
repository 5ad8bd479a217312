/*
 * Supplies NewDatasetType.Region to _CtrlActionNewDataset through newDatasetType; the class
 * overrides no other member of its base.
 */
namespace SuperMap.Desktop
{
    /// <summary>
    /// 新建二维区数据集
    /// </summary>
    class _CtrlActionNewDatasetRegion : _CtrlActionNewDataset
    {
        public _CtrlActionNewDatasetRegion()
            : base()
        { }

        public override NewDatasetType newDatasetType
        {
            get
            {
                return NewDatasetType.Region;
            }
        }
    }
}
