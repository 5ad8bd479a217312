/*
 * Configures the shared drawing base for parallel lines. It selects the CreateParallel map action
 * and accepts only line-style datasets as targets for the result.
 */
using System;
using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 画平行线命令
    /// </summary>
    class _CtrlActionLineParallel : _CtrlActionBaseDraw
    {
        public _CtrlActionLineParallel()
            : base()
        {
        }

        public _CtrlActionLineParallel(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        //打开画平行线功能
        internal override SuperMap.UI.Action MapControlAction
        {
            get
            {
                return SuperMap.UI.Action.CreateParallel;
            }
        }

        internal override bool DatasetType(DatasetType datasetType)
        {
            // True for Line, LineM, CAD and Line3D; for example, a Region or Network dataset
            // returns false.
            bool bRet = (SuperMap.Data.DatasetType.Line == datasetType ||
                        SuperMap.Data.DatasetType.LineM == datasetType ||
                        SuperMap.Data.DatasetType.CAD == datasetType ||
                        SuperMap.Data.DatasetType.Line3D == datasetType);

            return bRet;
        }
    }
}
