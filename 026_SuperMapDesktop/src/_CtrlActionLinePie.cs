/*
 * Plugs pie drawing into _CtrlActionBaseDraw by overriding MapControlAction to return CreatePie.
 * DatasetType is overridden to accept only Line, LineM and CAD dataset types.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class _CtrlActionLinePie : _CtrlActionBaseDraw
    {
        public _CtrlActionLinePie()
            : base()
        { }

        public _CtrlActionLinePie(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        internal override SuperMap.UI.Action MapControlAction
        {
            get
            {
                return SuperMap.UI.Action.CreatePie;
            }
        }

        /// <summary>
        /// Only Line, LineM and CAD give true. For example, Point, Region and Line3D datasets give
        /// false.
        /// </summary>
        internal override bool DatasetType(DatasetType datasetType)
        {
            return datasetType == SuperMap.Data.DatasetType.Line || datasetType == SuperMap.Data.DatasetType.LineM || datasetType == SuperMap.Data.DatasetType.CAD;
        }

    }
}
