using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Ribbon 工具栏上控件布局的类型
    /// </summary>
    public enum RibbonControlBoxMode
    {
        /// <summary>
        /// 水平布局，相邻两个控件按照先上后下顺序布局
        /// </summary>
        BackstageMenu = 3,
        /// <summary>
        /// 仅仅放一行控件或图片
        /// </summary>
        None = 4,
        // The control box modes part 041's forms switch between.
        Custom,
        Theme
    }

    /// <summary>
    /// 桌面界面类型
    /// </summary>
    [Flags]
    internal enum UIType
    {
        /// <summary>
        /// Ribbon 界面
        /// </summary>
        Ribbon = 1,
        /// <summary>
        /// 工具条界面
        /// </summary>
        ToolStrip = 2,
        /// <summary>
        /// 菜单界面
        /// </summary>
        MenuStrip = 4,
        /// <summary>
        /// 原典型界面，菜单+工具条
        /// </summary>
        Classic = MenuStrip | ToolStrip,
        /// <summary>
        /// 为了用户自由定制方便，定制用户界面类型时使用的枚举值
        /// </summary>
        UserDef = 0x10000000
    }

    /// <summary>
    /// 控件类型
    /// </summary>
    public enum XMLCommandType
    {
        /// <summary>
        /// Members from Ribbon to UserControl take implicit values 0 upward in declaration order,
        /// so inserting or reordering any of them renumbers every later member and changes any
        /// stored integer value.
        /// </summary>
        Ribbon, //选项组	
        Command, //按钮	
        Button, //带菜单按钮
        Box, //Ribbon布局	
        ButtonDropdown,//下拉按钮 

        /// <summary>
        /// The members below continue the implicit numbering, so CheckBox is 5 and StatusBar is 32.
        /// </summary>
        CheckBox,
        ColorButton,
        ComboBox,
        Gallery,
        GalleryItem,
        GalleryItemGroup,
        IntegerUpDown,
        Label,
        Separator,
        TextBox,
        /// <summary>
        /// DialogBoxLauncher keeps its place in the sequence even though it applies only to the
        /// Ribbon.
        /// </summary>
        DialogBoxLauncher,//Ribbon特有 控件类型
        ComboBoxItem,
        Group,
        RibbonTab,
        ContextualTab,
        ContextMenus,
        ContextMenu,
        ContextMenuGroup,
        ContextMenuButton,
        ContextMenuButtonDropDown,
        DockBars,
        DockBar,
        DockBarGroup,
        StartMenu,
        BackstageTab,
        BackstageButtonDropDown,
        StatusBars,
        StatusBar,
        /// <summary>
        /// UserControl is pinned at 100, so it stays apart from the implicit range and never
        /// collides with a member added before it.
        /// </summary>
        UserControl=100// 自定义UserControl
    }

    /// <summary>
    /// 脚本状态
    /// </summary>
    internal enum State
    {
        /// <summary>
        /// 无状态
        /// </summary>
        None = 0,
        /// <summary>
        /// 就绪状态。由于快捷菜单执行
        /// </summary>
        Ready = 1,
        /// <summary>
        /// 错误状态
        /// </summary>
        Error = 2,

        /// <summary>
        /// 执行状态
        /// </summary>
        Execute = 3,

        /// <summary>
        /// 执行成功
        /// </summary>
        Success = 4,

        /// <summary>
        /// 执行失败
        /// </summary>
        Fail = 5,
        // The states the process container's nodes pass through.
        NotReady,
        Running,
        ReadyAndRun,
        ReadyAndTrue,
        Cancel,
        Executing,
        Finished,
        Lose,
        // The names part 024's hydrology steps read for the same states: a step that succeeded is Success (041's
        // container puts Finished nodes back to NotReady after a run, and a later step waits for Success).
        Failed = Fail,
        Failured = Fail,
        Finish = Success,
        Succeed = Success,
        Succeeded = Success,
        Completed = Success,
        StandBy = Success,
        Start = Ready,
        ParameterSet = Ready,
        ParametersSetted = Ready,
        UnReady = NotReady,
        Waitting = NotReady,
        NoValidate = NotReady,
        // The names part 013's linear referencing steps read: a step run and read back, its parameters set again or
        // changed after a run, not yet set, and no state.
        Readed = Success,
        Paramseted = Ready,
        Modified = Ready,
        Unready = NotReady,
        Normal = None
    }
    /// <summary>
    /// 运算符类型
    /// </summary>
    public enum RangeType
    {
        /// <summary>
        /// 双打开的开区间
        /// </summary>
        BothOpen,
        /// <summary>
        /// 左闭右开的区间
        /// </summary>
        LeftClosedRightOpened,
        /// <summary>
        /// 左开右闭的区间
        /// </summary>
        LeftOpenedRightClosed,
        /// <summary>
        /// 双闭的闭区间
        /// </summary>
        BothClosed,
        // The names the numeric text boxes and cells read for the same four ranges.
        Close = BothClosed,
        CloseClose = BothClosed,
        CloseLeft = LeftClosedRightOpened,
        CloseOpen = LeftClosedRightOpened,
        LeftCloseRightOpen = LeftClosedRightOpened,
        CloseRight = LeftOpenedRightClosed,
        OpenClose = LeftOpenedRightClosed,
        // The name part 043 reads for "at least the minimum".
        GreaterThanOrEqualTo = LeftClosedRightOpened,
        Bigger = LeftOpenedRightClosed,
        MinEqualMaxEqual = BothClosed,
        MinEqual = LeftClosedRightOpened,
        GreaterOrEqual = LeftClosedRightOpened,
        // The names part 026's settings forms read.
        None = BothOpen,
        Open = BothOpen,
        ExcludeMinExcludeMax = BothOpen,
        OpenLeft = LeftOpenedRightClosed,
        Closed = BothClosed,
        ALL = BothClosed,
        // The names part 045 reads: a range open at both ends, and one above its minimum.
        Greater = LeftOpenedRightClosed,
        // The name part 032's grid match form reads for a value above its minimum of 0.
        Positive = LeftOpenedRightClosed,
        // The names part 032's grid resample form reads: a cell size above its minimum, and one from its minimum up.
        MinValueLessThan = LeftOpenedRightClosed,
        NoneMax = LeftClosedRightOpened,
        // The names part 047 reads: a range closed at its start, and one closed at both ends.
        Start = LeftClosedRightOpened,
        Range = BothClosed,
        // The name part 022's map grid form reads: a range open at both ends.
        OpenedLowerAndHigher = BothOpen,
        // The names part 043 reads for the same four ranges.
        All = BothClosed,
        ClosedRange = BothClosed,
        MinMax = BothClosed,
        Min_Max = BothClosed,
        MinToMax = BothClosed,
        MinimumAndMaximum = BothClosed,
        ValueInRange = BothClosed,
        BETWEEN = BothClosed,
        IntegerValidRange = BothClosed,
        Default = BothClosed,
        MaxExclusive = LeftClosedRightOpened,
        LeftClose = LeftClosedRightOpened,
        Minimum = LeftClosedRightOpened,
        Min = LeftClosedRightOpened,
        MoreThanOrEqualMin = LeftClosedRightOpened,
        Ge = LeftClosedRightOpened,
        NOLESSTHAN = LeftClosedRightOpened,
        MinExclusive = LeftOpenedRightClosed,
        RightClose = LeftOpenedRightClosed,
        LeftOpen = LeftOpenedRightClosed,
        RightInclude = LeftOpenedRightClosed,
        MinNotEqual = LeftOpenedRightClosed,
        MoreThanMin = LeftOpenedRightClosed,
        LargeThanMin = LeftOpenedRightClosed,
        IntergerPositive = LeftOpenedRightClosed,
        OnlyRightRange = LeftOpenedRightClosed,
        NotEqual = BothOpen,
        // The names part 032 reads: a smoothness closed at both ends, and a minimum width below its maximum.
        Both = BothClosed,
        Less = LeftClosedRightOpened,
        GreaterThanEqual = LeftClosedRightOpened,
        // The names part 032's reclass form reads: an interval open at both ends, and a cell value with no bounds of its own (the cell's bounds default to all values).
        Exclusive = BothOpen,
        SingleValue = BothClosed,
        // The names part 023 reads: both ends included, the minimum included, the right end closed, and no bounds.
        Include = BothClosed,
        Minimum_Include = MinEqual,
        MinInclude = MinEqual,
        RightRange = LeftOpenedRightClosed,
        AllReal = None,
        Continuous = None,
        Discrete = None,
        AboveZero = Positive
    }

    /// <summary>
    /// 打开工作空间结果
    /// </summary>
    public enum OpenWorkspaceResult
    {
        /// <summary>
        /// 成功
        /// </summary>
        Successed,
        /// <summary>
        /// 未知
        /// </summary>
        Failed_UnKnow,
        /// <summary>
        /// 许可错误
        /// </summary>
        Failed_License_Wrong,
        /// <summary>
        /// 文件错误
        /// </summary>
        Failed_File_Wrong,
        /// <summary>
        /// 密码错误
        /// </summary>
        Failed_Password_Wrong,
        /// <summary>
        /// 工作空间版本错误
        /// </summary>
        Failed_Version_Wrong,
        /// <summary>
        /// 取消打开操作
        /// </summary>
        Failed_Cancel
    }

    /// <summary>
    /// 输入模式
    /// </summary>
    public enum ParameterInputMode
    {
        /// <summary>
        /// 无输入方式
        /// </summary>
        None,
        /// <summary>
        /// 键盘输入方式
        /// </summary>
        Keyboard,
        /// <summary>
        /// 默认输入方式：鼠标在窗口中取点
        /// </summary>
        Default,
        Normal = 1 << 3,
        ParameterEdit = 1 << 4,
        Coordinate = 1 << 5,
        Text = 1 << 6,
        /// <summary>
        /// 坐标值输入方式 (part 031's drawing managers)
        /// </summary>
        /// <summary>
        /// 参数文本输入方式
        /// </summary>
        // The input modes part 026's map editing commands set.
        ADT,
        Disable,
        Grid,
        QuickSelect,
        // The mode part 009's drawing options set when parameter input is on.
        Enable,
        // The inputs part 021's options switch between: points on the window, or typed parameters.
        General,
        OnMap,
        Dialog,
        Parameter
    }

    /// <summary>
    /// 节点类型
    /// </summary>
    internal enum NodeType
    {
        /// <summary>
        /// 普通节点
        /// </summary>
        Common,
        /// <summary>
        /// 执行组节点
        /// </summary>
        Group,
        /// <summary>
        /// 开始节点
        /// </summary>
        Start,
        /// <summary>
        /// 结束节点
        /// </summary>
        End,
        /// <summary>
        /// 连接线
        /// </summary>
        Link,
        // The process container's node kinds.
        Data,
        System,
        Node,
        MapNode,
        MapsNode,
        LinkNode,
        // The name part 024 reads for its link nodes.
        THIS_IS_PROCESS_LINK = LinkNode,
        SceneNode,
        // The name part 041's process container reads for the common (process) nodes the core makes.
        Process = Common
    }

    /// <summary>
    /// 参数类型
    /// </summary>
    internal enum ParameterType
    {
        /// <summary>
        /// 无类型
        /// </summary>
        None,
        /// <summary>
        /// 16位整型
        /// </summary>
        Int16,
        /// <summary>
        /// 32位整型
        /// </summary>
        Int32,
        /// <summary>
        /// 64位整型
        /// </summary>
        Int64,
        /// <summary>
        /// 布尔值
        /// </summary>
        Boolean,
        /// <summary>
        /// 单进度型
        /// </summary>
        Float,
        /// <summary>
        /// 双进度型
        /// </summary>
        Double,
        /// <summary>
        /// 字符串
        /// </summary>
        String,
        /// <summary>
        /// 数据源
        /// </summary>
        Datasource,
        /// <summary>
        /// Vector数据集
        /// </summary>
        DatasetVector,
        /// <summary>
        /// 栅格数据集
        /// </summary>
        DatasetGrid,
        /// <summary>
        /// 枚举型
        /// </summary>
        Enum,
        // The names part 024's hydrology steps read: any dataset, and the grid and datasource kinds.
        Dataset,
        Grid = DatasetGrid,
        GridDataset = DatasetGrid,
        DatasetGridDefine = DatasetGrid,
        DatasourceDefine = Datasource,
        // The names part 013's linear referencing steps read: a field name, and the datasets and datasources they hand on.
        Field = Dataset + 1,
        FieldInfo = Field,
        DatasetInfo = Dataset,
        InputDataset = Dataset,
        DatasourceInfo = Datasource,
        InputDatasource = Datasource
    }

    /// <summary>
    /// 窗口类型
    /// </summary>
    internal enum NewWindowType
    {
        /// <summary>
        /// 地图窗口
        /// </summary>
        WindowType_Map,
        /// <summary>
        /// 三维场景
        /// </summary>
        WindowType_Scene,
        /// <summary>
        /// 布局窗口
        /// </summary>
        WindowType_Layout,
        /// <summary>
        /// 属性窗口
        /// </summary>
        WindowType_Tabular,
        Map,
        Map2D,
        New,
        Win32
    }

    /// <summary>
    /// 量算类型
    /// </summary>
    public enum MeasureType
    {
        /// <summary>
        /// 无量算
        /// </summary>
        None,
        /// <summary>
        /// 量算距离
        /// </summary>
        Distance,
        /// <summary>
        /// 量算面积
        /// </summary>
        Area,
        /// <summary>
        /// 量算体积
        /// </summary>
        Volumn,
        /// <summary>
        /// 量算角度
        /// </summary>
        Angle,
        /// <summary>
        /// 量算距离
        /// </summary>
        TerrainDistance,
        /// <summary>
        /// 量算高度
        /// </summary>
        Altitude,
        /// <summary>
        /// 量算面积
        /// </summary>
        TerrainArea,
        /// <summary>
        /// 量算平距
        /// </summary>
        HorizontalDistance,
        WindyArea,
        // The distance measured along a line (the map's Map Distance): the distance measure.
        Line = Distance
    }

    /// <summary>
    /// 文本框类型
    /// </summary>
    public enum TextType
    {
        /// <summary>
        /// 普通类型
        /// </summary>
        Normal,
        /// <summary>
        /// 整数类型
        /// </summary>
        Integer,
        /// <summary>
        /// 浮点型
        /// </summary>
        Double,
        // The names the text boxes and combo boxes read for the same three types.
        DoubleText,
        Float,
        Number,
        String = Normal,
        StringType = Normal,
        Int = Integer,
        IntValue = Integer,
        IntegerType = Integer,
        DoubleType = Double,
        DoubleValue = Double,
        // The type part 026's offset distance box reads.
        // The plain text that part 023's distance boxes read (to show "INF").
        Text = Normal,
        // The coordinate value box part 022 reads (a double).
        XYZ = Double,
    }

    /// <summary>
    /// 脚本代码类型
    /// </summary>
    internal enum ScriptCodeType
    {
        /// <summary>
        /// 绑定动作
        /// </summary>
        CtrlAction,
        /// <summary>
        /// 脚本代码
        /// </summary>
        ScriptCode,
        /// <summary>
        /// 代码文件
        /// </summary>
        CodeFile
    }

    /// <summary>
    /// 尺寸风格
    /// </summary>
    public enum SizeStyle
    {
        /// <summary>
        /// Default is pinned to 0, so a field of this type that is never assigned reads as Default;
        /// Large is 1 and Small is 2.
        /// </summary>
        Default = 0,
        Large,
        Small,
        // The names the status bar and ribbon items read for the same sizes.
        ImageAndTextInLargeIcon = Large,
        ImageAndTextInSmallIcon = Small,
        Regular = Small,
        // Between small and large (gallery buttons).
        Middle
    }

    /// <summary>
    /// 上下控件类型
    /// </summary>
    internal enum UpDownStyle
    {
        /// <summary>
        /// Horizontal is 0, so it is the value a field of this type holds when never assigned.
        /// </summary>
        Horizontal,
        Vertical
    }

    /// <summary>
    /// UI停靠方式
    /// </summary>
    public enum UIPanelDockState
    {
        /// <summary>
        /// Docked is 0 and is therefore the default value of this type.
        /// </summary>
        Docked,
        Floating,
        // Hidden at the window edge, shown while the pointer rests on its tab.
        AutoHide
    }
}
