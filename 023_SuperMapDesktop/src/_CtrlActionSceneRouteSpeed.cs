/*
 * Edits the current scene route's flying speed through a ribbon text box. It converts between the
 * unit chosen in the speed-unit combo box and the value stored on the route. Run parses the typed
 * text and writes the converted speed to the route. UpdateValue does the reverse, and is called on
 * tab changes, on activation, on fly-manager property changes and after a failed edit. The two
 * GetSpeed overloads are inverse conversions, keyed on the unit combo box's selected index.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class _CtrlActionSceneRouteSpeed : _CtrlActionSceneRouteCurrent 
    {
        public _CtrlActionSceneRouteSpeed(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        { }

        public override void Run()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SceneRouteSpeed);

            base.Run();
            IFormScene formScene = Application.ActiveForm as IFormScene;
            try
            {
                ITextBox textBox = this.Caller as ITextBox;
                double speed = 0;
                // Empty text gives 0, and a zero speed is never written, so clearing the box
                // leaves the route's speed unchanged.
                if (textBox.Text.Length > 0)
                {
                    speed = Convert.ToDouble(textBox.Text);
                }
                if (!Toolkit.IsZero(speed))
                {
                    speed = GetSpeed(speed);
                    this.CurrentSceneRoute.Speed = speed;
                }
            }
            catch (Exception ex)
            {
                UpdateValue();
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SceneRouteSpeed);
            }
        }

        public override void Ribbon_SelectedTabChanged(object sender, FormControlEvents.TabEventArgs e)
        {
            UpdateValue();
        }

        public override void Activated(object sender, EventArgs e)
        {
            UpdateValue();
        }

        public override void FlyManager_PropertiesChanged(object sender, PropertiesChangedEventArgs e)
        {
            try
            {
                UpdateValue();
                this.NeedSave = true;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Converts a typed speed to the route's stored value. With the unit combo box at index 0
        /// the value is scaled by 1000/3600, so 36 becomes 10. Any other index, or a missing combo
        /// box, leaves the value unchanged. If the lookup throws, the result is 0.
        /// </summary>
        private double GetSpeed(double oldSpeed)
        {
            double speed = 0;

            try
            {
                IComboBox speedUnitControl = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionSceneRouteSpeedUnit)] as IComboBox;
                if (speedUnitControl!=null && speedUnitControl.SelectedIndex == 0)
                {
                    speed = oldSpeed*1000/3600;
                }
                else
                {
                    speed = oldSpeed;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return speed;
        }

        public void UpdateValue()
        {
            try
            {
                ITextBox txtSpeed = this.Caller as ITextBox;
                if (this.CurrentSceneRoute != null)
                {
                    txtSpeed.Text = FormatString(GetSpeed(this.CurrentSceneRoute));
                }
                else
                {
                    txtSpeed.Text = "";
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Inverse of the other overload. At index 0 the stored speed is scaled by 3600/1000, so 10
        /// is shown as 36, keeping display and entry in the same unit.
        /// </summary>
        private double GetSpeed(Route sceneRoute)
        {
            IComboBox comboBoxControl = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionSceneRouteSpeedUnit)] as IComboBox;
            double speed = 0;
            try
            {
                if (comboBoxControl != null && comboBoxControl.SelectedIndex == 0)
                {
                    speed = sceneRoute.Speed * 3600 / 1000;
                }
                else
                {
                    speed = sceneRoute.Speed;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return speed;
        }

        /// <summary>
        /// Builds a fixed-point pattern from GlobalParameters.DecimalPlaces: with 2 places the
        /// pattern is "F2", and 36 becomes "36.00". On failure an empty string is returned.
        /// </summary>
        private string FormatString(double value)
        {
            string result = string.Empty;
            try
            {
                result = value.ToString("F" + GlobalParameters.DecimalPlaces);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // Enabled only while there is a current route and the fly manager is not paused.
                // When there is no route, Enable also blanks the text box so an old speed does not
                // stay visible.
                enable = (this.CurrentSceneRoute != null && (this.CurrentFlyManager.Status != FlyStatus.PAUSE));
                if (this.CurrentSceneRoute == null)
                {
                    ITextBox textBox = this.Caller as ITextBox;
                    textBox.Text = string.Empty;
                }
            }
            catch
            {
            }
            return enable;
        }

    }
}
