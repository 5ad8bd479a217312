/*
 * Plugs ellipse drawing into _CtrlActionBaseDraw by overriding MapControlAction to return the
 * CreateEllipse map control action. DatasetType is overridden to accept only Line, LineM and CAD
 * dataset types.
 */
using System;
using SuperMap.Data;
using SuperMap.UI;
namespace SuperMap.Desktop
{
    /// <summary>
    /// 椭圆
    /// </summary>
    internal class _CtrlActionLineEllipse : _CtrlActionBaseDraw
    {
        public _CtrlActionLineEllipse()
            : base()
        { }

        public _CtrlActionLineEllipse(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        internal override SuperMap.UI.Action MapControlAction
        {
            get
            {
                return SuperMap.UI.Action.CreateEllipse;
            }
        }

        /// <summary>
        /// Returns true for exactly three types. For example, a Region or Line3D dataset gives
        /// false here.
        /// </summary>
        internal override bool DatasetType(DatasetType datasetType)
        {
            return datasetType == SuperMap.Data.DatasetType.Line || datasetType == SuperMap.Data.DatasetType.LineM || datasetType == SuperMap.Data.DatasetType.CAD;
        }
    }
}
