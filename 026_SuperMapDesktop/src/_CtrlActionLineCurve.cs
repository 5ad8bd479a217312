/*
 * Binds the line-curve tool to the map control's DrawLineCurve action and limits it to
 * line-capable datasets through the two overrides of _CtrlActionBaseDraw.
 */
using System;
using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionLineCurve : _CtrlActionBaseDraw
    {
        public _CtrlActionLineCurve()
            : base()
        {
        }

        /// <param name="caller"></param>
        /// <param name="formClass"></param>
        public _CtrlActionLineCurve(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        internal override SuperMap.UI.Action MapControlAction
        {
            get
            {
                return SuperMap.UI.Action.DrawLineCurve;
            }
        }

        /// <param name="datasetType"></param>
        /// <returns></returns>
        internal override bool DatasetType(DatasetType datasetType)
        {
            // True for Line, LineM, CAD and Line3D; any other type, such as Region or Network,
            // gives false.
            bool result = (SuperMap.Data.DatasetType.Line == datasetType
                || SuperMap.Data.DatasetType.LineM == datasetType
                || SuperMap.Data.DatasetType.CAD == datasetType
                || SuperMap.Data.DatasetType.Line3D == datasetType);

            return result;
        }
    }
}
