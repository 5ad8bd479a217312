/*
 * Creates a default unique-value theme for the first grid layer among the active map layers. Run
 * rejects grids whose pixel format is Double or Single with an information message. Otherwise
 * MakeDefaultTheme calls ThemeGridUnique.MakeDefault while a handler is attached to its static
 * ItemsCountExceedsThreshold event, so the user can confirm or cancel when there are too many
 * unique values. A created theme is added as a new theme layer, the map is refreshed and the theme
 * properties are opened; a null theme is reported as a failed run.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionThemeGridUniqueDefault : CtrlAction
    {
        public _CtrlActionThemeGridUniqueDefault()
            : base()
        {
        }

        public _CtrlActionThemeGridUniqueDefault(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 为栅格数据集构造一个默认的单值专题图。
        /// </summary>
        public Theme MakeDefaultTheme(DatasetGrid dataset, FunctionID funID)
        {
            // Stays null when MakeDefault throws; the exception is logged and Run then reports
            // failure.
            ThemeGridUnique themeGridUnique = null;
            try
            {
                // The handler is added before MakeDefault so the user can be asked when there are
                // too many unique values; it is removed again once MakeDefault ends.
                ThemeGridUnique.ItemsCountExceedsThreshold += new ItemsCountExceedsThresholdEventHandler(ThemeGridUnique_ItemsCountExceedsThreshold);

                themeGridUnique = ThemeGridUnique.MakeDefault(dataset);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            finally
            {
                // Detaching here also covers the case where the threshold was never reached, so
                // the handler does not outlive this call on the static event.
                ThemeGridUnique.ItemsCountExceedsThreshold -= new ItemsCountExceedsThresholdEventHandler(ThemeGridUnique_ItemsCountExceedsThreshold);
            }
            return themeGridUnique;
        }

        /// <summary>
        /// Any answer but Yes sets e.Cancel to ask MakeDefault to stop. Either way the handler
        /// detaches itself, so later raises of the static event do not prompt again.
        /// </summary>
        private void ThemeGridUnique_ItemsCountExceedsThreshold(object sender, ItemsCountExceedsThresholdEventArgs e)
        {
            IFormMap formMap = Application.ActiveForm as IFormMap;
            DialogResult dialogResult = MessageBox.Show(
                formMap as Form,
                Desktop.Properties.MapViewResources.String_ThemeGridUnique_MessageBoxInfo,
                Desktop.UI.CommonToolkit.GetMessageBoxTitle(),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Asterisk);

            if (dialogResult != DialogResult.Yes)
            {
                e.Cancel = true;
                ThemeGridUnique.ItemsCountExceedsThreshold -= new ItemsCountExceedsThresholdEventHandler(ThemeGridUnique_ItemsCountExceedsThreshold);
                return;
            }
            ThemeGridUnique.ItemsCountExceedsThreshold -= new ItemsCountExceedsThresholdEventHandler(ThemeGridUnique_ItemsCountExceedsThreshold);
        }

        /// <summary>
        /// 按住栅格数据集制作一个单值专题图。
        /// </summary>
        public override void Run()
        {
            try
            {
                FunctionID functionID = FunctionID.ThemeGridUniqueDefault;
                Application.ActiveApplication.UserInfoManage.FunctionRun(functionID);
                Application.ActiveApplication.UserInfoManage.FunctionStart(functionID);
                IFormMap formMap = Application.ActiveForm as IFormMap;

                // This is the same lookup Enable uses; the cast yields a DatasetGrid because only
                // layers with grid datasets are returned.
                Layer layer = GetFirstDatasetGridFromActiveLayers();
                DatasetGrid datasetGrid = layer.Dataset as DatasetGrid;

                // 严格来说如下逻辑应该放在   ThemeGridUnique.MakeDefault(dataset); 方法中，
                // 但 MakeDefault 方法不能弹出消息框向用户反馈留下错误原因，
                // 所以我们把这些逻辑移到这里来做了。
                if (datasetGrid.PixelFormat != PixelFormat.Double && datasetGrid.PixelFormat != PixelFormat.Single)
                {
                    Theme theme = MakeDefaultTheme(datasetGrid, functionID);
                    if (theme != null)
                    {
                        Layer themeLayer = _ThemeToolkit.ArrayNewThemeLayer(formMap.MapControl.Map, layer, theme, functionID);
                        // 刷新一下
                        formMap.MapControl.Map.Refresh();
                        // 生成成功的地图之后应该打开专题表或者属性表
                        _ThemeToolkit.ShowThemeProperty(formMap, themeLayer, functionID);
                    }
                    else
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(functionID);
                    }
                }
                else 
                {
                    // The message names the layer, so the user can see which grid was rejected for
                    // its floating-point pixel format.
                    string output = string.Format(Desktop.Properties.MapViewResources.String_ThemeGridUnique_MessagePixelFormat, layer.Name);
                    Application.ActiveApplication.Output.Output(output, InfoType.Information);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(functionID);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ThemeGridUniqueDefault);
            }
        }

        /// <summary>
        /// 从当前活动图层数组中中取出第一个栅格图层
        /// </summary>
        private Layer GetFirstDatasetGridFromActiveLayers()
        {
            Layer layer = null;
            // The active form is cast to a map form. If it is not one, the resulting exception
            // reaches the caller, and Enable turns it into false.
            Layer[] activeLayers = (Application.ActiveForm as IFormMap).ActiveLayers;

            // Returns the first grid layer in active-layer order, or null when none is a grid.
            foreach (Layer item in activeLayers)
            {
                if (item.Dataset != null && item.Dataset is DatasetGrid)
                {
                    layer = item;
                    break;
                }
            }
            return layer;
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                enable = GetFirstDatasetGridFromActiveLayers() != null;
            }
            catch
            {
            }
            return enable;
        }
    }
}
