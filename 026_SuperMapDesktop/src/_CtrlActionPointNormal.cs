/*
 * Drawing button that puts the map control into point creation and accepts Point, Network, CAD and
 * Point3D datasets as targets for the drawn points.
 */
using System;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Desktop.Core;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 点
    /// </summary>
    internal class _CtrlActionPointNormal : _CtrlActionBaseDraw
    {
        public _CtrlActionPointNormal()
            : base()
        {
        }

        public _CtrlActionPointNormal(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        // 鼠标进入的画笔类型
        internal override SuperMap.UI.Action MapControlAction
        {
            get
            {
                return SuperMap.UI.Action.CreatePoint;
            }
        }

        /// <summary>
        /// 数据集类型是否能作为画笔编辑的对象
        /// </summary>
        internal override bool DatasetType(DatasetType datasetType)
        {
            // Any other dataset type, for example Line or Region, returns false.
            bool enable = SuperMap.Data.DatasetType.Point == datasetType ||
            SuperMap.Data.DatasetType.Network == datasetType ||
            SuperMap.Data.DatasetType.CAD == datasetType ||
            SuperMap.Data.DatasetType.Point3D == datasetType;

            return enable;
        }
    }
}
