/*
 * A scene measure action that fixes the measure type to TerrainDistance; all measuring comes from
 * _CtrlActionSceneMeasure.
 */
namespace SuperMap.Desktop
{
    internal class _CtrlActionSceneTerrainDistance : _CtrlActionSceneMeasure
    {
        public override MeasureType MeasureType
        {
            get
            {
                return MeasureType.TerrainDistance;
            }
        }

        public _CtrlActionSceneTerrainDistance(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        { }
    }
}
