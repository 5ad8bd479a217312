/*
 * Two overrides configure the shared base draw command for circles: the map control action to use,
 * and the test deciding which dataset types are valid targets.
 */
namespace SuperMap.Desktop
{
    using System;
    using SuperMap.Data;
    using SuperMap.UI;

    internal class _CtrlActionLineCircle : _CtrlActionBaseDraw
    {
        public _CtrlActionLineCircle()
        {
        }

        public _CtrlActionLineCircle(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// Line, LineM and CAD layers only, using the control's circle draw action.
        /// </summary>
        internal override SuperMap.UI.Action MapControlAction
        {
            get { return SuperMap.UI.Action.CreateCircle; }
        }

        internal override bool DatasetType(Data.DatasetType datasetType)
        {
            // All other types, including Line3D, Region and Network, return false.
            bool isValid = Data.DatasetType.Line == datasetType ||
                Data.DatasetType.LineM == datasetType ||
                Data.DatasetType.CAD == datasetType;
            return isValid;
        }
    }
}
