namespace SuperMap.Desktop
{
    /// <summary>
    /// The default in HistogramAnalystSetting is None.
    /// </summary>
    internal enum FunctionType
    {
        None,
        Log,
        Arcsin
    }

    /// <summary>
    /// 视角控制方式
    /// </summary>
    internal enum ViewMode
    {
        /// <summary>
        /// 自定义视点
        /// </summary>
        CustomPoint3D,
        /// <summary>
        /// 第一人称
        /// </summary>
        FirstPersonCamera,
        /// <summary>
        /// 三维视图（the skyline's third view, which its instance reads and no file names otherwise）
        /// </summary>
        ThreeView
    }

    /// <summary>
    /// 视线分析的被解析点类型
    /// </summary>
    internal enum SightlinePointType
    {
        /// <summary>
        /// 空，表示没确定
        /// </summary>
        Null,
        /// <summary>
        /// 视点
        /// </summary>
        ViewPoint,
        /// <summary>
        /// 目标点
        /// </summary>
        TargetPoint,
        /// <summary>
        /// 障碍点
        /// </summary>
        BarrierPoint
    }

    /// <summary>
    /// 路线分析输入点的方式
    /// </summary>
    internal enum RouteInputModel
    {
        /// <summary>
        /// 交互描点方式
        /// </summary>
        Draw,
        /// <summary>
        /// 选择已有对象
        /// </summary>
        SelectObject,
        /// <summary>
        /// 从文件导入
        /// </summary>
        FromFile
        ,
        // The names the 3D instances read for drawing the route by hand.
        MouseDragging = Draw,
        KeyboardOrMouse = Draw,
        Sketch = Draw,
        DrawObject = Draw
    }

    /// <summary>
    /// Same three-way choice as RouteInputModel, except the third option imports from a dataset
    /// rather than a file.
    /// </summary>
    internal enum AddLimitBodyMode
    {
        /// <summary>
        /// 交互描点方式
        /// </summary>
        Draw,
        /// <summary>
        /// 选择已有对象
        /// </summary>
        FromSelection,
        /// <summary>
        /// 从数据集导入
        /// </summary>
        ImportByDataset
    }

    /// <summary>
    /// 三维模型对象枚举
    /// </summary>
    internal enum ModelType
    {
        /// <summary>
        /// 汽车
        /// </summary>
        Car,

        /// <summary>
        /// 飞机
        /// </summary>
        Plane,

        /// <summary>
        /// 男
        /// </summary>
        Male,

        /// <summary>
        /// 女
        /// </summary>
        Female,

        /// <summary>
        /// 自定义
        /// </summary>
        Custom = 10
    }

    /// <summary>
    /// Tells shared tool code whether it is working against a 2D map control or a 3D scene control.
    /// </summary>
    internal enum ControlType
    {
        /// <summary>
        /// Map控件
        /// </summary>
        Map,

        /// <summary>
        /// Scen控件
        /// </summary>
        Scene
    }
}
