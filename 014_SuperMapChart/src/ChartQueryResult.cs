/*
 * Wraps the outcome of a chart query: the name of a dataset group paired with the recordsets found
 * in it. The constructor is internal, so instances come only from code in this assembly, and both
 * values are read-only afterwards.
 */
namespace SuperMap.Chart
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// 海图查询结果
    /// </summary>
    public class ChartQueryResult
    {
        private string m_datasetGroupName;
        private SuperMap.Data.Recordset[] m_recordsets;

        internal ChartQueryResult(string datasetGroupName, SuperMap.Data.Recordset[] recordsets)
        {
            this.m_datasetGroupName = datasetGroupName;
            this.m_recordsets = recordsets;
        }

        public string DatasetGroupName
        {
            get
            {
                return this.m_datasetGroupName;
            }
        }

        public SuperMap.Data.Recordset[] Recordsets
        {
            get
            {
                return this.m_recordsets;
            }
        }
    }
}
