/*
 * Declares the shared vocabulary of the desktop UI layer: enums naming states, modes and kinds of
 * styles, symbols, dialogs and property tree nodes; delegates for change notifications; and small
 * interfaces that let controls be driven without knowing their concrete class. No member holds
 * state or runs logic, so all behavior lives in the types that implement or consume these
 * declarations. Several enums give one value many names, and those aliases compare equal.
 */
namespace SuperMap.Desktop.UI
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using SuperMap.Data;
    using SuperMap.Desktop;

    /// <summary>
    /// Public, unlike most delegates here, so code outside this assembly can declare handlers of
    /// this type.
    /// </summary>
    public delegate void ButtonTextStyleChangedEventHandler(object sender, ButtonTextStyleChangedEventArgs e);

    internal enum ColorCellState2
    {
        Normal,
        Hot,
        Select
    }

    /// <summary>
    /// CS_UNKNOWN is 0, so an unassigned ColorSystem field reads as unknown rather than as any real
    /// color system.
    /// </summary>
    public enum ColorSystem
    {
        CS_UNKNOWN,
        CS_RGB,
        CS_CMYK,
        CS_HLS,
        CS_HSB,
        CS_LAB,
        CS_CMY,
        CS_YIQ,
        CS_GRAY
    }

    /// <summary>
    /// Each value is a separate bit (1, 2, 4, 8), so modes can be combined with | and tested with
    /// &amp;; no member is 0, so default(DatasetGroupDisplayMode) matches none of the names.
    /// </summary>
    internal enum DatasetGroupDisplayMode
    {
        Dataset = 1,
        Group = 2,
        Hidden = 4,
        Dialog = 8
    }

    internal enum DockControlBarType
    {
        Type_Properties,
        Type_Workspace,
        Type_Legend,
        Type_Output,
        Type_Layout_Map,
        PropertyControl,
        Layers,
        Close
    }

    /// <summary>
    /// Open is 0, Save 1 and FolderBrowser 2, and every alias below takes one of those values.
    /// </summary>
    public enum FileDialogType
    {
        Open,
        Save,
        FolderBrowser,
        FolderDialog = FolderBrowser,
        OpenFolder = FolderBrowser,
        FolderBrowserDialog = FolderBrowser,
        // The name part 022 reads for choosing a coordinate system file.
        SmFileChoose = Open,
        OpenFile = Open,
        FileOpenDialog = Open,
        SaveFileDialog = Save,
        OpenFileDialog = Open,
        /// <summary>
        /// File has no initializer, so it takes the previous member's value plus one;
        /// OpenFileDialog is Open, 0, so File is 1 and equals Save, and one switch cannot hold both
        /// case File and case Save.
        /// </summary>
        File
    }

    internal enum GroupBoxTitleType
    {
        None,
        CheckBox
    }

    internal interface IDockBarTimerUpdatable
    {
        void UpdateControl();
    }

    internal interface ISymbolBuilder
    {
        _SymbolType SymbolType { get; set; }

        SuperMap.Data.Resources Resources { get; set; }

        GeoStyle GeoStyle { get; set; }

        SymbolGroup SymbolGroup { get; set; }

        /// <summary>
        /// Returns a WinForms DialogResult for the caller to test, such as against DialogResult.OK.
        /// </summary>
        DialogResult ShowBuilder();
    }

    internal interface IThemeTemplateGallery
    {
        event EventHandler<ItemClickedEventArgs> ItemClicked;

        event EventHandler SubButtonClick;

        string TemplateFolderPath { get; set; }

        IButtonDropDown Parent { get; set; }

        Image DefaultImage { get; set; }

        string Title { get; set; }

        bool Visible { get; set; }
    }

    internal interface IUIItemBase
    {
        void OnChangeThemeStyle(ThemeStyle style);
    }

    /// <summary>
    /// No range rule is declared, so nothing here keeps Minimum &lt;= Value &lt;= Maximum; clamping
    /// or rejecting out-of-range values is left to each implementation.
    /// </summary>
    internal interface IUpDownControl
    {
        event EventHandler Click;

        event EventHandler ValueChanged;

        int Increment { get; set; }

        int Maximum { get; set; }

        int Minimum { get; set; }

        int Value { get; set; }
    }

    internal enum ImageType
    {
        LargeImage,
        SmallImage,
        DetailImage,
        TileImage
    }

    public enum IntervalColorBuildMethod
    {
        ICBM_GRADIENT,
        ICBM_RANDOM,
        AverageInterval,
        EvenHue
    }

    internal delegate void KMLFeature3DChangedEventHandler(object sender, KMLFeature3DChangedEventArgs e);

    internal delegate void LabelMatrixImageCellChangedEventHandler(object sender, LabelMatrixImageCellChangedEventArgs e);

    internal enum OptionType
    {
        SetSymbolStyle,
        SetSelectionStyle,
        SetThemeItemStyle,
        CADLine,
        CADPoint,
        Fill,
        ModifyOnly,
        OnlyApply,
        SectedStyle
    }

    /// <summary>
    /// Pause is 0, Continue 1 and Cancel 2; Close follows ProgressCancel and so is 3, and the names
    /// after it count up to NormalCursor at 10. Cancel's value has six names, and ToString on a
    /// shared value may return any of them, so compare values rather than text.
    /// </summary>
    internal enum ProgressFormAction
    {
        Pause,
        Continue,
        Cancel,
        UserCancel = Cancel,
        CANCELING = Cancel,
        Stop = Cancel,
        // The names part 043 reads for the same actions, and the steps it waits for that this progress form never raises.
        ProgressPause = Pause,
        ProgressStart = Continue,
        ProgressRunning = Continue,
        ProgressStop = Cancel,
        ProgressCancel = Cancel,
        Close,
        CloseProgress,
        ProgressClosed,
        ProgressEnd,
        StartInvoking,
        EndInvoking,
        WaitCursor,
        NormalCursor,
    }

    /// <summary>
    /// Values come only from member order, with None as 0, so inserting a member mid-list renumbers
    /// every later member and changes any stored or cast integer.
    /// </summary>
    internal enum PropertyTreeNodeType
    {
        None,
        GeoNone,
        GeoProperty,
        GeoSpacialInfo,
        GeoVertexInfo,
        GeoFeature3D,
        GeoPicture3DProperty,
        GeoLayoutMapInfo,
        GeoLayoutMapScale,
        GeoLayoutMapLegend,
        GeoLayoutMapNorthArrow,
        GeoTextInfo,
        GeoModelInfo,
        Geo3DVectorFile,
        ChartObjectProperty,
        DatasetProperty,
        DatasetImageProperty,
        DatasetImageCollectionProperty,
        DatasetGridProperty,
        DatasetGridCollectionProperty,
        DatasetVectorProperty,
        DatasetVectorPropertyStructs,
        DatasourceProperty,
        ProjectionInfo,
        DatasetPropertyType,
        DatasetGridPropertyType,
        PrjCoordSysPropertyType,
        PropertyInfo,
        ImageCollectionInfo,
        Info,
        Image,
        Projection,
        PropertyInformation,
        ProjectionInformation,
        DataBaseInformation,
        DatasetVectorInformation,
        DatasetVectorStructsInformation,
        DatasourceInfo,
        PrjCoordSysInfo,
        ImageInfo,
        GridInfo,
        VectorDatasetInfo,
        Geometry,
        GeometryModel2D,
        SpacialInfo,
        Tabular,
        Text,
        // The node part 026's text style property command shows.
        GeometryGraph,
        Type3DPicture,
        TypeFeature3DInfo,
        TypeGeoModelInfo,
        TypeSpacialInfo,
        TypeTabularInfo,
        TypeVectorFileObjInfo,
        TypeVertexInfo
    }

    /// <summary>
    /// Unlike the other handlers here it passes only the check state, with no sender, so a handler
    /// shared by several rows cannot tell from its arguments which row raised it.
    /// </summary>
    internal delegate void RowCheckBoxClickedHandler(bool state);

    internal enum SearchSelectMode
    {
        None,
        SelectFirst,
        SelectNext,
        SelectPre
    }

    internal delegate void StyleChangedEventHandler(object sender, StyleChangedEventArgs e);

    internal delegate void StylePathChangedEventHandler(object sender, StylePathChangedEventArgs e);

    /// <summary>
    /// Text is 0, so an unassigned StyleType reads as Text rather than as a neutral value.
    /// </summary>
    public enum StyleType
    {
        Text,
        Marker,
        Line,
        Fill,
        Point,
        MarkerStyle,
        LineStyle,
        TextStyle,
        GeoCompound,
        GeoStyle,
        BackgroundOnly,
        EdgeStyle,
        Region,
        PointStyle,
        MarkerSymbol,
        AreaFill,
        RegionStyle
    }

    internal delegate void SymbolAddedEventHandler(object sender, SymbolAddedEventArgs e);

    internal delegate void SymbolIDChangedEventHandler(object sender, _SymbolIDChangedEventArgs e);

    internal delegate void TextStyleChangedEventHandler(object sender, TextStyleChangedEventArgs e);

    /// <summary>
    /// These five theme delegates take plain EventArgs, which carries no data, so a handler reads
    /// the changed item from the sender or from state it already holds.
    /// </summary>
    internal delegate void ThemeGridRangeItemChangedEventHanlder(object sender, EventArgs e);

    internal delegate void ThemeGridUniqueItemChangedEventHanlder(object sender, EventArgs e);

    internal delegate void ThemeLabelItemChangedEventHanlder(object sender, EventArgs e);

    internal delegate void ThemeRangeItemChangedEventHanlder(object sender, EventArgs e);

    internal delegate void ThemeUniqueItemChangedEventHanlder(object sender, EventArgs e);

    /// <summary>
    /// Empty is 0 and so is the default of a TriState field, which keeps an unset value apart from
    /// an explicit False.
    /// </summary>
    public enum TriState
    {
        Empty = 0,
        False = 1,
        True = 2
    }

    public enum UIButtonBarView
    {
        SmallIcons,
        LargeIcons
    }

    /// <summary>
    /// Focused is 4, not 3, so code that loops or casts by position cannot assume consecutive
    /// values.
    /// </summary>
    internal enum UIComboBoxButtonState
    {
        Normal,
        Hover,
        Pressed,
        Focused = 4
    }

    internal enum UIComboBoxState
    {
        Normal,
        Enter
    }

    internal enum UpdateMode
    {
        Copy,
        Geometricproportion,
        Arithmeticalprogression
    }

    /// <summary>
    /// Completed is 4, leaving 3 unnamed; casting 3 to WorkStatus gives a value that matches no
    /// member.
    /// </summary>
    internal enum WorkStatus
    {
        Wait,
        Running,
        Cancelling,
        Completed = 4
    }

    internal enum _AxisSituation
    {
        Top,
        middle,
        bottom
    }

    /// <summary>
    /// The values are 0, 1, 2 and 4, with disabled at 4 and 3 unnamed.
    /// </summary>
    internal enum _ButtonState
    {
        Normal,
        Hot,
        Pressed,
        disabled = 4
    }

    /// <summary>
    /// None is 0, the default of any _SymbolType field that is never assigned, such as a fresh
    /// builder's SymbolType before it is set.
    /// </summary>
    internal enum _SymbolType
    {
        None,
        Marker,
        Line,
        Fill,
        Text,
        Marker3D,
        Line3D,
        Fill3D,
        FillSymbol,
        LineSymbol,
        MarkerLineFill,
        MarkerSymbol,
        Point,
        Polygon,
        ThemeFill,
        Unknown,
        Points,
        Lines,
        Regions,
        FaceType,
        FillPatternSymbol,
        LayerType,
        LinePatternSymbol,
        PointIconType,
        PointSymbol,
        PointType
    }
}
