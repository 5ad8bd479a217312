/*
 * Query action whose tree lists the datasets under every datasource in the workspace. Run does
 * nothing. Clicking an empty area of the tree clears the QueryDataset selection after the base
 * handler has run.
 */
using System.Windows.Forms;

using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Desktop.UI;
namespace SuperMap.Desktop
{
    internal class _CtrlActionSpatialQueryQueryDataset : _CtrlActionQuery
    {
        public DatasetVector QueryDataset
        {
            get
            {
                return m_queryDataset;
            }
        }

        private DatasetVector m_queryDataset;

        public _CtrlActionSpatialQueryQueryDataset(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            
        }

        public override void Run()
        {

        }

        protected override void m_treeView_MouseDown(object sender, MouseEventArgs e)
        {
            base.m_treeView_MouseDown(sender, e);
            // GetNodeAt returns null when the mouse position hits no node, which is taken as
            // deselecting the dataset.
            if (((TreeView)m_treeView).GetNodeAt(e.Location) == null)
            {
                m_queryDataset = null;
            }
        }

        /// <summary>
        /// 数据源下的数据集初始化
        /// </summary>
        protected override void FillTreeView()
        {
            try
            {
                // Cleared first so that repeated fills do not duplicate nodes; an exception inside
                // the loop is swallowed and can leave the tree only partly filled.
                m_treeView.Nodes.Clear();
                foreach (Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
                {
                    FillDatasource(datasource);
                }
            }
            catch
            {
            }
        }
    }
}
