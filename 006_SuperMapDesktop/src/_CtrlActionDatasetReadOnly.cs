/*
 * Toggles the read-only flag of the active dataset. Enable and Check both require exactly one
 * active dataset, and the item shows checked when that dataset is read-only. Run does not repeat
 * the count test and acts on the first entry of Application.ActiveDatasets.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 只读编辑数据集的事件处理类
    /// </summary>
    internal  class _CtrlActionDatasetReadOnly : CtrlAction
    {
        public _CtrlActionDatasetReadOnly()
        {
        }


        public override void Run()
        {
            try
            {
                Dataset dataset = Application.ActiveDatasets[0];
                // Each run flips the current value, so two runs in a row restore it. With no
                // active dataset the index throws, and the stack trace goes to the output window.
                dataset.IsReadOnly = !dataset.IsReadOnly;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 操作使用状态
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool enable = false;

            // Any exception while reading the selection leaves the action disabled rather than
            // failing the UI update.
            try
            {
                enable = Application.ActiveDatasets.Length == 1;
            }
            catch 
            {
            }

            return enable;
        }

        /// <summary>
        /// 操作选中状态
        /// </summary>
        /// <returns></returns>
        public override CheckState Check()
        {
            CheckState checkState = CheckState.Unchecked;

            try
            {
                if (Application.ActiveDatasets.Length == 1)
                {
                    if (Application.ActiveDatasets[0].IsReadOnly)
                    {
                        checkState = CheckState.Checked;
                    }
                }
            }
            catch 
            {
            }

            return checkState;
        }
    }
}
