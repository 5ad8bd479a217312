/*
 * Scene measurement action that starts altitude measuring, because it gives the shared measure
 * logic MeasureType.Altitude.
 */
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    class _CtrlActionSceneAltitude : _CtrlActionSceneMeasure
    {
        public override MeasureType MeasureType
        {
            get
            {
                // Both Run and Check in the base class use this value.
                return MeasureType.Altitude;
            }
        }

        public _CtrlActionSceneAltitude(IBaseItem caller, IForm formClass)
            :base(caller,formClass)
        {
        }
    }
}
