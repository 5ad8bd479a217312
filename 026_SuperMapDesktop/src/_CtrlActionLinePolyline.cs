/*
 * Configures the shared drawing base for polylines. It selects the CreatePolyline map action and
 * states which dataset types may receive the result.
 */
using System;
using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 画多段线命令
    /// </summary>
    class _CtrlActionLinePolyline : _CtrlActionBaseDraw
    {
        public _CtrlActionLinePolyline()
            : base()
        {
        }

        public _CtrlActionLinePolyline(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        //打开画多段线功能
        internal override SuperMap.UI.Action MapControlAction
        {
            get
            {
                return SuperMap.UI.Action.CreatePolyline;
            }
        }

        internal override bool DatasetType(DatasetType datasetType)
        {
            // This is the same set as the parallel-line command plus Network, so a Network dataset
            // returns true here; Region and point datasets return false.
            bool bRet = (SuperMap.Data.DatasetType.Line == datasetType ||
                        SuperMap.Data.DatasetType.LineM == datasetType ||
                        SuperMap.Data.DatasetType.CAD == datasetType ||
                        SuperMap.Data.DatasetType.Line3D == datasetType ||
                        SuperMap.Data.DatasetType.Network == datasetType);
            
            return bRet;
        }
    }
}
