/*
 * Maps this library's EliminateMode to the GeoCore UGTopoEliminate enum. EliminateByArea and
 * EliminateByBorder go to their counterparts, and any other value falls through to the target
 * enum's default zero value.
 */
using GeoCore;

namespace SuperMap.Analyst.SpatialAnalyst
{
    internal static class EliminateModeConvertor
    {
        public static GeoCore.UGTopoEliminate.EliminateMode ToUGEliminateMode(EliminateMode mode)
        {
            GeoCore.UGTopoEliminate.EliminateMode ugmode = new GeoCore.UGTopoEliminate.EliminateMode();
            switch (mode)
            {
                case EliminateMode.EliminateByArea:
                    ugmode = GeoCore.UGTopoEliminate.EliminateMode.ELIMINATEBYAREA;
                    break;
                case EliminateMode.EliminateByBorder:
                    ugmode = GeoCore.UGTopoEliminate.EliminateMode.ELIMINATEBYBORDER;
                    break;
            }
            return ugmode;
        }

    }
}
