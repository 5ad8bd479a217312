/*
 * Edits the colour table of the single active grid layer in a FormColorTable dialog. The dialog
 * starts from the grid's minimum and maximum values and the layer's current colour dictionary.
 * Each ColorTableChanged event writes the table back to the layer and refreshes the map as a live
 * preview. OK keeps the result, and Cancel puts back a dictionary saved before the dialog opened.
 */
using System;
using System.Windows.Forms;

using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Desktop.UI;


namespace SuperMap.Desktop
{
    class _CtrlActionGridColorTable:CtrlAction
    {
        /// <summary>
        /// Dialog shared between Run and the preview handler, which reads its colour table on each
        /// change.
        /// </summary>
        UI.FormColorTable m_form;

        public _CtrlActionGridColorTable()
            : base()
        { }

        public _CtrlActionGridColorTable(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        private void InitializeComponent()
        {
        }

        /// <summary>
        /// 执行动作
        /// </summary>
        public override void Run()
        {
            try
            {
                // 该功能已使用
                Application.ActiveApplication.UserInfoManage.FunctionRun((FunctionID.GridColorTable));

                //获取现有图层的列表
                IFormMap map = Application.ActiveForm as IFormMap;
                // Enable ensures exactly one active layer and that it has grid settings, so index
                // 0 is that grid layer.
                Layer layer = map.ActiveLayers[0];
                m_form = new UI.FormColorTable();
                DatasetGrid dv = layer.Dataset as DatasetGrid;               
                
                // Sets the value range the dialog maps colours onto from the grid's own minimum
                // and maximum.
                m_form.Initialize(dv.MinValue, dv.MaxValue);
                ColorDictionary colorDictionary = (layer.AdditionalSetting as LayerSettingGrid).ColorDictionary;
                m_form.ColorTable.Add(colorDictionary);

                // From here on, every edit in the dialog changes the layer at once, before OK or
                // Cancel.
                m_form.ColorTableChanged += new EventHandler(m_form_ColorTableChanged);

                // Snapshot of the starting table, taken before any edit, used to undo previews on
                // Cancel.
                ColorDictionary savedColorDictionary = new ColorDictionary();
                savedColorDictionary = m_form.ColorTable.ToColorDictionary();

                if (m_form.ShowDialog() == DialogResult.OK)
                {
                    (layer.AdditionalSetting as LayerSettingGrid).ColorDictionary = m_form.ColorTable.ToColorDictionary();

                    map.MapControl.Map.Refresh();
                    m_form.ColorTableChanged -= new EventHandler(m_form_ColorTableChanged);

                    // 该功能执行成功
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess((FunctionID.GridColorTable));
                }
                else
                {
                    // Restores and refreshes only when the layer no longer holds the saved
                    // dictionary.
                    if ((layer.AdditionalSetting as LayerSettingGrid).ColorDictionary != savedColorDictionary)
                    {
                        (layer.AdditionalSetting as LayerSettingGrid).ColorDictionary = savedColorDictionary;
                        map.MapControl.Map.Refresh();
                        m_form.ColorTableChanged -= new EventHandler(m_form_ColorTableChanged);
                        savedColorDictionary.Dispose();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.GridColorTable);
            }
           
        }

        /// <summary>
        /// Preview handler: it looks up the active layer again on each event and writes the whole
        /// converted table to it before refreshing; failures are logged and the dialog stays open.
        /// </summary>
        void m_form_ColorTableChanged(object sender, EventArgs e)
        {
            try
            {
                IFormMap map = Application.ActiveForm as IFormMap;
                Layer layer = map.ActiveLayers[0];
                (layer.AdditionalSetting as LayerSettingGrid).ColorDictionary = m_form.ColorTable.ToColorDictionary();
                map.MapControl.Map.Refresh();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Enabled only for exactly one active layer that is not a group and whose settings are
        /// grid settings; with no map form, or on any exception, it stays disabled.
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormMap map = Application.ActiveForm as IFormMap;
                if (map != null)
                {
                    if (map.ActiveLayers.Length == 1)
                    {
                        Layer layer=map.ActiveLayers[0];
                        if (!(layer is LayerGroup))
                        {
                            if (layer.AdditionalSetting is LayerSettingGrid)
                            {
                                enable = true;
                            }
                        }
                    }
                }
            }
            catch
            { }

            return enable;
        }
    }
}
