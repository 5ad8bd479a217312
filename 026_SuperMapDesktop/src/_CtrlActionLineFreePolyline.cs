/*
 * Maps a draw command to the map control's built-in free-polyline action and accepts only
 * line-like datasets as targets. The base class is left to decide how the action and the dataset
 * check are applied.
 */
using System;
using SuperMap.UI.Action2DEx;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;


namespace SuperMap.Desktop
{
    /// <summary>
    /// 绘制自由线
    /// </summary>
    class _CtrlActionLineFreePolyline : _CtrlActionBaseDraw
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionLineFreePolyline()
        { }

        /// <summary>
        /// 带参构造函数
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="formClass"></param>
        public _CtrlActionLineFreePolyline(SuperMap.Desktop.IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        internal override SuperMap.UI.Action MapControlAction
        {
            get
            {
                return SuperMap.UI.Action.CreateFreePolyline;
            }
        }


        /// <summary>
        /// 判断数据集是否为线类型的数据集
        /// </summary>
        /// <param name="datasetType"></param>
        /// <returns></returns>
        internal override bool DatasetType(SuperMap.Data.DatasetType datasetType)
        {
            // True only for Line, LineM, CAD and Line3D; region, point and network types give
            // false.
            bool result = (SuperMap.Data.DatasetType.Line == datasetType
            || SuperMap.Data.DatasetType.LineM == datasetType
            || SuperMap.Data.DatasetType.CAD == datasetType
            || SuperMap.Data.DatasetType.Line3D == datasetType);

            return result;
        }
    }
}
