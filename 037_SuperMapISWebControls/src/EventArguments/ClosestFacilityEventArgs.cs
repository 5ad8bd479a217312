namespace SuperMap.IS.WebControls.EventArguments
{
    using System;
    using SuperMap.IS.Utility;

    /// <summary>
    /// The event args of  <see cref="MapControl.ClosestFacilityFinding"/> .
    /// </summary>
    public class ClosestFacilityFindingEventArgs : ClientOperationEventArgs
    {
        /// <summary>
        /// 取最近设施分析参数.
        /// </summary>
        public ProximityParam Params;

        /// <summary>
        /// Initializes a new instance of the <see cref="ClosestFacilityFindingEventArgs"/> class.
        /// </summary>
        /// <param name="e">action args</param>
        public ClosestFacilityFindingEventArgs(ActionEventArgs e)
            : base(e)
        {}
    }

    /// <summary>
    /// The event args of <see cref="MapControl.ClosestFacilityFound"/>.
    /// </summary>
    public class ClosestFacilityFoundEventArgs : EventArgs
    {
        private Recordset _result;

        /// <summary>
        /// Initializes a new instance of the <see cref="ClosestFacilityFoundEventArgs"/> class.
        /// </summary>
        /// <param name="result">取最近设施分析结果</param>
        public ClosestFacilityFoundEventArgs(Recordset result)
        {
            // The result is stored as given and may be null.
            _result = result;
        }

        /// <summary>
        /// 查找最近设施分析结果.
        /// </summary>
        public Recordset Result {
            get { return _result; }
        }
    }
}
