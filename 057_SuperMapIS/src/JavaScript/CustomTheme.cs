using ISUtility = SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
#if !DOTNET_2_0
    [AJAXClass(Namespace="SuperMap.JavaScript.CartoGraphics", ClassName="CustomTheme",Description="自定义专题图")]//!DOTNET2
#endif
    public class CustomTheme
    {
        /// <summary>
        /// 专题图是否可用
        /// </summary>
        public bool enabled;

        /// <summary>
        /// 专题图的标识
        /// </summary>
        public string caption;

        /// <summary>
        /// 查询时使用的过滤条件
        /// </summary>
        public string filter;

        /// <summary>
        /// 画刷背景颜色来源字段
        /// </summary>
        public string brushBackColorField;

        /// <summary>
        /// 画刷中点来源于字段的X坐标,0坐标为中心,向右为正,单位为地图单位
        /// </summary>
        public string brushCenterOffsetXField;
  
        /// <summary>
        /// 画刷中点来源于字段的Y坐标,0坐标为中心,向上为正,单位为地图单位
        /// </summary>
        public string brushCenterOffsetYField;

        /// <summary>
        /// 画刷背景颜色来源字段的名称
        /// </summary>
        public string brushColorField;

        /// <summary>
        /// 画刷渐变方向来源字段的名称
        /// </summary>
        public string brushGradientAngleField;

        /// <summary>
        /// 画刷渐变方式来源字段的名称
        /// </summary>
        public string brushGradientTypeField;

        /// <summary>
        /// 画刷背景不透明度来源字段的名称
        /// </summary>
        public string brushOpaqueRateField;

        /// <summary>
        /// 画刷填充风格来源字段的名称
        /// </summary>
        public string brushStyleField;

        /// <summary>
        /// 画笔颜色来源字段的名称
        /// </summary>
        public string penColorField;

        /// <summary>
        /// 画笔风格来源字段的名称
        /// </summary>
        public string penStyleField;

        /// <summary>
        /// 画笔宽度来源字段的名称
        /// </summary>
        public string penWidthField;

        /// <summary>
        /// 标记符旋转角度来源于字段的名称
        /// </summary>
        public string symbolRotationField;

        /// <summary>
        /// 标记符宽度来源字段的名称
        /// </summary>
        public string symbolSizeField;

        /// <summary>
        /// 标记符类型来源字段的名称
        /// </summary>
        public string symbolStyleField;

        /// <summary>
        /// 专题图的最大显示比例尺，0.0 表示没有限制
        /// </summary>
        public double maxScale;

        /// <summary>
        /// 专题图的最小显示比例尺，0.0 表示没有限制
        /// </summary>
        public double minScale;

        /// <summary>
        /// 将指定自定义专题图对象转换为自定义专题图
        /// </summary>
        /// <param name="themeR">自定义专题图对象</param>
        /// <returns>自定义专题图</returns>
        public static CustomTheme ConvertFrom(ISUtility.CustomTheme themeR)
		{
			if(themeR==null)
			{
				return null;
			}
			CustomTheme theme=new CustomTheme();
			theme.caption=themeR.Caption;
			theme.enabled=themeR.Enabled;
			theme.filter=themeR.Filter;
			theme.brushBackColorField=themeR.BrushBackColorField;
			theme.brushCenterOffsetXField=themeR.BrushCenterOffsetXField;
			theme.brushCenterOffsetYField=themeR.BrushCenterOffsetYField;
			theme.brushColorField=themeR.BrushColorField;
			theme.brushGradientAngleField=themeR.BrushGradientAngleField;
			theme.brushGradientTypeField=themeR.BrushGradientTypeField;
			theme.brushOpaqueRateField=themeR.BrushOpaqueRateField;
			theme.brushStyleField=themeR.BrushStyleField;
			theme.penColorField=themeR.PenColorField;
			theme.penStyleField=themeR.PenStyleField;
			theme.penWidthField=themeR.PenWidthField;
			theme.symbolRotationField=themeR.SymbolRotationField;
			theme.symbolSizeField=themeR.SymbolSizeField;
			theme.symbolStyleField=themeR.SymbolStyleField;
			theme.maxScale=themeR.MaxScale;
			theme.minScale=themeR.MinScale;
			return theme;

		}

		/// <summary>
		/// 将指定自定义专题图对象转换为自定义专题图对象
		/// </summary>
		/// <param name="themeJ">自定义专题图</param>
		/// <returns>自定义专题图对象</returns>
		public static ISUtility.CustomTheme ConvertTo(CustomTheme themeJ)
		{
			if(themeJ==null)
			{
                return null;
			}
            ISUtility.CustomTheme theme = new ISUtility.CustomTheme();
			theme.Caption=themeJ.caption;
			theme.Enabled=themeJ.enabled;
			theme.Filter=themeJ.filter;
			theme.BrushBackColorField=themeJ.brushBackColorField;
			theme.BrushCenterOffsetXField=themeJ.brushCenterOffsetXField;
			theme.BrushCenterOffsetYField=themeJ.brushCenterOffsetYField;
			theme.BrushColorField=themeJ.brushColorField;
			theme.BrushGradientAngleField=themeJ.brushGradientAngleField;
			theme.BrushGradientTypeField=themeJ.brushGradientTypeField;
			theme.BrushOpaqueRateField=themeJ.brushOpaqueRateField;
			theme.BrushStyleField=themeJ.brushStyleField;
			theme.PenColorField=themeJ.penColorField;
			theme.PenStyleField=themeJ.penStyleField;
			theme.PenWidthField=themeJ.penWidthField;
			theme.SymbolRotationField=themeJ.symbolRotationField;
			theme.SymbolSizeField=themeJ.symbolSizeField;
			theme.SymbolStyleField=themeJ.symbolStyleField;
			theme.MaxScale=themeJ.maxScale;
			theme.MinScale=themeJ.minScale;
			return theme;
		}
    }
}
