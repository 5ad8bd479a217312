using ISUtility = SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
#if !DOTNET_2_0
    [AJAXClass(Namespace="SuperMap.JavaScript.CartoGraphics", ClassName="Highlight",Description="用于创建地图高亮风格的对象")]//!DOTNET2
#endif
	public class Highlight
	{
		/// <summary>
		/// 是否强制使用默认的风格进行高亮显示（线、面、点对象是否使用默认的高亮风格）
		/// </summary>
        public bool forceUseDefaultStyles;

		/// <summary>
		/// 是否显示高亮查询区域
		/// </summary>
        public bool highlightQueryArea;

		/// <summary>
		/// 是否显示高亮查询结果区域
		/// </summary>
        public bool highlightResult;

		/// <summary>
		/// 高亮线的风格
		/// </summary>
        public Style lineStyle;

		/// <summary>
		/// 高亮点的风格
		/// </summary>
        public Style pointStyle;

		/// <summary>
		/// 高亮框的风格
		/// </summary>
        public Style queryAreaStyle;

		/// <summary>
		/// 高亮面的风格
		/// </summary>
        public Style regionStyle;

		/// <summary>
		/// 高亮注记要素的风格
		/// </summary>
        public TextStyle textStyle;

        public Highlight()
        {
        }

        /// <summary>
        /// 将指定地图高亮对象转换为地图高亮对象。
        /// </summary>
        /// <param name="hlR">地图高亮对象</param>
        /// <returns>地图高亮对象</returns>
		public static Highlight ConvertFrom(ISUtility.Highlight hlR)
		{
			if(hlR==null)
			{
				return null;
			}
			Highlight hl=new Highlight();
			hl.forceUseDefaultStyles=hlR.ForceUseDefaultStyles;

			hl.highlightQueryArea=hlR.HighlightQueryArea;
			hl.highlightResult=hlR.HighlightResult;

			hl.lineStyle =Style.ConvertFrom( hlR.LineStyle);
			hl.pointStyle=Style.ConvertFrom(hlR.PointStyle);
			hl.queryAreaStyle=Style.ConvertFrom(hlR.QueryAreaStyle);
			hl.regionStyle=Style.ConvertFrom(hlR.RegionStyle);
			hl.textStyle=TextStyle.ConvertFrom(hlR.TextStyle);
			
			return hl;
		}

		/// <summary>
		/// 将指定地图高亮方式对象转换为地图高亮方式对象
		/// </summary>
		/// <param name="hlJ">地图高亮方式对象</param>
		/// <returns>地图高亮方式对象</returns>
		public static ISUtility.Highlight ConvertTo(Highlight hlJ)
		{
			if(hlJ==null)
			{
				return null;
			}
			ISUtility.Highlight hl=new ISUtility.Highlight();
			hl.ForceUseDefaultStyles=hlJ.forceUseDefaultStyles;
			hl.HighlightQueryArea=hlJ.highlightQueryArea;
			hl.HighlightResult=hlJ.highlightResult;
			hl.LineStyle=Style.ConvertTo(hlJ.lineStyle);
			hl.PointStyle=Style.ConvertTo(hlJ.pointStyle);
			hl.QueryAreaStyle=Style.ConvertTo(hlJ.queryAreaStyle);
			hl.RegionStyle=Style.ConvertTo(hlJ.regionStyle);
            hl.TextStyle = TextStyle.ConvertTo(hlJ.textStyle);
			return hl;
		}
    }
}
