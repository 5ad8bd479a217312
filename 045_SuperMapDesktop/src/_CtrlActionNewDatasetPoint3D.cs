/*
 * Command for a new 3D point dataset that supplies only Point3D through the newDatasetType
 * override of _CtrlActionNewDataset.
 */
namespace SuperMap.Desktop
{
    class _CtrlActionNewDatasetPoint3D : _CtrlActionNewDataset
    {
        public _CtrlActionNewDatasetPoint3D()
            : base()
        { }

        public override NewDatasetType newDatasetType
        {
            get
            {
                return NewDatasetType.Point3D;
            }
        }
    }
}
