/*
 * Keeps an area-unit combo box, which is the action's caller, in step with the active map's
 * measuring tool. When the ribbon tab changes or the form is activated, UpdateControl writes the
 * name of the current area unit into the box. Run works the other way: it converts the selected
 * name back to a unit and stores it on MapMeasure. Enable limits the command to forms that are
 * maps.
 */
using System;
using SuperMap.Desktop;
using SuperMap.UI;
using SuperMap.Data;


namespace SuperMap.Desktop
{
	internal class _CtrlActionMapAreaUnit : _CtrlActionMeasure
	{
		public _CtrlActionMapAreaUnit(IBaseItem caller, IForm formClass)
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

        private void UpdateControl()
        {
            try
            {
                IComboBox comboboxMapAreaUnit = base.Caller as IComboBox;

                // When the active form is not a FormMap, the box shows the name for Unit.Meter
                // instead of a map's unit. Any exception is logged with the MapAreaUnit function
                // ID.
                FormMap mapWnd = Application.ActiveForm as FormMap;
                if (mapWnd != null)
                {
                    comboboxMapAreaUnit.SelectedText = CommonToolkit.UnitWrap.GetAreaUnitName(this.MapMeasure.AreaUnit);
                }
                else
                {
                    comboboxMapAreaUnit.SelectedText = CommonToolkit.UnitWrap.GetAreaUnitName(Unit.Meter);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.MapAreaUnit);
            }
        }

		public override void Run()
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SwitchMapAreaUnit);
				IComboBox comboboxMapAreaUnit = base.Caller as IComboBox;
				// For the round trip with UpdateControl to keep the same unit, GetAreaUnitType
				// must accept the names that GetAreaUnitName returns.
				this.MapMeasure.AreaUnit = CommonToolkit.UnitWrap.GetAreaUnitType(comboboxMapAreaUnit.SelectedText);
            }
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SwitchMapAreaUnit);
			}
		}

		public override bool Enable()
		{
			bool bResult = false;
			try
			{
				if ((Application.ActiveForm != null) && (Application.ActiveForm is IFormMap))
				{
					bResult = true;
				}
            }
            catch
            {
            }
            return bResult;

        }


        public override System.Windows.Forms.CheckState Check()
        {
            return System.Windows.Forms.CheckState.Unchecked;
        }

	}
}
