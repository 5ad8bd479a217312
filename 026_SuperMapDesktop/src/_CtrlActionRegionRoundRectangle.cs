/*
 * Rounded-rectangle drawing command. MapControlAction gives the map control the round-rectangle
 * region action, and DatasetType limits the target to the same six dataset types as the circle
 * command: region, line, measured line, CAD, 3D line and 3D region.
 */
using System;
using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop
{
        /// <summary>
        /// 圆角矩形命令类
        /// </summary>
        internal class _CtrlActionRegionRoundRectangle : _CtrlActionBaseDraw
        {
            #region 构造函数
            public _CtrlActionRegionRoundRectangle()
            {

            }

            public _CtrlActionRegionRoundRectangle(IBaseItem caller, IForm formClass)
                : base(caller, formClass)
            {

            }
            #endregion

            #region 重写基类方法

            internal override SuperMap.UI.Action MapControlAction
            {
                get
                {
                    return SuperMap.UI.Action.CreateRoundRectRegion;
                }
            }

            internal override bool DatasetType(DatasetType datasetType)
            {
                // Any other type returns false; examples are Text, point or Network datasets.
                bool datasetOrExistAndType = (SuperMap.Data.DatasetType.Region == datasetType ||
                    SuperMap.Data.DatasetType.Line == datasetType ||
                    SuperMap.Data.DatasetType.LineM == datasetType ||
                    SuperMap.Data.DatasetType.CAD == datasetType ||
                    SuperMap.Data.DatasetType.Line3D == datasetType ||
                    SuperMap.Data.DatasetType.Region3D == datasetType);
                return datasetOrExistAndType;
            }
            #endregion
        }
}
