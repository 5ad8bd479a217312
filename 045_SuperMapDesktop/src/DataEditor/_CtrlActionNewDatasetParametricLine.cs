/*
 * Menu action for a new parametric-line dataset. It only reports ParametricLine as its type and
 * keeps the rest of the base behaviour.
 */
using SuperMap.Data;
using System.Windows.Forms;

namespace SuperMap.Desktop.DataEditor
{
    internal class _CtrlActionNewDatasetParametricLine : _CtrlActionNewDataset
    {
        public _CtrlActionNewDatasetParametricLine()
            : base()
        {
        }

        public override NewDatasetType newDatasetType
        {
            get { return NewDatasetType.ParametricLine; }
        }
    }
}
