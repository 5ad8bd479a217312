/*
 * Command whose Run does nothing. Enable finds the ribbon item registered for
 * _CtrlActionDatasetQueryQueryDataset and reports enabled only when that action's QueryDataset is
 * non-null.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{
    class _CtrlActionDatasetQueryFilterText: CtrlAction
    {
        public _CtrlActionDatasetQueryFilterText() 
        : base()
        {
        }

        public override void Run()
        {
            
        }

        public override bool Enable()
        {
            bool result = false;
            // If the main form is not an IFormMain, the item is missing or its action has another
            // type, the lookup throws, the exception is swallowed and the result stays false.
            try
            {
                
                IFormMain main = Application.ActiveApplication.MainForm as IFormMain;
                IBaseItem baseItem = main.RibbonManager[typeof(_CtrlActionDatasetQueryQueryDataset)];
                _CtrlActionDatasetQueryQueryDataset comboBoxQueryDataset = baseItem.CtrlAction as _CtrlActionDatasetQueryQueryDataset;
                result = (comboBoxQueryDataset.QueryDataset != null);
            }
            catch
            {
            }
            return result;
        }
    }
}
