/*
 * A scene measuring action that keeps its base behaviour and only selects MeasureType.TerrainArea
 * as its measurement.
 */
using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionSceneTerrainArea : _CtrlActionSceneMeasure
    {

        public _CtrlActionSceneTerrainArea(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        { 
        }

        public override MeasureType MeasureType
        {
            get
            {
                return MeasureType.TerrainArea;
            }
        }
    }
}
