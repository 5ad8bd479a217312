namespace SuperMap.IS.Web
{
    /// <summary>
    /// 比例尺选项。
    /// </summary>
    internal class ScaleOption
    {
        /// <summary>
        /// 原始比例尺。
        /// </summary>
        internal double OriginalScale;

        /// <summary>
        /// 倾向比例尺。
        /// </summary>
        internal PreferedScale PreferedScale;

        /// <summary>
        /// 初始化的 <see cref="ScaleOption"/> 类的新实例。
        /// </summary>
        /// <param name="originalScale">原始比例尺。</param>
        /// <param name="preferedScale">倾向比例尺。</param>
        internal ScaleOption(double originalScale, PreferedScale preferedScale)
        {
            // The scale the caller started from; GetLeveledScale compares cache levels against it
            // to apply the preference.
            OriginalScale = originalScale;
            // Chooses whether the leveled scale should end up above or below OriginalScale.
            PreferedScale = preferedScale;
        }
    }
}
