namespace SuperMap.IS.WebControls.EventArguments
{
    using System;
    using SuperMap.IS.Utility;

    /// <summary>
    /// The event args of  <see cref="MapControl.Measuring"/> .
    /// </summary>
    public class MeasuringEventArgs : ClientOperationEventArgs
    {
        /// <summary><see cref="Style"/> object for setting geometry highlight style.</summary>
        public Style HighlightStyle;

        /// <summary>是否高亮度显示</summary>
        public bool IsHighlight = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasuringEventArgs"/> class.
        /// </summary>
        /// <param name="e">动作参数</param>
        public MeasuringEventArgs(ActionEventArgs e)
            : base(e)
        {}
    }

    /// <summary>
    /// The event args of  <see cref="MapControl.Measured"/> .
    /// </summary>
    public class MeasuredEventArgs : EventArgs
    {
        /// <summary>
        /// 距离
        /// </summary>
        public readonly double Distance;

        /// <summary>
        /// 面积
        /// </summary>
        public readonly double Area;

        #region 构造函数

        /// <summary>
        /// 构造函数 
        /// </summary>
        /// <param name="distance">距离</param>
        /// <param name="area">面积</param>
        public MeasuredEventArgs(double distance, double area)
        {
            Distance = distance;
            Area = area;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="result">量算结果</param>
        public MeasuredEventArgs(MeasureResult result)
        {
            // A null result leaves Distance and Area at 0, which cannot be told apart from a real
            // zero measurement.
            if (result != null) {
                Distance = result.Distance;
                Area = result.Area;
            }
        }

        #endregion
    }
}
