/*
 * A scene measuring action that keeps all of its base measure behaviour and only selects
 * MeasureType.HorizontalDistance as the measurement it runs.
 */
using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionSceneHorizontalDistance : _CtrlActionSceneMeasure
    {

        public _CtrlActionSceneHorizontalDistance(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        { 
        }

        /// <summary>
        /// This command measures in HorizontalDistance mode.
        /// </summary>
        public override MeasureType MeasureType
        {
            get
            {
                return MeasureType.HorizontalDistance;
            }
        }
    }
}
