/*
 * Orders workspace tree nodes by the Alias of the Datasource each node holds, for use with
 * WorkspaceTree.SortNodes.
 */
using System;
using System.Collections.Generic;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 数据源按别名比较
    /// </summary>
    class _DatasourceNameCompare : IComparer<SuperMap.UI.WorkspaceTreeNodeBase>
    {
        public _DatasourceNameCompare()
        {
        }

        public int Compare(SuperMap.UI.WorkspaceTreeNodeBase x, SuperMap.UI.WorkspaceTreeNodeBase y)
        {
            int result = 0;
            try
            {
                Datasource datasourceX = x.GetData() as Datasource;
                Datasource datasourceY = y.GetData() as Datasource;
                // String.CompareTo uses the current culture. If either node holds no Datasource,
                // the cast gives null, the exception is logged and the pair compares as equal (0).
                result = datasourceX.Alias.CompareTo(datasourceY.Alias);
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return result;
        }
    }
}
