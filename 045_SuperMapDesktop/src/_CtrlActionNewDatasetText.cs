/*
 * Menu action for a new text dataset. It only reports Text as its type.
 */
namespace SuperMap.Desktop
{
    internal class _CtrlActionNewDatasetText : _CtrlActionNewDataset
    {
        public _CtrlActionNewDatasetText()
            : base()
        {

        }

        public override NewDatasetType newDatasetType
        {
            get { return NewDatasetType.Text; }
        }
    }
}
