/*
 * Menu command that opens the new-dataset dialog preset to CAD by overriding newDatasetType.
 */
namespace SuperMap.Desktop
{
    internal class _CtrlActionNewDatasetCAD : _CtrlActionNewDataset
    {
        public _CtrlActionNewDatasetCAD()
        {
        }

        public override NewDatasetType newDatasetType
        {
            get
            {
                return NewDatasetType.CAD;
            }
        }
    }
}
