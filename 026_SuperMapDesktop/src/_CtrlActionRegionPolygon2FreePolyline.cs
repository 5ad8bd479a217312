namespace SuperMap.Desktop
{
    using System;
    using SuperMap.Data;
    using SuperMap.UI;

    internal class _CtrlActionRegionPolygon2FreePolyline : _CtrlActionBaseDraw
    {
        public _CtrlActionRegionPolygon2FreePolyline()
        {
        }

        public _CtrlActionRegionPolygon2FreePolyline(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// Region and CAD layers only; the control's polygon to free polyline action draws the
        /// polygon.
        /// </summary>
        internal override SuperMap.UI.Action MapControlAction
        {
            get { return SuperMap.UI.Action.CreatePolygon2FreePolyline; }
        }

        internal override bool DatasetType(Data.DatasetType datasetType)
        {
            return Data.DatasetType.Region == datasetType || Data.DatasetType.CAD == datasetType;
        }
    }
}
