/*
 * Ribbon and context-menu commands for nautical chart data. One opens the batch import dialog, one
 * adds the active dataset groups as chart layers to the current map, and one sets the chart depth
 * unit from a combo box. Each Run first reports its FunctionID to UserInfoManage, and each Enable
 * decides availability from the active datasources, the active dataset groups or the current map.
 * After changing the unit, the depth-unit command also rewrites four depth and contour combo
 * boxes.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Data.Conversion;
using SuperMap.Chart;

namespace SuperMap.Desktop
{
    //批量导入航海图
    internal enum ChartDataType
    {
        Chart_000,
        Chart_001,
        Chart_002,
        Chart_003
    }

    //显示批量导入数据的对话框
    internal class _CtrlActionImportChartDataContextMenu : CtrlAction
    {
        public _CtrlActionImportChartDataContextMenu()
        {
        }

        public _CtrlActionImportChartDataContextMenu(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            
        }

        public virtual ChartDataType ChartDataType
        {
            get;
            set;
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ImportChartData);
                _FormImportMutiChart pFormImportMutiChart = new _FormImportMutiChart();
                // The dialog is shown only when AddChartDataToGridView returns OK. Any other
                // result, or an exception (which is discarded), ends the command without showing
                // it.
                if (DialogResult.OK == pFormImportMutiChart.AddChartDataToGridView())
                {
                    pFormImportMutiChart.ShowDialog();
                }
            }
            catch
            {
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // Enabled as soon as one active datasource is both writable and connected. With no
                // active datasources it stays disabled.
                for (int i = 0; i < Application.ActiveDatasources.Length; i++)
                {
                    if (!Application.ActiveDatasources[i].IsReadOnly && Application.ActiveDatasources[i].IsConnected)
                    {
                        enable = true;
                        break;
                    }
                }
            }
            catch { }
            return enable;
        }
    }

    //在当前窗口打开navms数据集
    internal class _CtrlActionOpenMapChartCurrentWnd : CtrlAction
    {
        public _CtrlActionOpenMapChartCurrentWnd()
        {
        }

        public _CtrlActionOpenMapChartCurrentWnd(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapChartOpen);
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.MapChartOpen);
                FormMap pFormMap = _PluginMapView.CurrentFormMap;
                string mapName = string.Empty;
                bool openSuccess = false;
                // Each active dataset group is added as a chart layer to the current map, and a
                // group that fails is logged while the loop continues. The map name is worked out
                // once, from the first group. Example: group Harbor in a datasource with alias Nav
                // gives the base name Harbor@Nav, which GetAvailableMapName turns into a free map
                // name.
                for (int i = 0; i < Application.ActiveDatasetGroups.Length; i++)
                {
                    SuperMap.Data.DatasetGroup dataset = Application.ActiveDatasetGroups[i];
                    if (mapName == string.Empty)
                    {
                        mapName = CommonToolkit.MapWrap.GetAvailableMapName(String.Format("{0}@{1}", dataset.Name, dataset.Datasource.Alias), true);
                    }
                    try
                    {
                        pFormMap.MapControl.Map.Layers.AddChart(dataset, true);
                        pFormMap.MapControl.Map.Refresh();
                        openSuccess = true;
                    }
                    catch (Exception exception)
                    {
                        Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.MapChartOpen);
                    }

                    // openSuccess stays true after the first successful add, so an unnamed map
                    // gets the first group's name even if later groups fail. A map that already
                    // has a name keeps it.
                    if (openSuccess && pFormMap.MapName.Equals(string.Empty))
                    {
                        pFormMap.MapName = mapName;
                    }
                }
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.MapChartOpen);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.MapChartOpen);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                FormMap pFormMap = _PluginMapView.CurrentFormMap;
                if (pFormMap != null && pFormMap.MapControl != null && pFormMap.MapControl.Map != null)
                {
                    for (int i = 0; i < Application.ActiveDatasetGroups.Length; i++)
                    {
                        // Enabled only with a current map that has a MapControl and Map, plus at
                        // least one active dataset group that S57DatasetGroupExtInfo reports as a
                        // chart group.
                        S57DatasetGroupExtInfo dataset = new S57DatasetGroupExtInfo(Application.ActiveDatasetGroups[i]);
                        if (dataset.IsChartDatasetGroup())
                        {
                            enable = true;
                            break;
                        }
                    }
                }
            }
            catch { }
            return enable;
        }
    }

    //海图显示设置：深度单位
    internal class _CtrlActionDepthUnit : CtrlAction
    {
        public _CtrlActionDepthUnit()
        {
        }

        public _CtrlActionDepthUnit(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Ribbon_SelectedTabChanged(object sender, FormControlEvents.TabEventArgs e)
        {
            UpdateControl();
        }

        public override void Activated(object sender, EventArgs e)
        {
            UpdateControl();
        }

        /// <summary>
        /// Shows the active map's depth unit in the combo box by turning the ChartSetting unit into
        /// its display name. It does nothing when the active form is not a map.
        /// </summary>
        private void UpdateControl()
        {
            FormMap pFormMap = Application.ActiveForm as FormMap;
            if (pFormMap != null)
            {
                IComboBox pComboBox = Caller as IComboBox;
                pComboBox.SelectedText = CommonToolkit.UnitWrap.GetDistanceUnitName(pFormMap.MapControl.Map.ChartSetting.DepthUnit);
            }
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartDepthUnit);
                FormMap pFormMap = _PluginMapView.CurrentFormMap;
                IComboBox pComboBox = Caller as IComboBox;
                string depthUnit = CommonToolkit.UnitWrap.GetDistanceUnitName(pFormMap.MapControl.Map.ChartSetting.DepthUnit);
                // Comparing display names skips the update when the combo already matches the map.
                // On a change, the unit is parsed back from the combo text, the contour combos are
                // refreshed, and then the map is redrawn.
                if (!depthUnit.Equals(pComboBox.SelectedText))
                {
                    pFormMap.MapControl.Map.ChartSetting.DepthUnit = CommonToolkit.UnitWrap.GetDistanceUnitType(pComboBox.SelectedText);
                    ChangeContourValueByUnit();
                    pFormMap.MapControl.Map.Refresh();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.ChartDepthUnit);
            }
        }

        //改变单位时一并改变深度等值线值
        private void ChangeContourValueByUnit()
        {
            try
            {
                FormMap pFormMap = _PluginMapView.CurrentFormMap;
                // Each ribbon item is looked up by its action type and written only if it is an
                // IComboBox. The values are read from ChartSetting after the unit has changed, so
                // the combos show whatever the setting now returns. Errors are discarded.
                object obj = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionChartDeepContour)];
                if (obj != null && obj is IComboBox)
                {
                    (obj as IComboBox).SelectedText = pFormMap.MapControl.Map.ChartSetting.DeepContour.ToString();
                }
                obj = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionSafetyDepth)];
                if (obj != null && obj is IComboBox)
                {
                    (obj as IComboBox).SelectedText = pFormMap.MapControl.Map.ChartSetting.SafetyDepth.ToString();
                }
                obj = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionChartShallowContour)];
                if (obj != null && obj is IComboBox)
                {
                    (obj as IComboBox).SelectedText = pFormMap.MapControl.Map.ChartSetting.ShallowContour.ToString();
                }
                obj = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionChartSafetyContour)];
                if (obj != null && obj is IComboBox)
                {
                    (obj as IComboBox).SelectedText = pFormMap.MapControl.Map.ChartSetting.SafetyContour.ToString();
                }
            }
            catch { }
        }

        /// <summary>
        /// Starts enabled and turns off when there is no current map, MapControl or Map, or when
        /// the map has no chart layer. An exception thrown while checking leaves it enabled.
        /// </summary>
        public override bool Enable()
        {
            bool enable = true;
            try
            {
                FormMap pFormMap = _PluginMapView.CurrentFormMap;
                if (pFormMap == null || pFormMap.MapControl == null || pFormMap.MapControl.Map == null || pFormMap.MapControl.Map.ContainLayerChart() == false)
                {
                    enable = false;
                }
            }
            catch { }
            return enable;
        }

        /// <summary>
        /// Never shown as checked, since the command is driven through a combo box rather than a
        /// toggle.
        /// </summary>
        public override CheckState Check()
        {
            return CheckState.Unchecked;
        }
    }
}
