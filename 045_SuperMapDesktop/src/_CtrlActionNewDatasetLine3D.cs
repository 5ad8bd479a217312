/*
 * Menu action for a new 3D line dataset. It only reports Line3D as its type.
 */
namespace SuperMap.Desktop
{
    internal class _CtrlActionNewDatasetLine3D : _CtrlActionNewDataset
    {
        public _CtrlActionNewDatasetLine3D()
            : base()
        {
        }

        public override NewDatasetType newDatasetType
        {
            get { return NewDatasetType.Line3D; }
        }
    }
}
