namespace SuperMap.IS.WebControls.EventArguments
{
    using System;
    using SuperMap.IS.Utility;

    /// <summary>
    /// The event args of  <see cref="MapControl.LayerVisibleChanged"/> .
    /// </summary>
    public class LayerChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Arrays are stored by reference and not copied; a handler that changes them changes what
        /// the sender holds.
        /// </summary>
        private Layer[] _layersBefore;
        private Layer[] _layersAfter;

        /// <summary>
        /// Initializes a new instance of the <see cref="LayerChangedEventArgs"/> class.
        /// </summary>
        /// <param name="layersBefore">图层集合改变之前的值</param>
        /// <param name="layersAfter">图层集合改变之后的值</param>
        public LayerChangedEventArgs(Layer[] layersBefore, Layer[] layersAfter)
        {
            _layersBefore = layersBefore;
            _layersAfter = layersAfter;
        }

        /// <summary>
        /// 更新之前的图层集合.
        /// </summary>
        public Layer[] LayersBefore {
            get { return _layersBefore; }
        }

        /// <summary>
        /// 更新之后的图层集合.
        /// </summary>
        public Layer[] LayersAfter {
            get { return _layersAfter; }
        }
    }
}
