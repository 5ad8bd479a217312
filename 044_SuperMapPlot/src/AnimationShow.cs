namespace SuperMap.Plot
{
    /// <summary>
    /// 显示隐藏动画类
    /// </summary>
    /// <remarks>
    /// 该类用于负责显示隐藏图元的动画设置
    /// 该类提供显示隐藏设置，并可支持多种特殊效果，如闪现、淡灰、电视效果等.
    /// 显示隐藏动画支持的图元类别有 : 点图元和线图元 , 支持的显示方式有 : 一般显示、闪烁显示、渐灰显示和电视机显示.
    /// </remarks>
    public class AnimationShow:AnimationGO
    {
        /// <summary>
        /// 设置图元显示为显示或隐藏
        /// </summary>
        /// <param name="bState"></param>
        public unsafe void SetShowState([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bState)
        {
            ((UGC.UGShowAnimation*)m_pAnimation)->SetShowState(bState ? (byte)1 : (byte)0);
        }

        /// <summary>
        /// 获取图元显示状态
        /// </summary>
        /// <returns></returns>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool GetShowState()
        {
            byte result;
            // A non-zero native byte means the element is set to be shown; zero means hidden.
            if (((UGC.UGShowAnimation*)m_pAnimation)->GetShowState() == 0)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }

            return result != 0;
        }

        /// <summary>
        /// 设置隐现模式 
        /// </summary>
        /// <param name="showEffect"> 隐现模式如下 
        /// 声明 
        /// Const ANIMATION_SHOW = 0 ‘一般显示 
        /// Const ANIMATION_HIDE = 1 ‘一般隐藏 
        /// Const ANIMATION_FLASH = 2 ‘闪烁显示 
        /// Const ANIMATION_FADEGRAY = 3 ‘渐灰显示 
        /// Const ANIMATION_TV = 4 ‘电视机滚动显示</param>
        /// <remarks>闪烁显示 是指如果此方式作用在点符号图元上，则播放动画时，会以规定的速度和规定的次数交替从无到有显示该点符号；如果此方式作用在线图元上，-则播放动画时，会在线的隐藏状态和显示状态间交替显示此线过程若干次 渐灰显示是指点符号或线的某种颜色逐渐变灰以至消失的过程 电视机滚动显示是指点特殊图元或线特殊图元以一个横向面在这些图元上自动滚动，实现移动显示图元上的数据，实现效果类似于电视机上播放广告</remarks>
        public unsafe void SetShowEffect(int showEffect)
        {
            ((UGC.UGShowAnimation*)m_pAnimation)->SetShowEffect(showEffect);
        }

        /// <summary>
        /// 获取显示模式
        /// </summary>
        /// <returns></returns>
        public unsafe int GetShowEffect()
        {
            // Returns the raw effect code: 0 show, 1 hide, 2 flash, 3 fade to gray, 4 TV scroll.
            return ((UGC.UGShowAnimation*)m_pAnimation)->GetShowEffect();
        }
    }
}
