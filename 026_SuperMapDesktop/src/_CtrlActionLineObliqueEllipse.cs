/*
 * Binds the oblique-ellipse tool to the map control's DrawLineObliqueEllipse action and declares
 * which dataset types it accepts.
 */
using System;
using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionLineObliqueEllipse : _CtrlActionBaseDraw
    {
        public _CtrlActionLineObliqueEllipse()
            : base()
        {
        }

        /// <param name="caller"></param>
        /// <param name="formClass"></param>
        public _CtrlActionLineObliqueEllipse(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        internal override SuperMap.UI.Action MapControlAction
        {
            get
            {
                return SuperMap.UI.Action.DrawLineObliqueEllipse;
            }
        }

        /// <param name="datasetType"></param>
        /// <returns></returns>
        internal override bool DatasetType(DatasetType datasetType)
        {
            // True only for Line, LineM and CAD; unlike the line-curve tool, Line3D gives false
            // here.
            bool result = (SuperMap.Data.DatasetType.Line == datasetType
                || SuperMap.Data.DatasetType.LineM == datasetType
                || SuperMap.Data.DatasetType.CAD == datasetType);

            return result;
        }
    }
}
