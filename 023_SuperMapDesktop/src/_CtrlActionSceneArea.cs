using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{    
    /// <summary>
    /// 面积量算
    /// </summary>
    internal class _CtrlActionSceneArea : _CtrlActionSceneMeasure
    {
        /// <summary>
        /// 量算的类型
        /// </summary>
        public override MeasureType MeasureType
        {
            get { return MeasureType.Area; }
        }
        /// <summary>
        /// _CtrlActionSceneArea 类的实例化
        /// </summary>
        /// <param name="caller">Action调用者接口</param>
        /// <param name="formClass">Form接口</param>
        public _CtrlActionSceneArea(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }
    }
}
