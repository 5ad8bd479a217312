/*
 * Plugs polyline-to-polyline drawing into _CtrlActionBaseDraw by overriding MapControlAction to
 * return CreatePolyline2Polyline. DatasetType is overridden to accept Line, LineM, CAD and Line3D
 * dataset types.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class _CtrlActionLinePolyline2Polyline : _CtrlActionBaseDraw
    {
        public _CtrlActionLinePolyline2Polyline()
            : base()
        { }

        public _CtrlActionLinePolyline2Polyline(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        internal override SuperMap.UI.Action MapControlAction
        {
            get
            {
                return SuperMap.UI.Action.CreatePolyline2Polyline;
            }
        }

        /// <summary>
        /// Unlike the ellipse and pie variants, this one also accepts Line3D, so four types give
        /// true. For example, a Line3D dataset gives true here but false there.
        /// </summary>
        internal override bool DatasetType(DatasetType datasetType)
        {
            return datasetType == SuperMap.Data.DatasetType.Line || datasetType == SuperMap.Data.DatasetType.LineM || datasetType == SuperMap.Data.DatasetType.CAD || datasetType == SuperMap.Data.DatasetType.Line3D;
        }

    }
}
