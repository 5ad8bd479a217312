/*
 * Route toolbar action whose combo box picks the model shown during a fly route: none, plane or
 * car. UpdateControl refills the box and selects Plane each time it is built, each time the ribbon
 * tab changes and each time a form is activated. Run turns the chosen text into the shared static
 * CurrentModelType. The action is enabled only while the current route has at least one stop that
 * is not excluded and flying is stopped.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Realspace;
using SuperMap.UI;


namespace SuperMap.Desktop
{
    /// <summary>
    /// 设置模型控件
    /// </summary>
    class _CtrlActionSceneRouteModel : _CtrlActionSceneRouteCurrent
    {
        #region 构造函数

        public _CtrlActionSceneRouteModel(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            //初始化
            UpdateControl();
        }

        #endregion

        #region 重载方法

        public override void Ribbon_SelectedTabChanged(object sender, FormControlEvents.TabEventArgs e)
        {
            UpdateControl();
        }

        public override void Activated(object sender, EventArgs e)
        {
            UpdateControl();
        }

        /// <summary>
        /// 更新控件
        /// </summary>
        private void UpdateControl()
        {
            // The caller is assumed to be a combo box; the items are cleared before being added
            // again so they are never duplicated.
            IComboBox combobox = this.Caller as IComboBox;
            combobox.Items.Clear();
            combobox.Items.Add(string.Empty);
            combobox.Items.Add(RealspaceViewResources.String_Plane);
            combobox.Items.Add(RealspaceViewResources.String_Car);
            // Index 1 is the Plane entry, because index 0 holds the empty entry that stands for no
            // model.
            combobox.SelectedIndex = 1;
        }

        public override void Run()
        {
            // The base route action runs first, and the model type is set only afterward.
            base.Run();
            IComboBox combobox = this.Caller as IComboBox;
            // The choice is made by comparing the shown text with the resource strings, so these
            // comparisons must use the same strings as UpdateControl.
            if (combobox.SelectedItem.Text == string.Empty)
            {
                _CtrlActionSceneRouteCurrent.CurrentModelType = ModelType.non;
            }
            if (combobox.SelectedItem.Text == RealspaceViewResources.String_Car)
            {
                _CtrlActionSceneRouteCurrent.CurrentModelType = ModelType.car;
            }
            if (combobox.SelectedItem.Text == RealspaceViewResources.String_Plane)
            {
                _CtrlActionSceneRouteCurrent.CurrentModelType = ModelType.plane;
            }
        }


        public override bool Enable()
        {
            bool enable = false;
            try
            {
                int count = 0;
                // With no fly manager or no current route, the action stays disabled.
                if (CurrentFlyManager != null && CurrentFlyManager.Routes.CurrentRoute != null)
                {
                    foreach (RouteStop stop in CurrentFlyManager.Routes.CurrentRoute.Stops)
                    {
                        if (!stop.IsExcluded)
                        {
                            count++;
                        }
                    }
                    // For example, a route with three stops, two of them excluded, gives a count
                    // of 1 and is enabled only when the fly status is Stop.
                    enable = count > 0 && CurrentFlyManager.Status == FlyStatus.Stop;
                }
            }
            catch
            {
            }
            return enable;
        }

        #endregion

    }
}
