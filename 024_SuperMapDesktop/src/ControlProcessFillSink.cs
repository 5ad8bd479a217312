namespace SuperMap.Desktop
{
    /// <summary>
    /// The workflow's first step, fill sinks, which the flow direction step reads its inputs from
    /// (ControlProcessFlowDirection.TransferParas): it offers the datasource it writes to and the
    /// filled grid as output parameters. No file of the part holds its own window or analysis.
    /// </summary>
    internal class ControlProcessFillSink : ControlProcessBase
    {
        private NodeParameter m_targetDatasource;
        private NodeParameter m_resultGrid;

        public override IProcess Process
        {
            get
            {
                return m_process;
            }
            set
            {
                m_process = value;
                if (m_processContainer != null)
                {
                    m_targetDatasource = NewOutput(ParameterType.Datasource);
                    m_resultGrid = NewOutput(ParameterType.DatasetGrid);
                }
            }
        }

        /// <summary>
        /// 获取结果数据源参数
        /// </summary>
        public NodeParameter TargetDatasource
        {
            get
            {
                return m_targetDatasource;
            }
        }

        /// <summary>
        /// 获取填洼结果栅格参数
        /// </summary>
        public NodeParameter ResultGrid
        {
            get
            {
                return m_resultGrid;
            }
        }

        private NodeParameter NewOutput(ParameterType type)
        {
            NodeParameter parameter = new NodeParameter(m_processContainer.AvailableParaID);
            parameter.IsOutput = true;
            parameter.ProcessNode = m_process;
            parameter.Type = type;
            Application.ActiveApplication.ProcessManager.AddParameter(parameter);
            return parameter;
        }
    }
}
