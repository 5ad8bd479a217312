/*
 * Ordinary text drawing command. It switches the map control to the text creation action and
 * accepts only Text and CAD datasets as targets. Both constructors set m_funID to the normal text
 * function ID.
 */
using System;

using SuperMap.Data;
using SuperMap.UI;


namespace SuperMap.Desktop
{
    internal class _CtrlActionTextNormal : _CtrlActionBaseDraw
    {

        public _CtrlActionTextNormal()
        {
            m_funID = FunctionID.NomalText;
        }

        public _CtrlActionTextNormal(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            m_funID = FunctionID.NomalText;
        }

        internal override SuperMap.UI.Action MapControlAction
        {
            get { return SuperMap.UI.Action.CreateText; }
        }

        internal override bool DatasetType(DatasetType datasetType)
        {
            return (SuperMap.Data.DatasetType.Text == datasetType || SuperMap.Data.DatasetType.CAD == datasetType);
        }
    }
}
