/*
 * Command for a new 3D region dataset that supplies only Region3D through the newDatasetType
 * override of _CtrlActionNewDataset.
 */
namespace SuperMap.Desktop
{
    class _CtrlActionNewDatasetRegion3D : _CtrlActionNewDataset
    {
        public _CtrlActionNewDatasetRegion3D()
            : base()
        { }

        public override NewDatasetType newDatasetType
        {
            get
            {
                return NewDatasetType.Region3D;
            }
        }
    }
}
