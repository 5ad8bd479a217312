namespace SuperMap.Plot
{
    /// <summary>
    /// 缩放动画类
    /// </summary>
    /// <remarks>
    /// AnimationScale类是用于管理缩放的动画对象，播放缩放动画时，图元将放大或缩小.
    /// 缩放动画作用于点文本图元或点符号图元，通过动画控制点符号的放大倍数或点文本的高度，
    /// 进而改变图元的显示效果，因此当用点图元创建演示动画后，应指定一个动画关联图元
    /// </remarks>
    public class AnimationScale:AnimationGO
    {
        /// <summary>
        /// 设置动画开始时的比例因子
        /// </summary>
        /// <param name="dScalefactor">缩放因子</param>
        /// <remarks>如果是点文本图元, 则为初始文本高度; 
        /// 如果是点符号图元, 则为初始符号大小   
        /// </remarks>
        public unsafe void SetStartScaleFactor(double dScalefactor)
        {
            ((UGC.UGScaleAnimation*)m_pAnimation)->SetStartScaleFactor(dScalefactor);
        }

        /// <summary>
        /// 返回动画开始时的比例因子
        /// </summary>
        /// <returns></returns>
        public unsafe double GetStartScaleFactor()
        {
            // For point text this is the starting text height; for a point symbol it is the
            // starting symbol size.
            return ((UGC.UGScaleAnimation*)m_pAnimation)->GetStartScaleFactor();
        }

        /// <summary>
        /// 设置动画结束时的比例因子
        /// </summary>
        /// <param name="dScalefactor"></param>
        public unsafe void SetEndScaleFactor(double dScalefactor)
        {
            ((UGC.UGScaleAnimation*)m_pAnimation)->SetEndScaleFactor(dScalefactor);
        }

        /// <summary>
        /// 返回动画结束时的比例因子
        /// </summary>
        /// <returns></returns>
        public unsafe double GetEndScaleFactor()
        {
            // End value uses the same units as the start factor: text height or symbol size.
            return ((UGC.UGScaleAnimation*)m_pAnimation)->GetEndScaleFactor();
        }
    }
}
