/*
 * Property-grid editor that lets the user edit a network setting's edge filter through a modal SQL
 * expression dialog built over the network dataset.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal class SQLFilterFormEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
        /// <summary>
        /// Returns the incoming value unchanged unless the edited object is a CustomNetEnvironment
        /// whose SettingObject is an INetworkAnalystSetting and the dialog closes with OK.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            object returnValue = value;
            CustomNetEnvironment setting = context.Instance as CustomNetEnvironment;
            if (setting != null)
            {
                INetworkAnalystSetting networkAnalystSetting = setting.SettingObject as INetworkAnalystSetting;
                if (networkAnalystSetting != null)
                {
                    SQLExpressionForm sqlExpressionForm = new SQLExpressionForm(new SuperMap.Data.Dataset[] { networkAnalystSetting.NetDataset });
                    // Seeds the dialog from the setting's current EdgeFilter, not from the value
                    // passed in.
                    sqlExpressionForm.SQLSentence = networkAnalystSetting.EdgeFilter;
                    if (sqlExpressionForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        returnValue = sqlExpressionForm.SQLSentence;
                    }
                }
            }
            return returnValue;
        }
        /// <summary>
        /// No preview is painted beside the value in the grid.
        /// </summary>
        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return false;
        }
    }
}
