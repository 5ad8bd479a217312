/*
 * Gives integer codes to named desktop functions in one int-based enum, FunctionID, grouped by
 * area: startup, data import and export, workspace, datasource and dataset management, topology,
 * the analyses, map, scene and layout windows, tables, charts and batch transformation. Down to
 * Function3DGeometryDrawingRegularPolygon nearly every member states its number, so reordering
 * lines there changes no value. From EditLayersOnly on, most members carry no number and are
 * counted up by one from the member above, so their line order is their value. Three aliases near
 * the end restart that count, and several pairs of names end up sharing one number.
 */
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// <para>功能 ID 枚举。</para>
    /// </summary>
    public enum FunctionID
    {
        /// <summary>
        /// None is 0. That is also the value of default(FunctionID), of an unset field of this type
        /// and of a new array element, so an ID that was never assigned reads as None. A cast from
        /// any int compiles even when no member has that number; Enum.IsDefined tells whether one
        /// does.
        /// </summary>
        None = 0,

        #region 启动界面

        /// <summary>
        /// Startup's 10000 is the only value between None and the workspace codes at 69889.
        /// Tool_CacheBuilder3D is the one member above EditLayersOnly that takes its number from
        /// its position rather than stating it.
        /// </summary>
        Startup = 10000,

        #endregion

        #region 数据导入

        /// <summary>
        /// Vector import codes run one by one from 86017 to 86039 in listed order, so ImportDWG is
        /// 86017 and ImportFileGDBRaster is 86039.
        /// </summary>
        ImportDWG = 86017,
        ImportDXF = 86018,
        ImportCOVERAGE = 86019,
        ImportE00 = 86020,
        ImportSHP = 86021,
        ImportTAB = 86022,
        ImportMIF = 86023,
        ImportWOR = 86024,
        ImportDGN = 86025,
        ImportLIDAR = 86026,
        ImportENCS57 = 86027,
        ImportTEMSVector = 86028,
        ImportTEMSBuildingVector = 86029,
        ImportGML = 86030,
        ImportKML = 86031,
        ImportKMZ = 86032,
        ImportMAPGIS = 86033,
        ImportSCV = 86034,
        ImportCSV = 86035,
        ImportSDEVector = 86036,
        ImportSDERaster = 86037,
        ImportFileGDBVector = 86038,
        ImportFileGDBRaster = 86039,
        /// <summary>
        /// ImportFileExcel is declared among the imports but numbered 401681, far from the 86017
        /// run. It sits next to ExportExcel's 401682, just above the scene property codes that end
        /// at 401680.
        /// </summary>
        ImportFileExcel = 401681,

        /// <summary>
        /// Raster imports continue the same run without a break, 86040 to 86054, and the two model
        /// imports close it at 86055 and 86056. Apart from the Excel entry, the whole import range
        /// is therefore 86017 to 86056.
        /// </summary>
        ImportIMG = 86040,
        ImportTIF = 86041,
        ImportBMP = 86042,
        ImportJPG = 86043,
        ImportPNG = 86044,
        ImportGIF = 86045,
        ImportBIL = 86046,
        ImportGRD = 86047,
        ImportGBDEM = 86048,
        ImportUSGSDEM = 86049,
        ImportTEMSClutter = 86050,
        ImportBIP = 86051,
        ImportBSQ = 86052,
        ImportRAW = 86053,
        ImportSIT = 86054,

        ImportModelX = 86055,
        ImportModelOSG = 86056,

        #endregion

        #region 数据导出

        /// <summary>
        /// Each ExportX value is exactly 4096 above the ImportX of the same suffix: ExportDWG 90113
        /// is 86017 + 4096, ExportSIT 90150 is 86054 + 4096 and ExportModelOSG 90152 is 86056 +
        /// 4096. A new format pair given the same offset keeps the two lists parallel.
        /// </summary>
        ExportDWG = 90113,
        ExportDXF = 90114,
        ExportCOVERAGE = 90115,
        ExportE00 = 90116,
        ExportSHP = 90117,
        ExportTAB = 90118,
        ExportMIF = 90119,
        ExportWOR = 90120,
        ExportDGN = 90121,
        ExportLIDAR = 90122,
        ExportENCS57 = 90123,
        ExportTEMSVector = 90124,
        ExportTEMSBuildingVector = 90125,
        ExportGML = 90126,
        ExportKML = 90127,
        ExportKMZ = 90128,
        ExportMAPGIS = 90129,
        ExportSCV = 90130,
        ExportCSV = 90131,
        /// <summary>
        /// ExportExcel is 401682, one above ImportFileExcel, so the 4096 offset does not hold for
        /// this pair. The surrounding sequence is untouched by it: ExportCSV 90131 is followed
        /// directly by ExportSDEVector 90132.
        /// </summary>
        ExportExcel = 401682,
        ExportSDEVector = 90132,
        ExportSDERaster = 90133,
        ExportFileGDBVector = 90134,
        ExportFileGDBRaster = 90135,

        ExportIMG = 90136,
        ExportTIF = 90137,
        ExportBMP = 90138,
        ExportJPG = 90139,
        ExportPNG = 90140,
        ExportGIF = 90141,
        ExportBIL = 90142,
        ExportGRD = 90143,
        ExportGBDEM = 90144,
        ExportUSGSDEM = 90145,
        ExportTEMSClutter = 90146,
        ExportBIP = 90147,
        ExportBSQ = 90148,
        ExportRAW = 90149,
        ExportSIT = 90150,

        ExportModelX = 90151,
        ExportModelOSG = 90152,

        #endregion

        #region 工作空间管理

        /// <summary>
        /// Workspace codes form three runs: file workspace commands from 69889 to 69895, Oracle at
        /// 70145 and 70147, and SQL Server at 70401 and 70403. In both database runs the save-as
        /// code is two above the open code, and no member takes 70146 or 70402.
        /// </summary>
        OpenFileWorkspace = 69889,
        SaveWorkspace = 69890,
        SaveAsWorkspace = 69891,
        CloseWorkspace = 69892,
        DeleteWorkspace = 69893,
        DatasourceSort = 69894,
        WorkspaceChangePassword = 69895,

        OpenOracleWorkspace = 70145,
        SaveAsOracleWorkspace = 70147,

        OpenSqlServerWorkspace = 70401,
        SaveAsSqlServerWorkspace = 70403,

        #endregion

        #region 数据源管理

        /// <summary>
        /// File datasource commands take 73985 to 73993, with 73987 held by no member. Database
        /// opens and creates follow at 74241 to 74254, and web service opens at 74497 to 74503.
        /// </summary>
        OpenFileDatasource = 73985,
        NewFileDatasource = 73986,
        CompactDatasource = 73988,
        CloseDatasource = 73989,
        RenameDatasource = 73990,
        DatasetSort = 73991,
        CopyDatasource = 73992,
        DatasourceChangePassword = 73993,

        /// <summary>
        /// Open and New commands for database engines are seven apart and list the engines in the
        /// same order. OpenDB2Datasource is 74241 and NewDB2Datasource is 74248, through
        /// OpenOracleSpatialDatasource 74247 and NewOracleSpatialDatasource 74254.
        /// </summary>
        OpenDB2Datasource = 74241,
        OpenDMPlusDatasource = 74242,
        OpenKingbaseDatasource = 74243,
        OpenOracleDatasource = 74244,
        OpenPostgreSQLDatasource = 74245,
        OpenSqlServerDatasource = 74246,
        OpenOracleSpatialDatasource = 74247,

        NewDB2Datasource = 74248,
        NewDMPlusDatasource = 74249,
        NewKingbaseDatasource = 74250,
        NewOracleDatasource = 74251,
        NewPostgreSQLDatasource = 74252,
        NewSqlServerDatasource = 74253,
        NewOracleSpatialDatasource = 74254,

        /// <summary>
        /// The seven web service opens take seven consecutive numbers, 74497 to 74503, in listed
        /// order.
        /// </summary>
        OpenOGCServer = 74497,
        OpeniServerRestServer = 74498,
        OpenSuperMapCloudServer = 74499,
        OpenGoogleMapsServer = 74500,
        OpenMapWorldServer = 74501,
        OpenBaiduMapsServer = 74502,
        OpenOpenStreetMapsServer = 74503,

        #endregion

        #region 数据集管理

        /// <summary>
        /// CalculateExtremum at 77823 sits one below DatasetReComputeBounds and two below
        /// OpenDataset. The delete commands then take one number per dataset type in a single run
        /// from 77826 to 77846, twenty-one members for twenty-one numbers.
        /// </summary>
        CalculateExtremum = 77823,
        DatasetReComputeBounds = 77824,
        OpenDataset = 77825,
        DeletePointDataset = 77826,
        DeleteTabularDataset = 77827,
        DeleteLineDataset = 77828,
        DeleteNetworkDataset = 77829,
        DeleteRegionDataset = 77830,
        DeleteTextDataset = 77831,
        DeleteParametricLineDataset = 77832,
        DeleteParametricRegionDataset = 77833,
        DeleteLineMDataset = 77834,
        DeleteImageDataset = 77835,
        DeleteGridDataset = 77836,
        DeleteWMSDataset = 77837,
        DeleteWCSDataset = 77838,
        DeletePoint3DDataset = 77839,
        DeleteLine3DDataset = 77840,
        DeleteRegion3DDataset = 77841,
        DeleteCADDataset = 77842,
        DeleteLinkTableDataset = 77843,
        DeleteImageCollectionDataset = 77844,
        DeleteGridCollectionDataset = 77845,
        DeleteTopologyDataset = 77846,

        /// <summary>
        /// New dataset commands are listed out of numeric order, so their line order says nothing
        /// about their values. Sorted, twelve of them step by 256 from NewPointDataset 78081
        /// through Line, Region, Text, CAD, Tabular, Point3D, Line3D, Region3D, ParametricLine and
        /// ParametricRegion to NewImageCollectionDataset 80897. NewImageDataset and NewGridDataset
        /// stand apart at 81681 and 81682.
        /// </summary>
        NewCADDataset = 79105,
        NewImageCollectionDataset = 80897,
        NewLineDataset = 78337,
        NewLine3DDataset = 79873,
        NewParametricLineDataset = 80385,
        NewParametricRegionDataset = 80641,
        NewPointDataset = 78081,
        NewPoint3DDataset = 79617,
        NewRegionDataset = 78593,
        NewRegion3DDataset = 80129,
        NewTabularDataset = 79361,
        NewTextDataset = 78849,
        NewImageDataset = 81681,
        NewGridDataset = 81682,

        /// <summary>
        /// Each Copy command that has a New partner is exactly one above it: NewLineDataset 78337
        /// and CopyLineDataset 78338, NewTabularDataset 79361 and CopyTabularDataset 79362.
        /// CopyLineMDataset has no New partner and takes 79363. CopyNetworkDataset 81153 and
        /// CopyGridOrImageDataset 81665 stand on their own.
        /// </summary>
        CopyCADDataset = 79106,
        CopyGridOrImageDataset = 81665,
        CopyImageCollectionDataset = 80898,
        CopyLineDataset = 78338,
        CopyLine3DDataset = 79874,
        CopyNetworkDataset = 81153,
        CopyParametricLineDataset = 80386,
        CopyParametricRegionDataset = 80642,
        CopyPointDataset = 78082,
        CopyPoint3DDataset = 79618,
        CopyRegionDataset = 78594,
        CopyRegion3DDataset = 80130,
        CopyTabularDataset = 79362,
        CopyTextDataset = 78850,
        CopyLineMDataset = 79363,

        /// <summary>
        /// CloseDataset and RenameDataset, at 78085 and 78086, share the neighbourhood of the point
        /// dataset codes; 78083 and 78084 have no member.
        /// </summary>
        CloseDataset = 78085,
        RenameDataset = 78086,

        /// <summary>
        /// From CopyGridOrImageDataset 81665, the property panel commands run unbroken from
        /// OpenVectorProperty 81666 to OpenWorkspaceProperty 81680. NewImageDataset and
        /// NewGridDataset then continue the run at 81681 and 81682, so no number from 81665 to
        /// 81682 is free.
        /// </summary>
        OpenVectorProperty = 81666,
        OpenIamgeProperty = 81667,
        OpenGridProperty = 81668,
        OpenImageCollectionProperty = 81669,
        OpenOtherDatasetProperty = 81670,

        // 设计器属性
        OpenGeometryProperty = 81671,
        OpenDatasourceProperty = 81672,
        OpenLayeroutGeometryProperty = 81673,
        OpenLayeroutMapProperty = 81674,
        OpenLayeroutMapLegendProperty = 81675,
        OpenLayeroutMapScaleProperty = 81676,
        OpenLayeroutMapNorthArrowProperty = 81677,
        OpenLayeroutGeoArtTextProperty = 81678,
        OpenSceneGeometryProperty = 81679,
        OpenWorkspaceProperty = 81680,

        // 几何对象风格设置
        LoadMarkerSymbol = 82177,
        /// <summary>
        /// The three symbol library loads are 256 apart: LoadMarkerSymbol 82177, LoadLineSymbol
        /// 82433 and LoadFillSymbol 82689.
        /// </summary>
        LoadLineSymbol = 82433,
        LoadFillSymbol = 82689,

        #endregion
        #region 拓扑处理

        /// <summary>
        /// Topology check rules run unbroken from 135429 to 135463, thirty-five rules in
        /// thirty-five numbers. The three processing commands listed after them take 135426 to
        /// 135428, so the whole topology block spans 135426 to 135463.
        /// </summary>
        TopoCheckPointNoIdentical = 135429,//"TopoCheckPointNoIdentical",
        TopoCheckPointCoveredByLine = 135430,//"TopoCheckPointCoveredByLine",
        TopoCheckPointBeCoveredByLineEndpoint = 135431,//"TopoCheckPointBeCoveredByLineEndpoint",
        TopoCheckPointContainedByRegion = 135432,//"TopoCheckPointContainedByRegion",
        TopoCheckPointNoContainedByRegion = 135433,//"TopoCheckPointNoContainedByRegion",
        TopoCheckPointCoveredByRegionBoundary = 135434,//"TopoCheckPointCoveredByRegionBoundary",
        TopoCheckLineNoIntersection = 135435,//"TopoCheckLineNoIntersection",
        TopoCheckLineNoOverlap = 135436,//"TopoCheckLineNoOverlap",
        TopoCheckLineNoDangles = 135437,//"TopoCheckLineNoDangles",
        TopoCheckLineNoSharpAngle = 135438,//"TopoCheckLineNoSharpAngle",
        TopoCheckLineNoPseudonodes = 135439,//"TopoCheckLineNoPseudonodes",
        TopoCheckLineNoSelfOverlap = 135440,//"TopoCheckLineNoSelfOverlap",
        TopoCheckLineNoSelfIntersect = 135441,//"TopoCheckLineNoSelfIntersect",
        TopoCheckLineNoIntersectOrInteriorTouch = 135442,//"TopoCheckLineNoIntersectOrInteriorTouch",
        TopoCheckLineEndpointCoveredByPoint = 135443,//"TopoCheckLineEndpointCoveredByPoint",
        TopoCheckLineNoIntersectionWith = 135444,//"TopoCheckLineNoIntersectionWith",
        TopoCheckLineNoOverlapWith = 135445,//"TopoCheckLineNoOverlapWith",
        TopoCheckLineBeCoveredByLineClass = 135446,//"TopoCheckLineBeCoveredByLineClass",
        TopoCheckLineCoveredByRegionBoundary = 135447,//"TopoCheckLineCoveredByRegionBoundary",
        TopoCheckLineNoIntersectionWithRegion = 135448,//"TopoCheckLineNoIntersectionWithRegion",
        TopoCheckRegionNoOverlap = 135449,//"TopoCheckRegionNoOverlap",
        TopoCheckRegionNoGaps = 135450,//"TopoCheckRegionNoGaps",
        TopoCheckRegionNoSelfIntersection = 135451,//"TopoCheckRegionNoSelfIntersection",
        TopoCheckRegionContainPoint = 135452,//"TopoCheckRegionContainPoint",
        TopoCheckRegionCoveredByRegion = 135453,//"TopoCheckRegionCoveredByRegion",
        TopoCheckRegionNoOverlapWith = 135454,//"TopoCheckRegionNoOverlapWith",
        TopoCheckRegionCoveredByRegionClass = 135455,//"TopoCheckRegionCoveredByRegionClass",
        TopoCheckRegionNoOverlapOnBoundary = 135456,//"TopoCheckRegionNoOverlapOnBoundary",
        TopoCheckRegionBoundaryCoveredByRegionBoundary = 135457,//"TopoCheckRegionBoundaryCoveredByRegionBoundary",
        TopoCheckRegionBoundaryCoveredByLine = 135458,//"TopoCheckRegionBoundaryCoveredByLine",
        TopoCheckNoMultipart = 135459,//"TopoCheckNoMultipart",
        TopoCheckVertexDistanceGreaterThanTolerance = 135460,//"TopoCheckVertexDistanceGreaterThanTolerance",
        TopoCheckVertexMatchWithEachOther = 135461,//"TopoCheckVertexMatchWithEachOther",
        TopoCheckNoRedundantVertex = 135462,//"TopoCheckNoRedundantVertex",
        TopoCheckLineExistIntersectVertex = 135463,//"TopoCheckLineExistIntersectVertex",

        /// <summary>
        /// These processing commands are written after the check rules but numbered below them.
        /// Because each value is explicit, moving these three lines would change nothing.
        /// </summary>
        TopoLine = 135426,//"Line", OpenCmd
        TopoBuildNetWork = 135427,//"BuildNetwork", OpenCmd
        TopoCreateRegion = 135428,//"CreateRegions", OpenCmd


        #endregion

        #region 数据集编辑


        /// <summary>
        /// Dataset editing codes start at 139521 and run consecutively to SpatialIndexNone at
        /// 139528. 139529 goes to FieldIndexManager further down, and the index types continue at
        /// 139530 to 139533.
        /// </summary>
        Dissolve = 139521,
        DatasetAppendRow = 139522,
        DatasetAppendColumn = 139523,
        Smooth = 139524,
        UpdateProperty = 139525,
        VectorResample = 139526,
        CombinLittlePolygon = 139527,
        SpatialIndexNone = 139528,
        /// <summary>
        /// SpatialIndexRTree 139530 and SpatialIndexQTree 139531 have the same numbers as
        /// CreateFieldIndex and DeleteFieldIndex below. C# then treats each pair as one value: the
        /// two names compare equal, a switch cannot carry case labels for both, and converting the
        /// value back to a name yields only one of them.
        /// </summary>
        SpatialIndexRTree = 139530,
        SpatialIndexQTree = 139531,
        SpatialIndexTile = 139532,
        SpatialIndexMultiLevelGrid = 139533,

        /// <summary>
        /// FieldIndexManager fills 139529, the number between SpatialIndexNone 139528 and
        /// SpatialIndexRTree 139530, even though it is declared after the spatial index members.
        /// </summary>
        FieldIndexManager = 139529,

        /// <summary>
        /// 字段索引管理
        /// </summary>
        CreateFieldIndex = 139530,
        /// <summary>
        /// DeleteFieldIndex is one above CreateFieldIndex. Both numbers are also held by spatial
        /// index members above, so a lookup by number cannot tell the field index command from the
        /// spatial index one.
        /// </summary>
        DeleteFieldIndex = 139531,
        #endregion

        #region 投影转换

        /// <summary>
        /// Projection codes are 143617, 143618, 143620 and 143621. 143619 has no member, so the
        /// list is not a contiguous range.
        /// </summary>
        ExportProjectionInfo = 143617,
        CopyPrjCoordSys = 143618,
        CoordSysTransParameterSet = 143620,
        SetProjection = 143621,

        #endregion

        #region GRID分析

        /// <summary>
        /// 构建地形
        /// </summary>
        BuildTerrain = 147713,

        /// <summary>
        /// 构建湖泊
        /// </summary>
        BuildLake = 147714,

        /// <summary>
        /// 网格匹配分析
        /// </summary>
        GridMatchAnalyst = 147715,

        /// <summary>
        /// 自动镶嵌
        /// </summary>
        RasterMosaic = 147969,

        /// <summary>
        /// 栅格更新
        /// </summary>
        RasterUpdate = 147970,

        /// <summary>
        /// 栅格重采样
        /// </summary>
        GridResample = 147971,

        /// <summary>
        /// 重分类
        /// </summary>
        Reclass = 147972,

        /// <summary>
        /// 栅格代数运算
        /// </summary>
        GridMathAnalyst = 147973,

        /// <summary>
        /// 创建金字塔
        /// </summary>
        CreateImagePyramid = 147974,

        /// <summary>
        /// 删除金字塔
        /// </summary>
        DeleteImagePyramid = 147975,

        /// <summary>
        /// Grid analysis codes form two runs, 147713 to 147715 and 147969 to 147976, the second
        /// ending here. A separate member, datasetPyramidManager, differs from this name only in
        /// the case of its first letter and has its own counted number further down.
        /// </summary>
        DatasetPyramidManager = 147976,

        #endregion

        #region 网络分析

        /// <summary>
        /// Network analysis commands are not listed in numeric order. Path, TSP, closest facility,
        /// service area, MTSP and location take 200961 to 200966. The trace and element searches
        /// take 201217 to 201221, with FindClosestElement at 201220 although it is listed first.
        /// </summary>
        NetWorkAnalystFindClosestElement = 201220,

        NetWorkAnalystFindClosestFacility = 200963,

        NetWorkAnalystFindConnectedElement = 201221,

        NetWorkAnalystFindLocation = 200966,

        NetWorkAnalystFindMTSPPath = 200965,

        NetWorkAnalystFindPath = 200961,

        NetWorkAnalystFindServiceArea = 200964,

        NetWorkAnalystFindTSPPath = 200962,

        NetWorkAnalystTraceFindPath = 201217,

        NetWorkAnalystTraceMulti = 201219,

        NetWorkAnalystTraceSingle = 201218,

        /// <summary>
        /// NetWorkAnalystFindCriticalFacilities stands alone at 201230, nine above the trace run
        /// that ends at 201221.
        /// </summary>
        NetWorkAnalystFindCriticalFacilities = 201230,
     
        /// <summary>
        /// Network setting commands run without a break from NetStyleSetting 201473 to
        /// NetInstanceSetting 201481, one number per line in listed order.
        /// </summary>
        NetStyleSetting = 201473,
        
        NetRuleSetting = 201474,

        NetSetTurnTable = 201475,

        NetUpdateWeight = 201476,

        NetCheckLoops = 201477,

        BuildFacilityNetworkDirections = 201478,

        CreateTurnTable = 201479,

        RemoveNetInstance = 201480,

        NetInstanceSetting = 201481,

        /// <summary>
        /// Path guide, node, result and model file commands take 201729 to 201733 in listed order.
        /// </summary>
        NetPathGuide = 201729,

        NetInputNode = 201730,

        NetOutputNode = 201731,

        NetResultToDataset = 201732,

        NetCreateModelFile = 201733,

        #endregion

        #region 空间分析

        /// <summary>
        /// The buffer analyses take 205057 and 205058, and the seven overlay operations take 205313
        /// to 205319 in the order Clip, Union, Erase, Intersect, Identity, XOR, Update. The later
        /// OverlayAnalyst_ members have no number of their own and are different values;
        /// OverlayAnalyst_Clip, for one, counts to 278812.
        /// </summary>
        BufferAnalyst = 205057,

        MultiBufferAnalyst = 205058,

        OverlaystAnalystClip = 205313,

        OverlaystAnalystUnion = 205314,

        OverlaystAnalystErase = 205315,

        OverlaystAnalystIntersect = 205316,

        OverlaystAnalystIdentity = 205317,

        OverlaystAnalystXOR = 205318,

        OverlaystAnalystUpdate = 205319,

        #endregion

        #region 动态分段
        /// <summary>
        /// Dynamic segmentation codes run from 205569 to 205575 without a break, in listed order.
        /// </summary>
        CalibrateRoutes = 205569,

        GenerateRoutes = 205570,

        GenerateEventTable = 205571,

        OverlayRouteEvents = 205572,

        DissolveRouteEvents = 205573,

        GenerateSpatialData = 205574,

        DynamicSegmentManager = 205575,

        #endregion

        #region 地形分析

        /// <summary>
        /// Terrain analysis codes run from 209153 to 209177, one per member in listed order:
        /// twenty-five members from the isoline extractions to HillShade.
        /// </summary>
        ExtrsctIsoLineAll = 209153,

        ExtrsctIsoRegionAll = 209154,

        ExtrsctIsoLineSpecify = 209155,

        ExtrsctIsoRegionSpecify = 209156,

        SurfaceExtractByPoint = 209157,

        ViewShed = 209158,

        TwoPointVisibleAnalyst = 209159,

        MultiVisibility = 209160,

        SceneVisibility = 209161,

        CalculateSlope = 209162,

        CalculateAspect = 209163,

        CutFillDatasetGrid = 209164,

        CutFillGeometry = 209165,

        DrawLineSurfaceDistance = 209166,

        SurfaceDistanceBySelectedLine = 209167,

        DrawRegionSurfaceArea = 209168,

        SurfaceAreaBySelectedRegion = 209169,

        DrawRegionSurfaceVolumn = 209170,

        SurfaceVolumnBySelectedRegion = 209171,

        CalculateProfile = 209172,

        SplitDEM = 209173,

        SelectRegionFindExtremum = 209174,

        FindExtremum = 209175,

        OrthoImage = 209176,

        HillShade = 209177,
        
        #endregion

        #region 栅格统计分析

        /// <summary>
        /// Grid statistics take 209409 to 209413 in listed order. Each following short group starts
        /// 256 higher: raster and vector conversion at 209665, distance analysis at 209921.
        /// </summary>
        BasicStatistics = 209409,

        CommmonStatistics = 209410,

        StatisticNeighbour = 209411,

        ZonalStatistic = 209412,

        StatisticAltitude = 209413,

        #endregion

        #region 栅格与矢量相互转换

        /// <summary>
        /// RasterToVector, ConvertToGrid and ThinRaster take 209665 to 209667.
        /// </summary>
        RasterToVector = 209665,

        ConvertToGrid = 209666,
        
        ThinRaster = 209667,

        #endregion

        #region 距离分析

        /// <summary>
        /// Distance analysis takes 209921 to 209924.
        /// </summary>
        DistanceGrid = 209921,

        CostPath = 209922,

        SurfacePathLine = 209923,

        CostPathLine = 209924,

        #endregion

        #region 插值分析
        //IDW
        InterpolationIDW = 210177,
        /// <summary>
        /// Interpolation numbers are listed out of order. InterpolationIDW is 210177 and
        /// InterpolationRBF, written last, is 210178; Kriging, SimpleKriging and UniversalKriging
        /// take 210179 to 210181. GraphHistogram starts its own value at 210433.
        /// </summary>
        InterpolationKriging = 210179,
        InterpolationSimpleKriging = 210180,
        InterpolationUniversalKriging = 210181,
        InterpolationRBF = 210178,

        GraphHistogram = 210433,

        #endregion

        #region 地形专题应用

        /// <summary>
        /// Hydrology codes run from 210689 to 210699 with every number used. Only the last two are
        /// swapped against line order.
        /// </summary>
        FillSink = 210689,

        FlowDirection = 210690,

        FlowLength = 210691,

        FlowAccumulation = 210692,

        PourPoint = 210693,

        Watershed = 210694,

        Basin = 210695,

        GetStream = 210696,

        StreamOrder = 210697,

        /// <summary>
        /// StreamLink is listed before StreamToLine but has the higher number, 210699 against
        /// 210698.
        /// </summary>
        StreamLink = 210699,
        
        StreamToLine = 210698,
        #endregion
        
        #region 其他

        /// <summary>
        /// QueryGridValueByMouse is 210945 and GridAnalystSetting is 211201, 256 higher.
        /// </summary>
        QueryGridValueByMouse = 210945,

        /// <summary>
        /// The later SpatialAnalyst_GridAnalystSetting is a separate member. It takes its value
        /// from the count after the BindWindows alias, 278787, not from this 211201.
        /// </summary>
        GridAnalystSetting = 211201,
        #endregion

        #region 几何对象储存类型相互转换

        /// <summary>
        /// Geometry type conversion codes fill every number from 266497 to 266516 but are listed
        /// out of order, so each value must be read from its own line. DataConversionDCT_LINE_POINT
        /// is 266499, though it is written after DCT_REGION_POINT at 266500.
        /// </summary>
        DataConversionDCT_LINE_REGION = 266497,//"DCT_LINE_REGION", OpenCmd
        DataConversionDCT_REGION_LINE = 266498,//"DCT_REGION_LINE", OpenCmd
        DataConversionDCT_NETWORK_LINE = 266503,//"DCT_NETWORK_LINE", OpenCmd
        DataConversionDCT_NETWORK_POINT = 266504,//"DCT_NETWORK_POINT", OpenCmd
        DataConversionDCT_REGION_POINT = 266500,//"DCT_REGION_POINT", OpenCmd
        DataConversionDCT_LINE_POINT = 266499,//"DCT_LINE_POINT", OpenCmd
        DataConversionDCT_TEXT_POINT = 266513,//"DCT_TEXT_POINT", OpenCmd
        DataConversionDCT_TABULAR_POINT = 266514,//"DCT_TABULAR_POINT", OpenCmd
        DataConversionDCT_FIELD_TEXT = 266505,//"DCT_FIELD_TEXT", OpenCmd
        DataConversionDCT_2DPOINT_3DPOINT = 266507,//"DCT_2DPOINT_3DPOINT", OpenCmd
        DataConversionDCT_3DPOINT_2DPOINT = 266510,//"DCT_3DPOINT_2DPOINT", OpenCmd
        DataConversionDCT_2DLINE_3DLINE = 266508,//"DCT_2DLINE_3DLINE", OpenCmd
        DataConversionDCT_3DLINE_2DLINE = 266511,//"DCT_3DLINE_2DLINE", OpenCmd
        DataConversionDCT_2DREGION_3DREGION = 266509,//"DCT_2DREGION_3DREGION", OpenCmd
        DataConversionDCT_3DREGION_2DREGION = 266512,//"DCT_3DREGION_2DREGION", OpenCmd
        DataConversionDCT_LINEM_LINE = 266515,//"DCT_LINEM_LINE", OpenCmd
        DataConversionDCT_POINT_LINE = 266516,//"DCT_POINT_LINE", OpenCmd
        /// <summary>
        /// CADToGIS, GISToCAD and TextToField fill 266501, 266502 and 266506, the numbers the DCT
        /// members above leave open in the same range.
        /// </summary>
        DataConversionCADToGIS = 266501,//"", OpenCmd
        DataConversionGISToCAD = 266502,//"", OpenCmd
        DataConversionTextToField = 266506,//"", OpenCmd

        #endregion

        #region 模型转换

        /// <summary>
        /// ModelConvert alone holds 266753.
        /// </summary>
        ModelConvert = 266753,

        #endregion

        #region 地图工具

        MapCacheBuilder = 267009,
        AllCacheBuilder = 267265,
        /// <summary>
        /// Tool_CacheBuilder3D has no number of its own and takes 267265 + 1 = 267266, one above
        /// AllCacheBuilder. A member inserted between these two lines would move it to 267267,
        /// though nothing else in the enum uses either number.
        /// </summary>
        Tool_CacheBuilder3D,
        MapGrading = 267521,
        AutoMapMaking = 268033,
        LabelFieldManager = 268034,
        UndefinedGBEdit = 268035,
        ModelCacheUpgrade = 267777,

        #endregion

        #region 配置工具

        /// <summary>
        /// Configuration codes take 270593 and 270594, then one code every 256 from ThemeStyleColor
        /// 270849 through ThemeStyle 271105, ColorSchemeManage 271361 and ColorLibrary 271617 to
        /// PluginsManager 271873. ThemeStyleColor and ThemeStyle are also reached through the
        /// aliases MODIFYTHEMESTYLE_THEMESTYLECOLOR and ThemeLightset near the end.
        /// </summary>
        CustomizeSet = 270593,
        BackDefaultConfig = 270594,
        ThemeStyleColor = 270849,
        ThemeStyle = 271105,
        ColorSchemeManage = 271361,
        ColorLibrary = 271617,
        PluginsManager = 271873,

        /* 272129 - 278528 开放 */
        SQLQuery = 274689,
        /// <summary>
        /// SpatialQuery at 274945 is 256 above SQLQuery 274689 and lies just below the range the
        /// next comment keeps aside. No member in this enum takes a number from 275201 to 275456.
        /// </summary>
        SpatialQuery = 274945,
        /* 275201 - 275456空间查询返回菜单预留 */
        DesktopOptions = 278785,
        
        /// <summary>
        /// ProcessClose 278787, ServerRelease, MapRelease and SDBUpgrade through 278790 have the
        /// same numbers as the four counted members after the BindWindows alias:
        /// SpatialAnalyst_GridAnalystSetting, Analystlineofsight, Analystneighborstat and
        /// CalculateCurvature. Each such pair is one value to equality, switch and name lookup.
        /// </summary>
        ProcessClose = 278787,//结束当前进程

        ServerRelease = 278788,
        MapRelease = 278789,
        SDBUpgrade = 278790,

        /// <summary>
        /// BindBrowse at 278786 is declared after the members it precedes in value. The BindWindows
        /// alias near the end takes this value, and the unnumbered members after that alias count
        /// on from it.
        /// </summary>
        BindBrowse = 278786,

        #endregion

        #region 地图制作

        /* 选择 */
        MapSelect = 332033,
        /// <summary>
        /// Map selection, view and offset commands run unbroken from MapSelect 332033 to
        /// MapMoveThemeGraduateSymbol 332047, in listed order.
        /// </summary>
        MapSelectCircle = 332034,
        MapSelectRegion = 332035,
        MapSelectLine = 332036,

        /* 视图显示 */
        MapZoomIn = 332037,
        MapZoomOut = 332038,
        MapPan = 332039,
        MapPan2 = 332040,
        MapZoomFree = 332041,
        MapZoomFree2 = 332042,
        MapViewEntire = 332043,
        MapRefresh = 332044,

        /* 偏移量 */
        MapMoveThemeLabel = 332045,
        MapMoveThemeGraph = 332046,
        MapMoveThemeGraduateSymbol = 332047,

        /* 书签 */
        MapAddBookmark = 332289,
        /// <summary>
        /// Bookmarks take 332289 to 332293 and measuring takes 332545 to 332551, each run in listed
        /// order.
        /// </summary>
        MapDeleteBookmark = 332290,
        MapBookmarkManager = 332291,
        MapBookMarkPreView = 332292,
        MapBookMarkNextView = 332293,

        /* 量算 */
        MapDistanceUnit = 332545,
        MapAreaUnit = 332546,
        MapAngleUnit = 332547,
        MapDistance = 332548,
        MapArea = 332549,
        MapAngle = 332550,
        MapMeasureClear = 332551,

        /* 选择 */
        MapSnapSetting = 332801,
        /// <summary>
        /// Snap and selection settings take 332801 to 332803, and the four map clip tools take
        /// 333057 to 333060.
        /// </summary>
        MapSelectionMode = 332802,
        MapSelectionTolerance = 332803,
        ClipMapByRectangle = 333057,
        ClipMapByCircle = 333058,
        ClipMapByPolygon = 333059,
        ClipMapByGeometry = 333060,
        /// <summary>
        /// Layer property codes run from 340225 to 340237 for vector layer settings and from 340481
        /// to 340491 for raster layer settings. Both runs are consecutive and in listed order.
        /// </summary>
        MapLayerVisible = 340225,
        MapLayerEditable = 340226,
        MapLayerSelectable = 340227,
        MapLayerSnapable = 340228,
        MapLayerName = 340229,
        MapRelateDataset = 340230,
        MapSymbolScalable = 340231,
        MapCompleteLineSymbolDisplay = 340232,
        MapLayerCrossroadOptimized = 340233,
        MapSymbolScale = 340234,
        MapMinVisibleGeometrySize = 340235,
        MapLayerTransparentRate = 340236,
        MapLayerIsAntialias = 340237,
        MapGridColorTable = 340481,
        MapLayerBrightness = 340482,
        MapLayerContrast = 340483,
        MapIsTransparent = 340484,
        MapTransparentColorTolerance = 340485,
        MapColorSpaceType = 340486,
        MapStretchType = 340487,
        MapStandardDeviationStretchFactor = 340488,
        MapSpecialValue = 340489,
        MapSpecialValueColor = 340490,
        MapIsSpecialValueTransparent = 340491,

        /// <summary>
        /// Visible scale limits skip a number each: MapLayerMinVisibleScale 340737,
        /// MapLayerMaxVisibleScale 340739 and MapDisplayFilter 340741. The scene members
        /// SceneMinVisibleAltitude, SceneMaxVisibleAltitude and SceneFilterPixelSize, further down,
        /// take 340742 to 340744 in this same stretch.
        /// </summary>
        MapLayerMinVisibleScale = 340737,
        MapLayerMaxVisibleScale = 340739,
        MapDisplayFilter = 340741,

        // 图层风格
        MapMarkerSymbol = 344321,
        /// <summary>
        /// Marker, line, fill and text style groups each start 256 above the one before: markers at
        /// 344321, lines at 344577, fills at 344833 and text at 345089. Within a group the numbers
        /// run in listed order.
        /// </summary>
        MapMarkerColor = 344322,
        MapMarkerSize = 344323,
        MapMarkerAngle = 344324,
        MapMarkerStyleTemplate = 344325,

        MapLineSymbol = 344577,
        MapLineWidth = 344578,
        MapLineColor = 344579,
        MapLineStyleTemplate = 344580,

        MapFillSymbol = 344833,
        MapFillColor = 344834,
        MapFillBackColor = 344835,
        MapFillBackOpaque = 344836,
        MapFillGradientMode = 344837,
        MapFillGradientAngle = 344838,
        MapFillOpaqueRate = 344839,
        MapFillStyleTemplate = 344840,

        MapTextStyle = 345089,
        /// <summary>
        /// MapTextStyleRotation is 345356, 267 above MapTextStyle, rather than the next number. The
        /// text templates then run from 345601 to 345608.
        /// </summary>
        MapTextStyleRotation = 345356,
        MapTextTemplateCapital = 345601,
        MapTextTemplateProvince = 345602,
        MapTextTemplateRegion = 345603,
        MapTextTemplateLake = 345604,
        MapTextTemplateOcean = 345605,
        MapTextTemplateIsland = 345606,
        MapTextTemplateRoad = 345607,
        MapTextOpenMoreTemplates = 345608,

        // 地图窗口属性
        MapName = 336129,
        /// <summary>
        /// Map window property codes fill every number from MapName 336129 to CurrentMapScale
        /// 336146. MapTextAngleFixed is declared between 336135 and 336136 but takes 336145.
        /// </summary>
        MapRotation = 336130,
        MapColorMode = 336131,
        MapAutoMarginPan = 336132,
        MapScaleFixed = 336133,
        MapBackColor = 336134,
        MapMarkerAngleFixed = 336135,
        MapTextAngleFixed = 336145,
        MapTextOrientationFixed = 336136,
        MapAntialias = 336137,
        MapTextAntialias = 336138,
        MapRollingWheelDelay = 336139,

        MapOverlapDisplayed = 336140,
        MapOverlapDisplayedOptions = 336141,

        MapMinVisibleTextSize = 336142,
        MaxVisileTextSize = 336143,
        MapMaxVisibleVertex = 336144,
        /// <summary>
        /// Projection settings take 336385 and 336386, and bounds, view bounds and centre take
        /// 336641 to 336643.
        /// </summary>
        MapPrjCoordSysSetting = 336385,
        MapDynamicProjection = 336386,
        MapBounds = 336641,
        MapViewBounds = 336642,
        MapCenter = 336643,
        CurrentMapScale = 336146,

        /// <summary>
        /// Clip region, locked view and custom bounds each use a block of seven numbers. The Is
        /// switch holds the base (336896, 337152, 337408), the five shapes from circle to select
        /// geometry hold base + 5 down to base + 1, and the clear command holds base + 6.
        /// ClipRegioneCircle is 336896 + 5 = 336901 and ClearClipRegion is 336896 + 6 = 336902.
        /// </summary>
        MapIsClipRegionEnabled = 336896,
        ClipRegioneCircle = 336901,
        ClipRegionPie = 336900,
        ClipRegionPolygon = 336899,
        ClipRegionRectangle = 336898,
        ClipRegionSelectGeometry = 336897,
        ClearClipRegion = 336902,
        MapIsViewBoundsLocked = 337152,
        LockViewBoundsCircle = 337157,
        LockViewBoundsPie = 337156,
        LockViewBoundsPolygon = 337155,
        LockViewBoundsRectangle = 337154,
        LockViewBoundsSelectGeometry = 337153,
        LockedViewClear = 337158,
        MapIsCustomBoundsEnabled = 337408,
        CustomBoundsCircle = 337413,
        CustomBoundsPie = 337412,
        CustomBoundsPolygon = 337411,
        CustomBoundsRectangle = 337410,
        CustomBoundsSelectGeometry = 337409,
        CustomBoundsClear = 337414,

        //添加主题的菜单
        MapNewThemeUnique = 348417, //<key>MapNewThemeUnique</key> types:string,string,string
        /// <summary>
        /// Each new-theme command has a template command one above it: MapNewThemeUnique 348417 and
        /// MapThemeTemplateUnique 348418, up to MapNewThemeGridRange 350465 and
        /// MapThemeTemplateGridRange 350466. The four label themes share a single template,
        /// MapThemeTemplateLabel 348933, one above MapNewThemeLabelMatrix 348932.
        /// </summary>
        MapNewThemeRange = 348673, //<key>MapNewThemeRange</key> types:string,string,string
        MapNewThemeLabelUniform = 348929, //<key>MapNewThemeLabelUniform</key> types:string,string,string
        MapNewThemeLabelRange = 348930, //<key>MapNewThemeLabelRange</key> types:string,string,string
        MapNewThemeLabelMixed = 348931, //<key>MapNewThemeLabelMixed</key> types:string,string,string
        MapNewThemeLabelMatrix = 348932, //<key>MapNewThemeLabelMatrix</key> types:string,string,string

        MapNewThemeGraphUniform = 349185, //<key>MapNewThemeGraphUniform</key> types:string,string,string

        MapNewThemeGraduatedSymbol = 349441, //<key>MapNewThemeGraduatedSymbol</key> types:string,string,string

        MapNewThemeDotDensity = 349697, //<key>MapNewThemeDotDensity</key> types:string,string,string

        MapNewThemeCustom = 349953, //<key>MapNewThemeCustom</key> types:string,string,string

        MapNewThemeGridUnique = 350209, //<key>MapNewThemeGridUnique</key> types:string,string,string
        MapNewThemeGridRange = 350465, //<key>MapNewThemeGridRange</key> types:string,string,string

        //添加主题模板的菜单
        MapThemeTemplateUnique = 348418, //<key>MapThemeTemplateUnique</key> types:string,string,string
        /// <summary>
        /// Template values match the offset above: MapThemeTemplateRange is MapNewThemeRange 348673
        /// + 1, and MapThemeTemplateCustom is MapNewThemeCustom 349953 + 1.
        /// </summary>
        MapThemeTemplateRange = 348674, //<key>MapThemeTemplateRange</key> types:string,string,string
        MapThemeTemplateLabel = 348933, //<key>MapThemeTemplateLabel</key> types:string,string,string
        MapThemeTemplateGraph = 349186, //<key>MapThemeTemplateGraph</key> types:string,string,string
        MapThemeTemplateGraduatedSymbol = 349442, //<key>MapThemeTemplateGraduatedSymbol</key> types:string,string,string
        MapThemeTemplateDotDensity = 349698, //<key>MapThemeTemplateDotDensity</key> types:string,string,string
        MapThemeTemplateCustom = 349954, //<key>MapThemeTemplateCustom</key> types:string,string,string

        MapThemeTemplateGridUnique = 350210, //<key>MapThemeTemplateGridUnique</key> types:string,string,string
        MapThemeTemplateGridRange = 350466, //<key>MapThemeTemplateGridRange</key> types:string,string,string

        //添加主题菜单下的次级菜单
        MapThemeModify = 350467,
        /// <summary>
        /// MapThemeModify at 350467 follows directly after MapThemeTemplateGridRange 350466, and
        /// the theme XML and saving commands continue to 350471.
        /// </summary>
        MapInputThemeXML = 350468,
        MapOutputThemeXML = 350469,
        MapSaveAsThemeTemplate = 350470,
        MapSaveThemeAsDataset = 350471,

        //编辑菜单分组
        MapPasteGeometry = 352513,
        /// <summary>
        /// Edit commands run from 352513 to 352521. MapUndo and MapRedo take 352516 and 352520
        /// rather than neighbouring numbers.
        /// </summary>
        MapCutGeometry = 352514,
        MapDeleteGeometry = 352515,
        MapUndo = 352516,
        MapStyleBrush = 352517,
        MapCopyGeometry = 352518,
        MapMultiSelect = 352519,
        MapRedo = 352520,
        MapPropertyBrush = 352521,

        // 绘制对象
        MapDrawingPoint = 352769,
        /// <summary>
        /// Drawing tools run unbroken from MapDrawingPoint 352769 to MapDrawingNewOrthogonalPolygon
        /// 352803, one number per line in listed order, thirty-five in all.
        /// </summary>
        MapDrawingLine = 352770,
        MapDrawingLineByParams = 352771,
        MapDrawingPolyLine = 352772,
        MapDrawingPolyLineByLengthAngle = 352773,
        MapDrawingCommonParallel = 352774,
        MapDrawingPolygon = 352775,
        MapDrawingPolygonByLengthAngle = 352776,
        MapDrawingRegularPolygon = 352777,
        MapDrawingTextNormal = 352778,
        MapDrawingTextAlongLine = 352779,
        MapDrawingArc = 352780, // 3点圆弧
        MapDrawingArcCircle = 352781,
        MapDrawingEllipticArc = 352782,
        MapDrawingCirclePie = 352783,
        MapDrawingEllipticPie = 352784,
        MapDrawingCircleByCenterLength = 352785,
        MapDrawingCircleByDiameter = 352786,
        MapDrawingCircleByTwoPoints = 352787,
        MapDrawingCircleByThreePoints = 352788,
        MapDrawingCircumCircle = 352789,
        MapDrawingInscribedEllipse = 352790,
        MapDrawingEllipseByAxis = 352791,
        MapDrawingBSpline = 352792,
        MapDrawingCurve = 352793,
        MapDrawingCardinal = 352794,
        MapDrawingFreePolyline = 352795,
        MapDrawingRectangle = 352796,
        MapDrawingRectangleByWidthHeight = 352797,
        MapDrawingRoundRectangle = 352798,
        MapDrawingParallelogram = 352799,
        MapDrawingParallelogramByLengthAngle = 352800,
        MapDrawingDiamond = 352801,
        MapDrawingOrthogonalPolygon = 352802,
        MapDrawingNewOrthogonalPolygon = 352803,

        // 几何对象编辑菜单分组
        MapEditLineExtend = 353025,
        /// <summary>
        /// Geometry editing tools run consecutively from 353025 to MapEdiPointAverageError 353049.
        /// After that, 353050 and 353053 have no member, so MapEdiUnion 353051 and MapEdiIntersect
        /// 353054 each follow a skipped number.
        /// </summary>
        MapEditLineBreak = 353026,
        MapEditLineBlock = 353027,
        MapEditJointLine = 353028,
        MapEditChamferSetting = 353029,
        MapEditSmooth = 353030,
        MapEditCopyObj = 353031,
        MapEditOffset = 353032,
        MapEditLineTrim = 353033,
        MapEditMoveObjCood = 353034,
        MapEditMoveObjLengthAngle = 353035,
        MapEditMoveObjOffset = 353036,
        MapEditLineReverse = 353037,
        MapEditFillet = 353038,
        MapEditResample = 353039,
        MapEditMirror = 353040,
        MapEditRotate = 353041,
        MapEditSplitByLine = 353042,
        MapEditPartialUpdate = 353043,
        MapEditSplitByRegion = 353044,
        MapEditHoleyRegion = 353045,
        MapEditVertexAdd = 353046,
        MapEdiVertexEdit = 353047,
        MapEdiExplodeLine = 353048,
        MapEdiPointAverageError = 353049,
        MapEdiUnion = 353051,
        MapEdiErase = 353052,
        MapEdiIntersect = 353054,
        MapEdiXOR = 353055,

        // 矢量化
        MapEdiVectorlizeLine = 353281,
        /// <summary>
        /// Vectorizing codes take 353281 to 353284.
        /// </summary>
        MapEdiVectorlizeLineBackward = 353282,
        MapEdiVectorlizeRegion = 353283,
        MapEdiVectorlizeSetting = 353284,

        // 导航
        MapNavigationBar = 356609,

        // 地图设置
        MapIsRefreshInInvalidArea = 356610,
        /// <summary>
        /// Navigation, refresh, selection, output and window commands share one run from 356609 to
        /// 356622. 356613 and 356619 have no member.
        /// </summary>
        MapIsRefreshAtTracked = 356611,

        // 地图选择
        MapAllSelectGeometry = 356612, // Map.SelectAll
        MapSave = 356614,
        MapOutputToImageDT = 356615,

        // 地图输出
        OutputMapTemplate = 356616,
        MapOutputPicture = 356617,

        // 窗口打开
        MapRename = 356618, // Ctrl + F2

        // Reverse
        MapReverseSelectGeometry = 356620, // Map.SelectReverse

        // 布局样式菜单
        MapCombination = 356621,
        MapDecompose = 356622,

        /* 从地图模版 */
        LoadMapTemplate = 356866, // Map.LoadTemplate
        /// <summary>
        /// Map open, delete and close follow LoadMapTemplate 356866 up to 356869. Nothing takes
        /// 356870 or 356871, and the grouping commands use 356872 to 356874.
        /// </summary>
        MapOpen = 356867, // Map.Open
        DeleteMap = 356868, // Map.Delete
        MapClose = 356869, // Map.Close

        /* 地图窗口分类分组 */
        MapNewGroup = 356872,
        MapHortGroup = 356873,
        MapVerzGroup = 356874,

        // 图层菜单分组
        MapLayerViewEntire = 357121,
        /// <summary>
        /// Layer menu codes run from 357121 to 357136. 357132, the number before MapsSortName, has
        /// no member.
        /// </summary>
        MapReRelateDataset = 357122,
        MapBindProptyData = 357123,
        MapRemoveLayer = 357124,
        MapInputStyleTemplate = 357125,
        MapOutputStyleTemplate = 357126,
        MapSaveAsStyleTemplate = 357127,
        MapLayersManager = 357128,
        MapRenameLayer = 357129,

        //右键图层菜单中的，“浏览”，“样式设置”等属性菜单
        MapOutputDataset = 357130,
        MapGeometryViewEntire = 357131,

        MapsSortName = 357133,

        //风格库设置
        CADPointSelectedGeoStyleSet = 357134,
        CADLineSelectedGeoStyleSet = 357135,

        CADRegionSelectedGeoStyleSet = 357136,

        #endregion

        #region 三维场景

        /* 选择 */
        SceneSelect = 397569,

        /* 视图菜单 */
        ScenePan = 397570,
        /// <summary>
        /// Scene codes begin at SceneSelect 397569. View commands run to 397573, and the cache, KML
        /// and insert commands continue from 397825 to 397830.
        /// </summary>
        ScenePan2 = 397571,
        SceneRefresh = 397572,
        SceneViewEntire = 397573,

        /* 实景三维缓存菜单分组 */
        SceneAllFilesCache = 397825,
        SceneAllFoldersCache = 397826,

        /* kml菜单分组 */
        SceneLoadKML = 397827,
        SceneNewKML = 397828,

        /* 三维菜单插入 */
        SceneAddModel = 397829,
        SceneScreenPicture = 397830,

        /* 量算菜单分组 */
        SceneDistanceUnit = 398081,
        /// <summary>
        /// Scene measuring uses 398081 to 398087, options use 398337 and 398338, and diagnosis uses
        /// 398593 and 398594.
        /// </summary>
        SceneAreaUnit = 398082,
        SceneDistance = 398083,
        SceneTerrainDistance = 398084,
        SceneArea = 398085,
        SceneAltitude = 398086,
        SceneMeasureClear = 398087,

        /* 选项菜单分组 */
        SceneFPSVisible = 398337,
        SceneAlwaysUpdate = 398338,

        /* 诊断菜单 */
        SceneDiagnosis = 398593,
        Performance3DDiagnosis = 398594, /* 三维性能诊断 */

        /* 场景属性 */
        SceneName = 401665,
        /// <summary>
        /// Scene property codes run from 401665 to 401680. In numeric order, ImportFileExcel 401681
        /// and ExportExcel 401682 come straight after MouseNavigationEnabled.
        /// </summary>
        SceneCameraMode = 401666,
        SceneCameraFOV = 401667,
        SceneMode = 401668,
        SceneTerrainExaggeration = 401669,
        SceneStatusBar = 401670,
        SceneNavCtrlVisible = 401671,
        SceneScaleLegend = 401672,
        SceneLonLatGridVisible = 401673,
        SceneAtmosphere = 401674,
        SceneOceanVisible = 401675,
        SceneOverlapDisplayed = 401676,
        SceneRenderingWithMultiResolution = 401677,
        SceneLatLonTextVisible = 401678,
        KeyboardNavigationEnabled = 401679,
        MouseNavigationEnabled = 401680,

        /* 效果菜单分组 */
        SceneUndergroundVisible = 401921,
        /// <summary>
        /// Effects take 401921 to 401925, sun settings 402177 and 402178, and stereo settings
        /// 402433 to 402436.
        /// </summary>
        SceneGlobalImageTransparency = 401922,
        SceneUndergroundDepth = 401923,
        SceneWindy = 401924,
        SceneWindyClear = 401925,

        /* 光源菜单分组 */
        SceneSunVisible = 402177,
        SceneSunManage = 402178,

        /* 立体显示菜单分组 */
        SceneStereoMode = 402433,
        SceneParallaxMode = 402434,
        SceneEyeSeparation = 402435,
        SceneEyeAngle = 402436,

        /* 三维要素图层 */
        SceneLayer3DVisible = 405761,
        /// <summary>
        /// 3D layer switches take 405761 to 405765. Layer properties run from 406017 to 406025,
        /// apart from the three members that borrow numbers from the map layer stretch.
        /// </summary>
        SceneLayer3DEditable = 405762,
        SceneLayer3DSelectable = 405763,
        SceneLayer3DCaption = 405764,
        SceneSetCurrentLayer3D = 405765,

        /* 三维要素图层属性 */
        SceneLayer3DDisplayMode = 406017,
        SceneAltitudeMode = 406018,
        SceneUnderGroundDataMode = 406019,
        SceneBottomAltitudeField = 406020,
        SceneExtendAltitudeField = 406021,
        SceneTextureManager = 406022,
        /// <summary>
        /// These three scene limits are numbered 340742 to 340744, right after MapDisplayFilter
        /// 340741, not within the 406017 run around them.
        /// </summary>
        SceneMinVisibleAltitude = 340742,
        SceneMaxVisibleAltitude = 340743,
        SceneFilterPixelSize = 340744,
        SceneMinVisibleDistance = 406023,
        SceneMaxVisibleDistance = 406024,
        SceneDisplayFilter = 406025,
        /// <summary>
        /// Transparency settings take 406273 to 406275, and the level of detail settings take
        /// 406529 and 406530.
        /// </summary>
        SceneIsTransparent = 406273,
        SceneTransparentColorTolerance = 406274,
        SceneTransparent = 406275,
        SceneLODDistance = 406529,
        ScenePreloadRange = 406530,

        /* 图层风格菜单分组 */
        SceneMarker3DIconFile = 409857,
        /// <summary>
        /// 3D marker styles run from 409857 to 409865, line styles from 410113 to 410117, and fill
        /// styles from 410368 to 410372.
        /// </summary>
        SceneMarker3DIconFileClear = 409858,
        SceneMarker3DIconFileSetting = 409859,
        SceneSymbol3DMarker = 409860,
        SceneMarker3DColor = 409861,
        SceneMarker3DSize = 409862,
        SceneMarker3DOpacity = 409863,
        SceneMarker3DScale = 409864,
        SceneStyle3DTemplateMarker = 409865,

        SceneSymbol3DLine = 410113,
        SceneLine3DColor = 410114,
        SceneLine3DOpacity = 410115,
        SceneLine3DWidth = 410116,
        SceneStyle3DTemplateLine = 410117,

        SceneSymbol3DFill = 410368,
        /// <summary>
        /// In the fill group, SceneStyle3DTemplateFill is declared second but holds the highest
        /// number, 410372. Color, opacity and mode fill 410369 to 410371.
        /// </summary>
        SceneStyle3DTemplateFill = 410372,
        SceneFill3DColor = 410369,
        SceneFill3DOpacity = 410370,
        SceneFill3DMode = 410371,

        /*专题图菜单分组*/
        SceneNewThemeUnique3D = 413953,
        /// <summary>
        /// Each 3D new-theme command is one below its template: SceneNewThemeUnique3D 413953 and
        /// ThemeTemplateUnique3D 413954, up to SceneNewThemeCustom3D 414977 and
        /// ThemeTemplateCustom3D 414978.
        /// </summary>
        SceneNewThemeRange3D = 414209,
        SceneNewThemeLabel3D = 414465,
        SceneNewThemeGraph3DUnform = 414721,
        SceneNewThemeCustom3D = 414977,

        ThemeTemplateUnique3D = 413954,
        ThemeTemplateRange3D = 414210,
        ThemeTemplateLabel3D = 414466,
        ThemeTemplateGraph3D = 414722,
        ThemeTemplateCustom3D = 414978,

        /// <summary>
        /// The 3D theme management commands continue from ThemeTemplateCustom3D 414978, taking
        /// 414979 to 414982.
        /// </summary>
        Layer3DManagerThemeModify = 414979,
        Layer3DManagerInputThemeXML = 414980,
        Layer3DManagerOutputThemeXML = 414981,
        Layer3DManagerSaveAsThemeTemplate = 414982,

        /* 三维漫游 */
        SceneRouteOpen = 418049,
        /// <summary>
        /// Route file commands take 418049 to 418051, route editing 418305 to 418310, the lock and
        /// display switches 418561 to 418567, and playback controls 418817 to 418824.
        /// </summary>
        SceneRouteSave = 418050,
        SceneRouteSaveAs = 418051,

        SceneRouteNew = 418305,
        SceneRouteFromLine = 418306,
        SceneRouteStopsFromLine = 418307,
        SceneRouteDelete = 418308,
        SceneRouteStopManager = 418309,
        SceneRouteCurrentSelect = 418310,

        /* 菜单显示及锁定设置 */
        SceneRouteAltitudeLock = 418561,
        SceneRouteHeadingLock = 418562,
        SceneRouteTiltLock = 418563,
        SceneRouteShowRouteLine = 418564,
        SceneRouteShowRouteStop = 418565,
        SceneRouteLoop = 418566,
        SceneRouteAlongLine = 418567,

        SceneRouteSpeed = 418817,
        SceneRouteSpeedUnit = 418818,
        SceneRouteTimeLength = 418819,
        SceneRouteTimeLengthUnit = 418820,
        SceneRouteSubtraction = 418821,
        SceneRoutePlay = 418822,
        SceneRouteStop = 418823,
        SceneRoutePlus = 418824,//"Plus"

        /* 绘制二维对象 */
        SceneDrawingPoint = 422145,
        /// <summary>
        /// 2D drawing in the scene runs from SceneDrawingPoint 422145 to
        /// SceneDrawingNewOrthogonalPolygon 422177. The only unused number is 422169, between
        /// SceneDrawingCardinal and SceneDrawingRectangle.
        /// </summary>
        SceneDrawingLine = 422146,
        SceneDrawingLineByParams = 422147,

        SceneDrawingPolyLine = 422148,
        SceneDrawingPolyLineByLengthAngle = 422149,

        SceneDrawingCommonParallel = 422150,

        SceneDrawingPolygon = 422151,
        SceneDrawingPolygonByLengthAngle = 422152,

        SceneDrawingRegularPolygon = 422153,

        SceneDrawingArc = 422154,
        /* 绘制三点圆弧 */
        SceneDrawingArcCircle = 422155,

        SceneDrawingEllipticArc = 422156,

        SceneDrawingCirclePie = 422157,

        SceneDrawingEllipticPie = 422158,

        SceneCircleByCenterLength = 422159,
        SceneDrawingCircleByDiameter = 422160,
        SceneDrawingCircleByTwoPoints = 422161,
        SceneDrawingCircleByThreePoints = 422162,

        SceneDrawingCircumCircle = 422163,
        SceneDrawingInscribedEllipse = 422164,
        SceneDrawingEllipseByAxis = 422165,
        SceneDrawingBSpline = 422166,
        SceneDrawingCurve = 422167,
        SceneDrawingCardinal = 422168,

        /// <summary>
        /// SceneDrawingRectangle is 422170, two above SceneDrawingCardinal 422168; from here the
        /// run is consecutive again.
        /// </summary>
        SceneDrawingRectangle = 422170,
        SceneDrawingRectangleByWidthHeight = 422171,

        SceneDrawingRoundRectangle = 422172,

        SceneDrawingParallelogram = 422173,
        SceneDrawingParallelogramByLengthAngle = 422174,

        SceneDrawingDiamond = 422175,

        SceneDrawingOrthogonalPolygon = 422176,
        SceneDrawingNewOrthogonalPolygon = 422177,

        /* 绘制三维对象 */
        SceneDrawingPoint3D = 422401,
        /// <summary>
        /// 3D object drawing takes 422401 to 422404, and the nine particle effects take 422657 to
        /// 422665.
        /// </summary>
        SceneDrawingLine3D = 422402,
        SceneDrawingPolyLine3D = 422403,
        SceneDrawingPolygon3D = 422404,

        /*已经开放的粒子系统菜单*/

        SceneDrawingParticleFire = 422657,
        SceneDrawingParticleExplode = 422658,
        SceneDrawingParticleRain = 422659,
        SceneDrawingParticleSnow = 422660,
        SceneDrawingParticleFountain = 422661,
        SceneDrawingParticleSmoke = 422662,
        SceneDrawingParticleFireSmoke = 422663,
        SceneDrawingParticleTailflame = 422664,
        SceneDrawingParticleFirework = 422665,

        /* 场景 */
        SceneSave = 426241,
        /// <summary>
        /// Scene window commands run from SceneSave 426241 to AddMapToScene 426250. 426242 has no
        /// member, so SceneTemplate is two above SceneSave.
        /// </summary>
        SceneTemplate = 426243, //template.Save
        SceneSavePicture = 426244,
        SceneWindowRename = 426245,
        SceneFlyingPlay = 426246,
        SceneFlyingTo = 426247,
        SceneFlyingRoundObj = 426248,
        AddDatasetToScene = 426249,
        AddMapToScene = 426250,

        /// <summary>
        /// Scene list commands run from 426495 to 426500 and continue across the comment to
        /// SceneClose at 426501.
        /// </summary>
        DeleteScenes = 426495,//Delete
        OpenScene = 426496,//Open
        NewScene = 426497,//Create
        LoadSceneTemplate = 426498,
        LoadIServerScene = 426499,
        SceneSortName = 426500,// ItemSort

        /* 场景窗口分类分组 */
        SceneClose = 426501, // Close

        /* 实景三维缓存 */
        SceneImageCache = 426753,
        /// <summary>
        /// The four cache commands take 426753 to 426756.
        /// </summary>
        SceneModelCache = 426754,
        SceneVectorCache = 426755,
        SceneMapCache = 426756,

        /* 三维图层管理 */
        OpenIServerLayer3D = 426758,
        /// <summary>
        /// 3D layer manager codes run from OpenIServerLayer3D 426758 to
        /// Layer3DManagerSaveAsStyleTemplate 426792. 426757 and 426766 have no member.
        /// </summary>
        Layer3DManagerRemoveAllLayers = 426759,//Remove All Layers
        Layer3DManagerShadowEnabled = 426760,//IsShadowEnabled
        Layer3DManagerZoomToLayer = 426761,//“定位到图层“

        /* 跳转到特定的地方 */
        Layer3DManagerJumpTo = 426762,

        SceneMapBindProptyData = 426763,

        /* 三维图层管理器菜单命令*/
        Layer3DManagerRemove = 426764,//移除三维图层
        /// <summary>
        /// Layer3DManagerRename at 426765 is followed by ScreenLayer3DAddGeometry at 426767, the
        /// one skip inside this run.
        /// </summary>
        Layer3DManagerRename = 426765,//重命名图层

        /* 添加三维几何对象的二级菜单 */

        ScreenLayer3DAddGeometry = 426767,

        /* 清除全部 */
        Layer3DManagerRemoveAllGeometry = 426768,

        ScenePictureMouseEditor = 426769,//点拾取

        Layer3DManagerProperty = 426770,//属性

        Layer3DManagerRemoveGeometry = 426771,//移除当前layer

        Layer3DManagerAddTerrain = 426772,//添加地形图层
        Layer3DManagerOpenIServerTerrainLayer = 426773,//打开IServerTerrain地形图层
        Layer3DManagerRemoveAllTerrain = 426774, //移除全部地形图层

        Layer3DManagerMinVisibleAltitude = 426775,//设置图层可见最小高度
        Layer3DManagerMaxVisibleAltitude = 426776,//设置图层可见最大高度
        Layer3DManagerClearVisibleAltitude = 426777, //清除高度限制

        /// <summary>
        /// KML commands take 426778 to 426789 in listed order, and the style XML commands follow at
        /// 426790 to 426792.
        /// </summary>
        Layer3DManagerKMLAddGroup = 426778,//添加文件夹
        Layer3DManagerKMLAddPoint = 426779,//添加要素
        Layer3DManagerKMLAddModel = 426780,//添加模型
        Layer3DManagerKMLAddImageOverlay = 426781,//添加图片

        Layer3DManagerKMLCut = 426782,//剪切
        Layer3DManagerKMLCopy = 426783,//复制
        Layer3DManagerKMLPaster = 426784,//粘贴
        Layer3DManagerKMLDeleteContent = 426785,//删除

        Layer3DManagerKMLSave = 426786,//保存
        Layer3DManagerKMLSaveAs = 426787,//另存为
        Layer3DManagerKMLDelete = 426788,//删除图层
        Layer3DManagerKMLRename = 426789,//重命名

        /**style*/
        Layer3DManagerInputStyleXML = 426790,
        Layer3DManagerOutputStyleXML = 426791,

        Layer3DManagerSaveAsStyleTemplate = 426792, //另存为风格模版

        #endregion

        #region 布局

        /* 窗口布局 */
        LayoutNew = 463105,
        /// <summary>
        /// Layout window commands run from 463105 to 463111. The layout view commands fill 463365
        /// to 463382 with no break.
        /// </summary>
        LayoutOpen = 463106,
        LayoutSave = 463107,
        LayoutDelete = 463108,
        LayoutRename = 463109,
        LayoutSortName = 463110,
        LayoutClose = 463111,

        /* 布局显示 */
        LayoutZoomIn = 463365,
        LayoutZoomOut = 463366,
        LayoutZoomFree = 463367,
        /// <summary>
        /// LayoutZoomFree2 is declared fourth in its group but holds that group's highest number,
        /// 463382. LayoutPan resumes at 463368.
        /// </summary>
        LayoutZoomFree2 = 463382,
        LayoutPan = 463368,
        LayoutPan2 = 463369,
        LayoutViewFullPage = 463370,
        LayoutViewFitWidth = 463371,
        LayoutViewFitHeight = 463372,
        LayoutVisiableBoundsSetting = 463373,

        /* 布局书签 */
        LayoutAddBookmark = 463374,
        LayoutDeleteBookmark = 463375,
        LayoutBookmarkManage = 463376,
        LayoutPreViewBookmark = 463377,
        LayoutNextViewBookmark = 463378,
        LayoutIsRefreshAtTracked = 463379,
        LayoutIsRefreshInInvalidArea = 463380,
        LayoutShowGrids = 463381,

        /* 地图窗口操作 */
        LayoutLockMap = 463617,
        /// <summary>
        /// Map-in-layout commands take 463617 to 463623, layout properties 463873 to 463877, and
        /// the template, print and clipboard commands 464129 to 464138.
        /// </summary>
        LayoutZoomInMap = 463618,
        LayoutZoomOutMap = 463619,
        LayoutPanMap = 463620,
        LayoutZoomFreeMap = 463621,
        LayoutViewEntireMap = 463622,
        LayoutRefreshMap = 463623,

        /* 布局属性 */
        LayoutHorizontalScorllBar = 463873,
        LayoutVecticalBar = 463874,
        LayoutMinScale = 463875,
        LayoutMaxScale = 463876,
        LayoutIsOverlapDisplayed = 463877,

        LayoutLoadTemplate = 464129,
        LayoutSaveAsTemplate = 464130,
        LayoutPrintToImageFile = 464131,
        LayoutPrint = 464132,
        LayoutDefaultPrint = 464133,
        LayoutPrintPreview = 464134,
        LayoutCutGeometry = 464135,
        LayoutCopyGeometry = 464136,
        LayoutDeleteGeometry = 464137,
        LayoutPasteGeometry = 464138,

        /* 页面设置 */
        LayoutPaperBackColor = 467201,
        /// <summary>
        /// Page setup takes 467201 to 467204, page display 467457 to 467459, grid 467713 to 467715
        /// and rulers 467969 to 467971.
        /// </summary>
        LayoutPaperOrientation = 467202,
        LayoutPaperSize = 467203,
        LayoutPaperMargin = 467204,

        /* 页面显示 */
        LayoutFillStyle = 467457,
        LayoutPagesCount = 467458,
        LayoutOffsetSetting = 467459,

        /* 网格 */
        LayoutIsGridsVisable = 467713,
        LayoutIsGridsSnapable = 467714,
        LayoutGridSpacing = 467715,

        /* 标尺 */
        LayoutRulerLinesSetting = 467969,
        LayoutIsRulerVisable = 467970,
        LayoutIsRulerLinesVisable = 467971,

        /*图形风格*/
        LayoutMarkerSize = 471296,
        /// <summary>
        /// Layout marker styles start at LayoutMarkerSize 471296 and run to
        /// LayoutStyleTemplateMarker 471301. Lines use 471553 to 471556, fills 471809 to 471818,
        /// and text 472065 with templates at 472321 to 472328.
        /// </summary>
        LayoutMarkerSymbol = 471297,
        LayoutMarkerColor = 471298,
        LayoutMarkerAngle = 471299,
        LayoutMarkerOpaqueRate = 471300,

        LayoutStyleTemplateMarker = 471301,

        LayoutLineSymbol = 471553,
        LayoutLineWidth = 471554,
        LayoutLineColor = 471555,

        LayoutStyleTemplateLine = 471556,

        LayoutFillSymbol = 471809,
        LayoutFillColor = 471810,
        LayoutFillBackColor = 471811,
        LayoutFillBackOpaque = 471812,
        LayoutFillGradientMode = 471813,
        LayoutFillGradientAngle = 471814,
        LayoutFillOpaqueRate = 471815,
        LayoutFillGradientOffsetRatioX = 471816,
        LayoutFillGradientOffsetRatioY = 471817,

        LayoutStyleTemplateFill = 471818,

        LayoutTextStyle = 472065,
        LayoutTemplateCapital = 472321,
        LayoutTemplateProvince = 472322,
        LayoutTemplateRegion = 472323,
        LayoutTemplateLake = 472324,
        LayoutTemplateOcean = 472325,
        LayoutTemplateIsland = 472326,
        LayoutTemplateRoad = 472327,
        LayoutOpenMoreTemplates = 472328,

        /* 图形选择 */
        LayoutSelect = 475393,
        /// <summary>
        /// Layout selection takes 475393 to 475396. Geometry drawing runs from 475649 to 475670,
        /// map element insertion from 475905 to 475908, and LayoutMapGridSetting takes 475909 right
        /// after.
        /// </summary>
        LayoutSelectCircle = 475394,
        LayoutSelectRegion = 475395,
        LayoutSelectLine = 475396,

        /* 几何对象绘画 */
        LayoutDrawingPoint = 475649,
        LayoutDrawingLine = 475650,
        LayoutDrawingPolyline = 475651,
        LayoutDrawingParallel = 475652,
        LayoutDrawingRegionPolygon = 475653,
        LayoutDrawingTextNormal = 475654,
        LayoutDrawingTextAlongLine = 475655,
        LayoutDrawingArc3P = 475656,
        LayoutDrawingEllipseArc = 475657,
        LayoutDrawingBSpline = 475658,
        LayoutDrawingLineFreePolyline = 475659,
        LayoutDrawingLineCurve = 475660,
        LayoutDrawingLineCardinal = 475661,
        LayoutDrawingCircle = 475662,
        LayoutDrawingCircle2P = 475663,
        LayoutDrawingCircle3P = 475664,
        LayoutDrawingRectangle = 475665,
        LayoutDrawingRoundRectangle = 475666,
        LayoutDrawingParallelogram = 475667,
        LayoutDrawingEllipse = 475668,
        LayoutDrawingObliqueEllipse = 475669,
        LayoutDrawingPie = 475670,
        LayoutDrawingMap = 475905,
        LayoutDrawingMapScale = 475906,
        LayoutDrawingMapLegend = 475907,
        LayoutDrawingNorthArrow = 475908,

        /* 地图网格设置 */
        LayoutMapGridSetting = 475909,

        /* 几何对象编辑 */
        LayoutBringToFront = 479489,
        /// <summary>
        /// Ordering commands take 479489 to 479492, combine and split 479745 and 479746, alignment
        /// 480001 to 480012, and the same-size commands with LayoutLayoutViewEntire 480257 to
        /// 480260.
        /// </summary>
        LayoutSendToBack = 479490,
        LayoutBringForward = 479491,
        LayoutSendBackward = 479492,
        LayoutCombination = 479745, // 风格设计器组合
        LayoutSplit = 479746,

        /* 几何对象布局 */
        LayoutAlignLeft = 480001,
        LayoutHorizontalMiddles = 480002,
        LayoutAlignRight = 480003,
        LayoutAlignTop = 480004,
        LayoutVerticalMiddles = 480005,
        LayoutAlignBottom = 480006,
        LayoutCenterVertical = 480007,
        LayoutCenterHorizontal = 480008,
        LayoutCenter = 480009,
        LayoutVerticalSpacingEqual = 480010,
        LayoutHorizontalSpacingEqual = 480011,
        LayoutSpacingEqual = 480012,
        LayoutSameWidth = 480257,
        LayoutSameHeight = 480258,
        LayoutSameSize = 480259,

        LayoutLayoutViewEntire = 480260,

        #endregion

        #region 表格

        /// <summary>
        /// Table output is 528641. Sort and column commands take 528897 to 528902, and row editing
        /// takes 529153 to 529157.
        /// </summary>
        TabularOutputDataset = 528641,

        TabularSortOrderAscending = 528897,//按列名仍旧排序
        TabularSortOrderDescending = 528898,

        TabularColumnHide = 528899,
        TabularColumnCancelHide = 528900,
        TabularColumnFilter = 528901,
        TabularGoTo = 528902,

        TabularRemoveRow = 529153,
        TabularAddRow = 529154,
        TabularUpdataColumn = 529155,
        TabularUndo = 529156,
        TabularRedo = 529157,

        /// <summary>
        /// Column statistics take 529409 to 529415, and DatasetTabularBrowser and
        /// DatasetTabularClose continue that run at 529416 and 529417.
        /// </summary>
        TabularStatisticAnalystSum = 529409,
        TabularStatisticAnalystAverage = 529410,
        TabularStatisticAnalystMax = 529411,
        TabularStatisticAnalystMin = 529412,
        TabularStatisticAnalystVariance = 529413,
        TabularStatisticAnalystStdDeviation = 529414,
        TabularStatisticAnalystCountOfValue = 529415,

        DatasetTabularBrowser = 529416,
        DatasetTabularClose = 529417,

        #endregion

        #region 专题图分析
        /// <summary>
        /// Chart data commands take 594177 to 594180 and the symbol library 598273. Display
        /// settings run from 602369 to 602374, depth settings from 602625 to 602630, and display
        /// switches from 602881 to 602893.
        /// </summary>
        ImportChartData = 594177,
        ExportChartData = 594178,
        MapChartOpen = 594179,
        ChartDelDatasetGroup = 594180,

        LoadChartSymbolLib = 598273,

        ChartDisplayType = 602369,
        ChartContourLabelFont = 602370,
        ChartContourLabelFontSize = 602371,
        ChartColourMode = 602372,
        ChartSimplifiedMarker = 602373,
        ChartSymbolizedAreaBoundary = 602374,

        ChartDepthColorMode = 602625,
        ChartDepthUnit = 602626,
        ChartSafetyDepth = 602627,
        ChartSafetyContour = 602628,
        ChartShallowContour = 602629,
        ChartDeepContour = 602630,

        ChartDisplayBasic = 602881,
        ChartDisplaySetting = 602882,
        ChartDisplayMetaObject = 602883,
        ChartDisplaySounding = 602884,
        ChartDisplayCellName = 602885,
        ChartDisplayTextMessage = 602886,
        ChartLocalizationDisplayText = 602887,
        ChartDisplayLowAccurateMarker = 602888,
        ChartMinVisibleScaleEnabled = 602889,
        ChartDisplaySafetyContourLabel = 602890,
        ChartDisplayOtherContourLabel = 602891,
        ChartDisplayStander = 602892,
        ChartDisplayOhter = 602893,
        #endregion

        #region 批处理

        /* 131073 - 139777 */
        TransformStart = 131073, /*开始转换*/
        /// <summary>
        /// Batch transformation codes 131073 to 131079 are declared here, but their values fall
        /// between the export block, which ends at 90152, and the topology block, which starts at
        /// 135426. Each is explicit, so its place in the list does not affect it.
        /// </summary>
        BatchTransformation = 131074, /*批量转换*/
        TransformationClose = 131075, /*关闭*/

        TransformInput = 131076, /*查看输入数据*/
        TransformOutput = 131077, /*查看输出数据*/
        TransformComputeError = 131078, /*执行错误*/
        TransformExecute = 131079, /*执行节点*/

        #endregion

        /// <summary>
        /// The desktop's start, as the executable records it.
        /// </summary>
        applicationActivate = 602900,

        #region 布局编辑（插件 _PluginLayoutEditor 记录的功能）

        /// <summary>
        /// These layout editing functions run unbroken from 602901 to 602934, thirty-four in all,
        /// right after applicationActivate at 602900.
        /// </summary>
        AlignCenter = 602901,
        AlignCenters = 602902,
        AlignLeft = 602903,
        AlignTop = 602904,
        AlignVCenter = 602905,
        DrawArc3P = 602906,
        DrawBSpline = 602907,
        DrawFreePolyline = 602908,
        DrawLine = 602909,
        DrawLineCurve = 602910,
        DrawMapRectangle = 602911,
        DrawParallogon = 602912,
        DrawPie = 602913,
        DrawPoint = 602914,
        DrawRectangle = 602915,
        EditDelete = 602916,
        EditPaste = 602917,
        EqualInterval = 602918,
        GraphicsBringToFront = 602919,
        GraphicsMakeSameHeight = 602920,
        GraphicsSendBackward = 602921,
        GraphicsSendToBack = 602922,
        GraphicsSpaceEqual = 602923,
        LayoutJoin = 602924,
        LayoutMapRoundRectangle = 602925,
        LayoutNorthArrow = 602926,
        SameWidth = 602927,
        SetMapScale = 602928,
        ToolsMeasureBox = 602929,
        ToolsMeasureCircle = 602930,
        ToolsMeasureLineParallel = 602931,
        ToolsMeasureRegionPolygon = 602932,
        ToolsMeasureTextAlongLineText = 602933,
        ToolsMeasureTextNormal = 602934,

        #endregion
        /// <summary>
        /// The customising plugin's commands (part 015): the customise dialog and restoring the
        /// default configuration.
        /// </summary>
        Ribbon_Customize_Customize = 603000,
        /// <summary>
        /// Ribbon_Customize_Customize 603000 and Ribbon_Customize_BackDefaultConfig 603001 are
        /// separate values from CustomizeSet 270593 and BackDefaultConfig 270594.
        /// </summary>
        Ribbon_Customize_BackDefaultConfig = 603001,
        /// <summary>
        /// The 3D drawing plugin's tools (part 009).
        /// </summary>
        CADDRAWING_ARC = 604000,
        /// <summary>
        /// The drawing tools run unbroken from CADDRAWING_ARC 604000 to
        /// Function3DGeometryDrawingRegularPolygon 604035. The Function3DGeometry members are
        /// separate values from the similarly named scene drawing members at 422145 and above.
        /// </summary>
        CADDRAWING_CARDINAL = 604001,
        CADDRAWING_CIRCLEBYDIAMETER = 604002,
        CADDRAWING_DIAMOND = 604003,
        CADDRAWING_ELLIPSEBYAXIS = 604004,
        CADDRAWING_INSCRIBEDELLIPSE = 604005,
        CADDRAWING_LINE3D = 604006,
        CADDRAWING_NEWORTHOGONALPOLYGON_4 = 604007,
        CADDRAWING_PARALLELOGRAMBYLENGTHANGLE = 604008,
        CADDRAWING_PIE = 604009,
        CADDRAWING_POINT = 604010,
        CADDRAWING_POLYLINE3D = 604011,
        CADDRAWING_POLYLINEBYLENGTHANGLE = 604012,
        CADDRAWING_RECTANGLE_2 = 604013,
        CADDRAWING_RECTANGLE_ROUND = 604014,
        CADDRAWING_STRAIGHTBYLENGTHANGLE = 604015,
        Function3DGeometryDrawingArcCircle = 604016,
        Function3DGeometryDrawingBSpline = 604017,
        Function3DGeometryDrawingCircleByCenterLength = 604018,
        Function3DGeometryDrawingCircleByThreePoints = 604019,
        Function3DGeometryDrawingCircleByTwoPoints = 604020,
        Function3DGeometryDrawingCircumCircle = 604021,
        Function3DGeometryDrawingCommonParallel = 604022,
        Function3DGeometryDrawingCurve = 604023,
        Function3DGeometryDrawingEllipticArc = 604024,
        Function3DGeometryDrawingEllipticPie = 604025,
        Function3DGeometryDrawingLine = 604026,
        Function3DGeometryDrawingOrthogonalPolygon = 604027,
        Function3DGeometryDrawingParallelogram = 604028,
        Function3DGeometryDrawingPoint3D = 604029,
        Function3DGeometryDrawingPolyLine = 604030,
        Function3DGeometryDrawingPolygon = 604031,
        Function3DGeometryDrawingPolygon3D = 604032,
        Function3DGeometryDrawingPolygonByLengthAngle = 604033,
        Function3DGeometryDrawingRectangle = 604034,
        Function3DGeometryDrawingRegularPolygon = 604035,
        // The functions part 041's forms and controls report.
        EditLayersOnly,
        FormProcessContainer,
        FormWorkspaceOpen,
        PrjExportFile,
        RegularSymbol2DFill,
        RegularSymbol2DLine,
        RegularSymbol2DMarker,
        RegularSymbol3DFill,
        RegularSymbol3DLine,
        RegularSymbol3DMarker,
        SelectableLayersOnly,
        SnapLayersOnly,
        StyleTemplatePicker_TextSymbolLibraryManager,
        ThreeDEditLayersOnly,
        ThreeDSelectableLayersOnly,
        ThreeDVisibleLayersOnly,
        TilteSettingProjectionFormName,
        VisibleLayersOnly,
        WindowItemsCreateGroup,
        WindowItemsHZCompose,
        WindowItemsVerzGroup,
        /// <summary>
        /// AppendColumn is a separate member from DatasetAppendColumn 139523; by the count it is
        /// 604036 + 21 = 604057.
        /// </summary>
        AppendColumn,
        /// <summary>
        /// CompactDataSource differs from CompactDatasource 73988 only in the case of one letter.
        /// C# names are case sensitive, so both exist, and this one counts to 604058.
        /// </summary>
        CompactDataSource,
        CopyDatasetAsCAD,
        CopyDatasetAsImage,
        CopyDatasetAsImageCollection,
        CopyDatasetAsLine,
        CopyDatasetAsLine3D,
        CopyDatasetAsLineM,
        CopyDatasetAsNetwork,
        CopyDatasetAsParametricLine,
        CopyDatasetAsParametricRegion,
        CopyDatasetAsPoint,
        CopyDatasetAsPoint3D,
        CopyDatasetAsRegion,
        CopyDatasetAsRegion3D,
        CopyDatasetAsText,
        CopyDatasetCAD,
        CopyDatasetGrid,
        CopyDatasetImage,
        CopyDatasetImageCollection,
        CopyDatasetLine,
        CopyDatasetLine3D,
        CopyDatasetLineM,
        CopyDatasetNetwork,
        CopyDatasetParametricLine,
        CopyDatasetParametricRegion,
        CopyDatasetPoint,
        CopyDatasetPoint3D,
        CopyDatasetRegion,
        CopyDatasetRegion3D,
        CopyDatasetTabular,
        CopyDatasetText,
        CopyDatasetsAsTabular,
        DataConvert_NewGridLayer,
        DataEditorDatasetFieldIndex,
        DataEditorDatasetFieldIndexBuild,
        DataEditorDatasetFieldIndexDeleted,
        DataEditor_AppendRow,
        DataEditor_DeleteDatasetGroup,
        DatasetComputeBounds,
        DatasetGridCalculateExtremum,
        DatasetNewGrid,
        DatasourceCopyToStruct,
        DatasourceNewUDB,
        GridIndex,
        Img_BuildPyramid,
        MultiIndex,
        NewDatasourceDB2,
        NewDatasourceImageOle,
        NewDatasourceKingBase,
        NewDatasourceOracle,
        NewDatasourceOracleSpatial,
        NewDatasourcePostgreSQL,
        NewDatasourceSQLPlus,
        NormalIndex,
        RTreeIndex,
        SpatialIndex_MultiLevelGrid,
        SpatialIndex_None,
        SpatialIndex_Quadtree,
        SpatialIndex_Rtree,
        SpatialIndex_Tile,
        System_OpenColorSchemeManager,
        /// <summary>
        /// Unknown counts to 604119. Unknow (700173) and UnKnown (700296), further down, are other
        /// members with other numbers.
        /// </summary>
        Unknown,
        ZoreIndex,
        buildPyramid,
        datasetNewCAD,
        datasetNewImageCollection,
        datasetNewLine,
        datasetNewLine3D,
        datasetNewParametricLine,
        datasetNewParametricRegion,
        datasetNewPoint,
        datasetNewPoint3D,
        datasetNewRegion,
        datasetNewRegion3D,
        datasetNewTabular,
        datasetNewText,
        /// <summary>
        /// datasetPyramidManager counts to 604134 and is a different value from
        /// DatasetPyramidManager 147976.
        /// </summary>
        datasetPyramidManager,
        newDatasetImage,
        /// <summary>
        /// none counts to 604136, not zero. A value of 0 converts to None, never to this member.
        /// </summary>
        none,
        removePyramid,
        // The functions part 010's layout window commands report.
        ButtonFillSymbol = 700001,
        ButtonGeometryProperty = 700002,
        ButtonMarkerColor = 700003,
        ButtonTextStyle = 700004,
        DocTabPageControlDocumentSelectedIndexChanged = 700005,
        FillSymbolGradientOffsetRatioX = 700006,
        FunctionID_LayoutAlignGrid = 700007,
        FunctionID_LayoutFillGradientOffsetRatioY = 700008,
        FunctionID_LayoutPaperMarginNormal = 700009,
        FunctionID_LayoutRename = 700010,
        FunctionID_LayoutSelectLine = 700011,
        FunctionID_LayoutSelectRegion = 700012,
        FunctionID_LayoutShowRuler = 700013,
        FunctionID_LayoutShowVertScrBar = 700014,
        GeoMapGridSetting = 700015,
        GeometryProperty_ArtText = 700016,
        GeometryProperty_Legend = 700017,
        GeometryProperty_MapInfo = 700018,
        GeometryProperty_NorthArrow = 700019,
        GeometryProperty_Scale = 700020,
        LayoutBackgroundColor = 700021,
        LayoutBrowserLayout = 700022,
        LayoutCreateArc = 700023,
        LayoutCreateCircle = 700024,
        LayoutCreateCustomElement = 700025,
        LayoutCreateDynamicMap = 700026,
        LayoutCreateEllipse = 700027,
        LayoutCreateFitText = 700028,
        LayoutCreateGrid = 700029,
        LayoutCreateLayoutMap = 700030,
        LayoutCreateLegend = 700031,
        LayoutCreateLine = 700032,
        LayoutCreateMap = 700033,
        LayoutCreateMulPathLines = 700034,
        LayoutCreateNorthArrow = 700035,
        LayoutCreateParalleLines = 700036,
        LayoutCreatePic = 700037,
        LayoutCreatePoint = 700038,
        LayoutCreatePolyLine = 700039,
        LayoutCreatePolygon = 700040,
        LayoutCreatePolylineWithArrow = 700041,
        LayoutCreateRectangle = 700042,
        LayoutCreateRoundRect = 700043,
        LayoutCreateRoundRectYBase = 700044,
        LayoutCreateScale = 700045,
        LayoutCreateTypeParalleLines = 700046,
        LayoutDisplayOverlap = 700047,
        LayoutGridCapture = 700048,
        LayoutGridHorizonalSpacing = 700049,
        LayoutGridSetting = 700050,
        LayoutGrids = 700051,
        LayoutHorScreenSpacing = 700052,
        LayoutHorizontalScrollBar = 700053,
        LayoutInsertTemplateMoreID = 700054,
        LayoutInsertTemplateRoadID = 700055,
        LayoutMapPan = 700056,
        LayoutMapRefresh = 700057,
        LayoutMaxDisplay = 700058,
        LayoutMinDisplay = 700059,
        LayoutObjDialogTextTemplates = 700060,
        LayoutObjOpaqueRate = 700061,
        LayoutOrientationHorizontal = 700062,
        LayoutPageEdit = 700063,
        LayoutPaperSizeA4 = 700064,
        LayoutPaperSizeLegal = 700065,
        LayoutPaperSizeLetter = 700066,
        LayoutRefresh = 700067,
        LayoutRuleBarSet = 700068,
        LayoutSaveAs = 700069,
        LayoutShowGrid = 700070,
        LayoutShowHorizontalScroll = 700071,
        LayoutShowRulerBars = 700072,
        LayoutShowRulerLines = 700073,
        LayoutShowVerticalScroll = 700074,
        LayoutSortByNameFuncId = 700075,
        LayoutStyleMarker = 700076,
        LayoutTextSize = 700077,
        LayoutVerScreenSpacing = 700078,
        LayoutView = 700079,
        LayoutViewBookmarkPreview = 700080,
        LayoutViewFillOpaqueRate = 700081,
        LayoutViewHorizontalPages = 700082,
        LayoutViewIsOverlapDisplayed = 700083,
        LayoutViewMapZoomOut = 700084,
        LayoutViewMarkerAngle = 700085,
        LayoutViewPaperSizeA5 = 700086,
        LayoutViewSaveTemplet = 700087,
        LayoutViewSelect = 700088,
        LayoutViewTemplateIsland = 700089,
        LayoutViewTemplateRegion = 700090,
        LayoutViewViewFullPage = 700091,
        LayoutView_MapLockMap = 700092,
        LayoutView_MultiPageVerticalCount = 700093,
        LayoutView_PaperFillStyle = 700094,
        LayoutVisiableBounds = 700095,
        Layout_FillGradientMode = 700096,
        Layout_GridMeshSpace = 700097,
        Layout_GridMeshType = 700098,
        Layout_NextViewIndex = 700099,
        Layout_PrintSet = 700100,
        Layout_TextOcean = 700101,
        MAP_VIEW_ENTIRE = 700102,
        MAP_VIEW_ZOOMIN_RATIO = 700103,
        MAP_VIEW_ZOOM_IN = 700104,
        ManagerLayoutViewSaveAsID = 700105,
        MapCircleSelect = 700106,
        MapFillBackColorFuncId = 700107,
        MapViewBookmarkAdd = 700108,
        MapViewBookmarkManage = 700109,
        MapViewBookmarkRemoveCurrent = 700110,
        ModifyStyleSample = 700111,
        New_LayoutView = 700112,
        Open_LayoutView = 700113,
        PageSetting = 700114,
        PaperMarginMiddleID = 700115,
        PointColorAction = 700116,
        PrintPreview = 700117,
        PrinterArray = 700118,
        RulerSettingButton = 700119,
        SelectPaperSizeTabloidFuncId = 700120,
        SetMarginNarrowFuncId = 700121,
        SetToLineDirectlyAction = 700122,
        SetVisiableBoundsFuncId = 700123,
        ToolboxStyleTemplateFill = 700124,
        layoutView_MapGridSetting = 700125,
        layout_View_ZoomToPaperHeitht = 700126,
        mapLayout_Delete = 700127,
        mapLayout_Paper_B5 = 700128,
        mapLayout_Paper_Color = 700129,
        mapLayout_Paper_Vertical = 700130,
        mapLayout_ParseElements = 700131,
        mapLayout_Print = 700132,
        mapLayout_Rename = 700133,
        mapLayout_Style_FillGradientAngle = 700134,
        mapLayout_Style_MarkerSize = 700135,
        smLayoutViewCustomMargin = 700136,
        smLayoutViewLinkFree = 700137,
        smLayoutViewTemplateProvinceSchoolMap = 700138,
        smLayoutViewZoomFree = 700139,
        /// <summary>
        /// Action_WorkspaceProperty has no number and takes 700140, one above smLayoutViewZoomFree.
        /// The count then runs on through WorkspaceSaveID at 700178 and the later blocks to frame
        /// at 700454; comment lines in between take no number.
        /// </summary>
        Action_WorkspaceProperty,
        CtrlActionDatasourceSortOpenIndex,
        CtrlActionWindowClose,
        Custom,
        DATAVIEW_CLOSECURRENTDATASET,
        DataBaseDameng,
        DataBaseKingBase,
        DataBaseODBC,
        DataBaseOracle,
        DataBaseOracleSpatial,
        DataBasePostgreSQL,
        DataBaseSQLPlus,
        DataFile,
        DataSourcePropertyID,
        DataView,
        DataViewDatasetSort,
        DataViewWorkspaceClose,
        DataWebGoogleMaps,
        DataWebOGC,
        DataWebOpenStreetMaps,
        DataWebREST,
        DataWebSuperMapCloud,
        DataWebYandexMaps,
        DatasetBaseInfoManager,
        DatasetGridInfoManager,
        DatasetImageCollectionInfoManager,
        DatasetImageInfoManager,
        DatasetSortCreateIndex,
        DatasetVectorInfoManager,
        DatasourceSortType,
        Datasource_ChangePassword,
        OpenBaiduMap,
        Ribbon_Data_ChangePassword,
        /// <summary>
        /// Unknow counts to 700140 + 33 = 700173.
        /// </summary>
        Unknow,
        WorkspaceDelete,
        WorkspaceOpenOracle,
        WorkspaceOpenSpatialDB,
        WorkspaceSaveAsSQLID,
        WorkspaceSaveID,
        // The functions part 017's commands, forms and controls report.
        AddDatasetToCurrentMap,
        AllSelectGeometry,
        AttributesWindow,
        BuildPyramid,
        CtrlActionStyleTemplateMarkerModel,
        Ctrl_ThemeDefaultOne,
        Ctrl_ThemeLabelRange4Color,
        DEFAULT_LABEL_RANGE,
        DV_CADPointSelectedGeoStyleSet,
        DV_MapControlRefreshInInvalidArea,
        DV_MeasureClearMark,
        DV_StyleXMLInput,
        EditStyleModification,
        FillGradientMode,
        FillMore,
        FillStyleTemplate,
        Fill_Symbol_FillSymbol,
        FormMapActionOutputPicture,
        FunctionIDGridValueTableCollect,
        FunctionIDLabelAlongLine,
        FunctionIDLine,
        FunctionIDMapSave,
        FunctionIDMapWindowClose,
        FunctionIDPoint,
        FunctionIDRegion,
        FunctionRunningGeometryProperty,
        FunctionRunningSaveToStyleTemplate,
        GridColorTable,
        GridSurfaceAnalysis,
        InputLayerTemplate,
        InputThemeXML,
        LayerCompleteSymbolDisplay,
        LayerCrossroadOptimized,
        LayerDisplayFilterChanged,
        LayerImageSetBrightnessTextBox,
        LayerImageSetContrastTextBox,
        LayerImageSetDisplayColorSpaceComboBox,
        LayerImageSetStretchParamsTextBox,
        LayerImageSetStretchTypeComboBox,
        LayerImageSetTransparentColorButton,
        LayerImageSetTransparentColorToleranceTextBox,
        LayerMinVisibleGeometrySizeChanged,
        LayerProperty_Grid_Bright,
        LayerProperty_Grid_Contrast,
        LayerProperty_Grid_SetColorTable,
        LayerProperty_Grid_SpecialColor,
        LayerProperty_Grid_SpecialIsTran,
        LayerProperty_Grid_SpecialValue,
        LayerSelectable,
        LayerSymbolScaleChanged,
        LayerSymbolScaled,
        LayerViewEntire,
        LayersManager,
        LineColorChangeAction_Run,
        MapMeasureAngleUnitAction_Run,
        MapMeasureDistanceUnitAction_Run,
        MapMeasureDistanceUnitAction_UpdateControl,
        MapMoveThemeGrduateSymbol,
        MapOutput,
        MapP_PropertyShow,
        MapPerformance,
        MapScale,
        MapScaleSet,
        MapSelectionGeometryViewEntire_Run,
        MapSetMapBrowseButtonSnapSetting,
        MapSetMapBrowseCheckBoxMargin,
        MapSetMapBrowseCheckBoxWheel,
        MapSetMapBrowseComboBoxSelectionMode,
        MapSetMapBrowseTextBoxSelectionTolerance,
        MapShortcutMenuWorkspaceMapRename,
        MapShotcutMenuMapRename,
        MapTemplateOutput,
        MapView,
        MapViewActionFillGradientAngle,
        MapViewActionPan,
        MapViewActionZoomIn,
        MapViewDeleteLayer,
        MapViewZoomFree2,
        MapView_DockBar_LayerProperty_Dataset,
        MapView_DockBar_LayerProperty_Editable,
        MapView_DockBar_LayerProperty_LayerCaption,
        MapView_DockBar_LayerProperty_MaxVisibleScale,
        MapView_DockBar_LayerProperty_MinVisibleScale,
        MapView_DockBar_LayerProperty_OpaqueRate,
        MapView_DockBar_LayerProperty_Selectable,
        MapView_DockBar_LayerProperty_Snapable,
        MapView_DockBar_LayerProperty_Visible,
        MapView_Maps_SortName,
        MapView_Theme_OuputTrmplate,
        MarkerMore,
        MeasureAngle,
        NewLayerGroup,
        NewMap,
        RENAME,
        RelateDataset,
        RemoveFromLayersTreeContext,
        ReverseSelectGeometry,
        SaveAsThemeTemplate,
        SaveThemeAsDataset,
        SetLayersStyle,
        Skin,
        Slard_Export_MapToDatasetImage,
        StyleFillOpaqueRate,
        StyleMakerColor,
        StyleMakerSize,
        SwitchMapAreaUnit,
        SymbolFillOpaque,
        SymbolMarkerModify,
        SymbolStyleExport,
        ThemeCreateRangeDefault,
        ThemeDotDensityDefault,
        ThemeGraduatedSymbol,
        ThemeGraphDefault,
        ThemeGridUniqueDefault,
        ThemeLabelUniformDefault,
        ThemePanel,
        ThemeUniqueWithOneClick,
        UnKnown,
        ViewBookmarkAdd,
        ViewBookmarkDelete,
        ViewBookmarkEdit,
        ViewBookmarkPreview,
        ViewRefresh,
        Visible,
        WorkspaceTreeSaveAs,
        ZoomFree,
        Zoomout,
        /// <summary>
        /// The digits in cus114 to cus144 belong to the names only. These six members count from
        /// 700306 for cus114 to 700311 for cus144.
        /// </summary>
        cus114,
        cus131,
        cus138,
        cus140,
        cus143,
        cus144,
        defaultBrush,
        e_ThemeCustomDefault,
        lineStyleTemplate,
        mapLineMeasure,
        mapSelect,
        mapViewGlobe,
        moveThemeGraphitem_id,
        refreshAtTracked_id,
        styleFillColorID,
        themeCustomTemplates,
        themeDotDensityTemplates,
        themeGraduatedSymbolTemplates,
        themeGraphTemplates,
        themeGridRange,
        themeGridRangeTemplates,
        themeGridUniqueTemplates,
        themeLabelTemplates,
        themeOutPutXML,
        themeRangeTemplates,
        themeUniqueTemplates,
        thememodify_id,
        undefine,
        zhuXiaoCaoZuo,
        /// <summary>
        /// A member name may use any Unicode letters, as this one does. Its value by the count is
        /// 700335.
        /// </summary>
        点选操作_画线命令ID,
        GlobalGeoStyleFillBackColor,
        GlobalGeoStyleLineSymbol,
        GlobalGeoStyleLineWidth,
        GlobalGeoStyleMarkerAngle,
        GlobalGeometrySelect,
        ThemeSaveAsDataset,
        LayerManager_OpenAttributeBindWindow,
        _3DLayerManager_OpenAttributeBindWindow,
        // The imports and exports part 040's dialogs report that the blocks above lack.
        DataImportVCT,
        DataImportGJB,
        DataImportGeoJson,
        DataImportSimpleJson,
        DataImportPersonalGDBVector,
        VCTExport,
        ECWExport,
        GJBExport,
        GPXExport,
        GeoJsonExport,
        OSMExport,
        PersonalGDBVectorExport,
        SimpleJsonExport,
        MrSIDExport,
        Model3DSExport,
        // The functions part 026's map editing commands report.
        BreakLineByLength,
        CBMCOLVERERROR,
        Chamfer,
        CircleByCaterLength,
        CircleByThreePoints,
        CirclePie,
        Combination,
        ConnectLine,
        ControlActionLineExtend_Run,
        ControlActionPropertyBrush_Run,
        ControlActionVectorlizeLine_Run,
        CopyForm,
        CurveTool,
        Decompose,
        Draw_RectangleByWidthHeight,
        DrawingCircle,
        DrawingRegularPolygon,
        EditCreateLine,
        EditSetting,
        EllipticPieDrawing,
        Fillet,
        FontSizeText,
        GeometryMoveObj,
        GeometryOdersDrawingCurve,
        GeometryOdersDrawingPoint,
        GeometryVertexEdit,
        HoleyRegionForm,
        InscribedEllipseDrawing,
        Intersection,
        LayerEditable,
        LayerSnapable,
        LineBreak,
        LineByParamsTool,
        LineReverseForm,
        MAPEDITOR_TEXTSTYLETEMPLATE,
        MapEditorOverallDelete,
        MapEditorOverallOffset,
        MoreTemplateText,
        NEWORTHOGONALPOLYGONJIT,
        NomalText,
        OutputToOtherData,
        /// <summary>
        /// Rotate counts to 700400 and is a separate value from MapEditRotate 353041.
        /// </summary>
        Rotate,
        Round,
        SplitByRegion,
        TEXTSTYLE_TEMPLATE,
        TemplateRoadForm,
        TemplateText,
        TextAlongLineText,
        TextModelCapitalTemplate,
        VectorlizeSetting,
        VectorlizingDrawBackward,
        VertexAdd,
        YUANJIAOJ,
        ZUOZHAOXIAN,
        circumCircle,
        commonParallel,
        copy,
        copyObject,
        createRegion_Ellipotic_Arc,
        drawArc1,
        drawLineSegment,
        drawOrthogonalPolygon,
        drawParallelogram,
        drawPolyline,
        drawingArc,
        drawingBSpline,
        drawingCircleByTwoPoints,
        drawingPolygonByLengthAngle,
        drawtext,
        eCutMap,
        eReshapeEdit,
        ellipseByAxis,
        erase,
        geometryDrawingDiamond,
        geometryDrawingParallelogramByLengthAngle,
        geometryDrawingPolyLineByLengthAngle,
        geometryDrawingRectangle,
        geometrySaveToNew,
        holeRegionGeometry,
        intersectGeometry,
        mapEditSplitLine,
        moveObj_LengthAngle,
        partialUpdate,
        redo,
        resample,
        sm_AddIn_MapClippand_Draw_Polygon,
        sm_AddIn_MapEdit_GeometryEnchanceEdit_ExplodeLine,
        sm_AddIn_MapEdit_GeometryEnchanceEdit_MoveObj,
        smooth,
        textStyleRotation,
        textStyleTemplate,
        undo,
        unionGeometry,
        vectorlizeregion,
        xorGeometry,
        frame,
        // The names the frame plugin (part 002) logs its theme and window-binding commands under.
        MODIFYTHEMESTYLE_THEMESTYLECOLOR = ThemeStyleColor,
        /// <summary>
        /// ThemeLightset takes ThemeStyle's 271105 in the same way.
        /// </summary>
        ThemeLightset = ThemeStyle,
        /// <summary>
        /// BindWindows takes BindBrowse's 278786. The next member has no number, so the count
        /// restarts from here rather than continuing from frame's 700454.
        /// </summary>
        BindWindows = BindBrowse,
        /// <summary>
        /// SpatialAnalyst_GridAnalystSetting is 278786 + 1 = 278787, the value of ProcessClose. The
        /// next three members equal ServerRelease, MapRelease and SDBUpgrade at 278788 to 278790.
        /// From CommonStatistic at 278791 onward, no explicit member shares the count.
        /// </summary>
        SpatialAnalyst_GridAnalystSetting,
        Analystlineofsight,
        Analystneighborstat,
        CalculateCurvature,
        CommonStatistic,
        CommonStatistics,
        DEMAltitudeStatistic,
        DEMSurfaceArea,
        DEMSurfacePathLine,
        DefaultValue,
        DrawRegion,
        ExtractIsoLineByPoint,
        ExtractIsoLineBySpecify,
        ExtremumAnalyst,
        FindExtremumRegion,
        FunctionID_PluginSpatialAnalyst_ConvertRasterToVector,
        FunctionID_VisibilityAnalyst,
        IDWInterpolation,
        InterpolationWithIDWParameter,
        InterpolationWithKrigingParameter,
        InterpolationWithRBFParameter,
        InterpolationWithSimpleKrigingParameter,
        InterpolationWithUniversalKrigingParameter,
        KrigingInterpolation,
        MapRasterToVector,
        /// <summary>
        /// OverlayAnalyst_Clip counts to 278787 + 25 = 278812 and is a separate value from
        /// OverlaystAnalystClip 205313.
        /// </summary>
        OverlayAnalyst_Clip,
        OverlayAnalyst_Erase,
        OverlayAnalyst_Identity,
        OverlayAnalyst_Intersect,
        OverlayAnalyst_Union,
        OverlayAnalyst_Update,
        OverlayAnalyst_XOR,
        ProfileCalculatedByPointAndLine,
        RBFInterpolation,
        SPATIALANALYST_FUNCTION_ID_CALCULATECURVATURE,
        SURFACE_EXTRACT_ISOLINE_ALL,
        SimpleKrigingInterpolation,
        Slope,
        SlopeCalculate,
        SpatialAnalysis_MultiVisibility,
        SpatialAnalysis_SurfaceVolume,
        SpatialAnalystGridCostPath,
        SpatialAnalystThinRasterMenu,
        SpatialAnalystUI_MultiVisiblity,
        SpatialAnalystUI_ZonalStatistic,
        SpatialAnalyst_CalculateProfileAnalyst,
        SpatialAnalyst_ConvertToGridAnalyst,
        SpatialAnalyst_Cost_PathLine,
        SpatialAnalyst_CutFillWithGeoAnalyst,
        SpatialAnalyst_CutFillWithGridAnalyst,
        SpatialAnalyst_MapClip_CircleClip,
        SpatialAnalyst_MapClip_PolygonClip,
        SpatialAnalyst_MapClip_RegionClip,
        SpatialAnalyst_MapClip_SelectClip,
        Statistics,
        StatisticsNeighbour,
        StatisticsNeighbourException,
        SurfaceAnalyst,
        SurfaceDistance,
        SurfaceToExtentIsoline,
        UniversalKriging,
        VectorToRaster,
        ZonalStatisticalAnalysis,
        bufferAnalyst,
        calculateColorArchive,
        spatialAnalystSurfaceIsoRegion,
        spatialAnalyst_GraphHistogram,
        statisticalAnalyst,
        surfaceIsoline,
        surfaceIsoregion,
        surfaceMeasure_area,
        surfaceMeasure_distance,
        surfaceMeasure_volume,
        surfacePathLineCreateResult,
        功能统计量绘线距离,
        CreateDatasetImageCollection,
        // The data processing plugin's records.
        ImportGridDataset_FromRaster,
        DataProcess,
        FunctionPolygonMergingLittlePolygon_Start,
        _CtrlAcitonDataAdhere,
        // The topology plugin (part 047): its line processing and its check rules.
        LineTopoFunctionID,
        TopoRuleLineCoveredByLineClass,
        TopoRuleLineCoveredByRegionBound,
        TopoRuleLineEndpointCoveredByPoint,
        TopoRuleLineExistIntersectVertex,
        /// <summary>
        /// TopoRuleLineNoDangles counts to 278867 + 5 = 278872, while TopoCheckLineNoDangles is
        /// 135437.
        /// </summary>
        TopoRuleLineNoDangles,
        TopoRuleLineNoIntersectOrInteriorTouch,
        TopoRuleLineNoIntersection,
        TopoRuleLineNoIntersectionWith,
        TopoRuleLineNoIntersectionWithRegion,
        TopoRuleLineNoOverlap,
        TopoRuleLineNoOverlapWith,
        TopoRuleLineNoPseudonodes,
        TopoRuleLineNoSelfIntersect,
        TopoRuleLineNoSelfOverlap,
        TopoRuleLineNoSharpAngle,
        TopoRuleNoMultipart,
        TopoRuleNoRedundantVertex,
        TopoRulePointBeCoveredByLineEndpoint,
        TopoRulePointContainedByRegion,
        TopoRulePointCoveredByLine,
        TopoRulePointCoveredByRegionBound,
        TopoRulePointNoContainedByRegion,
        TopoRulePointNoIdentical,
        TopoRuleRegionBoundCoveredByLine,
        TopoRuleRegionBoundCoveredByRegionBound,
        TopoRuleRegionContainPoints,
        TopoRuleRegionCoveredByRegion,
        TopoRuleRegionCoveredByRegionClass,
        TopoRuleRegionNoGaps,
        TopoRuleRegionNoOverlap,
        TopoRuleRegionNoOverlapOnBoundary,
        TopoRuleRegionNoOverlapWith,
        TopoRuleRegionNoSelfIntersection,
        TopoRuleVertexDistanceGreaterThanTolerance,
        TopoRuleVertexMatchWithEachOther,
        /// <summary>
        /// topoLine counts to 278903 and differs from TopoLine 135426 only in the case of its first
        /// letter, so it is a separate member.
        /// </summary>
        topoLine,
        MapMake_LabelFieldManager,
        MapReleasePivot,
        FormCreateNetModel,
        NETWORKANALYST_CREATETURNTABLE,
        exportSaveEventStop,
        saveResultDataset,
        SuperMap_Desktop_Export3DRouteResult,
        FacilityAnalyst3DExportDataset,
        exportFacilityAnalystResult,
        NetExportRouteForm,
        ServiceAreaSolutionDatasetResult,
        networkExportResultFormFormats,
        networkSaveResultToDataset,
        ANALYST10,
        CreateTurnConditions,
        UpdateEdgeWeight,
        FindCriticalFacilities3D,
        NetworkAnalyst3D_pipeAnalysis,
        File_Clear,
        NetworkAnalyst3DTraceAnalyst,
        /// <summary>
        /// The digits in create201477 are part of the name. Its value is 278924 by the count;
        /// 201477 belongs to NetCheckLoops.
        /// </summary>
        create201477,
        TraceFindPath,
        TraceMultiInstanceRun,
        FindClosestElement,
        FindClosestFacility,
        FindConnectedElement,
        FindLocation,
        FindMTSPPath,
        PathAnalysis,
        FindServiceArea,
        FindTSPPath,
        TraceMulti,
        TraceSingle,
        NetworkAnalyst3D_FindClosestElement,
        NetworkAnalyst3D_FindClosestFacility,
        NetworkAnalyst3D_FindConnectedElement,
        NetworkAnalyst3D_FindLocation,
        NetworkAnalyst3D_FindMTSPPath,
        NetworkAnalyst3D_FindPath,
        NetworkAnalyst3D_FindServiceArea,
        NetworkAnalyst3D_FindTSPPath,
        NetworkAnalyst3D_TraceFindPath,
        NetworkAnalyst3D_TraceMulti,
        NetworkAnalyst3D_TraceSingle,
        CreateNetModelFile,
        TraceAnalyst,
        TraceLoadModel,
        NetworkAnalystParameterSetting,
        NetworkAnalystDeleteInstance,
        NetworkAnalystSettings,
        NetworkRemoveInstance,
        NetworkPointSetting,
        TFindTSPPath,
        TFindConnected,
        findClosestFacility,
        findlocation,
        findMTSPPath,
        NetAnaly_FindPath,
        findpath3d,
        networkNewRegionService,
        NetworkAnalystPathGuide,
        topoBuildNetwork,
        NETWORKANALYST_TRACEFINDCATSEWAY,
        NetworkAnalystTraceMultiAnalyst,
        NetworkTraceAnalystSingle,
        buildNetDirectionDesktop3D,
        NetStyle3DSetting,
        NetworkAnalystInstanceSetting,
        NtALSettRuleID,
        /// <summary>
        /// TopologyBuildNetWork counts to 278973 and is a separate value from TopoBuildNetWork
        /// 135427.
        /// </summary>
        TopologyBuildNetWork,
        AltitudeEnpand3D,
        ChangeFillForegroundOpacity,
        ChangeGeoStyle3DFailed,
        CtrlAction3DTransparent,
        CtrlActionLayer3DManagerRemoveAllTerrain,
        CtrlActionLayer3DManagerRemoveGeometry,
        CtrlActionLayer3DShadowTypeAll,
        CtrlActionSaveAsScene,
        CtrlActionSceneRoutePlus,
        CtrlActionSceneRouteSlow,
        CutKML_Scene,
        DeleteKML_Scene,
        FunctionID_DataFlow_SceneWindow_LoadSceneTemplate,
        FunctionID_Scene3DLayerPicMouseEditor,
        FunctionID_SceneLine3DWidth,
        FunctionID_SceneOutput,
        FunctionID_Scene_Layer3DManager_MinVisibleAltitude,
        FunctionID_Scene_Layer3DManager_RemoveAllGeomtry,
        FunctionID_Scene_Layer3DSetting_GeometryBottomAltitudeField,
        FunctionRun_RealspaceView_Scene_3DIsTranparent,
        GlobalImageTransparency,
        ImageSaveAs,
        KmlFeature2DAddPoint,
        KmlFeature3DAddImageOverlay,
        Layer3DManagerDeleteAllLayers,
        Layer3DManagerLayer3DKMLAddGroup,
        Layer3DManagerLayer3DKMLPaster,
        Layer3DManagerLayer3DKMLSave,
        Layer3DManagerMarker3DColor,
        Layer3DMaxVisibleDistance,
        Layer3DMenu_Property_MinVisibleDistance,
        Layer3D_KML_Copy,
        LayerLayoutMinus,
        LayerLayoutOpen,
        LineSymbolSetting,
        Marker3DIconFileClear,
        /// <summary>
        /// NULL is an ordinary member name, not a null reference and not zero; it counts to 279010.
        /// </summary>
        NULL,
        RealspaceLayerManagerRename,
        Realspace_SceneTemplateOutputNew,
        SaveKML_Scene,
        SceneGeometryFlying,
        SceneGeometryFlyingCircle,
        SceneGeometryPlay,
        SceneGlobalImage,
        SceneLayerStyle,
        SceneSortByName,
        SceneState_OpenModelFile,
        Scene_Draw3DRegion,
        Scene_NewKML,
        SetLayer3DFilterPixelSize,
        SetMarker3DIconFile,
        SettingUnderGroundMode,
        TransparentColorTolerance,
        WorkspaceSceneRename,
        nrt_ctrl_layer3dstage_altitudeMode_id,
        nrt_ctrl_manager3dstage_outPutThemeXML_id,
        nrt_ctrl_manager3dstage_removeLayer_id,
        nrt_ctrl_scene_kml_id,
        nrt_ctrl_scene_template_id,
        realSpace3DMarker3DIconFile,
        realSpace3DMarker3DSize,
        scene_FillColor,
        scene_FillMode,
        scene_layer3dManager_zoomToLayer,
        AUTOMAP,
        MapMake_AutoMapMaking,
        SmartMapping_AttributeApply,
        ASSISTANCE_TRANSFORM_INPUT,
        /// <summary>
        /// BatchTranformation, spelled as it stands, counts to 279042 and is a separate member from
        /// BatchTransformation 131074.
        /// </summary>
        BatchTranformation,
        COMMON_TRANSFORMWINDOW_COMPUTEERROR,
        COMMON_TRANSFORMWINDOW_SAVEPARAMETER,
        COMMON_TRANSFORMWINDOW_SETMODE,
        ConvertLine2DToLine3D,
        ConvertLine3DToLine2D,
        ConvertLineMToLine,
        ConvertLineToPoint,
        ConvertLineToRegion,
        ConvertNetToLine,
        ConvertNetToPoint,
        ConvertPnt2DToPnt3D,
        ConvertPnt3DToPnt2D,
        ConvertRegion2DToRegion3D,
        ConvertRegion3DToRegion2D,
        ConvertRegionToLine,
        ConvertRegionToPoint,
        ConvertTableToPoint,
        ConvertTextToPoint,
        DataConversion,
        DataConversion_Text_TextToField,
        DatasetForm_DatasetTransformation,
        DesktopCADToGISID,
        EDITOR_RULER,
        FormTransformationClose,
        GISToCAD,
        ModelCacheUpgradeFromFile,
        SDBToUDB,
        Spatial_Query,
        SuperMapConvertFieldToText,
        SuperMapConvertPointToLine,
        Transformation,
        _DataConversion_CadGis,
        _DataConversion_GisCad,
        _DataConversion_TextToField,
        textToField,
        Docking,
        FunctionRealspace_OpenRenderingWithMultiResolution,
        FunctionRealspace_SetIsSetTransparentColor,
        FunctionRealspace_SetTransparentColorTolerance,
        FunctionRealspace_SetTransparentRate,
        GeometryProperty,
        LineObjectTemplate,
        RVDeleteSceneRoute,
        RealspaceViewDeleteRoute,
        RealspaceViewRoam,
        RealspaceViewRoamStop,
        Realspace_SceneRoutePlay,
        RefreshScene,
        SET_SCENEROUTECTRL_ACCELERATE,
        SET_SCENEROUTECTRL_PROGRESSBAR,
        SET_SCENEROUTECTRL_SLOWDOWN,
        SceneSelection_Symbol3DMarker,
        _3d_advancedMarker,
        addMapIntoSceneMenu,
        datasetAddtoScene,
        saveScene,
        sceneCloseWindow,
        AddDataCacheFiles,
        AddFilesCache,
        AddKMLFeatureToScene,
        AddLocalCacheFiles,
        AddMBTileFiles,
        AddSQLITECacheFiles,
        C_RecordFunctionLayer3DManagerLayer3DKMLDelContent,
        C_RecordFunctionSceneAreaUnit,
        CtrlActionLayer3DGeoStyle3DFill,
        CtrlActionLayer3DGeoStyle3DLine,
        CtrlActionLayer3DGeoStyle3DPoint,
        CtrlActionSceneRouteSaveAs,
        FunctionID_DataFlow_SceneWindow_Rename,
        FunctionID_SceneLightOpen,
        FunctionID_SceneLoadScreenPicture,
        FunctionID_SceneRouteOpen,
        FunctionID_SceneSunVisible,
        FunctionID_SceneUndergroundDepth,
        Layer3DManagerInputStyle3DXML,
        Layer3DManagerLoadLayer3D,
        Layer3DManagerSaveAsStyle3DTemplate,
        Layer3DMenu_Open_OpenIServerTerrainLayer3D,
        Layer3DMenu_SceneRoute_CreateSceneRouteByObjectFly,
        Layer3DMenu_SceneRoute_FlyLoop,
        Layer3DMenu_SceneRoute_FlyStop,
        Layer3DMenu_SceneRoute_Start,
        Layer3D_SaveAsTheme3DTemplate,
        LayerThemeRead,
        MeasureScene,
        O_3DMeasureArea,
        ObjectExplorer,
        RVOpenIServerTerrainLayer3D,
        RealspaceViewSettingSpeedUnit,
        RealspaceViewShowRouteLabel,
        Realspace_Export_3DLayerTempate,
        Realspace_OpenAllFolders,
        Realspace_SceneRouteHeadingLock,
        Realspace_SceneRouteManagerNew,
        Realspace_Style3DTemplate_Fill,
        Realspace_ThemeLabel,
        ResultStatistics,
        SceneLayerManagerEditable,
        SceneLayerManagerVisible,
        SceneModel,
        SceneNewScene,
        SceneRouteFollowRoute,
        SceneRouteUnit,
        SceneScreenMarker,
        SceneSunManager,
        SceneUnderground,
        Scene_Open_GeoPropManager,
        SetLayer3DManagerSelectableLayers,
        Show_SceneLayer3DsManager,
        StyleXMLOutPut,
        Theme3DGraph,
        ThemeCustom,
        WorkspaceManage_Iserver_ShowIserverScene,
        d3LayersIServerLayer,
        fidLayer3DDisplayMode,
        fidLayer3DProperty,
        fidThemeCustom3DDefault,
        formScene,
        realSpace3DAddIServerLayer,
        realSpace3DSelect,
        sceneBrowserMap,
        sceneBrowserScene,
        sceneRouteShowLine,
        scene_createThemeRange3d,
        /// <summary>
        /// OSGBSlice is the last member and counts to 279168. A member appended after it without a
        /// number would take 279169, and the count would meet no explicit value before MapSelect at
        /// 332033.
        /// </summary>
        OSGBSlice,
    }
}
