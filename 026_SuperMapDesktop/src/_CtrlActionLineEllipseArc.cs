/*
 * Command that puts the map control into elliptical arc drawing. It overrides the map control
 * action to use and the test of which dataset types the command accepts.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 绘制椭圆弧 线 控件命令类
    /// </summary>
    internal class _CtrlActionLineEllipseArc : _CtrlActionBaseDraw
    {

        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionLineEllipseArc()
            : base()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller">主调用对象</param>
        /// <param name="formClass">窗体</param>
        public _CtrlActionLineEllipseArc(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        internal override SuperMap.UI.Action MapControlAction
        {
            get
            {
                return SuperMap.UI.Action.DrawLineEllipseArc;
            }
        }

        internal override bool DatasetType(SuperMap.Data.DatasetType datasetType)
        {
            // Accepts line, measured line, CAD, network and 3D line datasets. Any other type, for
            // example Network3D, yields false.
            bool isDatasetType = SuperMap.Data.DatasetType.Line == datasetType
                || SuperMap.Data.DatasetType.LineM == datasetType
                || SuperMap.Data.DatasetType.CAD == datasetType
                || SuperMap.Data.DatasetType.Network == datasetType
                || SuperMap.Data.DatasetType.Line3D == datasetType;

            return isDatasetType;
        }
    }
}
