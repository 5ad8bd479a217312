using ISUtility = SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
#if !DOTNET_2_0
    [AJAXClass(Namespace ="SuperMap.JavaScript.CartoGraphics", ClassName="LabelTheme",Description="标签专题图对象")]//!DOTNET2
#endif
    public class LabelTheme
    {
        /// <summary>
        /// 专题图名
        /// </summary>
        public string caption;

        /// <summary>
        /// 表达式，格式为：字段名统计类型@数据集名@数据源
        /// </summary>
        public string expression;

        /// <summary>
        /// 标签样式
        /// </summary>
        public TextStyle display;

        /// <summary>
        /// 标签专题图是否启用
        /// </summary>
        public bool enabled;

        /// <summary>
        /// 该属性暂时保留
        /// </summary>
        public bool alongLine;

        /// <summary>
        /// 标签是否以曲线排布
        /// </summary>
        public bool enableFlow;

        /// <summary>
        /// 标签的角度是否固定，如果为false，则标签排布的方向将自动（例如始终沿线方向）
        /// </summary>
        public bool fixedAngle;

        /// <summary>
        /// 当前表达式是否为文字注记的字段
        /// </summary>
        public bool isTextExpression;

        /// <summary>
        /// 专题图是否位于地图上方，true表示专题图显示在图层内可编辑要素的上方
        /// </summary>
        public bool onTop;

        /// <summary>
        /// 查询过性图层时使用的过滤条件
        /// </summary>
        public string filter;

        /// <summary>
        /// 是否忽略地图中的小图形，以减少地图上标签的数量
        /// </summary>
        public bool ignoreSmallObject;

        /// <summary>
        /// 单行文字注记显示的最大长度（对文字注记有效）
        /// </summary>
        public int singleLineCharCount;

        /// <summary>
        /// 当标签专题图显示属性取Field时，Display的值来自该字段值对应的文字风格中
        /// </summary>
        public int textControlMode;

        /// <summary>
        /// 仅当Alongline属性值为true时有效，表示是否要求同一条路上的标签固定距离排布
        /// </summary>
        public bool fixedRepeatLength;

        /// <summary>
        /// 仅当fixedRepeatLength属性值为true时有效，表示标签间固定间隔长度，单位为当前地图的单位
        /// </summary>
        public double repeatLength;

        /// <summary>
        /// 仅当Alongline属性值为true时有效，表示同一条路上的标签的间距,系数与TextStyles的大小的乘积表示间距实际值，单位为图层单位
        /// </summary>
        public double textSpacing;

        /// <summary>
        /// 标签显示格式
        /// </summary>
        public string numericFormat;

        /// <summary>
        /// 文本参考的背景形状
        /// </summary>
        public int backShape;

        /// <summary>
        /// 当BackShape为TextBackShape.Square时，用于返回或设置标签参考的背景样式
        /// </summary>
        public Style backStyle;

        /// <summary>
        /// 使用标签显示时的要素最大数量
        /// </summary>
        public int maxObjectCount;

        /// <summary>
        /// 线要素的抽稀方向
        /// </summary>
        public int lineDirection;

        /// <summary>
        /// 标签注记字段的外数据参数
        /// </summary>
        public ForeignDataParam foreignDataParam;

        /// <summary>
        /// 专题图的最大显示比例尺，0.0 表示没有限制
        /// </summary>
        public double maxScale;

        /// <summary>
        /// 专题图的最小显示比例尺，0.0 表示没有限制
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
        /// 当前的标签专题图中是否要求所有的标签都使用相同偏移量
        /// </summary>
        public bool offsetFixed;

        /// <summary>
        /// 是否自动避免重叠，True表示分配到专题图中的文本会自动分析位置，以试图避免相互重叠或被其它要素覆盖
        /// </summary>
        public bool autoAvoidOverlapped;

        /// <summary>
        /// 自动标签避让优先级，标签避让优先级的设置包括对象类型优先级和字段优先级两种，使用该优先进行避让，优先级越大越有限使用设置
        /// </summary>
        public LabelAvoidPriority autoAvoidPriority;

        /// <summary>
        /// 标注在置顶图层中的优先级
        /// </summary>
        public int onTopPriority;

        /// <summary>
        /// 将指定标签专题图对象转换为标签专题图。
        /// </summary>
        /// <param name="themeR">标签专题图对象</param>
        /// <returns>标签专题图</returns>
        public static LabelTheme ConvertFrom(ISUtility.LabelTheme themeR)
        {
            if (themeR == null)
            {
                return null;
            }
            LabelTheme theme = new LabelTheme();

            theme.alongLine = themeR.AlongLine;
            theme.caption = themeR.Caption;
            theme.display = TextStyle.ConvertFrom(themeR.Display);
            theme.enableFlow = themeR.EnableFlow;
            theme.expression = themeR.Expression;
            theme.fixedAngle = themeR.FixedAngle;
            theme.enabled = themeR.Enabled;

            theme.isTextExpression = themeR.IsTextExpression;
            theme.onTop = themeR.OnTop;
            theme.filter = themeR.Filter;
            theme.ignoreSmallObject = themeR.IgnoreSmallObject;
            theme.singleLineCharCount = themeR.SingleLineCharCount;
            theme.textControlMode = (int)themeR.TextControlMode;
            theme.fixedRepeatLength = themeR.FixedRepeatLength;
            theme.repeatLength = themeR.RepeatLength;
            theme.textSpacing = themeR.TextSpacing;
            theme.numericFormat = themeR.NumericFormat;
            theme.backShape = (int)themeR.BackShape;
            theme.backStyle = Style.ConvertFrom(themeR.BackStyle);
            theme.maxObjectCount = themeR.MaxObjectCount;
            theme.lineDirection = (int)themeR.LineDirection;
            theme.foreignDataParam = ForeignDataParam.ConvertFrom(themeR.ForeignDataParam);
            theme.maxScale = themeR.MaxScale;
            theme.minScale = themeR.MinScale;
            theme.offsetXExpression = themeR.OffsetXExpression;
            theme.offsetYExpression = themeR.OffsetYExpression;
            theme.offsetFixed = themeR.OffsetFixed;
            theme.autoAvoidOverlapped = themeR.AutoAvoidOverlapped;
            theme.autoAvoidPriority = LabelAvoidPriority.ConvertFrom(themeR.AutoAvoidPriority);
            theme.onTopPriority = themeR.OnTopPriority;
            return theme;
        }

        /// <summary>
        /// 将指定标签专题图转换为标签专题图对象
        /// </summary>
        /// <param name="themeJ">标签专题图</param>
        /// <returns>标签专题图对象</returns>
        public static ISUtility.LabelTheme ConvertTo(LabelTheme themeJ)
        {
            if (themeJ == null)
            {
                return null;
            }
            ISUtility.LabelTheme theme = new ISUtility.LabelTheme();
            theme.AlongLine = themeJ.alongLine;
            theme.Caption = themeJ.caption;
            theme.Display = TextStyle.ConvertTo(themeJ.display);
            theme.EnableFlow = themeJ.enableFlow;
            theme.Expression = themeJ.expression;
            theme.FixedAngle = themeJ.fixedAngle;
            theme.Enabled = themeJ.enabled;

            theme.IsTextExpression = themeJ.isTextExpression;
            theme.OnTop = themeJ.onTop;
            theme.Filter = themeJ.filter;
            theme.IgnoreSmallObject = themeJ.ignoreSmallObject;
            theme.SingleLineCharCount = themeJ.singleLineCharCount;
            theme.TextControlMode = (ISUtility.TextControlMode)themeJ.textControlMode;
            theme.FixedRepeatLength = themeJ.fixedRepeatLength;
            theme.RepeatLength = themeJ.repeatLength;
            theme.TextSpacing = themeJ.textSpacing;
            theme.NumericFormat = themeJ.numericFormat;
            theme.BackShape = (ISUtility.TextBackShape)themeJ.backShape;
            theme.BackStyle = Style.ConvertTo(themeJ.backStyle);
            theme.MaxObjectCount = themeJ.maxObjectCount;
            theme.LineDirection = (ISUtility.LabelLineDirection)themeJ.lineDirection;
            theme.ForeignDataParam = ForeignDataParam.ConvertTo(themeJ.foreignDataParam);
            theme.MaxScale = themeJ.maxScale;
            theme.MinScale = themeJ.minScale;
            theme.OffsetXExpression = themeJ.offsetXExpression;
            theme.OffsetYExpression = themeJ.offsetYExpression;
            theme.OffsetFixed = themeJ.offsetFixed;
            theme.AutoAvoidOverlapped = themeJ.autoAvoidOverlapped;
            theme.AutoAvoidPriority = LabelAvoidPriority.ConvertTo(themeJ.autoAvoidPriority);
            theme.OnTopPriority = themeJ.onTopPriority;
            return theme;
        }
    }
}
