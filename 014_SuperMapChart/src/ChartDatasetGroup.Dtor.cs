namespace SuperMap.Chart
{
    public abstract partial class ChartDatasetGroup
    {
        /// <summary>
        /// Drops the native group and the managed references; a second call does nothing.
        /// </summary>
        private unsafe void ChartDatasetGroupDtor()
        {
            this.m_pUGChartDatasetGroup = null;
            this.m_datasetGroup = null;
            this.m_datasource = null;
            this.m_license = null;
        }
    }
}
