/*
 * Shows the read-only state of the current selection as a check mark. The command itself is always
 * disabled and Run does nothing.
 */
using SuperMap.Data;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 只读数据源
    /// 现在没有只读数据集
    /// </summary>
    class _CtrlActionDatasourceReadOnly : CtrlAction
    {
        public _CtrlActionDatasourceReadOnly()
            : base()
        {
        }

        public override void Run()
        {
        }

        public override bool Enable()
        {
            bool result = false;
            return result;
        }

        public override CheckState Check()
        {
            CheckState result = CheckState.Unchecked;
            try
            {
                // When exactly one datasource is selected, its own IsReadOnly decides. With zero
                // or several selected datasources, the datasource of the first selected dataset
                // decides instead, so two datasources plus a dataset from a read-only source gives
                // Checked.
                if (Application.ActiveDatasources.Length == 1)
                {
                    if (Application.ActiveDatasources[0].IsReadOnly)
                    {
                        result = CheckState.Checked;                      
                    }
                }
                else if(Application.ActiveDatasets.Length > 0)
                {
                    if (Application.ActiveDatasets[0].Datasource.IsReadOnly)
                    {
                        result = CheckState.Checked;
                    }
                }
            }
            catch
            {
            }
            return result;
        }
    }
}
