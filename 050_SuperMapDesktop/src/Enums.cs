using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal delegate void DelegateShowHelp();
    internal delegate void DelegateShowHelpFile(string filePath);

    public delegate void FormCreatedEventHandler(object sender, FormCreatedEventArgs e);

    /// <summary>
    /// 功能执行完成时执行的事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    internal delegate void FunctionCompletedEventHandler(object sender, FunctionCompletedEventArgs e);
    internal delegate void FunctionProgressEventHandler(object sender, FunctionProgressEventArgs e);

    /// <summary>
    /// 三维的工作空间激活的图层发生变化时执行的事件
    /// </summary>
    /// <param name="sender">调用该事件的对象</param>
    /// <param name="e">取消该事件的处理</param>
    public delegate void ActiveLayer3DsChangingEventHandler(object sender, System.ComponentModel.CancelEventArgs e);

    /// <summary>
    /// 工作空间激活的图层发生变化时执行的事件
    /// </summary>
    /// <param name="sender">调用该事件的对象</param>
    /// <param name="e">取消该事件的处理</param>
    public delegate void ActiveLayersChangingEventHandler(object sender, System.ComponentModel.CancelEventArgs e);

    /// <summary>
    /// 当前工作环境已经更改所触发的事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void ActiveWorkEnvironmentChangedEventHandler(object sender, ActiveWorkEnvironmentChangedEventArgs e);

    /// <summary>
    /// 当前工作环境正在更改所触发的事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void ActiveWorkEnvironmentChangingEventHandler(object sender, ActiveWorkEnvironmentChangingEventArgs e);

    #region SuperMap.Desktop

    /// <summary>
    /// 面积单位
    /// </summary>
    public enum AreaUnit
    {
        /// <summary>
        /// Values are not sequential, so convert by name or cast, never by ordinal position.
        /// </summary>
        Millimeter = 10, // 毫米
        Centimeter = 100, // 厘米
        Inch = 254, // 英寸
        Decimeter = 1000, // 分米
        Foot = 3048, // 英呎
        Yard = 9144, // 码
        Meter = 10000, // 米
        Kilometer = 10000000, // 公里
        Mile = 16090000, // 英里
        /// <summary>
        /// Angular units sit above 1,000,000,000, keeping them apart from the length-based values
        /// below.
        /// </summary>
        Second = 1000000485, // 秒
        Minute = 1000029089, // 分
        Degree = 1001745329, // 度
        Radian = 1100000000, // 弧度
        /// <summary>
        /// Declared last but valued between Foot and Meter, so ordering members by value differs
        /// from declaration order.
        /// </summary>
        Acre = 258199, // 英亩
    }

    /// <summary>
    /// 下拉列表菜单项的类型
    /// </summary>
    public enum ButtonDropDownItemType
    {
        /// <summary>
        /// Button is 1 and Separator 2 by implicit numbering; inserting a member earlier shifts
        /// stored values.
        /// </summary>
        ButtonDropDown = 0,
        Button,
        Separator,
        // A bar of items inside the drop-down (part 041's drop-down item collection).
        ItemBar
    }

    /// <summary>
    /// 选择的边界
    /// </summary>
    internal enum ButtonDropDownMode
    {
        SplitBoundsClicked,
        ClientBoundsClicked,
        // The modes part 041's drop-down button sets: a button with a menu arrow, or a menu alone.
        ButtonAndMenu,
        MenuOnly,
        ShowMenu
    }

    /// <summary>
    /// No member has value 0, so a default-initialised CodeType matches neither language.
    /// </summary>
    public enum CodeType
    {
        /// <summary>
        /// C#
        /// </summary>
        CSharp = 1,
        /// <summary>
        /// VB.NET
        /// </summary>
        VB = 2
    }

    public enum ComboBoxDropDownStyle
    {
        DropDown = 0,
        DropDownList
    }

    public enum CommandSizeMode
    {
        Default,
        Large,
        Small
    }

    /// <summary>
    /// 	上下文菜单项的类型
    /// </summary>
    public enum ContextMenuItemType
    {
        /// <summary>
        /// 未定义
        /// </summary>
        Undefined,
        /// <summary>
        /// 菜单项
        /// </summary>
        Button,
        /// <summary>
        /// 分隔符
        /// </summary>
        Separator
    }

    internal enum CustomElementType
    {
        Null,
        Picture
    }

    /// <summary>
    /// 工作空间下子节点数据类型
    /// </summary>
    internal enum DataType
    {
        /// <summary>
        /// 数据
        /// PRJ_DATA
        /// </summary>
        PRJ_DATA,
        /// <summary>
        /// 地图
        /// PRJ_MAP
        /// </summary>
        PRJ_MAP,
        /// <summary>
        /// 场景
        /// PRJ_SCENE
        /// </summary>
        PRJ_SCENE,
        CurrentMap,
        // The name part 045 reads for datasets (their data, as PRJ_DATA).
        Dataset = PRJ_DATA,
        ShpDataSource
    }

    public enum DatasourceType
    {
        File,
        DataBase,
        Web
    }

    /// <summary>
    /// 角度单位
    /// </summary>
    public enum DegreeFormat
    {
        Degree,
        DDMMSS,
        Radian,
        // The decimal degrees part 022 reads.
        DddFormat = Degree
    }

    /// <summary>
    /// 展现的类型
    /// </summary>
    public enum DisplayStyle
    {
        Default = 0,
        ImageAndText,
        Image,
        Text,
        // The names the status bar buttons read for the same styles.
        ImageOnly = Image,
        TextOnly = Text
    }

    public enum DrawingParameterDimension
    {
        /// <summary>
        /// 二维
        /// </summary>
        TwoDimension,
        /// <summary>
        /// 三维
        /// </summary>
        ThreeDimension,
        // The dimensions the geometry drawings (part 031) ask for.
        Dimension2D,
        Dimension3D,
        Screen,
        Geo3D,
        MultiplePoints3D,
        LongLat,
        PlaneXY,
        // The name part 026's line drawings read.
        D2 = Dimension2D,
        // The dimension part 021's point particle drawings ask for.
        WholePoint3D
    }

    public enum DrawingParameterType
    {
        /// <summary>
        /// 坐标值
        /// </summary>
        Coordinate,
        /// <summary>
        /// 长度和角度
        /// </summary>
        LengthAngle,
        /// <summary>
        /// 长度
        /// </summary>
        Length,
        /// <summary>
        /// 角度
        /// </summary>
        Angle,
        /// <summary>
        /// 长宽
        /// </summary>
        WidthHeight,
        /// <summary>
        /// 横纵偏移量
        /// </summary>
        Offset,
        /// <summary>
        /// 数值
        /// </summary>
        DoubleValue = 100,
        // The inputs the geometry drawings (part 031) ask for.
        None,
        Invalid,
        Point,
        MouseInput,
        ParameterInputNone,
        ParameterInputBaseLengthTracking,
        ParameterIputBaseAngleTracking,
        LengthAngleOrLengthDirection,
        LengthAngleOrLengthCenterRotation,
        WidthAndHeight,
        Size,
        ArcAngle,
        LeftAngle,
        TopRightAngle,
        // The names part 041's drawing parameter controls read.
        MapPoint = Coordinate,
        LineLengthAngle = LengthAngle,
        LineLength = Length,
        LineAngle = Angle,
        RectWidthHeight = WidthHeight,
        RectOffSet = Offset,
        Message,
        // The inputs part 031's map drawing manager asks for.
        ArcRadius = 200,
        ExceptLastStepAngleByVirtualForm = 201,
        ExtendBySpareGeometry = 202,
        FixedRectangle = 203,
        InputAssistant2 = 204,
        Normal = 205,
        OffsetLastTwoStepLengthByVirtualPoint = 206,
        Rectangle = 207,
        // The inputs part 031's map drawing manager tells apart.
        // The inputs part 026's drawings ask for.
        Movement,
        Point2D,
        Unknown,
        // The input part 021's point particle drawings ask for (X, Y and Z together).
        WholePoint,
    }

    public enum DrawingTrackMode
    {
        Edit = 0,
        Track,
        Free,
        Distributed,
        TrackPoints,
        // The tracking mode in which part 031's scene drawing manager stores what is drawn in the editable layer: the one the
        // drawing tools set, by the names part 009 (Free) and part 021 (DrawingTools) give it.
        Area_CS = Free,
        // The tracking modes part 026's map editing commands set (Drawing below).
        DrawingNotTrackRectangle = TrackPoints + 1,
        DynamicLine,
        FirstPoint,
        // The tracking mode part 021's particle drawing tools set and test for.
        DrawingTools = Free,
        // The modes part 043's analysis forms set and test for.
        None = FirstPoint + 1,
        DrawingEnding,
        GeometryDefined,
        // Drawing is the mode in which 031's map drawing manager hands the drawn geometry to the map's editor for the editable layer (its Distributed).
        Drawing = Distributed,
    }

    /// <summary>
    /// 点击组合菜单项的样式
    /// </summary>
    public enum DropDownButtonStyle
    {
        DropDown,
        SplitButton,
        // The name the ribbon drop-down items read for the split button.
        DropDownButton = SplitButton,
        // Drops its menu down when the pointer rests on it.
        AutoPopup
    }

    /// <summary>
    /// 文件尺寸类型
    /// </summary>
    internal enum FileSizeType
    {
        /// <summary>
        /// Values are single bits, so sizes can be combined with bitwise OR, though the type has no
        /// Flags attribute.
        /// </summary>
        Byte = 0x1,
        KB = 0x2,
        MB = 0x4,
        GB = 0x8,
        TB = 0x10,
        PB = 0x20
    }

    /// <summary>
    /// 功能完成的状态
    /// </summary>
    internal enum FunctionCompletedState
    {
        /// <summary>
        /// 未发生任何变化
        /// </summary>
        None,
        /// <summary>
        /// 成功
        /// </summary>
        Success,
        /// <summary>
        /// 取消
        /// </summary>
        Cancel,
        /// <summary>
        /// 发生错误
        /// </summary>
        Exception
    }

    #endregion
}
