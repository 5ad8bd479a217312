/*
 * Supplies the parametric-region dataset kind to the inherited new-dataset action by overriding
 * newDatasetType; the constructor adds nothing.
 */
namespace SuperMap.Desktop.DataEditor
{
    internal class _CtrlActionNewDatasetParametricRegion : _CtrlActionNewDataset
    {
        public _CtrlActionNewDatasetParametricRegion()
        {
        }

        public override NewDatasetType newDatasetType
        {
            get
            {
                return NewDatasetType.ParametricRegion;
            }
        }
    }
}
