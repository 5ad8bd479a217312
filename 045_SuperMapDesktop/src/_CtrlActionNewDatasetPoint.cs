/*
 * Menu command that opens the new-dataset dialog preset to point datasets by overriding
 * newDatasetType.
 */
namespace SuperMap.Desktop
{
    internal class _CtrlActionNewDatasetPoint : _CtrlActionNewDataset
    {
        public _CtrlActionNewDatasetPoint()
        {
        }

        public override NewDatasetType newDatasetType
        {
            get
            {
                return NewDatasetType.Point;
            }
        }
    }
}
