using System;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 栅格分段专题图
    /// </summary>
    [Serializable]
    public sealed class GridRangeTheme
    {
        /// <summary>专题图标题</summary>
        public string Caption;
        /// <summary>所有段界数值</summary>
        public double[] BreakValues;
        /// <summary>各分段的显示颜色</summary>
        public int[] Displays;
        /// <summary>各分段的文本描述</summary>
        public string[] ItemCaptions;
        /// <summary>专题图是否启用</summary>
        public bool Enabled;

        /// <summary>构造函数</summary>
        public GridRangeTheme()
        {
        }

        /// <summary>拷贝构造函数：数组复制为新数组</summary>
        public GridRangeTheme(GridRangeTheme theme)
        {
            this.Caption = theme.Caption;
            this.BreakValues = theme.BreakValues == null ? null : (double[])theme.BreakValues.Clone();
            this.Displays = theme.Displays == null ? null : (int[])theme.Displays.Clone();
            this.ItemCaptions = theme.ItemCaptions == null ? null : (string[])theme.ItemCaptions.Clone();
            this.Enabled = theme.Enabled;
        }

        /// <summary>比较两个专题图是否一样（逐项比较数组）</summary>
        public override bool Equals(object obj)
        {
            GridRangeTheme theme = obj as GridRangeTheme;
            if (theme == null) { return false; }
            return theme.Caption == this.Caption && theme.Enabled == this.Enabled
                && ThemeHelper.Equals(theme.BreakValues, this.BreakValues)
                && ThemeHelper.Equals(theme.Displays, this.Displays)
                && ThemeHelper.Equals(theme.ItemCaptions, this.ItemCaptions);
        }

        /// <summary>返回专题图的哈希值</summary>
        public override int GetHashCode()
        {
            return (this.Caption == null ? 0 : this.Caption.GetHashCode()) ^ this.Enabled.GetHashCode()
                ^ ThemeHelper.GetHashCode(this.BreakValues) ^ ThemeHelper.GetHashCode(this.Displays)
                ^ ThemeHelper.GetHashCode(this.ItemCaptions);
        }
    }
}
