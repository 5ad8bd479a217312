namespace SuperMap.Plot
{
    /// <summary>
    /// 生长动画类，提供单链型和分支型对象生长动画的相关操作
    /// </summary>
    /// <remarks>
    /// AnimationGrow类是用于管理单链型和分支型对象生长动画的动画对象.
    /// 单链动画(分支动画)是作用与线图元(分支图元),通过类似顺时针的过程表现点,
    /// 描绘线(分支)的生长过程. 因此,当用线图元(分支图元)创建了演示动画之后，应指定生长动画上一关联图元.
    /// </remarks>
    public class AnimationGrow:AnimationGO
    {
        /// <summary>
        /// 设置动画开始位置占节点总长度的比，比如总长度为50,此值为0.1,
        /// 则从动画组播放的时刻，动画位置从5开始生长
        /// </summary>
        /// <param name="location"></param>
        public unsafe void SetStartLocation(double location)
        {
            ((UGC.UGGrowAnimation*)m_pAnimation)->SetStartLocation(location);
        }

        /// <summary>
        /// 返回动画的开始点占整条节点总长度的比
        /// </summary>
        /// <returns></returns>
        public unsafe double GetStartLocation()
        {
            // Ratio of total length; e.g. a length of 50 and a ratio of 0.1 starts growth at 5.
            return ((UGC.UGGrowAnimation*)m_pAnimation)->GetStartLocation();
        }

        /// <summary>
        /// 设置动画结束位置占节点总长度的比，比如总长度为50,此值为0.9,
        /// 则动画生长到45所在的位置后将停住
        /// </summary>
        /// <param name="location"></param>
        public unsafe void SetEndLocation(double location)
        {
            ((UGC.UGGrowAnimation*)m_pAnimation)->SetEndLocation(location);
        }

        /// <summary>
        /// 返回动画的结束点占整条节点总长度的比
        /// </summary>
        /// <returns></returns>
        public unsafe double GetEndLocation()
        {
            // Ratio of total length where growth stops; e.g. a length of 50 and a ratio of 0.9
            // stops at 45. It should not be below the start ratio.
            return ((UGC.UGGrowAnimation*)m_pAnimation)->GetEndLocation();
        }

    }
}
