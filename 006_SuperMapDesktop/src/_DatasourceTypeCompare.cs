/*
 * Orders workspace tree nodes that hold datasources by the numeric value of their EngineType, and
 * then by Alias when the engine types match.
 */
using System;
using System.Collections.Generic;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 数据源按类型比较，类型相同时按别名比较
    /// </summary>
    class _DatasourceTypeCompare : IComparer<SuperMap.UI.WorkspaceTreeNodeBase>
    {
        public _DatasourceTypeCompare()
        {
        }

        public int Compare(SuperMap.UI.WorkspaceTreeNodeBase x, SuperMap.UI.WorkspaceTreeNodeBase y)
        {
            int result = 0;
            try
            {
                Datasource datasourceX = x.GetData() as Datasource;
                Datasource datasourceY = y.GetData() as Datasource;
                // The sign of the difference gives the order: engine values 3 and 5 give -2, so x
                // sorts before y.
                result = (int)datasourceX.EngineType - (int)datasourceY.EngineType;
                if (result == 0)
                {
                    // This is reached only when the engine types are equal. A node without a
                    // Datasource throws, the exception is logged, and the pair yields 0.
                    result = datasourceX.Alias.CompareTo(datasourceY.Alias);
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return result;
        }
    }
}
