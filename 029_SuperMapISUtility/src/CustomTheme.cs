using System;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 自定义专题图：各风格值取自记录的字段
    /// </summary>
    [Serializable]
    public sealed class CustomTheme
    {
        /// <summary>专题图标题</summary>
        public string Caption;
        /// <summary>专题图是否启用</summary>
        public bool Enabled;
        /// <summary>专题图过滤条件</summary>
        public string Filter;
        /// <summary>画刷背景颜色来源字段</summary>
        public string BrushBackColorField;
        /// <summary>画刷渐变中心X偏移来源字段</summary>
        public string BrushCenterOffsetXField;
        /// <summary>画刷渐变中心Y偏移来源字段</summary>
        public string BrushCenterOffsetYField;
        /// <summary>画刷颜色来源字段</summary>
        public string BrushColorField;
        /// <summary>画刷渐变角度来源字段</summary>
        public string BrushGradientAngleField;
        /// <summary>画刷渐变类型来源字段</summary>
        public string BrushGradientTypeField;
        /// <summary>画刷不透明度来源字段</summary>
        public string BrushOpaqueRateField;
        /// <summary>画刷风格来源字段</summary>
        public string BrushStyleField;
        /// <summary>线颜色来源字段</summary>
        public string PenColorField;
        /// <summary>线型来源字段</summary>
        public string PenStyleField;
        /// <summary>线宽来源字段</summary>
        public string PenWidthField;
        /// <summary>符号旋转角度来源字段</summary>
        public string SymbolRotationField;
        /// <summary>符号大小来源字段</summary>
        public string SymbolSizeField;
        /// <summary>符号风格来源字段</summary>
        public string SymbolStyleField;
        /// <summary>专题图可见的最大比例尺</summary>
        public double MaxScale;
        /// <summary>专题图可见的最小比例尺</summary>
        public double MinScale;

        /// <summary>构造函数</summary>
        public CustomTheme()
        {
        }

        /// <summary>拷贝构造函数</summary>
        public CustomTheme(CustomTheme theme)
        {
            this.Caption = theme.Caption;
            this.Enabled = theme.Enabled;
            this.Filter = theme.Filter;
            this.BrushBackColorField = theme.BrushBackColorField;
            this.BrushCenterOffsetXField = theme.BrushCenterOffsetXField;
            this.BrushCenterOffsetYField = theme.BrushCenterOffsetYField;
            this.BrushColorField = theme.BrushColorField;
            this.BrushGradientAngleField = theme.BrushGradientAngleField;
            this.BrushGradientTypeField = theme.BrushGradientTypeField;
            this.BrushOpaqueRateField = theme.BrushOpaqueRateField;
            this.BrushStyleField = theme.BrushStyleField;
            this.PenColorField = theme.PenColorField;
            this.PenStyleField = theme.PenStyleField;
            this.PenWidthField = theme.PenWidthField;
            this.SymbolRotationField = theme.SymbolRotationField;
            this.SymbolSizeField = theme.SymbolSizeField;
            this.SymbolStyleField = theme.SymbolStyleField;
            this.MaxScale = theme.MaxScale;
            this.MinScale = theme.MinScale;
        }

        private object[] Values()
        {
            return new object[] { Caption, Enabled, Filter, BrushBackColorField, BrushCenterOffsetXField, BrushCenterOffsetYField,
                BrushColorField, BrushGradientAngleField, BrushGradientTypeField, BrushOpaqueRateField, BrushStyleField,
                PenColorField, PenStyleField, PenWidthField, SymbolRotationField, SymbolSizeField, SymbolStyleField, MaxScale, MinScale };
        }

        /// <summary>比较两个专题图是否一样</summary>
        public override bool Equals(object obj)
        {
            CustomTheme theme = obj as CustomTheme;
            return theme != null && ThemeHelper.Equals(theme.Values(), this.Values());
        }

        /// <summary>返回专题图的哈希值</summary>
        public override int GetHashCode()
        {
            return ThemeHelper.GetHashCode(this.Values());
        }
    }
}
