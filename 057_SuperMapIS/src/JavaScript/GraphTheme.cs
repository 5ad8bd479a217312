using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
#if !DOTNET_2_0
    [AJAXClass(Namespace ="SuperMap.JavaScript.CartoGraphics", ClassName="GraphTheme",Description="统计专题图")]//!DOTNET2
#endif
    public class GraphTheme
    {
        #region 变量定义
        /// <summary>
        /// 传入方法的专题图名
        /// </summary>
        public string caption;

        /// <summary>
        /// 专题图的计算字段
        /// </summary>
        public string[] expressions;

        /// <summary>
        /// 图表风格列表
        /// </summary>
        public Style[] graphStyles;

        /// <summary>
        /// 统计专题图中图表大小模式
        /// </summary>
        public int graduatedMode;

        /// <summary>
        /// 统计专题图的类型
        /// </summary>
        public int graphType;

        /// <summary>
        /// 线条颜色
        /// </summary>
        public int lineColor;

        /// <summary>
        /// 统计专题图允许显示的最大的和
        /// </summary>
        public double maxSumSize;

        /// <summary>
        /// 统计专题图允许显示的最小的和
        /// </summary>
        public double minSumSize;

        /// <summary>
        /// 是否显示坐标轴
        /// </summary>
        public bool showAxes;

        /// <summary>
        /// 统计专题图是否可用
        /// </summary>
        public bool enabled;

        /// <summary>
        /// 坐标轴标注的文本风格
        /// </summary>
        public TextStyle axesTextStyle;

        /// <summary>
        /// 图表项中共计值得显示格式
        /// </summary>
        public int itemTextFormat;

        /// <summary>
        /// 图表项文本风格
        /// </summary>
        public TextStyle itemTextStyle;

        /// <summary>
        /// 是否显示坐标轴的文本
        /// </summary>
        public bool showAxesText;

        /// <summary>
        /// 是否显示坐标轴的网格
        /// </summary>
        public bool showAxisGrid;

        /// <summary>
        /// 是否显示图表项对应的文本
        /// </summary>
        public bool showItemText;

        /// <summary>
        /// 是否自动排布统计专题图
        /// </summary>
        public bool enableFlow;

        /// <summary>
        /// 图表项的标识
        /// </summary>
        public string[] itemCaptions;

        /// <summary>
        /// 统计专题图是否置顶
        /// </summary>
        public bool onTop;

        /// <summary>
        /// 查询图层时使用的过滤条件
        /// </summary>
        public string filter;

        /// <summary>
        /// 统计专题图字段的外数据参数
        /// </summary>
        public ForeignDataParam foreignDataParam;

        /// <summary>
        /// 专题图的最大显示比例尺，0.0 表示没有限制
        /// </summary>
        public double maxScale;

        /// <summary>
        /// 专题图库的最小显示比例尺，0.0 表示没有限制
        /// </summary>
        public double minScale;

        /// <summary>
        /// 表达式为字段名，专题图X偏移量从该字段对应的值获得，默认值为Undefined
        /// </summary>
        public string offsetXExpression;

        /// <summary>
        /// 表达式为字段名，专题图Y偏移量从该字段对应的值获得，默认值为Undefined
        /// </summary>
        public string offsetYExpression;

        /// <summary>
        /// 当前的专题图中是否要求所有的图例都使用相同偏移量
        /// </summary>
        public bool offsetFixed;

        /// <summary>
        /// 是否显示用于区分水平轴上各项的文本，仅当图表类型为直方图或直方面积统计图有效
        /// </summary>
        public bool showXAxisText;

        /// <summary>
        /// 直方图中显示的柱子宽度，单位为设备坐标，缺省宽度为1
        /// </summary>
        public double barWidth;

        /// <summary>
        /// 是否显示统计图指引线
        /// </summary>
        public bool showLeaderLines;

        /// <summary>
        /// 指引线风格
        /// </summary>
        public Style leaderLineStyle;

        /// <summary>
        /// 图表是否固定大小
        /// </summary>
        public bool fixedGraph;
        #endregion

        /// <summary>
        /// 将指定统计专题图对象转换为统计专题图。
        /// </summary>
        /// <param name="themeR">统计专题图对象</param>
        /// <returns>统计专题图</returns>
        public static GraphTheme ConvertFrom(SuperMap.IS.Utility.GraphTheme themeR)
        {
            if (themeR == null)
            {
                return null;
            }
            GraphTheme theme = new GraphTheme();
            theme.axesTextStyle = TextStyle.ConvertFrom(themeR.AxesTextStyle);
            theme.caption = themeR.Caption;
            theme.enableFlow = themeR.EnableFlow;
            theme.expressions = themeR.Expressions;
            theme.graduatedMode =(int) themeR.GraduatedMode;
            if (themeR.GraphStyles != null)
            {
                int length = themeR.GraphStyles.Length;
                if (length > 0)
                {
                    theme.graphStyles = new Style[length];
                    for (int i = 0; i < length;i++ )
                    {
                        theme.graphStyles[i] = Style.ConvertFrom(themeR.GraphStyles[i]);
                    }
                }
            }
            theme.graphType = (int)themeR.GraphType;
            theme.itemCaptions = themeR.ItemCaptions;
            theme.itemTextFormat = (int)themeR.ItemTextFormat;
            theme.itemTextStyle = TextStyle.ConvertFrom(themeR.ItemTextStyle);
            theme.lineColor = themeR.LineColor;
            theme.maxSumSize = themeR.MaxSumSize;
            theme.minSumSize = themeR.MinSumSize;
            theme.showAxes = themeR.ShowAxes;
            theme.showAxesText = themeR.ShowAxesText;
            theme.showAxisGrid = themeR.ShowAxisGrid;
            theme.showItemText = themeR.ShowItemText;

            theme.enabled = themeR.Enabled;
            theme.onTop = themeR.OnTop;
            theme.filter = themeR.Filter;
            theme.foreignDataParam = ForeignDataParam.ConvertFrom(themeR.ForeignDataParam);
            theme.maxScale = themeR.MaxScale;
            theme.minScale = themeR.MinScale;
            theme.offsetFixed = themeR.OffsetFixed;
            theme.offsetXExpression = themeR.OffsetXExpression;
            theme.offsetYExpression = themeR.OffsetYExpression;
            theme.showXAxisText = themeR.ShowXAxisText;

            theme.barWidth = themeR.BarWidth;
            theme.showLeaderLines = themeR.ShowLeaderLines;
            theme.leaderLineStyle = Style.ConvertFrom(themeR.LeaderLineStyle);
            theme.fixedGraph = themeR.FixedGraph;
            return theme;
        }

        /// <summary>
        /// 将指定统计专题图转换为统计专题图对象
        /// </summary>
        /// <param name="themeJ">统计专题图</param>
        /// <returns>统计专题图对象</returns>
        public static SuperMap.IS.Utility.GraphTheme ConvertTo(GraphTheme themeJ)
        {
            if (themeJ == null)
            {
                return null;
            }
            SuperMap.IS.Utility.GraphTheme theme = new SuperMap.IS.Utility.GraphTheme();
            theme.AxesTextStyle = TextStyle.ConvertTo(themeJ.axesTextStyle);
            theme.Caption = themeJ.caption;
            theme.EnableFlow = themeJ.enableFlow;
            theme.Expressions = themeJ.expressions;
            theme.GraduatedMode = (SuperMap.IS.Utility.GraduatedMode)themeJ.graduatedMode;
            if (themeJ.graphStyles != null)
            {
                int length = themeJ.graphStyles.Length;
                if (length > 0)
                {
                    theme.GraphStyles = new SuperMap.IS.Utility.Style[length];
                    for (int i = 0; i < length; i++)
                    {
                        theme.GraphStyles[i] = Style.ConvertTo(themeJ.graphStyles[i]);
                    }
                }
            }
            theme.GraphType = (SuperMap.IS.Utility.GraphType)themeJ.graphType;
            theme.ItemCaptions = themeJ.itemCaptions;
            theme.ItemTextFormat = (SuperMap.IS.Utility.GraphTextFormat)themeJ.itemTextFormat;
            theme.ItemTextStyle = TextStyle.ConvertTo(themeJ.itemTextStyle);
            theme.LineColor = themeJ.lineColor;
            theme.MaxSumSize = themeJ.maxSumSize;
            theme.MinSumSize = themeJ.minSumSize;
            theme.ShowAxes = themeJ.showAxes;
            theme.ShowAxesText = themeJ.showAxesText;
            theme.ShowAxisGrid = themeJ.showAxisGrid;
            theme.ShowItemText = themeJ.showItemText;
            theme.Enabled = themeJ.enabled;
            theme.OnTop = themeJ.onTop;
            theme.Filter = themeJ.filter;
            theme.ForeignDataParam = ForeignDataParam.ConvertTo(themeJ.foreignDataParam);
            theme.MaxScale = themeJ.maxScale;
            theme.MinScale = themeJ.minScale;
            theme.OffsetFixed = themeJ.offsetFixed;
            theme.OffsetXExpression = themeJ.offsetXExpression;
            theme.OffsetYExpression = themeJ.offsetYExpression;
            theme.ShowXAxisText = themeJ.showXAxisText;

            theme.BarWidth = themeJ.barWidth;
            theme.ShowLeaderLines = themeJ.showLeaderLines;
            theme.LeaderLineStyle = Style.ConvertTo(themeJ.leaderLineStyle);
            theme.FixedGraph = themeJ.fixedGraph;

            return theme;
        }
    }
}
