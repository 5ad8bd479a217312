namespace SuperMap.Plot
{
    /// <summary>
    /// 旋转动画类
    /// </summary>
    /// <remarks>
    /// 该类用于负责旋转图元的动画设置
    /// 旋转动画作用于点文本图元和点符号图元 , 支持的旋转角度为0到360
    /// 播放旋转动画时 图元将以逆时针顺时针方向旋转 先前图元的角度设置将可能被覆盖
    /// </remarks>
    public class AnimationRotate:AnimationGO
    {
        /// <summary>
        /// 设置文本旋转方向
        /// </summary>
        /// <param name="rotatedirection"></param>
        /// <remarks>逆时针，如果角度值为正，则动画播放时符号图元将逆时针旋转
        /// 顺时针 图元沿顺时针方向旋转
        /// </remarks>
        public unsafe void SetRotateDirection(RotateDirection rotatedirection)
        {
            ((UGC.UGRotateAnimation*)m_pAnimation)->SetRotateDirection((UGC.UGRotateDirection)rotatedirection);
        }

        /// <summary>
        /// 返回动画的旋转方向
        /// </summary>
        /// <returns></returns>
        public unsafe RotateDirection GetRotateDirection()
        {
            // The native direction is cast straight to RotateDirection, so both enums must share
            // numeric values.
            return (RotateDirection)((UGC.UGRotateAnimation*)m_pAnimation)->GetRotateDirection();
        }
    }
}
