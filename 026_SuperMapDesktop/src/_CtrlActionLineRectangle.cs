/*
 * Command that puts the map control into rectangle drawing as a line. It overrides the map control
 * action to use and the test of which dataset types the command accepts.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 绘制长方形 线 控件命令类
    /// </summary>
    internal class _CtrlActionLineRectangle : _CtrlActionBaseDraw
    {

        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionLineRectangle()
            : base()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller">主调用对象</param>
        /// <param name="formClass">窗体</param>
        public _CtrlActionLineRectangle(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        internal override SuperMap.UI.Action MapControlAction
        {
            get
            {
                return SuperMap.UI.Action.DrawLineRectangle;
            }
        }

        internal override bool DatasetType(SuperMap.Data.DatasetType datasetType)
        {
            // Only line, measured line and CAD datasets are accepted. Network and 3D line datasets
            // yield false.
            bool isDatasetType = SuperMap.Data.DatasetType.Line == datasetType
                || SuperMap.Data.DatasetType.LineM == datasetType
                || SuperMap.Data.DatasetType.CAD == datasetType;

            return isDatasetType;
        }
    }
}
