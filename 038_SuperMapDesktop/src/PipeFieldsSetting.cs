namespace SuperMap.Desktop
{
    /// <summary>
    /// 管线字段设置
    /// </summary>
    internal class PipeFieldsSetting
    {
        /// <summary>
        /// 点要素的符号 ID 字段名，可以在带属性路由结果数据集中引用设置的点要素符号
        /// </summary>
        public const string DefaultMarkerSymbolIDField = "MarkerSymbolID";
        /// <summary>
        /// 3D 点要素的绕 x 轴旋转字段名，可以在带属性路由结果数据集中设置点要素的绕 x 轴旋转角度
        /// </summary>
        public const string DefaultMarker3DRotateXField = "Marker3DRotateX";
        /// <summary>
        /// 3D 点要素的绕 y 轴旋转字段名，可以在带属性路由结果数据集中设置点要素的绕 y 轴旋转角度
        /// </summary>
        public const string DefaultMarker3DRotateYField = "Marker3DRotateY";
        /// <summary>
        /// 3D 点要素的绕 z 轴旋转字段名，可以在带属性路由结果数据集中设置点要素的绕 z 轴旋转角度
        /// </summary>
        public const string DefaultMarker3DRotateZField = "Marker3DRotateZ";
        /// <summary>
        /// 3D 点要素的沿 x 轴方向缩放字段名，可以在带属性路由结果数据集中设置点要素沿 x 轴方向缩放比例
        /// </summary>
        public const string DefaultMarker3DScaleXField = "Marker3DScaleX";
        /// <summary>
        /// 3D 点要素的沿 y 轴方向缩放字段名，可以在带属性路由结果数据集中设置点要素沿 y 轴方向缩放比例
        /// </summary>
        public const string DefaultMarker3DScaleYField = "Marker3DScaleY";
        /// <summary>
        /// 3D 点要素的沿 z 轴方向缩放字段名，可以在带属性路由结果数据集中设置点要素沿 z 轴方向缩放比例
        /// </summary>
        public const string DefaultMarker3DScaleZField = "Marker3DScaleZ";
        /// <summary>
        /// 线要素的符号 ID 字段名，可以在带属性路由结果数据集中引用设置的线要素符号
        /// </summary>
        public const string DefaultLineSymbolIDField = "LineSymbolID";

        public string MarkerSymbolIDField { get; set; }
        public string Marker3DRotateXField { get; set; }
        public string Marker3DRotateYField { get; set; }
        public string Marker3DRotateZField { get; set; }
        public string Marker3DScaleXField { get; set; }
        public string Marker3DScaleYField { get; set; }
        public string Marker3DScaleZField { get; set; }
        public string LineSymbolIDField { get; set; }
        /// <summary>
        /// Every field name starts at its default, so a new instance never holds a null field name
        /// until a caller sets one.
        /// </summary>
        public PipeFieldsSetting()
        {
            MarkerSymbolIDField = DefaultMarkerSymbolIDField;
            Marker3DRotateXField = DefaultMarker3DRotateXField;
            Marker3DRotateYField = DefaultMarker3DRotateYField;
            Marker3DRotateZField = DefaultMarker3DRotateZField;
            Marker3DScaleXField = DefaultMarker3DScaleXField;
            Marker3DScaleYField = DefaultMarker3DScaleYField;
            Marker3DScaleZField = DefaultMarker3DScaleZField;
            LineSymbolIDField = DefaultLineSymbolIDField;
        }
    }
}
