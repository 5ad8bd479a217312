/*
 * Configures a drawing command that puts the map control into its text-along-line action under its
 * own function ID, and accepts only Text or CAD datasets as targets.
 */
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionTextAlongLineText : _CtrlActionBaseDraw
    {
        public _CtrlActionTextAlongLineText()
        {
            m_funID = FunctionID.TextAlongLineText;
        }

        public _CtrlActionTextAlongLineText(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            m_funID = FunctionID.TextAlongLineText;
        }

        internal override Action MapControlAction
        {
            get
            {
                return Action.TextAlongLineText;
            }
        }

        /// <summary>
        /// True only for Text and CAD; every other dataset type yields false.
        /// </summary>
        internal override bool DatasetType(DatasetType datasetType)
        {
            bool datasetTypeIsUsable = SuperMap.Data.DatasetType.Text == datasetType || SuperMap.Data.DatasetType.CAD == datasetType;

            return datasetTypeIsUsable;
        }
    }
}
