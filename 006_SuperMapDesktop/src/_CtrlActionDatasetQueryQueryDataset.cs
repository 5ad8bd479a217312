/*
 * Drives a ribbon drop-down button that lets the user pick the vector dataset to query from a tree
 * listing every datasource in the workspace; the tree, its host and the drop-down come from the
 * base query action. The pick is kept in QueryDataset, and m_oldQueryDataset holds the previous
 * one so the filter and result-field text boxes of two other ribbon actions are emptied only when
 * the dataset really changes. Opening or closing a workspace resets both fields and empties those
 * boxes, and the button is enabled only while the workspace has datasources.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class _CtrlActionDatasetQueryQueryDataset : _CtrlActionQuery
    {
        #region 属性

        /// <summary>
        /// Null until a vector dataset node is picked. It is reset to null by a click on empty tree
        /// space and by opening or closing a workspace.
        /// </summary>
        private DatasetVector m_queryDataset;
        public DatasetVector QueryDataset
        {
            get { return m_queryDataset; }
        }

        /// <summary>
        /// Compared by reference with each new pick to decide whether the text boxes must be
        /// emptied.
        /// </summary>
        private DatasetVector m_oldQueryDataset;

        #endregion

        #region 构造函数

        /// 构造函数
        public _CtrlActionDatasetQueryQueryDataset(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            try
            {
                // If the caller is not an IButtonDropDown, the cast gives null, the subscription
                // throws, and the exception is logged, leaving no drop-down handler attached.
                IButtonDropDown buttonQueryDataset = this.Caller as IButtonDropDown;
                buttonQueryDataset.DropDown += new EventHandler(QueryDatasetButton_DropDown);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region  方法重载及事件定义

        /// <summary>
        /// 执行方法
        /// </summary>
        public override void Run()
        {
            GetQueryDatasetFromWorkspaceManager();
        }

        protected override void m_treeView_MouseDown(object sender, MouseEventArgs e)
        {
            base.m_treeView_MouseDown(sender, e);
            // A click on empty tree space counts as clearing the choice: both fields are reset and
            // the text boxes emptied.
            if (m_treeView.GetNodeAt(e.Location) == null)
            {
                this.m_queryDataset = null;
                this.m_oldQueryDataset = null;
                ClearTextBox();
            }
        }
 
        /// <summary>
        /// 填充树控件
        /// </summary>
        protected override void FillTreeView()
        {
            try
            {
                // The tree is rebuilt from scratch, one FillDatasource call for each datasource in
                // the workspace.
                this.m_treeView.Nodes.Clear();

                foreach (Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
                {
                    this.FillDatasource(datasource);
                }
            }
            catch
            { }
        }

        private void QueryDatasetButton_DropDown(object sender, EventArgs e)
        {
            try
            {
                // The host keeps its width but is set to 300 pixels high, and the drop-down opens
                // 8 pixels below the cursor.
                this.m_treeViewHost.Size = new Size(this.m_treeViewHost.Width, 300);
                
                this.m_dropDown.Show(Cursor.Position.X, Cursor.Position.Y + 8);
            }
            catch
            { }
        }

        /// <summary>
        /// The picked dataset node's vector dataset becomes the query dataset; another one than
        /// before empties the filter and result-field boxes. Other nodes leave it as it is.
        /// </summary>
        protected override void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            DatasetVector dataset = (e.Node as SuperMap.UI.WorkspaceTreeNodeBase).GetData() as DatasetVector;
            if (dataset != null)
            {
                this.m_queryDataset = dataset;
                if (this.m_oldQueryDataset != dataset)
                {
                    this.ClearTextBox();
                }
                this.m_oldQueryDataset = dataset;
                // The drop-down closes only after a vector dataset is picked, so selecting a
                // datasource or another kind of node leaves it open.
                this.m_dropDown.Close();
            }
        }

        #endregion

        private void GetQueryDatasetFromWorkspaceManager()
        {
        }

        protected override void Workspace_Opened(object sender, WorkspaceOpenedEventArgs e)
        {
            base.Workspace_Opened(sender, e);
            try
            {
                this.m_queryDataset = null;
                // Both fields are null afterwards, so the next pick always counts as a change.
                this.m_oldQueryDataset = this.m_queryDataset;
                this.ClearTextBox();
                this.FillTreeView();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        protected override void Workspace_Closed(object sender, WorkspaceClosedEventArgs args)
        {
            try
            {
                this.m_queryDataset = null;
                this.m_oldQueryDataset = this.m_queryDataset;
                this.ClearTextBox();
                // The tree is emptied rather than refilled, since no workspace is open.
                this.m_treeView.Nodes.Clear();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Finds the filter and result-field actions in the ribbon by type and blanks their caller
        /// text boxes. If the first lookup fails, the exception is logged and the second box is not
        /// cleared.
        /// </summary>
        private void ClearTextBox()
        {
            try
            {
                IFormMain mainForm = Application.ActiveApplication.MainForm;

                IBaseItem ctrlDatasetFilterText = mainForm.RibbonManager[typeof(_CtrlActionDatasetQueryFilterText)];
                _CtrlActionDatasetQueryFilterText ctrlFilterText = ctrlDatasetFilterText.CtrlAction as _CtrlActionDatasetQueryFilterText;
                (ctrlFilterText.Caller as ITextBox).Text = String.Empty;

                IBaseItem ctrlItemResultFields = mainForm.RibbonManager[typeof(_CtrlActionDatasetQueryResultFieldsText)];
                _CtrlActionDatasetQueryResultFieldsText ctrlResultFields = ctrlItemResultFields.CtrlAction as _CtrlActionDatasetQueryResultFieldsText;
                (ctrlResultFields.Caller as ITextBox).Text = String.Empty;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region 是否可用
        public override bool Enable()
        {
            bool result = false;
            try
            {
                // Enabled only when the workspace has at least one datasource; any exception
                // leaves it disabled.
                result = Application.ActiveApplication.Workspace.Datasources.Count != 0;
            }
            catch
            {
            }
            return result;
        }
        #endregion
    }
}
