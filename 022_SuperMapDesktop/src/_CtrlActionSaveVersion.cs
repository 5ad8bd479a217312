/*
 * Saves a version of the dataset being edited and reports the outcome in the output window. Enable
 * and Run find the dataset in different ways. Enable reads the active map's editable layer and
 * asks that datasource's version manager through IsSaveNeeded. Run takes the dataset from
 * _VersionManagerToolkit.GetCurrentEditableDataset.
 */
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.UI.Controls;
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 保存数据集的版本
    /// </summary>
    internal class _CtrlActionSaveVersion : CtrlAction
    {
        public _CtrlActionSaveVersion()
        {
        }
        public _CtrlActionSaveVersion(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }
        /// <summary>
        /// 重写基类的方法
        /// </summary>
        public override void Run()
        {
            try
            {
                Dataset dataset = _VersionManagerToolkit.GetCurrentEditableDataset();
                // With no editable dataset, nothing is saved and no message is written.
                if (dataset != null)
                {
                    // 提交版本
                    bool isSuccessful = dataset.Datasource.VersionManager.SaveVersion(dataset);
                    // Both messages get the dataset name as placeholder {0} and the datasource
                    // alias as placeholder {1}.
                    string message = string.Empty;
                    if (isSuccessful)
                    {
                        message = string.Format(Properties.AssistanceResources.String_DatasetSaveVersionSuccess, dataset.Name, dataset.Datasource.Alias);
                    }
                    else
                    {
                        message = string.Format(Properties.AssistanceResources.String_DatasetSaveVersionFailed, dataset.Name, dataset.Datasource.Alias);
                    }
                    Application.ActiveApplication.Output.Output(message);
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap != null && formMap.MapControl.ActiveEditableLayer != null)
                {
                    Layer layer = formMap.MapControl.ActiveEditableLayer;
                    // Only vector and grid datasets count here, and for those the command is
                    // enabled only when IsSaveNeeded returns true. Any other dataset type, or an
                    // exception, leaves it disabled.
                    if (layer.Dataset is DatasetVector || layer.Dataset is DatasetGrid)
                    {
                        enable = layer.Dataset.Datasource.VersionManager.IsSaveNeeded(layer.Dataset);
                    }
                }
            }
            catch 
            { }
            return enable;
        }
    }
}
