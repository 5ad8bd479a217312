namespace SuperMap.IS.JavaScript
{
#if !DOTNET_2_0
    [AJAXClass(Namespace ="SuperMap.JavaScript.CartoGraphics", ClassName="GridRangeTheme",Description="栅格分段专题图")]//!DOTNET2
#endif
    public class GridRangeTheme
    {
        /// <summary>
        /// 专题图名
        /// </summary>
        public string caption;

        /// <summary>
        /// 分段点
        /// </summary>
        public double[] breakValues;

        /// <summary>
        /// 各分段的标识
        /// </summary>
        public string[] itemCaptions;

        /// <summary>
        /// 各分段的显示风格
        /// </summary>
        public int[] displays;

        /// <summary>
        /// 专题图是否启用
        /// </summary>
        public bool enabled;

        /// <summary>
        /// 将指定的值分段专题图对象转换为值分段专题图
        /// </summary>
        /// <param name="themeR">值分段专题图对象</param>
        /// <returns>值分段专题图</returns>
        public static GridRangeTheme ConvertFrom(SuperMap.IS.Utility.GridRangeTheme themeR)
        {
            if (themeR == null)
            {
                return null;
            }
            GridRangeTheme theme = new GridRangeTheme();
            theme.breakValues = themeR.BreakValues;
            theme.caption = themeR.Caption;
            if (themeR.Displays != null && themeR.Displays.Length > 0)
            {
                theme.displays = new int[themeR.Displays.Length];
                for (int i = 0; i < themeR.Displays.Length; i++)
                {
                    theme.displays[i] = themeR.Displays[i];
                }
            }
            if (themeR.ItemCaptions != null && themeR.ItemCaptions.Length > 0)
            {
                theme.itemCaptions = new string[themeR.ItemCaptions.Length];
                for (int i = 0; i < themeR.ItemCaptions.Length; i++)
                {
                    theme.itemCaptions[i] = themeR.ItemCaptions[i];
                }
            }
            theme.enabled = themeR.Enabled;
            return theme;
        }

        /// <summary>
        /// 将指定值分段专题图转换为值分段专题图对象
        /// </summary>
        /// <param name="themeJ">值分段专题图</param>
        /// <returns>值分段专题图对象</returns>
        public static SuperMap.IS.Utility.GridRangeTheme ConvertTo(GridRangeTheme themeJ)
        {
            if (themeJ == null)
            {
                return null;
            }
            SuperMap.IS.Utility.GridRangeTheme theme = new SuperMap.IS.Utility.GridRangeTheme();
            theme.BreakValues = themeJ.breakValues;
            theme.Caption = themeJ.caption;
            if (themeJ.displays != null && themeJ.displays.Length > 0)
            {
                theme.Displays = new int[themeJ.displays.Length];
                for (int i = 0; i < themeJ.displays.Length; i++)
                {
                    theme.Displays[i] = themeJ.displays[i];
                }
            }
            if (themeJ.itemCaptions != null && themeJ.itemCaptions.Length > 0)
            {
                theme.ItemCaptions = new string[themeJ.itemCaptions.Length];
                for (int i = 0; i < themeJ.itemCaptions.Length; i++)
                {
                    theme.ItemCaptions[i] = themeJ.itemCaptions[i];
                }
            }
            theme.Enabled = themeJ.enabled;
            return theme;
        }
    }
}
