/*
 * Creates a new attribute table; it differs from its _CtrlActionNewDataset base only in reporting
 * Tabular as its new dataset type.
 */
using System.Windows.Forms;
using SuperMap.UI.Controls;
using SuperMap.Data;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 新建属性表的 CtrlAction 子类
    /// </summary>
    internal class _CtrlActionNewDatasetTabular : _CtrlActionNewDataset
    {
        public _CtrlActionNewDatasetTabular()
            : base()
        {
        }

        public override NewDatasetType newDatasetType
        {
            get
            {
                return NewDatasetType.Tabular;
            }
        }
    }
}
