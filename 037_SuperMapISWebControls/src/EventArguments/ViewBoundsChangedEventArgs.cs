namespace SuperMap.IS.WebControls.EventArguments
{
    using System;
    using SuperMap.IS.Utility;

    /// <summary>
    /// The event args of  <see cref="MapControl.ViewBoundsChanged"/> .
    /// </summary>
    public class ViewBoundsChangedEventArgs : EventArgs
    {
        private MapRect _viewBoundsBefore;
        private MapRect _viewBoundsAfter;

        /// <summary>
        /// Initializes a new instance of the <see cref="ViewBoundsChangedEventArgs"/> class.
        /// </summary>
        /// <param name="viewBoundsBefore">改变之前的大小</param>
        /// <param name="viewBoundsAfter">改变之后的大小</param>
        public ViewBoundsChangedEventArgs(MapRect viewBoundsBefore, MapRect viewBoundsAfter)
        {
            // Both rectangles are stored by reference and not copied.
            _viewBoundsBefore = viewBoundsBefore;
            _viewBoundsAfter = viewBoundsAfter;
        }

        /// <summary>
        /// 视图改变之前的大小.
        /// </summary>
        public MapRect ViewBoundsBefore {
            get { return _viewBoundsBefore; }
        }

        /// <summary>
        /// 视图改变之后的大小.
        /// </summary>
        public MapRect ViewBoundsAfter {
            get { return _viewBoundsAfter; }
        }
    }

    /// <summary>
    /// The event args of  <see cref="MapControl.IndexBoundsChanged"/> .
    /// </summary>
    public class IndexBoundsChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Offsets of the overview control's top-left corner, stored exactly as passed.
        /// </summary>
        double _offsetX;
        double _offsetY;

        /// <summary>
        /// Initializes a new instance of the <see cref="IndexBoundsChangedEventArgs"/> class.
        /// </summary>
        /// <param name="offsetX">猫眼控件左上角x坐标偏移量</param>
        /// <param name="offsetY">猫眼控件左上角y坐标偏移量</param>
        public IndexBoundsChangedEventArgs(double offsetX, double offsetY)
        {
            _offsetX = offsetX;
            _offsetY = offsetY;
        }

        /// <summary>
        /// 猫眼浏览控件左上角x坐标偏移量.
        /// </summary>
        public double OffsetX {
            get { return _offsetX; }
        }

        /// <summary>
        /// 猫眼浏览控件左上角y坐标偏移量.
        /// </summary>
        public double OffsetY {
            get { return _offsetY; }
        }
    }
}
