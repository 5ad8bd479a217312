using SuperMap.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 节点类型
    /// </summary>
    internal enum CustomizeNodeType
    {
        /// <summary>
        /// 根节点
        /// </summary>
        RootNode,

        // 文件菜单节点
        /// <summary>
        /// 启动菜单
        /// </summary>
        StartMenus,
        /// <summary>
        /// 最近使用文件组集合
        /// </summary>
        RecentFileGorups,
        /// <summary>
        /// 最近使用文件组
        /// </summary>
        RecentFileGroup,
        /// <summary>
        /// 最近使用的文件
        /// </summary>
        RecentFile,
        /// <summary>
        /// 启动按钮
        /// </summary>
        BackstageButtonDropDown,
        /// <summary>
        /// 启动菜单选项卡
        /// </summary>
        BackstageTab,

        //DockBar 节点
        /// <summary>
        /// 停靠栏布局
        /// </summary>
        DockBars,
        /// <summary>
        /// 停靠栏
        /// </summary>
        DockGroup,
        /// <summary>
        /// 停靠栏视图
        /// </summary>
        DockBar,

        //功能区节点
        /// <summary>
        /// 功能区
        /// </summary>
        Ribbon,
        /// <summary>
        /// 上下文选项卡
        /// </summary>
        RibbonContextualTab,
        /// <summary>
        /// 功能区选项卡
        /// </summary>
        RibbonTab,
        /// <summary>
        /// 群组
        /// </summary>
        RibbonGroup,
        /// <summary>
        /// 容器
        /// </summary>
        Box,

        /// <summary>
        /// 按钮
        /// </summary>
        Button,
        /// <summary>
        /// 文本框
        /// </summary>
        TextBox,
        /// <summary>
        /// 复选框
        /// </summary>
        CheckBox,
        /// <summary>
        /// 颜色按钮
        /// </summary>
        ColorButton,
        /// <summary>
        /// 下拉列表框
        /// </summary>
        ComboBox,
        /// <summary>
        /// 下拉选择项
        /// </summary>
        ComboBoxItem,
        /// <summary>
        /// 整型数增减器
        /// </summary>
        IntegerUpDown,
        /// <summary>
        /// 标签
        /// </summary>
        Label,
        /// <summary>
        /// 分隔符
        /// </summary>
        Separator,
        /// <summary>
        /// 下拉按钮
        /// </summary>
        ButtonDropDown,
        /// <summary>
        /// 库
        /// </summary>
        Gallery,
        /// <summary>
        /// 库项
        /// </summary>
        GalleryItem,
        /// <summary>
        /// 库项群组
        /// </summary>
        GalleryItemGroup,
        /// <summary>
        /// 对话框启动器
        /// </summary>
        DialogBoxLauncher,
        /// <summary>
        /// 快速访问工具栏
        /// </summary>
        QuickAccess,


        //插件信息节点
        /// <summary>
        /// 插件信息
        /// </summary>
        PluginInfo,

        //右键菜单集
        /// <summary>
        /// 右键菜单集
        /// </summary>
        ContextMenus,
        /// <summary>
        /// 右键菜单
        /// </summary>
        ContextMenu,
        /// <summary>
        /// 右键菜单选项组
        /// </summary>
        ContextMenuGroup,
        /// <summary>
        /// 右键菜单选项
        /// </summary>
        ContextMenuButton,
        /// <summary>
        /// 右键菜单组类型
        /// </summary>
        ContextMenuDropDown,

        //状态栏
        /// <summary>
        /// 状态栏集
        /// </summary>
        Statusbars,
        /// <summary>
        /// 状态栏类
        /// </summary>
        Statusbar,
        /// <summary>
        /// 按钮状态栏类
        /// </summary>
        ButtonStatusbar,
        /// <summary>
        /// Label状态栏类
        /// </summary>
        LabelStatusbar,
        /// <summary>
        /// 组合框状态栏类
        /// </summary>
        ComboBoxStatusbar,
        /// <summary>
        /// 文本框状态栏类
        /// </summary>
        TextBoxStatusbar,
        /// <summary>
        /// 整数状态栏类
        /// </summary>
        IntegerUpDownStatusbar,
        /// <summary>
        /// 分隔符状态栏类
        /// </summary>
        SeparatorStatusbar
    }
    /// <summary>
    /// 插件布局树视图类型
    /// </summary>
    internal enum UIPluginsViewType
    {
        /// <summary>
        /// 按照视图类型（DockBar/RibbonTab/ToolbarGroup）显示
        /// </summary>
        ViewType, 
        /// <summary>
        /// 按照功能模块(插件ConfigPath)显示
        /// </summary>
        PluginInfoType
    }

    /// <summary>
    /// 按钮尺寸
    /// </summary>
    internal enum ControlSize
    {
        /// <summary>
        /// 大
        /// </summary>  
        Large,
        /// <summary>
        /// 普通
        /// </summary>
        Normal
    }

    /// <summary>
    /// 剪切类型
    /// </summary>
    internal enum ClipType
    {
        Copy,
        Clip
    }

    /// <summary>
    /// 快速访问工具栏菜单项显示类型
    /// </summary>
    internal enum PropertyDisplayStyle
    {
        /// <summary>
        /// 文字
        /// </summary>
        Text,
        /// <summary>
        /// 图片
        /// </summary>
        Image,
        /// <summary>
        /// 图片和文字
        /// </summary>
        ImageAndText

    }

    // 属性中显示的字典类型
    /// <summary>
    /// 停靠栏布局枚举
    /// </summary>
    internal enum DockBarGroupStyle
    {
        /// <summary>
        /// 水平
        /// </summary>
        Horizontal = 0,
        /// <summary>
        /// 垂直
        /// </summary>
        Vertical = 1,
        /// <summary>
        /// 选项卡
        /// </summary>
        Tab = 2,
    }
}
