/*
 * A line-drawing map action that hands the map control its built-in CreateLine action and accepts
 * only datasets that can hold lines.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class _CtrlActionLine : _CtrlActionBaseDraw
    {
        public _CtrlActionLine():base() { }

        public _CtrlActionLine(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        internal override SuperMap.UI.Action MapControlAction
        {
            get
            {
                return SuperMap.UI.Action.CreateLine;
            }
        }

        /// <summary>
        /// Returns true only for Line, LineM, CAD, Network and Line3D. Network3D and region types
        /// return false, unlike the three-point circle action.
        /// </summary>
        internal override bool DatasetType(SuperMap.Data.DatasetType datasetType)
        {
            //线数据集、CAD数据集和网络数据集都能绘制线
            bool result = SuperMap.Data.DatasetType.Line == datasetType || SuperMap.Data.DatasetType.LineM == datasetType || SuperMap.Data.DatasetType.CAD == datasetType ||
                              SuperMap.Data.DatasetType.Network == datasetType || SuperMap.Data.DatasetType.Line3D == datasetType;
            return result;
        }
    }
}
