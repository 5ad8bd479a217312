/*
 * A scene measure action that only fixes the measure type to Distance; measuring itself comes from
 * _CtrlActionSceneMeasure.
 */
namespace SuperMap.Desktop
{
    internal class _CtrlActionSceneDistance : _CtrlActionSceneMeasure
    {
        public override MeasureType MeasureType
        {
            get
            {
                return MeasureType.Distance;
            }
        }

        public _CtrlActionSceneDistance(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        { }
    }
}
